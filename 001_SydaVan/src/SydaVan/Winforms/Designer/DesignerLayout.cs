using System.Drawing;
using System.Windows.Forms;

namespace SydaVan.Winforms.Designer
{
    /// <summary>
    /// Plain layout shared by the designer halves: controls one under another, each after its
    /// caption, and dialogs with OK and Cancel under their options control.
    /// </summary>
    internal static class DesignerLayout
    {
        /// <summary>
        /// Adds the items to host, one row each. A string is the caption of the control after it;
        /// a control with no caption takes the whole row. Host gets the height of the rows.
        /// </summary>
        public static void Stack(Control host, params object[] items)
        {
            host.SuspendLayout();
            int y = 8;
            string caption = null;
            foreach (object item in items)
            {
                if (item is string)
                {
                    caption = (string)item;
                    continue;
                }
                Control c = (Control)item;
                int x = 8;
                if (caption != null)
                {
                    host.Controls.Add(new Label { Text = caption, Location = new Point(8, y + 3), Size = new Size(140, 20) });
                    x = 152;
                }
                c.Location = new Point(x, y);
                c.Width = 300 - x;
                host.Controls.Add(c);
                y += c.Height + 6;
                caption = null;
            }
            host.ClientSize = new Size(308, y + 2);
            host.ResumeLayout(false);
        }

        /// <summary>
        /// Puts body at the top of the dialog and OK and Cancel under it; OK and Cancel close the
        /// dialog with their DialogResult.
        /// </summary>
        public static void Dialog(Form form, string title, Control body, Button ok, Button cancel)
        {
            form.SuspendLayout();
            form.Text = title;
            body.Location = new Point(0, 0);
            form.Controls.Add(body);
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            ok.SetBounds(body.Width - 168, body.Bottom + 8, 75, 25);
            cancel.SetBounds(body.Width - 85, body.Bottom + 8, 75, 25);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(body.Width, cancel.Bottom + 8);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.ResumeLayout(false);
        }
    }
}
