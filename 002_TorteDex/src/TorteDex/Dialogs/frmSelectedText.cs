using System;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace TorteDex
{
    /// <summary>
    /// Submit with text selected: files either the selected text (as a new document, a clause) or the whole document
    /// to the data room in Application. DialogResult is OK when the submit went through.
    /// </summary>
    public class frmSelectedText : Form
    {
        private readonly RadioButton rbSelection = new RadioButton { Text = "Submit the selected text only", Checked = true };
        private readonly RadioButton rbDocument = new RadioButton { Text = "Submit the whole document" };

        public frmSelectedText()
        {
            DialogLayout.Setup(this, "Submit", 340);
            DialogLayout.Row(this, null, rbSelection);
            DialogLayout.Row(this, null, rbDocument);
            var ok = DialogLayout.Buttons(this, "Submit");
            ok.DialogResult = DialogResult.None;
            ok.Click += btnSubmit_Click;
        }

        /// <summary>The data room to submit to (a ribbon item's Tag).</summary>
        public dynamic Application { get; set; }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            bool submitted;
            if (rbSelection.Checked)
            {
                Word.Application app = Globals.ThisAddIn.Application;
                string text = app.Selection.Range.Text;
                object missing = Type.Missing;
                Word.Document clause = app.Documents.Add(ref missing, ref missing, ref missing, ref missing);
                clause.Content.Text = text;
                submitted = AppGlobals.officeGlobals.SubmitDocument(Application, clause, true);
            }
            else
            {
                submitted = AppGlobals.officeGlobals.SubmitDocument(Application);
            }
            DialogResult = submitted ? DialogResult.OK : DialogResult.Cancel;
        }
    }
}
