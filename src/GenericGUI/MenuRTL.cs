using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// The command menu on the right of the main window: the module's icon on top and one
    /// right-aligned command under the other (docked, so a scrolling panel keeps them in its
    /// width); the clicked command stays marked.
    /// </summary>
    public class MenuRTL
    {
        private const int ItemHeight = 26;
        private const int IconHeight = 48;

        private readonly Panel panel;
        private readonly Color selectionColor;
        private readonly Color itemColor;
        private readonly PictureBox icon;
        private readonly List<Label> items = new List<Label>();

        public MenuRTL(Panel panel, Color selectionColor, Color itemColor)
        {
            this.panel = panel;
            this.selectionColor = selectionColor;
            this.itemColor = itemColor;

            icon = new PictureBox();
            icon.SizeMode = PictureBoxSizeMode.CenterImage;
            icon.BackColor = Color.Transparent;
            icon.Height = IconHeight;
            icon.Dock = DockStyle.Top;
            panel.Controls.Add(icon);
        }

        /// <summary>
        /// The icon of the module whose commands are shown.
        /// </summary>
        public Image commandIcon
        {
            get { return icon.Image; }
            set { icon.Image = value; }
        }

        public bool Enabled
        {
            get { return panel.Enabled; }
            set { panel.Enabled = value; }
        }

        /// <summary>
        /// Adds a command under the last one.
        /// </summary>
        public void Add(string text, EventHandler onClick)
        {
            Label item = new Label();
            item.Text = text;
            item.RightToLeft = RightToLeft.Yes;
            item.TextAlign = ContentAlignment.MiddleRight;
            item.ForeColor = itemColor;
            item.BackColor = Color.Transparent;
            item.Font = new Font("Tahoma", 10f, FontStyle.Bold);
            item.Cursor = Cursors.Hand;
            item.Height = ItemHeight;
            item.Dock = DockStyle.Top;
            // Room for the scroll bar the panel shows when the commands overflow it.
            item.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
            item.Click += (sender, e) => Select(item);
            item.Click += onClick;
            items.Add(item);
            panel.Controls.Add(item);
            // Docking stacks the controls from the end of the collection: at the front, the new
            // command goes under the ones before it.
            item.BringToFront();
        }

        /// <summary>
        /// Removes all commands; the icon stays.
        /// </summary>
        public void Clear()
        {
            foreach (Label item in items)
            {
                panel.Controls.Remove(item);
                item.Dispose();
            }
            items.Clear();
        }

        private void Select(Label selected)
        {
            foreach (Label item in items)
            {
                item.BackColor = item == selected ? selectionColor : Color.Transparent;
                item.ForeColor = item == selected ? Color.Black : itemColor;
            }
        }
    }
}
