/*
 * Lets the user pick a kind of choice field from a combo box and reports it to a parent through
 * the OnConfirm and OnClose callbacks. Picking "simple" or "formatted" first opens a modal dialog
 * and submits straight away unless that dialog was dismissed. Submitting maps the chosen item's
 * tag to a FieldType and GalteniaFieldType pair and copies the separator boxes for "choicelist".
 * It then raises OnConfirm, after which the parent reads the public properties.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using TorteDex;
using WPFSharedLibrary;
namespace PrileNex
{
    public partial class ChoiceTypeSelector : UserControl
    {
        public FieldType Type { get; set; }
        public GalteniaFieldType ChoiceFieldType { get; set; }
        public string SeparatorText { get; set; }
        public string LastSeparatorText { get; set; }
        public string AfterLastItemText { get; set; }
        /// <summary>
        /// Handed to the simple-choice dialog as its options, so the parent sets it before the user
        /// can pick "simple".
        /// </summary>
        public Dictionary<string, string> ChoiceVariables { get; set; }
        /// <summary>
        /// Overwritten by each simple-choice dialog, and left null when that dialog returns no
        /// values.
        /// </summary>
        public Dictionary<string, string> SelectedChoiceValues { get; set; }
        public string FormattedChoiceFormatString { get; set; }
        /// <summary>
        /// Only forwarded to the format dialog; it does not change the type chosen.
        /// </summary>
        public bool IsCheckboxChoice { get; set; }
        public bool IsSingleField { get; set; }
        /// <summary>
        /// Plain delegate properties rather than events; each is raised with null sender and
        /// arguments, and nothing happens while unset.
        /// </summary>
        public EventHandler OnClose { get; set; }
        public EventHandler OnConfirm { get; set; }

        public ChoiceTypeSelector()
        {
            InitializeComponent();
            // Index 0 is the entry the selection handler does nothing for.
            cbxChoiceType.SelectedIndex = 0;
        }

        private void cbxChoiceType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cbxChoiceType.SelectedIndex == 0)
            {
                // Nothing
            }
            else
            {
                // Enable the "Create" button and grab the type from the tag
                btnSubmit.IsEnabled = true;
                // The Tag string steers the branches below and must match the case labels in
                // btnSubmit_Click.
                string type = (cbxChoiceType.SelectedItem as ComboBoxItem).Tag.ToString();
                // Show the list settings where required
                spSeparatorSettings.Visibility = type == "choicelist"
                    ? Visibility.Visible
                    : Visibility.Hidden;
                // Show the bits that are needed
                if (type == "simple")
                {
                    bool simpleChoiceClosed = false;
                    using (frmSimpleChoice simpleChoice = new frmSimpleChoice())
                    {
                        simpleChoice.FillChoiceOptions(ChoiceVariables, null);
                        simpleChoice.ShowDialog();
                        // Read before the using block disposes the form; a null result marks the
                        // dialog as dismissed, which skips submission.
                        SelectedChoiceValues = simpleChoice.ChoiceOutputValues;
                        simpleChoiceClosed = simpleChoice.ChoiceOutputValues == null;
                    }
                    // Calls the submit handler directly; it ignores its arguments and re-reads the
                    // tag, so the "simple" types are set and OnConfirm is raised.
                    if (!simpleChoiceClosed)
                    {
                        // Trigger creation, assuming some items were selected
                        btnSubmit_Click(null, null);
                    }
                }
                else if (type == "formatted")
                {
                    bool formattingClosed = false;
                    using (frmSelectChoiceFormat formatSelector = new frmSelectChoiceFormat())
                    {
                        formatSelector.IsCheckboxChoice = IsCheckboxChoice;
                        formatSelector.ShowDialog();
                        // Stored even when the dialog was closed; for a ChoiceFormat of "X" this
                        // holds "||Format=X".
                        FormattedChoiceFormatString = "||Format=" + formatSelector.ChoiceFormat;
                        formattingClosed = formatSelector.WasClosed;
                    }
                    if (!formattingClosed)
                    {
                        // Trigger creation, assuming some items were selected
                        btnSubmit_Click(null, null);
                    }
                }
            }
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            // Raise the field type so the parent can use it to create its field correctly
            if ((cbxChoiceType.SelectedItem as ComboBoxItem).Tag != null)
            {
                string choiceType = (cbxChoiceType.SelectedItem as ComboBoxItem).Tag.ToString();
                // Tags not listed leave Type and ChoiceFieldType as they were, yet OnConfirm is
                // still raised.
                switch (choiceType)
                {
                    case "simple":
                        Type = FieldType.SimpleChoice;
                        ChoiceFieldType = GalteniaFieldType.SimpleChoice;
                        break;
                    case "formatted":
                        Type = FieldType.FormattedChoice;
                        ChoiceFieldType = GalteniaFieldType.FormattedChoice;
                        break;
                    case "choicedep":
                        Type = FieldType.ChoiceDependentField;
                        ChoiceFieldType = GalteniaFieldType.ChoiceDependentText;
                        break;
                    case "countdep":
                        Type = FieldType.NumberDependentText;
                        ChoiceFieldType = GalteniaFieldType.NumberDependentText;
                        break;
                    case "choicelist":
                        Type = FieldType.ChoiceList;
                        ChoiceFieldType = GalteniaFieldType.ChoiceList;
                        SeparatorText = tbSeparatorText.Text;
                        LastSeparatorText = tbLastSeparatorText.Text;
                        AfterLastItemText = tbLastItem.Text;
                        // IsSingleField is the negation of the checkbox, so a ticked box yields
                        // false.
                        IsSingleField = !cbSingleField.IsChecked.ToBooleanOrNullToDefault(false);
                        break;
                }
            }
            if (OnConfirm != null)
                OnConfirm.Invoke(null, null);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            if (OnClose != null)
                OnClose.Invoke(null, null);
        }
    }
}
