using System.Drawing;
using System.Windows.Forms;

namespace Octopus.Forms.Items
{
    /// <summary>
    /// A message box for long texts: the text scrolls in a resizable window, where the framework's
    /// MessageBox would grow past the screen. It shows an OK button only; icon and default button are not used.
    /// </summary>
    public static class FlexibleMessageBox
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            using (Form form = new Form { Text = caption, ClientSize = new Size(700, 500), StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes, RightToLeftLayout = true, ShowInTaskbar = false })
            {
                Button ok = new Button { Text = "موافق", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                form.Controls.Add(new TextBox { Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n"), Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill });
                form.Controls.Add(ok);
                form.AcceptButton = form.CancelButton = ok;
                return form.ShowDialog();
            }
        }
    }
}
