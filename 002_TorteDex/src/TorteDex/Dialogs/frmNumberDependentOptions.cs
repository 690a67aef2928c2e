/*
 * Three text boxes for a count of zero, one and more. ZeroText, OneText and MultipleText read and
 * write them, so a caller can fill the boxes before showing and read them afterwards.
 */
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// The texts of a number dependent field for a count of zero, one and more.
    /// </summary>
    public class frmNumberDependentOptions : Form
    {
        private readonly TextBox tbZero = new TextBox();
        private readonly TextBox tbOne = new TextBox();
        private readonly TextBox tbMultiple = new TextBox();

        public frmNumberDependentOptions()
        {
            DialogLayout.Setup(this, "Number dependent text", 380);
            DialogLayout.Row(this, "Text for zero", tbZero);
            DialogLayout.Row(this, "Text for one", tbOne);
            DialogLayout.Row(this, "Text for more", tbMultiple);
            // The form records no result of its own, so its texts can be read whether or not the
            // user confirmed.
            DialogLayout.Buttons(this);
        }

        public string ZeroText { get { return tbZero.Text; } set { tbZero.Text = value; } }
        public string OneText { get { return tbOne.Text; } set { tbOne.Text = value; } }
        public string MultipleText { get { return tbMultiple.Text; } set { tbMultiple.Text = value; } }
    }
}
