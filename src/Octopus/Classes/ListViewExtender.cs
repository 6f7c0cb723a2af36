using System.Drawing;
using System.Windows.Forms;

namespace Octopus.Classes
{
    /// <summary>
    /// Holds the ListView whose columns (ListViewColumn) it extends, and the font they draw with.
    /// </summary>
    public class ListViewExtender
    {
        public ListViewExtender(ListView listView)
        {
            ListView = listView;
        }

        public ListView ListView { get; private set; }

        public Font Font
        {
            get { return ListView.Font; }
        }
    }
}
