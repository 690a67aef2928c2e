using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using WPFSharedLibrary;
using VstoContentControl = Microsoft.Office.Tools.Word.ContentControl;

namespace TorteDex
{
    /// <summary>
    /// Inserting Galtenia fields at the selection: a content control whose tag names the field ("Galtenia_" plus the
    /// field's code) and, for the kinds that need it, the settings in the document's custom XML (TBGlobal.Add*). The
    /// form itself adds a new field to the data room's form (or, in replace mode, puts an existing field in place of
    /// the selected text) and inserts it.
    /// </summary>
    public class frmAddField : Form
    {
        /// <summary>
        /// Colours of the inserted placeholders (Word colours are 0xBBGGRR); choice pairs take one per option.
        /// </summary>
        public static readonly WdColor[] ColourList = new WdColor[]
        {
            (WdColor)0xC00000, // blue
            (WdColor)0x0000C0, // red
            (WdColor)0x008000, // green
            (WdColor)0x800080, // purple
            (WdColor)0x0080FF, // orange
            (WdColor)0x808000, // teal
            (WdColor)0x004080, // brown
            (WdColor)0x808080  // grey
        };

        /// <summary>The field types a new field can have (TBGlobal.AddFieldToApplication's type codes).</summary>
        private static readonly string[,] FieldTypes = new string[,]
        {
            { "QFieldText", "Text" },
            { "QFieldLongText", "Long text" },
            { "QFieldNumber", "Number" },
            { "QFieldDate", "Date" },
            { "QFieldMultiChoice", "Choice" },
            { "QFieldGender", "Gender" },
            { "QFieldSignature", "Signature" }
        };

        private readonly bool replaceMode;
        private readonly string replaceDatabaseValue;
        private readonly TextBox tbLabel = new TextBox();
        private readonly ComboBox cbxType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox tbChoices = new TextBox();
        private readonly TextBox tbDescription = new TextBox();
        private readonly TextBox tbDefault = new TextBox();
        private readonly CheckBox cbCompulsory = new CheckBox { Text = "Compulsory" };

        public Document activedoc;
        public Microsoft.Office.Interop.Word.Application wordApplication;
        /// <summary>The form section the new field goes in.</summary>
        public string Party;
        public frmFieldChooser ParentChooseField;
        public string ParentSectionGUID = "";

        /// <param name="ReplaceMode">True to put the existing field DatabaseValue in place of the selected text.</param>
        public frmAddField(bool ReplaceMode, string DatabaseValue, string LabelText, string OpeningText)
        {
            replaceMode = ReplaceMode;
            replaceDatabaseValue = DatabaseValue;
            DialogLayout.Setup(this, ReplaceMode ? "Replace with field" : "Add field", 420);
            tbLabel.Text = ReplaceMode ? LabelText : OpeningText;
            DialogLayout.Row(this, "Label", tbLabel);
            if (ReplaceMode)
            {
                tbLabel.ReadOnly = true;
                DialogLayout.Row(this, "Replaces", new TextBox { Text = OpeningText, ReadOnly = true });
            }
            else
            {
                for (int i = 0; i < FieldTypes.GetLength(0); i++) cbxType.Items.Add(new ListItem(FieldTypes[i, 1], FieldTypes[i, 0]));
                cbxType.SelectedIndex = 0;
                DialogLayout.Row(this, "Type", cbxType);
                DialogLayout.Row(this, "Choices (one a line)", tbChoices, 60).Multiline = true;
                DialogLayout.Row(this, "Description", tbDescription);
                DialogLayout.Row(this, "Default value", tbDefault);
                DialogLayout.Row(this, null, cbCompulsory);
            }
            var ok = DialogLayout.Buttons(this, ReplaceMode ? "Replace" : "Add");
            ok.DialogResult = DialogResult.None;
            ok.Click += btnOK_Click;
        }

