/*
 * Base for a list view column that draws its own sub-items. Font and ListView are read through
 * Extender and are null until one is set. MouseClick raises Click with the item and sub-item
 * attached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Octopus.Classes
{
    public abstract class ListViewColumn
    {

        public event EventHandler<ListViewColumnMouseEventArgs> Click;


        protected ListViewColumn(int columnIndex)
        {
            // A negative index is rejected at construction, and the index cannot change
            // afterwards.
            if (columnIndex < 0) throw new ArgumentException(null, "columnIndex");
            ColumnIndex = columnIndex;
        }


        public abstract void Draw(DrawListViewSubItemEventArgs e);

        public virtual ListViewExtender Extender { get; protected internal set; }
        public int ColumnIndex { get; private set; }

        public virtual Font Font
        {
            get { return Extender == null ? null : Extender.Font; }
        }

        public ListView ListView
        {
            get { return Extender == null ? null : Extender.ListView; }
        }


        public virtual void MouseClick(MouseEventArgs e, ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            if (Click != null)
            {
                Click(this, new ListViewColumnMouseEventArgs(e, item, subItem));
            }
        }


        public virtual void Invalidate(ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            if (Extender != null)
            {
                // Only the sub-item's bounds are repainted, and nothing happens while no extender
                // is set.
                Extender.ListView.Invalidate(subItem.Bounds);
            }
        }

    }
}
