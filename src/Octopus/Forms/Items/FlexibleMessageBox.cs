using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// A message box for long texts: the window can be resized and the text scrolls, where the
    /// framework's MessageBox would grow past the screen.
    /// </summary>
    public static class FlexibleMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (Form form = new Form())
            {
                form.Text = caption;
                form.RightToLeft = RightToLeft.Yes;
                form.RightToLeftLayout = true;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowIcon = false;
                form.ShowInTaskbar = false;
                form.MinimizeBox = false;
                form.MaximizeBox = true;
                form.FormBorderStyle = FormBorderStyle.Sizable;
                Rectangle screen = Screen.PrimaryScreen.WorkingArea;
                form.ClientSize = new Size(Math.Min(700, screen.Width * 3 / 4), Math.Min(500, screen.Height * 3 / 4));
                form.MinimumSize = new Size(300, 200);

                TextBox textBox = new TextBox();
                textBox.Multiline = true;
                textBox.ReadOnly = true;
                textBox.ScrollBars = ScrollBars.Both;
                textBox.WordWrap = true;
                textBox.BackColor = SystemColors.Window;
                textBox.BorderStyle = BorderStyle.None;
                textBox.Dock = DockStyle.Fill;
                textBox.Text = (text ?? "").Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
                textBox.Select(0, 0);

                Icon systemIcon = GetIcon(icon);
                if (systemIcon != null)
                {
                    PictureBox picture = new PictureBox();
                    picture.Image = systemIcon.ToBitmap();
                    picture.SizeMode = PictureBoxSizeMode.CenterImage;
                    picture.Dock = DockStyle.Left;
                    picture.Width = 56;
                    form.Controls.Add(picture);
                }

                FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
                buttonPanel.Dock = DockStyle.Bottom;
                buttonPanel.FlowDirection = FlowDirection.LeftToRight;
                buttonPanel.Height = 40;
                buttonPanel.Padding = new Padding(6);

                List<Button> formButtons = new List<Button>();
                foreach (var pair in GetButtons(buttons))
                {
                    Button button = new Button();
                    button.Text = pair.Key;
                    button.DialogResult = pair.Value;
                    button.Width = 100;
                    buttonPanel.Controls.Add(button);
                    formButtons.Add(button);
                }

                form.Controls.Add(textBox);
                form.Controls.Add(buttonPanel);
                textBox.BringToFront();

                int defaultIndex = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
                if (defaultIndex >= formButtons.Count)
                    defaultIndex = 0;
                form.AcceptButton = formButtons[defaultIndex];
                // Escape closes the box like the Cancel (or only) button.
                Button cancel = formButtons.Find(b => b.DialogResult == DialogResult.Cancel);
                form.CancelButton = cancel ?? (formButtons.Count == 1 ? formButtons[0] : null);
                form.Shown += (s, e) => formButtons[defaultIndex].Focus();

                DialogResult result = form.ShowDialog();
                return result == DialogResult.None ? DialogResult.Cancel : result;
            }
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }

        private static List<KeyValuePair<string, DialogResult>> GetButtons(MessageBoxButtons buttons)
        {
            var list = new List<KeyValuePair<string, DialogResult>>();
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    list.Add(new KeyValuePair<string, DialogResult>("موافق", DialogResult.OK));
                    list.Add(new KeyValuePair<string, DialogResult>("إلغاء", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.YesNo:
                    list.Add(new KeyValuePair<string, DialogResult>("نعم", DialogResult.Yes));
                    list.Add(new KeyValuePair<string, DialogResult>("لا", DialogResult.No));
                    break;
                case MessageBoxButtons.YesNoCancel:
                    list.Add(new KeyValuePair<string, DialogResult>("نعم", DialogResult.Yes));
                    list.Add(new KeyValuePair<string, DialogResult>("لا", DialogResult.No));
                    list.Add(new KeyValuePair<string, DialogResult>("إلغاء", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.RetryCancel:
                    list.Add(new KeyValuePair<string, DialogResult>("إعادة المحاولة", DialogResult.Retry));
                    list.Add(new KeyValuePair<string, DialogResult>("إلغاء", DialogResult.Cancel));
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    list.Add(new KeyValuePair<string, DialogResult>("إيقاف", DialogResult.Abort));
                    list.Add(new KeyValuePair<string, DialogResult>("إعادة المحاولة", DialogResult.Retry));
                    list.Add(new KeyValuePair<string, DialogResult>("تجاهل", DialogResult.Ignore));
                    break;
                default:
                    list.Add(new KeyValuePair<string, DialogResult>("موافق", DialogResult.OK));
                    break;
            }
            return list;
        }
    }
}
