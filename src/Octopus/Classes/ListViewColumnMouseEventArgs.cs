/*
 * Mouse event data for a column click: copies button, clicks, position and delta from the original
 * event and adds the clicked item and sub-item.
 */
using System.Windows.Forms;

namespace Octopus.Classes
{
    public class ListViewColumnMouseEventArgs : MouseEventArgs
    {

        public ListViewColumnMouseEventArgs(MouseEventArgs e, ListViewItem item, ListViewItem.ListViewSubItem subItem)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Item = item;
            SubItem = subItem;
        }


        public ListViewItem Item { get; private set; }
        public ListViewItem.ListViewSubItem SubItem { get; private set; }

    }

}
