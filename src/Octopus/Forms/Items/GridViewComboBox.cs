using Octopus.Classes;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    public class GridViewComboBoxViewModel
    { 
        /// <summary>
        /// With TotalSelected true, Id 0 marks the "choose" placeholder row. Otherwise Id stays 0 and
        /// Value stays null.
        /// </summary>
        public GridViewComboBoxViewModel(bool TotalSelected)
        { 
            if (TotalSelected)
            {
                Id = 0;
                Value = "--اخـتــر --"; 
            }
        }

        public int Id { get; set; }
        public string Value { get; set; }
    }

    class list<T>
    {
    }

    class modelView
    {
        // Properties for mapping DataReader items to .Net Types
        public string df_luv_id { get; set; }
        public string df_luv_name { get; set; }
        public string df_luv_desc { get; set; }
        public long ID { get; set; }
    }

    public class OverrideFontsInForms
    {
        /// <summary>
        /// Only the controls directly in the collection are checked. Grids inside nested containers
        /// keep their font.
        /// </summary>
        public static void SetAllControlsFont(Control.ControlCollection controls)
        {
              
            foreach (Control c in controls)
            {
                // The new font is Tahoma at 4 points larger, so size 8.25 becomes 12.25.
                if (c is DataGridView) c.Font = new Font("Tahoma", c.Font.Size + 4);
            }
        }
    }
}
