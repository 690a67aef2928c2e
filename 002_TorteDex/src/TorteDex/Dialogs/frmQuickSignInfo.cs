using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// Asks for the labels of a new signature field and of its signee name field; blank means the numbered default.
    /// </summary>
    public class frmQuickSignInfo : Form
    {
        private readonly TextBox tbSignature = new TextBox();
        private readonly TextBox tbSignatureName = new TextBox();

        public frmQuickSignInfo()
        {
            DialogLayout.Setup(this, "Add signature field", 380);
            DialogLayout.Row(this, "Signature label", tbSignature);
            DialogLayout.Row(this, "Signee name label", tbSignatureName);
            DialogLayout.Buttons(this);
            Controls.Remove((Button)CancelButton);
            CancelButton = null;
        }

        public string SignatureText { get { return tbSignature.Text; } set { tbSignature.Text = value; } }
        public string SignatureNameText { get { return tbSignatureName.Text; } set { tbSignatureName.Text = value; } }
    }
}
