/*
 * Builds a right-to-left title bar of fixed height and docks it at the top of the given form. The
 * constructor does all the work and keeps nothing in fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GenericGUI
{
    /// <summary>
    /// The title bar at the top of a screen: the frame image as background, the module icon and
    /// the title; with closeButton also a button that closes the screen.
    /// </summary>
    public class TitleSection
    {
        private const int TitleHeight = 56;

        public TitleSection(Form form, Image frame, Image icon, string title, bool closeButton)
        {
            Panel bar = new Panel();
            bar.Dock = DockStyle.Top;
            bar.Height = TitleHeight;
            bar.BackgroundImage = frame;
            bar.BackgroundImageLayout = ImageLayout.Stretch;
            bar.RightToLeft = RightToLeft.Yes;

            PictureBox picture = new PictureBox();
            picture.Image = icon;
            picture.SizeMode = PictureBoxSizeMode.CenterImage;
            picture.BackColor = Color.Transparent;
            // The icon is docked to the right with a width equal to the bar height, so it sits in
            // a square.
            picture.Dock = DockStyle.Right;
            picture.Width = TitleHeight;
            bar.Controls.Add(picture);

            Label text = new Label();
            text.Text = title;
            text.Font = new Font("Tahoma", 14f, FontStyle.Bold);
            text.TextAlign = ContentAlignment.MiddleRight;
            text.BackColor = Color.Transparent;
            text.Dock = DockStyle.Fill;
            bar.Controls.Add(text);
            // Docking lays out controls from the back of the collection toward the front. Putting
            // the Fill label in front makes it dock last, so it takes only the space the icon and
            // the close button leave.
            text.BringToFront();

            if (closeButton)
            {
                Button close = new Button();
                close.Text = "X";
                close.Dock = DockStyle.Left;
                close.Width = TitleHeight;
                // The handler captures the form, so a click closes that same form.
                close.Click += (sender, e) => form.Close();
                bar.Controls.Add(close);
            }

            form.Controls.Add(bar);
        }
    }
}
