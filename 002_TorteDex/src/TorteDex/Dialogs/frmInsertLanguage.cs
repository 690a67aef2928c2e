/*
 * Fills a drop-down with the neutral cultures, sorted by English name. Insert puts a language
 * field at the selection, using Galtenia_Language, "||" and the culture name as its code and the
 * English name as its text, then closes.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// Inserts a language field at the selection: a "[Language]" placeholder tagged Galtenia_Language with the chosen
    /// language's culture name after "||".
    /// </summary>
    public class frmInsertLanguage : Form
    {
        private readonly ComboBox cbxLanguage = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public frmInsertLanguage()
        {
            DialogLayout.Setup(this, "Insert language", 380);
            // The invariant culture has an empty name and names no language, so it is left out.
            foreach (var culture in CultureInfo.GetCultures(CultureTypes.NeutralCultures).Where(c => c.Name != "").OrderBy(c => c.EnglishName))
            {
                cbxLanguage.Items.Add(new ListItem(culture.EnglishName, culture.Name));
            }
            if (cbxLanguage.Items.Count > 0) cbxLanguage.SelectedIndex = 0;
            DialogLayout.Row(this, "Language", cbxLanguage);
            var ok = DialogLayout.Buttons(this, "Insert");
            ok.Click += btnInsert_Click;
            ((Button)CancelButton).Click += btnCancel_Click;
        }

        private void btnInsert_Click(object sender, EventArgs e)
        {
            var item = cbxLanguage.SelectedItem as ListItem;
            // With nothing selected, which happens only when the list is empty, nothing is
            // inserted and the dialog stays open.
            if (item == null) return;
            frmAddField.SelectionInsertField("Galtenia_Language||" + item.Value, item.Key, Globals.ThisAddIn.Application, true, "Language");
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
