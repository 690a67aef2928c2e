/*
 * Shows the content controls passed in as rows of title and tag, and each row's Tag holds its
 * control. Activating a row selects that control's range in the document.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace TorteDex
{
    /// <summary>
    /// Lists the fields that failed validation; double-clicking one selects it in the document.
    /// </summary>
    public class frmFieldTypes : Form
    {
        private readonly ListView lvFields = new ListView { View = System.Windows.Forms.View.Details, FullRowSelect = true };

        public frmFieldTypes(List<ContentControl> InvalidFields)
        {
            DialogLayout.Setup(this, "Invalid fields", 500);
            lvFields.Columns.Add("Field", 240);
            lvFields.Columns.Add("Tag", 240);
            foreach (ContentControl control in InvalidFields)
            {
                // A null title or tag shows as an empty cell. Keeping the control in the item's
                // Tag lets activation reach it without searching the document again.
                lvFields.Items.Add(new ListViewItem(new[] { control.Title ?? "", control.Tag ?? "" }) { Tag = control });
            }
            lvFields.ItemActivate += (s, e) =>
            {
                if (lvFields.SelectedItems.Count > 0) ((ContentControl)lvFields.SelectedItems[0].Tag).Range.Select();
            };
            DialogLayout.Row(this, null, lvFields, 250);
            DialogLayout.Buttons(this, "Close").Visible = false;
        }
    }
}
