using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// The output format of a formatted choice field: the text that goes after "||Format=" in its tag. WasClosed is
    /// true when the user cancelled.
    /// </summary>
    public class frmSelectChoiceFormat : Form
    {
        private readonly TextBox tbFormat = new TextBox();

        public frmSelectChoiceFormat()
        {
            DialogLayout.Setup(this, "Choice format", 340);
            DialogLayout.Row(this, "Format", tbFormat);
            var ok = DialogLayout.Buttons(this);
            ok.Click += (s, e) => WasClosed = false;
            WasClosed = true;
        }

        /// <summary>Set for a checkbox choice (several values may be chosen); shown in the title.</summary>
        public bool IsCheckboxChoice { get { return Text.EndsWith("(checkboxes)"); } set { Text = value ? "Choice format (checkboxes)" : "Choice format"; } }
        public string ChoiceFormat { get { return tbFormat.Text; } set { tbFormat.Text = value; } }
        public bool WasClosed { get; private set; }
    }
}
