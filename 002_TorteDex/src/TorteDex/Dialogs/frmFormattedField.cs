using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace TorteDex
{
    /// <summary>
    /// Inserts a field with an output format: the field's tag gets "||Format=" and the format after it.
    /// </summary>
    public class frmFormattedField : Form
    {
        private readonly TextBox tbFormat = new TextBox();

        public frmFormattedField()
        {
            DialogLayout.Setup(this, "Formatted field", 340);
            DialogLayout.Row(this, "Format", tbFormat);
            var ok = DialogLayout.Buttons(this, "Insert");
            ok.Click += btnInsert_Click;
        }

        public frmFieldChooser ActiveSidePanel { get; set; }
        public Document ActiveDocument { get; set; }
        /// <summary>The field to insert (its name in Text).</summary>
        public WebStyleLinkLabel WebLinkSender { get; set; }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            if (WebLinkSender == null || ActiveDocument == null) return;
            string field = WebLinkSender.Text;
            string section = ActiveSidePanel == null ? "" : ActiveSidePanel.ParentSectionGUID;
            string code = "Galtenia_" + (string.IsNullOrWhiteSpace(section) ? field : section + ";" + field) + "||Format=" + tbFormat.Text;
            frmAddField.SelectionInsertField(code, field, ActiveDocument.Application, true, field);
        }
    }
}