        /// <summary>Prefills the label of a new field (the selected text).</summary>
        public string OpeningFieldName
        {
            get { return tbLabel.Text; }
            set { if (!replaceMode) tbLabel.Text = value; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string label = tbLabel.Text.Trim();
            if (label == "")
            {
                MessageBox.Show("Please enter a label", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string databaseValue = replaceDatabaseValue;
            if (!replaceMode)
            {
                var type = (ListItem)cbxType.SelectedItem;
                object[] choices = tbChoices.Lines.Select(l => l.Trim()).Where(l => l != "").Cast<object>().ToArray();
                databaseValue = TBGlobal.AddFieldToApplication(label, type.Value, label, Party, choices, tbDescription.Text, cbCompulsory.Checked, tbDefault.Text);
                if (string.IsNullOrWhiteSpace(databaseValue))
                {
                    MessageBox.Show("The field could not be added to the form.", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            string code = "Galtenia_" + (string.IsNullOrWhiteSpace(ParentSectionGUID) ? databaseValue : ParentSectionGUID + ";" + databaseValue);
            SelectionInsertField(code, TBGlobal.TrimTagLabelText(label), wordApplication ?? Globals.ThisAddIn.Application, true, label);
            if (ParentChooseField != null && !replaceMode) ParentChooseField.RefreshFields();
            DialogResult = DialogResult.OK;
        }

        #region Inserting fields

        /// <summary>
        /// Inserts a field placeholder "[FieldText]" tagged FieldCode at the selection, titled FieldLabel. Highlight
        /// colours it; AddSpaceAfter types a space after it so the cursor sits outside the control.
        /// </summary>
        public static VstoContentControl SelectionInsertField(string FieldCode, string FieldText, Microsoft.Office.Interop.Word.Application WordApplication, bool Highlight, string FieldLabel, bool AddSpaceAfter = true)
        {
            bool insideControl;
            int length;
            VstoContentControl control = TBGlobal.AddContentControl(WordApplication.ActiveDocument, string.Format(TBGlobal.FieldTextFormat, FieldText), FieldCode, FieldLabel, false, -1, false, false, out insideControl, out length);
            if (control == null) return null;
            if (Highlight) control.Range.Font.Color = ColourList[0];
            if (AddSpaceAfter) WordApplication.Selection.TypeText(" ");
            return control;
        }

        /// <summary>
        /// Inserts a start and an end placeholder with the same tag at the selection, two spaces apart; the dependent
        /// text goes between them.
        /// </summary>
        internal static bool InsertTagPair(Microsoft.Office.Interop.Word.Application WordApplication, string StartTag, string EndTag, string Text, string ToolTip, WdColor Colour)
        {
            Document doc = WordApplication.ActiveDocument;
            bool insideControl;
            int length;
            VstoContentControl start = TBGlobal.AddContentControl(doc, "[" + Text + "-start]", StartTag, ToolTip, true, -1, true, false, out insideControl, out length);
            if (start == null) return false;
            start.Range.Font.Color = Colour;
            WordApplication.Selection.TypeText("  ");
            VstoContentControl end = TBGlobal.AddContentControl(doc, "[" + Text + "-end]", EndTag, ToolTip, true, -1, false, insideControl, out insideControl, out length);
            if (end == null) return false;
            end.Range.Font.Color = Colour;
            return true;
        }

        internal static string NewCode()
        {
            return "Galtenia_" + Guid.NewGuid().ToString();
        }

        /// <summary>A short id that tells two repeaters of the same field apart (tags must stay under 64 characters).</summary>
        private static string ShortID()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 6);
        }

        public static void AddCustomNumberField(string LabelText, Microsoft.Office.Interop.Word.Application WordApplication, string NumberFormat, string ParentSectionGUID, string DatabaseValue)
        {
            string code = NewCode();
            if (SelectionInsertField(code, TBGlobal.TrimTagLabelText(LabelText) + " - " + NumberFormat, WordApplication, true, LabelText) == null) return;
            TBGlobal.AddCustomNumberFieldXml(WordApplication.ActiveDocument, code, ParentSectionGUID, DatabaseValue, NumberFormat);
        }

        public static void AddCustomDateField(string LabelText, Microsoft.Office.Interop.Word.Application WordApplication, string DateFormat, string ParentSectionGUID, string DatabaseValue)
        {
            string code = NewCode();
            if (SelectionInsertField(code, TBGlobal.TrimTagLabelText(LabelText) + " - " + DateFormat, WordApplication, true, LabelText) == null) return;
            TBGlobal.AddCustomDateFormatXml(WordApplication.ActiveDocument, code, ParentSectionGUID, DatabaseValue, DateFormat);
        }

        /// <summary>One placeholder whose text follows the count: ZeroText, OneText or MultipleText.</summary>
        public static void AddCountDependentField(string LabelText, Microsoft.Office.Interop.Word.Application WordApplication, string ZeroText, string OneText, string MultipleText, string ParentSectionGUID, string DatabaseValue)
        {
            string code = NewCode();
            if (SelectionInsertField(code, TBGlobal.TrimTagLabelText(LabelText) + " - Count", WordApplication, true, LabelText) == null) return;
            TBGlobal.AddCountDependentCustomXml(WordApplication.ActiveDocument, code, ParentSectionGUID, DatabaseValue, ZeroText, OneText, MultipleText);
        }

        /// <summary>A start/end pair per condition; the text between them shows when the count meets the condition.</summary>
        public static void AddCountDependentPairs(string LabelText, Microsoft.Office.Interop.Word.Application WordApplication, List<CountDependentSetting> AdvancedSettings, string ParentSectionGUID, string DatabaseValue)
        {
            if (AdvancedSettings == null) return;
            int colour = 0;
            foreach (CountDependentSetting setting in AdvancedSettings)
            {
                string code = NewCode();
                string text = TBGlobal.TrimTagLabelText(LabelText) + " " + setting.Operator + " " + setting.Number;
                if (!InsertTagPair(WordApplication, code, code, text, LabelText, ColourList[colour++ % ColourList.Length])) return;
                TBGlobal.AddAdvancedCountDependentCustomXml(WordApplication.ActiveDocument, code, ParentSectionGUID, DatabaseValue, setting);
            }
        }

        /// <summary>Repeater start and end tags ("Galtenia_field|id_RStart" / "_REnd") and the repeater's settings.</summary>
        public static void AddRepeaterField(string LabelText, Microsoft.Office.Interop.Word.Application WordApplication, bool Highlight, string DatabaseValue, string SeparatorText, string LastSeparatorText, string AfterLastItemText, bool AddNewLine, bool AddSeparatorTags, string ParentSectionGUID)
        {
            AddRepeatingTags(false, LabelText, WordApplication, DatabaseValue, SeparatorText, LastSeparatorText, AfterLastItemText, AddNewLine, AddSeparatorTags, ParentSectionGUID);
        }

        /// <summary>Repeater tags for a child data room section (ParentSectionGUID is the child section).</summary>
        public static void AddChildField(string ChildApplicationName, Microsoft.Office.Interop.Word.Application WordApplication, bool Highlight, string SeparatorText, string LastSeparatorText, string AfterLastItemText, bool AddNewLine, string ParentSectionGUID)
        {
            AddRepeatingTags(true, ChildApplicationName, WordApplication, ParentSectionGUID, SeparatorText, LastSeparatorText, AfterLastItemText, AddNewLine, false, ParentSectionGUID);
        }

        private static void AddRepeatingTags(bool IsChild, string LabelText, Microsoft.Office.Interop.Word.Application WordApplication, string DatabaseValue, string SeparatorText, string LastSeparatorText, string AfterLastItemText, bool AddNewLine, bool AddSeparatorTags, string ParentSectionGUID)
        {
            string tag = "Galtenia_" + DatabaseValue + "|" + ShortID();
            string startTag = tag + "_RStart";
            if (!InsertTagPair(WordApplication, startTag, tag + "_REnd", "Repeat " + TBGlobal.TrimTagLabelText(LabelText), LabelText, ColourList[0])) return;
            TBGlobal.AddRepeatingFieldCustomXML(WordApplication.ActiveDocument, IsChild, startTag, SeparatorText, LastSeparatorText, AfterLastItemText, AddNewLine, ParentSectionGUID);
            if (AddSeparatorTags)
            {
                TBGlobal.UpdateRepeatingFieldCustomXML(WordApplication.ActiveDocument, SeparatorText, LastSeparatorText, AfterLastItemText, AddNewLine, AddSeparatorTags, startTag);
            }
        }

        /// <summary>A start/end pair per option of the choice; the text between them shows when that option is chosen.</summary>
        public static void AddEditableChoice(Microsoft.Office.Interop.Word.Application WordApplication, Dictionary<string, string> Choices, bool Highlight, string DatabaseValue, string ParentSectionGUID, string LabelText)
        {
            if (Choices == null) return;
            int colour = 0;
            foreach (var choice in Choices)
            {
                string code = NewCode();
                string text = choice.Value.Length > 25 ? choice.Value.Substring(0, 25) + "..." : choice.Value;
                if (!InsertTagPair(WordApplication, code, code, text, LabelText + "-" + choice.Value, ColourList[colour++ % ColourList.Length])) return;
                TBGlobal.AddChoiceDependentCustomXML(WordApplication.ActiveDocument, code, ParentSectionGUID, DatabaseValue, new List<string> { choice.Key }, false, false);
            }
        }

        /// <summary>A placeholder listing the chosen options, joined by the separators.</summary>
        public static void AddChoiceListTags(Microsoft.Office.Interop.Word.Application WordApplication, string DatabaseValue, string LabelText, string ParentSectionGUID, string SeparatorText, string LastSeparatorText, string AfterLastItemText, bool SingleField)
        {
            string code = NewCode();
            if (SelectionInsertField(code, TBGlobal.TrimTagLabelText(LabelText) + " - List", WordApplication, true, LabelText) == null) return;
            TBGlobal.AddChoiceListCustomXML(WordApplication.ActiveDocument, code, DatabaseValue, ParentSectionGUID, SeparatorText, LastSeparatorText, AfterLastItemText, SingleField);
        }

        /// <summary>A placeholder that shows the text mapped to the chosen option.</summary>
        public static VstoContentControl InsertSimpleChoiceDependentTag(_Document ActiveDocument, string ParentSectionGUID, string FieldCode, string FieldText, Microsoft.Office.Interop.Word.Application WordApplication, bool Highlight, string LabelText, string DatabaseValue, Dictionary<string, string> MappedTextValues)
        {
            VstoContentControl control = SelectionInsertField(FieldCode, FieldText, WordApplication, Highlight, LabelText);
            if (control == null) return null;
            TBGlobal.AddSimpleChoiceDependentCustomXML(ActiveDocument, FieldCode, ParentSectionGUID, DatabaseValue, MappedTextValues ?? new Dictionary<string, string>());
            return control;
        }

        #endregion

        public static string GetParty(string FieldName)
        {
            return QuestionnaireFieldCodes.GetParty(FieldName);
        }

        public static string getFieldTitle(string FieldName)
        {
            return QuestionnaireFieldCodes.GetFieldName(FieldName);
        }
    }
}
