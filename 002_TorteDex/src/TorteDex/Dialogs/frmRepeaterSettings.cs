/*
 * Five inputs for joining repeater rows, each readable and settable through a property. Only the
 * OK click sets Accepted, so any other way of closing leaves it false. ShowRepeaterSettings shows
 * a new dialog, copies all five values out whether or not the user accepted, and returns Accepted.
 */
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// How a repeater's rows are joined: the separator, the last separator, the text after the last row, a line break
    /// per row and separator tags. Accepted is true when the user pressed OK.
    /// </summary>
    public class frmRepeaterSettings : Form
    {
        private readonly TextBox tbSeparator = new TextBox();
        private readonly TextBox tbLastSeparator = new TextBox();
        private readonly TextBox tbAfterLastItem = new TextBox();
        private readonly CheckBox cbNewLine = new CheckBox { Text = "Start each row on a new line" };
        private readonly CheckBox cbSeparatorTags = new CheckBox { Text = "Add separator tags" };

        public frmRepeaterSettings()
        {
            DialogLayout.Setup(this, "Repeater settings", 380);
            DialogLayout.Row(this, "Separator", tbSeparator);
            DialogLayout.Row(this, "Last separator", tbLastSeparator);
            DialogLayout.Row(this, "After the last row", tbAfterLastItem);
            DialogLayout.Row(this, null, cbNewLine);
            DialogLayout.Row(this, null, cbSeparatorTags);
            var ok = DialogLayout.Buttons(this);
            ok.Click += (s, e) => Accepted = true;
        }

        public string SeparatorText { get { return tbSeparator.Text; } set { tbSeparator.Text = value; } }
        public string LastSeparatorText { get { return tbLastSeparator.Text; } set { tbLastSeparator.Text = value; } }
        public string AfterLastItemText { get { return tbAfterLastItem.Text; } set { tbAfterLastItem.Text = value; } }
        public bool AddNewLine { get { return cbNewLine.Checked; } set { cbNewLine.Checked = value; } }
        public bool AddSeparatorTags { get { return cbSeparatorTags.Checked; } set { cbSeparatorTags.Checked = value; } }
        public bool Accepted { get; private set; }

        /// <summary>Asks for new repeater settings; false when the user cancelled.</summary>
        public static bool ShowRepeaterSettings(out string SeparatorText, out string LastSeparatorText, out string AfterLastItemText, out bool AddNewLine, out bool AddSeparatorTags)
        {
            using (var frm = new frmRepeaterSettings())
            {
                // Modal with no owner. The values are read after it returns but before the using
                // block disposes the form, because the properties read the form's controls.
                frm.ShowDialog();
                SeparatorText = frm.SeparatorText;
                LastSeparatorText = frm.LastSeparatorText;
                AfterLastItemText = frm.AfterLastItemText;
                AddNewLine = frm.AddNewLine;
                AddSeparatorTags = frm.AddSeparatorTags;
                // The out values are filled on cancel too, and then hold whatever was typed before
                // cancelling, so callers must check the returned flag before using them.
                return frm.Accepted;
            }
        }
    }
}
