/*
 * Wraps a ChoiceTypeSelector in a dialog. The caller sets ChoiceVariables and IsCheckboxChoice,
 * which Load hands to the selector, and reads the user's choices back through the read-only
 * properties after the dialog returns. Confirming only hides the form, so the selector and its
 * values can still be read. The string and dictionary properties give empty values in place of
 * null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrileNex;
using WPFSharedLibrary;

namespace TorteDex
{
    /// <summary>
    /// How a choice field is inserted: hosts ChoiceTypeSelector. Confirming hides the form, so its caller's FormClosed
    /// handler marks only a cancelled (closed) dialog.
    /// </summary>
    public class frmChoiceType : Form
    {
        private readonly ChoiceTypeSelector selector = new ChoiceTypeSelector();

        public frmChoiceType()
        {
            DialogLayout.Setup(this, "Choice field", 400);
            DialogLayout.Host(this, selector, 400, 300);
            selector.OnConfirm = (s, e) => Hide();
            selector.OnClose = (s, e) => Close();
            Load += (s, e) =>
            {
                selector.ChoiceVariables = ChoiceVariables;
                selector.IsCheckboxChoice = IsCheckboxChoice;
            };
        }

        public Dictionary<string, string> ChoiceVariables { get; set; }
        public bool IsCheckboxChoice { get; set; }

        public FieldType Type { get { return selector.Type; } }
        public GalteniaFieldType ChoiceFieldType { get { return selector.ChoiceFieldType; } }
        /// <summary>
        /// A selector with no selected values yields a new empty dictionary, so the caller can
        /// enumerate the result without a null check.
        /// </summary>
        public Dictionary<string, string> SelectedChoiceValues { get { return selector.SelectedChoiceValues ?? new Dictionary<string, string>(); } }
        public string SeparatorText { get { return selector.SeparatorText ?? ""; } }
        public string LastSeparatorText { get { return selector.LastSeparatorText ?? ""; } }
        public string AfterLastItemText { get { return selector.AfterLastItemText ?? ""; } }
        public bool IsSingleField { get { return selector.IsSingleField; } }
        public string FormattedChoiceFormatString { get { return selector.FormattedChoiceFormatString ?? ""; } }
    }
}
