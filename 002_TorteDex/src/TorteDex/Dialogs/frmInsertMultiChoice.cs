/*
 * Lists a choice field's options as check boxes, and on OK reads the checked items' values into
 * SelectedValues. In edit mode it only sets ConfirmEdit and leaves the caller to apply the
 * settings. Otherwise it needs at least one checked option, inserts a tag pair at the selection
 * and, if that worked, stores the options and both flags as custom XML on the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorteDex
{
    /// <summary>
    /// Text that depends on several options of a choice (or, with NOT, on none of them). Opened with the field's choices
    /// it inserts a start/end pair tagged FieldTag at the selection; in edit mode it only returns the new settings
    /// (ConfirmEdit).
    /// </summary>
    public class frmInsertMultiChoice : Form
    {
        private readonly CheckedListBox clbChoices = new CheckedListBox { CheckOnClick = true };
        private readonly CheckBox cbNot = new CheckBox { Text = "Show when NONE of these is chosen" };
        private readonly CheckBox cbExclude = new CheckBox { Text = "Exclude from the choice list" };
        private readonly TextBox tbTooltip = new TextBox();
        private readonly string labelText;
        private readonly string databaseValue;
        private readonly string parentSectionGUID;
        private readonly string fieldTag;

        /// <summary>
        /// Insert mode: nothing starts checked, NOT is off and SingleEditMode is false.
        /// </summary>
        public frmInsertMultiChoice(string FieldName, string LabelText, string DatabaseValue, Dictionary<string, string> Choices, string ParentSectionGUID, string FieldTag)
            : this(FieldName, LabelText, DatabaseValue, Choices, ParentSectionGUID, FieldTag, null, false, false)
        {
        }

        public frmInsertMultiChoice(string FieldName, string LabelText, string DatabaseValue, Dictionary<string, string> Choices, string ParentSectionGUID, string FieldTag, Dictionary<string, string> SelectedChoices, bool NotStatus, bool SingleEditMode)
        {
            // An empty label falls back to the field name, which then becomes the inserted text
            // and the default tooltip.
            labelText = string.IsNullOrEmpty(LabelText) ? FieldName : LabelText;
            databaseValue = DatabaseValue;
            parentSectionGUID = ParentSectionGUID;
            fieldTag = FieldTag;
            this.SingleEditMode = SingleEditMode;
            DialogLayout.Setup(this, "Multiple choice dependent text - " + FieldName, 420);
            if (Choices != null)
            {
                foreach (var choice in Choices)
                {
                    // A choice starts checked when its key is in SelectedChoices; with no
                    // SelectedChoices nothing is checked.
                    clbChoices.Items.Add(new ListItem(choice.Value, choice.Key), SelectedChoices != null && SelectedChoices.ContainsKey(choice.Key));
                }
            }
            cbNot.Checked = NotStatus;
            DialogLayout.Row(this, null, clbChoices, 160);
            DialogLayout.Row(this, null, cbNot);
            DialogLayout.Row(this, null, cbExclude);
            DialogLayout.Row(this, "Tooltip", tbTooltip);
            var ok = DialogLayout.Buttons(this, SingleEditMode ? "Save" : "Insert");
            // None keeps the form open when the check for a chosen option fails; the handler sets
            // the result itself when it succeeds.
            ok.DialogResult = DialogResult.None;
            ok.Click += btnOK_Click;
        }

        public List<string> SelectedValues { get; set; }
        public bool NotStatus { get { return cbNot.Checked; } }
        public bool ExcludeFromChoiceList { get { return cbExclude.Checked; } }
        public bool SingleEditMode { get; private set; }
        public bool ConfirmEdit { get; private set; }
        public string Tooltip { get { return tbTooltip.Text; } }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Read before the mode check, so edit mode also hands back the checked options, and
            // may hand back an empty list.
            SelectedValues = clbChoices.CheckedItems.Cast<ListItem>().Select(i => i.Value).ToList();
            if (SingleEditMode)
            {
                ConfirmEdit = true;
            }
            else
            {
                if (SelectedValues.Count == 0)
                {
                    MessageBox.Show("Please choose at least one option", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                var app = Globals.ThisAddIn.Application;
                string tooltip = string.IsNullOrWhiteSpace(Tooltip) ? labelText : Tooltip;
                // fieldTag serves as both the start and the end code of the pair, with the first
                // colour. The custom XML is added only when the pair was inserted, but the dialog
                // closes with OK either way.
                if (frmAddField.InsertTagPair(app, fieldTag, fieldTag, labelText, tooltip, frmAddField.ColourList[0]))
                {
                    TBGlobal.AddChoiceDependentCustomXML(app.ActiveDocument, fieldTag, parentSectionGUID, databaseValue, SelectedValues, NotStatus, ExcludeFromChoiceList);
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
