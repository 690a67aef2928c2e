/*
 * Builds and parses the structured merge-field names that carry a field's name, party, type code,
 * choice options, value and time mark in a single string, for example "Claim_Amount
 * ::Plaintiff;££QFieldText@@##%!!% ENDMERGEFIELD". The Get…FieldName builders fill the format
 * strings below, turn spaces into underscores and append the "¬" mark and the end string. The
 * parsers split such a name again with regexes or IndexOf, mostly matching the first occurrence,
 * and several turn underscores back into spaces. Value markers are rewritten in place by
 * ResetValue, and two helpers read Word content controls and the active document's custom XML
 * parts.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;

//Utilities methods and constant codes for interacting with the Mergefields created in the Questionnaire mod.

namespace TorteDex
{
    class QuestionnaireFieldCodes
    {
        //Field type codes
        public const string OptionalTextEndCode = "QFieldOptionalTextEnd";
        public const string EditableFieldStartCode = "QFieldValue";
        public const string EditableFieldEndCode = "QFieldValueEnd";
        public const string TextFieldCode = "QFieldText";
        public const string LongTextCode = "QFieldLongText";
        public const string NumberDigitCode = "QFieldNumberDigit";
        public const string NumberWordCode = "QFieldNumberWords";
        public const string NumberFormCode = "QFieldNumberForm";
        /// <summary>
        /// GenericFields folds the three number codes into this value, and it is also a prefix of
        /// each of them.
        /// </summary>
        public const string GenericNumberCode = "QFieldNumber";
        public const string DateFieldCode = "QFieldDate";
        public const string OptionalTextCode = "QFieldOptionalText";
        /// <summary>
        /// This is a prefix of MultichoiceEditable and MultiChoiceSingle, so StartsWith checks on
        /// it accept those types too, while the equality checks below do not.
        /// </summary>
        public const string MultiChoiceCode = "QFieldMultiChoice";
        public const string MultichoiceEditable = "QFieldMultiChoiceEditable";
        public const string MultiChoiceSingle = "QFieldMultiChoiceSingle";
        public const string GenericMultiChoiceCode = "QFieldMultiChoice";
        public const string GenderChoiceField = "QFieldGender";
        public const string RepeaterTextCode = "QFieldRepeaterText";
        public const string ChildTextCode = "QFieldChildText";
        public const string RepeaterTextEndCode = "QFieldRepeaterEnd";
        public const string RepeaterSeperatorCode = "QFieldRepeaterSeparator";
        public const string RepeaterSeperatorEnd = "QFieldRepeaterSeparatorEnd";
        public const string SignatureCode = "QFieldSignature";

        //Tag suffixes
        public const string RepeaterTagStartSuffix = "_RStart";
        public const string RepeaterTagEndSuffix = "_REnd";
        public const string RepeaterSeparatorTagStartSuffix = "_SStart";
        public const string RepeaterSeparatorTagEndSuffix = "_SEnd";
        public const string RepeaterFinalSeparatorTagStartSuffix = "_FSStart";
        public const string RepeaterFinalSeparatorTagEndSuffix = "_FSEnd";
        public const string ChildTagStartSuffix = "_CStart";
        public const string ChildTagEndSuffix = "_CEnd";
        public const string RepeaterTagCountSuffix = "_RCount";
        public const string RepeaterTagCurrentRowSuffix = "_RCurrent";
        public const string CheckboxChoiceCountSuffix = "_ChoiceCount";
        public const string RepeaterTagSUMSuffix = "_RSUM";
        public const string ChoiceImageSuffix = "_ChoiceImg";

        /// <summary>
        /// Every type code above begins with this text, so IsQuestionnaireField accepts any string
        /// that contains it anywhere.
        /// </summary>
        public const string CodeImplicator = "QField";

        /// <summary>
        /// These delimiters are mutable statics, but the regex and format strings below are built
        /// from them once, at type initialization, so changing a delimiter later leaves those
        /// strings unchanged.
        /// </summary>
        public static string FieldTypeDelimiter = "££";
        public static string PartyDelimiter = "::";
        public static string PartyEndDelimiter = ";";
        public static char TimeMarkDelimiter = '¬';
        public static char VariableDelimiters = '|';
        public static string OtherTextDelimeter = "@@";
        public static string EditableTextDelimiter = "-";
        public static string OptionalTextPrefix = "If_Exists_";
        public static string RepeaterTextPrefix = "Repeat_";
        public static string FieldValuePrefix = "##";
        /// <summary>
        /// Being FieldValuePrefix followed by "%!!%", this marker also matches GetFieldValueRegex,
        /// with "!!" captured as the value.
        /// </summary>
        public static string EmptyFieldValue = "##%!!%";
        public static string NoValueValue = "!noval";
        public static string SkipComboBoxValue = "(>_<)";

        /// <summary>
        /// This RegEx expression returns the type of the field after the "££" delimiter.
        /// </summary>
        public static string GetFieldTypeRegex = FieldTypeDelimiter + "(.+?)" + OtherTextDelimeter;
        /// <summary>
        /// This RegEx expression returns the variable names after the "{}" delimiters.
        /// </summary>
        public static string GetVariablesRegex = @"{(.+?)}";

        /// <summary>
        /// This RegEx expression returns the party text after the "::" delimiter till the ";" delimiters. 
        /// </summary>
        public static string GetPartyRegex = PartyDelimiter + "(.+?)" + PartyEndDelimiter;
        /// <summary>
        /// This RegEx expression returns the parent choice text inside the "()" delimiters. 
        /// </summary>
        public static string GetParentChoiceRegex = @"\((.+?)\)";

        /// <summary>
        /// Matches a value section lazily up to the next '%', so "##%42% ENDMERGEFIELD" captures
        /// "42".
        /// </summary>
        public static string GetFieldValueRegex = FieldValuePrefix + "%(.+?)%";

        /// <summary>
        /// This is the default format given to most Questionnaire Mergefields, with the date tag put on seperately.
        /// </summary>
        public static string FieldCodeFormat = "{0} " + PartyDelimiter + "{1}" + PartyEndDelimiter + FieldTypeDelimiter + "{2}" + OtherTextDelimeter + "{3}" + EmptyFieldValue;
        /// <summary>
        /// The doubled braces are format escapes, so formatting "Yes|No" yields "{Yes|No}", which
        /// is the shape GetVariablesRegex reads back.
        /// </summary>
        public static string VariableCodeFormat = "{{{0}}}";
        /// <summary>
        /// The '¬' written here is what GetDateMark searches for to find where the mark begins.
        /// </summary>
        public static string TimeFormat = TimeMarkDelimiter + "{0}";
        /// <summary>
        /// {0} is the variable, {1} the party and {2} the field name, so ("Amount", "Plaintiff",
        /// "Total") gives "Amount-Start (Total)::Plaintiff;££QFieldValue@@"; the literal type text
        /// equals EditableFieldStartCode.
        /// </summary>
        public static string EditableFieldStartFormat = "{0}" + EditableTextDelimiter + "Start ({2})" + PartyDelimiter + "{1}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldValue" + OtherTextDelimeter;
        public static string EditableFieldEndFormat = "{0}" + EditableTextDelimiter + "End ({2})" + PartyDelimiter + "{1}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldValueEnd" + OtherTextDelimeter;
        /// <summary>
        /// {0} is used twice, so the party fills both the name slot and the party section, for
        /// example "If_Exists_Home_Owner ::Home_Owner;££QFieldOptionalText@@".
        /// </summary>
        public static string OptionalTextStartFormat = OptionalTextPrefix + "{0} " + PartyDelimiter + "{0}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldOptionalText" + OtherTextDelimeter;
        /// <summary>
        /// Unlike the other formats there is no space before "::", so GetFieldName on this name
        /// returns only "End".
        /// </summary>
        public static string OptionalTextEndFormat = "End {0}" + PartyDelimiter + "{0}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldOptionalTextEnd" + OtherTextDelimeter;
        public static string RepeaterTextStartFormat = RepeaterTextPrefix + "{0} " + PartyDelimiter + "{0}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldRepeaterText" + OtherTextDelimeter;
        public static string RepeaterTextEndFormat = "End_Repeat_{0} " + PartyDelimiter + "{0}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldRepeaterEnd" + OtherTextDelimeter;
        public static string RepeaterSeperatorStartFormat = "Separator_For_{0} " + PartyDelimiter + "{0}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldRepeaterSeparator" + OtherTextDelimeter;
        public static string RepeaterSeperatorEndFormat = "End_Separator_For_{0} " + PartyDelimiter + "{0}" + PartyEndDelimiter + FieldTypeDelimiter + "QFieldRepeaterSeparatorEnd" + OtherTextDelimeter;


        //other common codes

        public static string EndFieldString = " ENDMERGEFIELD";


        //Field Types Used(used to determine field type)

        public static string[] types = new string[]{
            "QFieldText", "QFieldLongText", "QFieldNumberForm","QFieldNumberDigit","QFieldNumberWords", "QFieldDate", "QFieldMultiChoice", "QFieldMultiChoiceEditable",
            "QFieldGender"
        };


        /// <summary>
        /// This takes the given merge field name, variables, field type, and creates the name that will be used on the field.
        /// </summary>
        /// <param name="PartyText">Will be added after the first delimeters. The party that this field is for. Eg: Plaintiff</param>
        /// <param name="variables">Will be added after the second delimiters. For multichoice, this is a list of the options. Eg: Plaintiff|Defendent</param>
        /// <param name="SelectedType">What type of merge field this is, can be replaced with a questionnaire field code.</param>
        /// <param name="FieldName">The name of the merge field, eg: the text in the merge field box.</param>
        /// <returns>A string that can be used by Questionnaire mod, and used in special code for the mod.</returns>
        public static string GetNewFieldName(string PartyText, Object[] variables, string SelectedType, string FieldName)
        {
            string Type = SelectedType;
            // Spaces become underscores so that GetFieldName can cut the name at the first space
            // and later restore the spaces.
            string Name = FieldName.Replace(' ', '_');
            string vars = "";
            string Party = "";
            if (PartyText != "")
                Party = PartyText;

            // Only choice and gender types get a "{…}" options block; every other type leaves the
            // {3} slot empty.
            if (variables != null)
            {
                if (Type.StartsWith(QuestionnaireFieldCodes.GenericMultiChoiceCode) || Type.StartsWith(QuestionnaireFieldCodes.MultichoiceEditable) || Type.StartsWith(QuestionnaireFieldCodes.GenderChoiceField))
                {
                    // Joins the options with '|'; for instance {"Yes","No"} becomes "Yes|No" and
                    // then "{Yes|No}". An empty array makes the index below -1 and throws.
                    for (int i = 0; i < variables.Length - 1; i++)
                        vars += variables[i].ToString() + VariableDelimiters;
                    vars += variables[variables.Length - 1].ToString();
                    vars = string.Format(QuestionnaireFieldCodes.VariableCodeFormat, vars);
                }
            }
                          

            // No time mark is added here, but the empty-value marker always is, so a new field
            // starts out with "##%!!%".
            return string.Format(FieldCodeFormat, Name, Party, Type, vars) + QuestionnaireFieldCodes.EndFieldString; ;
        }
        /// <summary>
        /// Gets the name for a string based on the questionnaire code that should be put at the start or end of an editable section of text.
        /// </summary>
        /// <param name="variableName">The name of the variabe that this refers to.</param>
        /// <param name="Party">The party that this variable is for, eg; Plaintiff.</param>
        /// <param name="addendum">a tag that can be added, normally the date or time that it was created, to seperate it from other duplicates.</param>
        /// <returns>A string that can be used as the name of an editable text mergefield for questionnaire.</returns>
        public static string GetNewEditableFieldName(string variableName, string addendum, string Party, string fieldName, bool endingTag)
        {
            string word = "";

            // endingTag selects the end format; otherwise the start format is used, and both share
            // the same three slots.
            if (!endingTag)
                word = EditableFieldStartFormat;
            else
                word = EditableFieldEndFormat;

            // The underscored variable name goes into both the name slot and the "{…}" block, so
            // GetEditableTextFieldName later returns it with underscores. Party, by contrast, is
            // inserted exactly as given.
            variableName = variableName.Replace(" ", "_");
            string options = string.Format(VariableCodeFormat, variableName);
            // Turns the addendum into "¬addendum" so that GetDateMark can locate it.
            addendum = string.Format(TimeFormat, addendum);

            // Builds format, then "{variable}", then the mark, then the end string; no empty-value
            // marker is appended, unlike GetNewFieldName.
            return string.Format(word, variableName, Party, fieldName) + options + addendum + QuestionnaireFieldCodes.EndFieldString;
          }

        public static string RemoveAnswerFromKVP(string KVP)
        {
            // The lookarounds keep only the text between the first '[' and the next ']', so
            // "Q[Name]=Smith^" gives "Name". With no match the result is "".
            Match m = Regex.Match(KVP, @"(?<=\[)(.*?)(?=\])");
            return m.Groups[0].Value.Trim();
        }


        /// <summary>
        /// Gets the name for a string based on the questionnaire code that should be put at the end of an optional text section.
        /// </summary>
        /// <param name="Party">The party that this variable is for, eg; Plaintiff.</param>
        /// <param name="addendum">a tag that can be added, normally the date or time that it was created, to seperate it from other duplicates.</param>
        /// <returns>A string that can be used as the name of an option text mergefield for questionnaire.</returns>
        public static string GetNewEndOptionalTextFieldName(string Party, string addendum)
        {
            // Each builder below follows the same steps: it formats the mark, underscores the
            // party, fills the format and appends the mark and the end string, as in "End
            // Home_Owner::Home_Owner;££QFieldOptionalTextEnd@@¬t1 ENDMERGEFIELD".
            string time = string.Format(QuestionnaireFieldCodes.TimeFormat, addendum);
            Party = Party.Replace(" ", "_");
            return string.Format(QuestionnaireFieldCodes.OptionalTextEndFormat, Party) + time + QuestionnaireFieldCodes.EndFieldString;
        }

        public static string GetNewEndRepeaterTextFieldName(string Party, string addendum)
        {
            string time = string.Format(QuestionnaireFieldCodes.TimeFormat, addendum);
            Party = Party.Replace(" ", "_");
            return string.Format(QuestionnaireFieldCodes.RepeaterTextEndFormat, Party) + time + QuestionnaireFieldCodes.EndFieldString;
        }
        
        public static string GetNewStartOptionalTextFieldName(string Party, string addendum)
        {
            string time = string.Format(QuestionnaireFieldCodes.TimeFormat, addendum);
            Party = Party.Replace(" ", "_");
            return string.Format(QuestionnaireFieldCodes.OptionalTextStartFormat, Party) + time + QuestionnaireFieldCodes.EndFieldString;
        }

        public static string GetRepeaterStartTextFieldName(string Party, string addendum)
        {
            string time = string.Format(QuestionnaireFieldCodes.TimeFormat, addendum);
            Party = Party.Replace(" ", "_");
            return string.Format(QuestionnaireFieldCodes.RepeaterTextStartFormat, Party) + time + QuestionnaireFieldCodes.EndFieldString;
        }

        public static string GetNewEndRepeaterSeperatorFieldName(string Party, string addendum)
        {
            string time = string.Format(QuestionnaireFieldCodes.TimeFormat, addendum);
            Party = Party.Replace(" ", "_");
            return string.Format(QuestionnaireFieldCodes.RepeaterSeperatorEndFormat, Party) + time + QuestionnaireFieldCodes.EndFieldString;
        }

        public static string GetRepeaterStartSeperatorFieldName(string Party, string addendum)
        {
            string time = string.Format(QuestionnaireFieldCodes.TimeFormat, addendum);
            Party = Party.Replace(" ", "_");
            return string.Format(QuestionnaireFieldCodes.RepeaterSeperatorStartFormat, Party) + time + QuestionnaireFieldCodes.EndFieldString;
        }

        public static string GetFieldType(string FieldName)
        {
            // Takes the text between the first "££" and the next "@@". When there is no match it
            // returns "", which IsSkippableType counts as skippable.
            Match m = Regex.Match(FieldName, GetFieldTypeRegex);
            return m.Groups[1].Value.Trim();
        }

        public static bool isOptionalText(string FieldName)
        {
            // Exact comparison, so the end marker of an optional section does not count as
            // optional text.
            return GetFieldType(FieldName) == OptionalTextCode;
        }

        public static bool isChoiceFieldGeneric(string FieldName)
        {
            // Covers plain and editable choice fields only; MultiChoiceSingle and gender fields
            // return false.
            return isChoiceFieldSingle(FieldName) || isChoiceFieldEditable(FieldName);
        }

        public static bool isChoiceFieldSingle(string FieldName)
        {
            return GetFieldType(FieldName) == GenericMultiChoiceCode;
        }

        public static bool isChoiceFieldEditable(string FieldName)
        {
            return GetFieldType(FieldName) == MultichoiceEditable;
        }

        public static bool isGenderField(string FieldName)
        {
            return GetFieldType(FieldName) == QuestionnaireFieldCodes.GenderChoiceField;
        }
        public static bool IsOfType(string FieldName, string Type)
        {
            // Both sides are folded first, so "QFieldNumberWords" and "QFieldNumberDigit" both
            // become "QFieldNumber" and count as the same type.
            return GenericFields(GetFieldType(FieldName)) == GenericFields(Type);
        }
        public static bool isNumberWordsField(string FieldName)
        {
            return GetFieldType(FieldName) == QuestionnaireFieldCodes.NumberWordCode;
        }

        public static bool isNumberDigitsField(string FieldName)
        {
            return GetFieldType(FieldName) == QuestionnaireFieldCodes.NumberDigitCode;
        }

        public static bool isNumberFormField(string FieldName)
        {
            return GetFieldType(FieldName) == NumberFormCode;
        }

        public static string GenericFields(string FieldName)
        {
            // These are substring replacements in sequence: "QFieldMultiChoiceEditable" becomes
            // "QFieldMultiChoice", each number code becomes "QFieldNumber", and
            // "QFieldMultiChoiceSingle" stays unchanged.
            return FieldName.Replace(MultichoiceEditable,GenericMultiChoiceCode).Replace(QuestionnaireFieldCodes.NumberDigitCode,
                QuestionnaireFieldCodes.GenericNumberCode).Replace(QuestionnaireFieldCodes.NumberWordCode,
                QuestionnaireFieldCodes.GenericNumberCode).Replace(QuestionnaireFieldCodes.NumberFormCode, GenericNumberCode);
        }

        public static bool IsQuestionnaireField(string TypeName)
        {
            return TypeName.Contains(QuestionnaireFieldCodes.CodeImplicator);
        }

        public static bool isNumberFieldGeneric(string FieldName)
        {
            return GenericFields(GetFieldType(FieldName)) == GenericNumberCode;
        }

        public static Object[] GetVariables(string fullName)
        {
            try
            {
                // Reads only the first "{…}" block. With no braces the captured text is "", and
                // the split then returns a one-element array holding "", not null.
                Match m = Regex.Match(fullName, GetVariablesRegex);
                string variableValue = m.Groups[1].Value;
                Object[] vars = variableValue.Split(QuestionnaireFieldCodes.VariableDelimiters);
                return vars;
            }
            catch
            {
                // Reached when the input makes Regex.Match throw, for example when fullName is
                // null.
                return null;
            }
        }

        public static string GetParty(string FieldName)
        {
            try
            {
                // Takes the text between the first "::" and the next ';'. With no match the result
                // is "" rather than null.
                Match m = Regex.Match(FieldName, GetPartyRegex);
                return m.Groups[1].Value.Replace("_", " ");
            }
            catch
            {
                return null;
            }
        }

        public static string GetDateMark(string FieldName)
        {
            string mark = FieldName;
            // The mark runs from the '¬' up to the last " ENDMERGEFIELD" and keeps the '¬', so
            // "…@@##%!!%¬t1 ENDMERGEFIELD" gives "¬t1". A name with no '¬' makes IndexOf return
            // -1, and Substring then throws.
            if (FieldName.Contains(QuestionnaireFieldCodes.EndFieldString))
                mark = FieldName.Substring(FieldName.IndexOf(QuestionnaireFieldCodes.TimeMarkDelimiter), FieldName.Trim().LastIndexOf(QuestionnaireFieldCodes.EndFieldString) - FieldName.IndexOf(QuestionnaireFieldCodes.TimeMarkDelimiter));
            else
               mark = FieldName.Substring(FieldName.IndexOf(QuestionnaireFieldCodes.TimeMarkDelimiter));

            return mark.Trim();
        }

        public static string GetAnswerFromKVP(string KVP)
        {
            // Takes the text between the first '=' and the next '^', so "Q[Name]=Smith^" gives
            // "Smith".
            Match m = Regex.Match(KVP, @"(?<=\=)(.*?)(?=\^)");
            return m.Groups[0].Value.Trim();
        }

        public static string RemoveVariables(string FieldName)
        {
            // Only the first "{…}" block is looked up, but Replace then removes every copy of that
            // exact text.
            Match m = Regex.Match(FieldName, GetVariablesRegex);
            string variable = m.Value;
            if (variable != "")
                return FieldName.Replace(variable, "");
            else
                return FieldName;
        }

        public static string RemoveParty(string FullName)
        {
            string party = "";
            try
            {
                party = FullName;
                // Takes everything from "::" through the first ';' in the whole string. If "::" is
                // missing, or that ';' comes before it, Substring throws, and the catch leaves the
                // name unchanged.
                party = party.Substring(party.IndexOf(PartyDelimiter), party.IndexOf(";") - party.IndexOf(PartyDelimiter) + 1);
            }
            catch
            {
                party = "";
            }

            if (party != "")
                return FullName.Replace(party, "");
            else
                return FullName;
        }

        public static string GetFieldName(string FullName)
        {
            // Cuts at the first space and restores spaces, so "Claim_Amount ::Plaintiff;…" gives
            // "Claim Amount".
            if (FullName.Contains(" "))
                return FullName.Substring(0, FullName.IndexOf(" ")).Replace("_", " ").Trim();
            else
                return FullName.Replace("_", " ");
        }

        public static string GetEditableTextFieldName(string FullName)
        {
            // For an editable-text name the first variable is the underscored variable name
            // written by GetNewEditableFieldName.
            return GetVariables(FullName)[0].ToString();
        }

        public static string GetParentChoiceName(string FullName)
        {
            try
            {
                // Reads the first "(…)"; in an editable-text name this is the field name slot, so
                // "Amount-Start (Total)::…" gives "Total".
                Match m = Regex.Match(FullName, GetParentChoiceRegex);
                return m.Groups[1].Value.Replace("_", " ");
            }
            catch
            {
                return null;
            }
        }

        public static bool IsChoiceDependentChoiceControl(Microsoft.Office.Interop.Word.ContentControl Control)
        {
            // This checks the control's displayed text, not its field name, for the "-Start]" or
            // "-End]" endings.
            return Control.Range.Text.Contains("-Start]") || Control.Range.Text.Contains("-End]");
        }

        public static bool IsSkippableType(string FullName)
        {
            string Type = QuestionnaireFieldCodes.GetFieldType(FullName);
            // Structural markers such as optional, editable and repeater boundaries, along with
            // names that have no readable type, are all treated as skippable.
            return Type == OptionalTextCode || Type == OptionalTextEndCode || Type == EditableFieldStartCode ||
                Type == EditableFieldEndCode || Type == RepeaterTextCode || Type == RepeaterTextEndCode
                 || Type == RepeaterSeperatorCode || Type == RepeaterSeperatorEnd || Type == "";
        }

        public static string GetFieldValue(string FullName)
        {
            string val = "";

            if (string.IsNullOrEmpty(FullName))
                return val;
            // Returns "" when there is no "##%…%" section. Otherwise the whole match is returned
            // with its markers, to be stripped by RemoveValueFormatting.
            if (QuestionnaireFieldCodes.ValueIsNull(FullName))
                return val;

            Match m = Regex.Match(FullName, GetFieldValueRegex);
            val = m.Value;
            return val;
        }

        public static Microsoft.Office.Core.CustomXMLNode GetNodeFromControl(Microsoft.Office.Interop.Word.ContentControl Control, string FullText = "")
        {
            // An explicit FullText takes priority; otherwise the text is taken from the control
            // through TBGlobal.GalteniaCode.
            string val = string.IsNullOrEmpty(FullText) ? TBGlobal.GalteniaCode(Control) : FullText;
            var doc = Globals.ThisAddIn.Application.ActiveDocument;
            Microsoft.Office.Tools.Word.Document ActiveDoc = Microsoft.Office.Tools.Word.Extensions.DocumentExtensions.GetVstoObject(doc, Globals.Factory);

            var parts = ActiveDoc.CustomXMLParts.SelectByNamespace("http://www.docsystem.example");
            Microsoft.Office.Core.CustomXMLPart currentPart = null;
            try
            {
                // Office collections are 1-based, so parts[1] is the first part with this
                // namespace. Each attempt either returns it or throws, and a throw goes straight
                // to the catch, where it is rewrapped with the original as the inner exception.
                int x = 0;
                while (currentPart == null && x < 3)
                {
                    currentPart = parts[1];
                    x++;
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error finding field XML. " + ex.Message, ex);
            }
            // Selects the first element whose text node equals the value exactly; val is placed
            // inside double quotes in the XPath.
            string xPath = string.Format("//*[text()=\"{0}\"]", val);

            Microsoft.Office.Core.CustomXMLNode node = currentPart.SelectSingleNode(xPath);
            return node;
        }

        public static bool ValueIsNull(string FullName)
        {
            // True only when no "##%…%" section exists. Because the empty marker "##%!!%" matches,
            // a freshly built field does not count as null here.
            return !Regex.IsMatch(FullName, GetFieldValueRegex);
        }

        public static string RemoveValueFormatting(string ValueText)
        {
            // Every '%' is removed, including any inside the value itself.
            return ValueText.Replace("##%", "").Replace("%", "");
        }

        public static string ResetValue(string FullName)
        {
            if (string.IsNullOrEmpty(FullName))
                return FullName;
            // With no value section, the end string is taken off, the empty marker is added, and
            // the end string is put back so it stays last.
            if (ValueIsNull(FullName))
                return FullName.Replace(QuestionnaireFieldCodes.EndFieldString, "") + EmptyFieldValue + EndFieldString;

            // Replaces every value section with the empty marker, so "…@@##%42% ENDMERGEFIELD"
            // becomes "…@@##%!!% ENDMERGEFIELD".
            FullName = Regex.Replace(FullName, GetFieldValueRegex, EmptyFieldValue);
            return FullName;
        }

        public static bool NodeHasOldValue(string FullName)
        {
            // Looks for the bracketed "##[…]" value form, which differs from the "##%…%" form that
            // the other value methods handle.
            string valueRegex = FieldValuePrefix + @"\[(.+?)\]";

            return Regex.IsMatch(FullName, valueRegex);
        }
    }
}
