using System.Drawing;
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// Lays out the add-in's small dialogs: fixed dialog forms with labelled rows stacked top to bottom and OK/Cancel
    /// buttons at the bottom.
    /// </summary>
    internal static class DialogLayout
    {
        public static void Setup(Form form, string title, int width)
        {
            form.Text = title;
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.MaximizeBox = false;
            form.MinimizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.ClientSize = new Size(width, 10);
        }

        /// <summary>Adds a control under the ones already on the form, with an optional label before it.</summary>
        public static T Row<T>(Form form, string label, T control, int height = 23) where T : Control
        {
            int top = form.ClientSize.Height;
            int left = 10;
            if (!string.IsNullOrEmpty(label))
            {
                form.Controls.Add(new Label { Text = label, Left = left, Top = top + 3, Width = 140, AutoSize = false });
                left = 155;
            }
            control.Left = left;
            control.Top = top;
            control.Width = form.ClientSize.Width - left - 10;
            control.Height = height;
            form.Controls.Add(control);
            form.ClientSize = new Size(form.ClientSize.Width, top + height + 8);
            return control;
        }

        /// <summary>Adds OK and Cancel at the bottom; they close the form with DialogResult OK or Cancel.</summary>
        public static Button Buttons(Form form, string okText = "OK")
        {
            int top = form.ClientSize.Height + 4;
            var ok = new Button { Text = okText, DialogResult = DialogResult.OK, Width = 80, Top = top, Left = form.ClientSize.Width - 180 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Width = 80, Top = top, Left = form.ClientSize.Width - 90 };
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
            form.ClientSize = new Size(form.ClientSize.Width, top + 33);
            return ok;
        }

        /// <summary>Hosts a WPF control in the whole client area of the form.</summary>
        public static void Host(Form form, System.Windows.UIElement child, int width, int height)
        {
            form.ClientSize = new Size(width, height);
            var host = new System.Windows.Forms.Integration.ElementHost { Dock = DockStyle.Fill, Child = child };
            form.Controls.Add(host);
        }
    }
}
