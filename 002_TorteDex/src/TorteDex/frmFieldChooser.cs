/*
 * Implements a Word task-pane control that lists the fields of one section of a settings
 * XmlDocument in a hosted WPF list, and turns list requests into tagged content controls at the
 * selection, often with a matching entry in the document's custom XML. The section combo box
 * drives ListFieldsWpf, while RefreshFields and DeleteField reload SettingsDocument from
 * TBGlobal.tbFormXML and then reselect the section. When the cursor enters a tagged control,
 * SetFieldInformation classifies it from its tag and the custom XML part and stores the result in
 * the Selected* fields. The edit, remove, next and pair buttons read those fields, so
 * SetFieldInformation must run before them. Child data rooms open in further instances of this
 * control, each with its own SettingsDocument and its own custom task pane.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools;
using System.Xml;
using SydeNia;

namespace TorteDex
{
    public partial class frmFieldChooser : UserControl
    {
        /// <summary>
        /// Routes every insert, edit and navigation request from the WPF field list to the handlers
        /// below. Each insert handler builds a tag starting with "Galtenia_" for the content
        /// control it adds at the selection.
        /// </summary>
        public frmFieldChooser()
        {
            // fieldsList1 is created inside InitializeComponent, so every subscription below has
            // to come after this call or it would dereference a null list.
            InitializeComponent();
            fieldsList1.AddTextField += AddTextField;
            fieldsList1.AddNumberField += AddNumberField;
            fieldsList1.AddChoiceField += AddChoiceField;
            fieldsList1.AddDateField += AddDateField;
            fieldsList1.AddCalculatedField += AddCalculatedField;
            fieldsList1.AddBooleanField += AddBooleanField;
            fieldsList1.AddActionField += AddActionField;
            fieldsList1.AddRepeaterField += AddRepeaterField;
            fieldsList1.AddSignatureField += AddSignatureField;
            fieldsList1.AddParentRepeater += AddParentRepeater;
            fieldsList1.OpenChildFields += OpenChildFields;
            fieldsList1.EditField += EditField;
            fieldsList1.ReplaceField += ReplaceField;
            fieldsList1.ViewField += ViewField;
            fieldsList1.DeleteField += DeleteField;
            fieldsList1.AddRepeaterTotalField += fieldsList1_AddRepeaterTotalField;
            fieldsList1.AddRepeaterCurrentRowField += fieldsList1_AddRepeaterCurrentRowField;
            fieldsList1.AddCountDependentField += fieldsList1_AddCountDependentField;
            fieldsList1.AddNumberDigitsItem += fieldsList1_AddNumberDigitsItem;
            fieldsList1.AddNumberWordsItem += fieldsList1_AddNumberWordsItem;
            fieldsList1.AddNumberDependentItem += fieldsList1_AddNumberDependentItem;
            fieldsList1.AddNumberRepeaterSumItem += fieldsList1_AddNumberRepeaterSumItem;
            fieldsList1.AddSingleChoiceTagPair += fieldsList1_AddSingleChoiceTagPair;
            fieldsList1.AddMultiChoiceTags += fieldsList1_AddMultiChoiceTags;
            fieldsList1.AddChoiceCountItem += fieldsList1_AddChoiceCountItem;
            fieldsList1.AddChildClauseField += fieldsList1_AddChildClauseField;
            fieldsList1.AddCustomValueDependentItem += fieldsList1_AddCustomValueDependentItem;
            fieldsList1.AddCustomDateFieldFormat += fieldsList1_AddCustomDateFieldFormat;
            fieldsList1.AddCustomNumberFieldFormat += fieldsList1_AddCustomNumberFieldFormat;
            fieldsList1.AddAdvancedChoiceDependent += FieldsList1_AddAdvancedChoiceDependent;
            fieldsList1.AddChoiceImage += FieldsList1_AddChoiceImage;
        }

        #region Class Variables
        /// <summary>
        /// Use this to set the XmlDocument of settings for the Automation Tool
        /// independant of differeing user data rooms.
        /// </summary>
        public XmlDocument SettingsDocument = TBGlobal.tbFormXML;

        /// <summary>
        /// Set by whoever creates the panel, and copied from parent to child panels. Several insert
        /// handlers reach the selection through this instance, while others go through
        /// Globals.ThisAddIn.Application or the activedoc property.
        /// </summary>
        public Microsoft.Office.Interop.Word.Application wordApplication;
        /// <summary>
        /// Blank for a top-level panel. When set, ListFieldsWpf adds an "Add clause field" entry,
        /// and the insert handlers put this GUID and ";" in front of the database value in the tags
        /// they build.
        /// </summary>
        public string ParentSectionGUID = "";
        /// <summary>
        /// Sent as the ApplicationID query value to the xmleditor page and copied onto the data
        /// room editor. In a child panel it holds the child data room ID parsed in OpenChildFields
        /// or taken from the link.
        /// </summary>
        public int ApplicationID = 0;
        public string ApplicationName = "";

        /// <summary>
        /// The Selected* fields below are written by SetFieldInformation each time the cursor
        /// enters or leaves a control, and are read by btnMoreFieldInfo_Click. If a legacy numeric
        /// tag is entered, SetFieldInformation returns early and these keep whatever the previous
        /// call left in them.
        /// </summary>
        private string SelectedFieldDatabaseValue;
        private string SelectedFieldTag;
        /// <summary>
        /// The control last passed to SetFieldInformation. It is passed back to SetFieldInformation
        /// after an edit so that the panel reflects the updated custom XML.
        /// </summary>
        private ContentControl SelectedControl;
        private WPFSharedLibrary.GalteniaFieldType SelectedFieldType;
        /// <summary>
        /// Options already chosen for the selected control, taken from its custom XML.
        /// OriginalChoices holds every choice the settings define for the field, keyed by
        /// Description, so the edit dialogs can show both lists side by side.
        /// </summary>
        private Dictionary<string, string> SelectedChoiceOptions;
        private Dictionary<string, string> OriginalChoices;
        /// <summary>
        /// The IsNOT flag of a ChoiceDependent entry. It is false whenever the attribute is missing
        /// or does not parse as a bool.
        /// </summary>
        private bool SelectedNotStatus;
        private string SelectedFormatString;
        /// <summary>
        /// The control the Remove, Next and Find Pair buttons act on. SetFieldInformation resets it
        /// to null, then sets it only for legacy tags or when a database value was found, which are
        /// the same cases in which those buttons are shown.
        /// </summary>
        private ContentControl controltoRemove;
        /// <summary>
        /// Only written in the CountDependent and CountDependentAdvanced branches of
        /// SetFieldInformation, which are the only branches that also set NumberDependentText, so
        /// btnMoreFieldInfo_Click never reads a value left over from another field type.
        /// </summary>
        private bool IsAdvancedNumberDependent;
        /// <summary>
        /// Item1, Item2 and Item3 hold the zero, one and multiple texts of a simple count-dependent
        /// control, in that order.
        /// </summary>
        private Tuple<string, string, string> CurrentSimpleCountDependentSettings;
        private List<WPFSharedLibrary.CountDependentSetting> CurrentAdvancedCountDependentSettings;
        /// <summary>
        /// Repeater tags fill Separator, LastSeparator, UseLineBreak and AfterFinal. Choice lists
        /// fill Separator, LastSeparator, FinalText and UseLineBreak. btnMoreFieldInfo_Click reads
        /// a key only when it is present, and neither extractor here adds AddSeparatorTags, so the
        /// repeater dialog keeps its own value for that one.
        /// </summary>
        private Dictionary<string, object> RepeaterSettings = new Dictionary<string, object>();
        /// <summary>
        /// Designer container, released in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region UI Element Events
        /// <summary>
        /// The image tag is "Galtenia_" + database value + "_ChoiceImg", also without a section
        /// GUID prefix.
        /// </summary>
        private void FieldsList1_AddChoiceImage(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            // The trimmed label with " - Image" appended goes on the control, and the untrimmed
            // label is passed as the final argument.
            var labelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText) + " - Image";
            frmAddField.SelectionInsertField("Galtenia_" + e.FieldInformation.DatabaseValue + "_ChoiceImg", labelText, wordApplication, true, e.FieldInformation.LabelText);
        }

        /// <summary>
        /// Offers every Choice-type entry of the current list as material for a condition. If the
        /// dialog was not just closed, it inserts a start/end marker pair under a new GUID tag and
        /// stores the dialog's ConditionsXML against that tag.
        /// </summary>
        private void FieldsList1_AddAdvancedChoiceDependent(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            using (frmComboChoiceDependent frm = new frmComboChoiceDependent())
            {
                // FieldsList is whatever the last ListFieldsWpf built, so only choice fields of
                // the section currently selected are offered.
                frm.ChoiceFields = this.FieldsList.Where(x => x.FieldType == WPFSharedLibrary.GalteniaFieldType.Choice).ToList();
                frm.ShowDialog();
                if (!frm.WasClosed)
                {
                    var tag = "Galtenia_" + Guid.NewGuid().ToString();
                    var labelText = "Advanced Condition";
                    // false suppresses the default single-choice dependency XML, so the advanced
                    // conditions written on the next line are the only dependency recorded for
                    // this tag.
                    AddChoiceDependentPair(e, false, tag, labelText);
                    TBGlobal.AddAdvancedChoiceDependentCustomXml(Globals.ThisAddIn.Application.ActiveDocument, tag, ParentSectionGUID, frm.ConditionsXML);
                }
            }
        }

        /// <summary>
        /// Requires a section in the combo box and opens the add-field dialog for it, seeded with
        /// the trimmed selected text as the proposed field name.
        /// </summary>
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cbxParty.Text))
            {
                MessageBox.Show("You have not selected a section", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            
            using (frmAddField frm = new frmAddField(false, "", "", ""))
            {
                frm.activedoc = this.activedoc;
                frm.wordApplication = this.wordApplication;
                frm.Party = cbxParty.SelectedItem.ToString();
                frm.ParentChooseField = this;
                try
                {
                    // The null chain and the empty catch mean that a failure while reading the
                    // selection just leaves OpeningFieldName unset, and the dialog still opens.
                    if (activedoc != null && activedoc.Application != null && activedoc.Application.Selection != null && activedoc.Application.Selection.Range != null && activedoc.Application.Selection.Range.Text != null)
                    {
                        frm.OpeningFieldName = activedoc.Application.Selection.Range.Text.Trim();
                    }
                }
                catch
                {
                }
                frm.ParentSectionGUID = ParentSectionGUID;
                frm.ShowDialog();
            }
            // Runs whatever the dialog result, reloading the settings and relisting the current
            // section so that a field added in the dialog appears.
            RefreshFields();
        }
        #endregion
        
        /// <summary>
        /// Looked up on every access instead of being cached, so it always follows the document
        /// Word currently has active.
        /// </summary>
        public Document activedoc
        {
            get
            {
                return Globals.ThisAddIn.Application.ActiveDocument;
            }
        }

        /// <summary>
        /// Needs a selected section: with nothing selected, SelectedItem is null and ToString
        /// throws.
        /// </summary>
        public String PublicParty
        {
            get
            {
                return cbxParty.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Fallback section name, shown when the settings define no named Section or when loading
        /// them fails.
        /// </summary>
        private static string GeneralFieldsText = "Document";

        #region Main ListFields
        /// <summary>
        /// Rebuilt from scratch by each ListFieldsWpf call and also used as the source of choice
        /// fields for the advanced condition dialog.
        /// </summary>
        private List<WPFSharedLibrary.GalteniaFieldInformation> FieldsList = new List<WPFSharedLibrary.GalteniaFieldInformation>();
        /// <summary>
        /// Builds the list entries for one section in a fixed order: the optional clause entry,
        /// then one repeater entry or two child-data-room entries depending on the section's
        /// Display attribute, then one entry per child node of the section. The result is handed to
        /// the WPF list.
        /// </summary>
        public void ListFieldsWpf(String SectionName)
        {
            if (FieldsList != null)
            {
                FieldsList.Clear();
            }
            // The name is placed inside double quotes in the XPath, so a section name that itself
            // contains a double quote cannot be matched this way.
            XmlNode PartyNode = SettingsDocument.SelectSingleNode(string.Format("//Section[@Name=\"{0}\"]", SectionName));

            // True only for a section displayed as a repeater that has a DatabaseValue; the flag
            // is then copied onto every field entry of that section.
            bool IsInRepeater = false;
            // Added before the section is looked up, so a child panel still offers the clause
            // entry even when the section node is missing.
            if (!string.IsNullOrWhiteSpace(this.ParentSectionGUID))
            {
                FieldsList.Add(new WPFSharedLibrary.GalteniaFieldInformation 
                { 
                    DatabaseValue = this.ParentSectionGUID, 
                    LabelText = "Add clause field", 
                    ButtonText = "Add clause field", 
                    FieldType = WPFSharedLibrary.GalteniaFieldType.ChildQuestionnaireClause, 
                    ParentSectionGUID = this.ParentSectionGUID 
                });
            }

            // When no section matches, the WPF list is filled with just the clause entry, or with
            // nothing at all.
            if (PartyNode != null)
            {
                if (PartyNode.Attributes["Display"] != null)
                {
                    string DisplayType = PartyNode.Attributes["Display"].Value.ToLower();
                    // Returning here skips FillFields, so the WPF list is not refilled for preview
                    // and summary sections, although FieldsList was already cleared above.
                    if (DisplayType == "preview" || DisplayType == "summary") return;
                    if (DisplayType == "repeater")
                    {
                        if (PartyNode.Attributes["DatabaseValue"] != null)
                        {
                            // The repeater entry uses the section's DatabaseValue as its value and
                            // the section Name, or an empty string, as its label.
                            FieldsList.Add(new WPFSharedLibrary.GalteniaFieldInformation
                            {
                                DatabaseValue = PartyNode.Attributes["DatabaseValue"].Value,
                                LabelText = PartyNode.Attributes["Name"] == null ? "" : PartyNode.Attributes["Name"].Value,
                                ButtonText = "Add repeater tags",
                                FieldType = WPFSharedLibrary.GalteniaFieldType.Repeater,
                                ParentSectionGUID = ParentSectionGUID
                            });
                            IsInRepeater = true;
                        }
                    }
                    else if (DisplayType == "child")
                    {
                        // Both attributes are required; with either one missing, no child entries
                        // are added, but the section's own fields are still listed below.
                        if (PartyNode.Attributes["ChildDataRoomID"] != null && PartyNode.Attributes["ChildSectionGUID"] != null)
                        {
                            // The data room ID attribute goes through Convert.ToInt32, so a value
                            // that is not numeric throws FormatException here.
                            String ChildApplicationName = AppGlobals.officeGlobals.GetDataRoomName(Convert.ToInt32(PartyNode.Attributes["ChildDataRoomID"].Value));

                            // Both child entries carry the child section GUID as their
                            // ParentSectionGUID. This one also uses it as DatabaseValue, and the
                            // next one carries the child data room ID, which OpenChildFields
                            // parses back into an int.
                            FieldsList.Add(new WPFSharedLibrary.GalteniaFieldInformation
                            {
                                DatabaseValue = PartyNode.Attributes["ChildSectionGUID"].Value,
                                LabelText = "Repeat " + PartyNode.Attributes["Name"].Value,
                                FieldType = WPFSharedLibrary.GalteniaFieldType.ChildQuestionnaireRepeater,
                                ChildApplicationName = ChildApplicationName,
                                ParentSectionGUID = PartyNode.Attributes["ChildSectionGUID"].Value
                            });

                            FieldsList.Add(new WPFSharedLibrary.GalteniaFieldInformation
                            {
                                DatabaseValue = PartyNode.Attributes["ChildDataRoomID"].Value,
                                LabelText = "Open child fields",
                                FieldType = WPFSharedLibrary.GalteniaFieldType.ChildQuestionnaire,
                                ChildApplicationName = ChildApplicationName,
                                ParentSectionGUID = PartyNode.Attributes["ChildSectionGUID"].Value
                            });
                        }
                    }
                }
                // Compared against the lower-cased node name, so "BlankField" and
                // "ChoiceDependencies" elements are skipped as well.
                var ExceptNames = new string[] { "blankfield", "choicedependencies" };
                foreach (XmlNode node in PartyNode.ChildNodes)
                {
                    if (ExceptNames.Contains(node.Name.ToLower()))
                    {
                        continue;
                    }

                    var FieldDatabaseValue = "";
                    var FieldLabelText = "";
                    var FieldType = WPFSharedLibrary.GalteniaFieldType.Text;
                    bool IsCheckbox = false;
                    // A node without a Name attribute is still listed, with an empty database
                    // value.
                    if (node.Attributes["Name"] != null)
                    {
                        FieldDatabaseValue = node.Attributes["Name"].Value;
                        // Any field whose name contains "UnknownField", in any letter case, is
                        // left out of the list.
                        if (FieldDatabaseValue.Contains("UnknownField", System.Globalization.CompareOptions.IgnoreCase))
                        {
                            continue;
                        }
                    }
                    if (node.Attributes["LabelText"] != null)
                    {
                        FieldLabelText = node.Attributes["LabelText"].Value;
                    }
                    // A new dictionary for each node, so fields that are not choices carry an
                    // empty Choices map rather than a shared or null one.
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    switch (node.Name.ToLower())
                    {
                        case "textfield":
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Text;
                            break;
                        case "numberfield":
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Number;
                            break;
                        case "choicefield":
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Choice;
                            // Choices are keyed by Description and map to Name. A Choice missing
                            // either attribute is skipped, and a repeated Description keeps the
                            // first Name. Example: two choices described "Red" with names "r1" and
                            // "r2" give {"Red": "r1"}.
                            XmlNodeList nodes = node.SelectNodes("./Choices/Choice");
                            foreach (XmlNode ChoiceNode in nodes)
                            {
                                if (ChoiceNode.Attributes["Description"] != null && ChoiceNode.Attributes["Name"] != null)
                                {
                                    if (!dic.ContainsKey(ChoiceNode.Attributes["Description"].Value))
                                    {
                                        dic.Add(ChoiceNode.Attributes["Description"].Value, ChoiceNode.Attributes["Name"].Value);
                                    }
                                }
                            }
                            // This comparison is exact and case-sensitive, unlike
                            // FieldIsCheckboxChoice, which ignores case when it reads the same
                            // attribute.
                            IsCheckbox = node.Attributes["DisplayStyle"] != null && node.Attributes["DisplayStyle"].Value == "CheckBoxes";
                            break;
                        case "actionfield":
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Action;
                            if (node.Attributes["DisplayStyle"] != null)
                            {
                                // Inside the switch, continue moves on to the next node of the
                                // foreach, so action fields with DisplayStyle "1" are never
                                // listed.
                                if (node.Attributes["DisplayStyle"].Value == "1")
                                {
                                    continue;
                                }
                            }
                            break;
                        case "datefield":
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Date;
                            break;
                        case "calculatedfield":
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Calculated;
                            break;
                        case "signatureimage":
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Signature;
                            break;
                        // Any other element name, including ones not handled above, is listed as a
                        // plain Text field.
                        default:
                            FieldType = WPFSharedLibrary.GalteniaFieldType.Text;
                            break;
                    }
                    FieldsList.Add(new WPFSharedLibrary.GalteniaFieldInformation
                    {
                        DatabaseValue = FieldDatabaseValue,
                        LabelText = FieldLabelText,
                        FieldType = FieldType,
                        Choices = dic,
                        ParentSectionGUID = ParentSectionGUID,
                        IsInRepeater = IsInRepeater,
                        IsCheckboxChoice = IsCheckbox
                    });
                }
            }
            fieldsList1.FillFields(FieldsList, true);
        }

        /// <summary>
        /// Kept as the name used by the combo box handler and by field_click; it simply forwards to
        /// the WPF list builder.
        /// </summary>
        public void ListFields(String PartyName)
        {
            ListFieldsWpf(PartyName);
        }
        #endregion

        #region Context Menu Events
        /// <summary>
        /// Turns selected plain text into a field through the add-field dialog in replace mode. It
        /// refuses when the selection lies inside any content control of the document's
        /// ContentControls collection.
        /// </summary>
        public void ReplaceField(object sender, System.Windows.RoutedEventArgs e)
        {
            PrileNex.GalteniaFieldContextMenuItem formatItem = sender as PrileNex.GalteniaFieldContextMenuItem;
            if (formatItem != null)
            {
                string OpeningFieldText = "";
                WPFSharedLibrary.GalteniaFieldInformation fieldInfo = formatItem.FieldInformation;

                try
                {
                    if (activedoc != null && activedoc.Application != null && activedoc.Application.Selection != null)
                    {
                        foreach (Microsoft.Office.Interop.Word.ContentControl cc in activedoc.ContentControls)
                        {
                            // InRange is true when the selection falls entirely inside the
                            // control's range, so selecting text within an existing field triggers
                            // the warning.
                            if (activedoc.Application.Selection.Range.InRange(cc.Range))
                            {
                                MessageBox.Show("You cannot replace a field with another, only text.", "Warning", MessageBoxButtons.OK);
                                return;
                            }
                        }
                        // If anything above throws, the catch leaves OpeningFieldText empty, and
                        // the dialog below still opens for the chosen field.
                        OpeningFieldText = activedoc.Application.Selection.Range.Text.Trim();
                    }
                }
                catch
                {
                }
                using (frmAddField frm = new frmAddField(true, fieldInfo.DatabaseValue, fieldInfo.LabelText, OpeningFieldText))
                {
                    frm.activedoc = this.activedoc;
                    frm.wordApplication = this.wordApplication;
                    // Needs a selected section, for the same reason as PublicParty.
                    frm.Party = cbxParty.SelectedItem.ToString();
                    frm.ParentChooseField = this;
                    frm.ParentSectionGUID = ParentSectionGUID;
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// For "View" option from context menu
        /// </summary>
        private void ViewFieldItem_Click(object sender, EventArgs e)
        {
            // With Highlight set the first matching control is selected; when nothing matches,
            // nothing is selected and no message is shown.
            FieldMenuItem item = (sender as FieldMenuItem);
            FindFirstControl(item.InsertTag, true);
        }

        /// <summary>
        /// Format - all GENERIC fields
        /// </summary>
        private void formatItem_Click(object sender, EventArgs e)
        {
            // Wraps the menu item's command argument, and the field name derived from it, in a
            // link label so that frmFormattedField can read them the same way it would from a
            // clicked link.
            FieldMenuItem formatItem = sender as FieldMenuItem;
            WebStyleLinkLabel weblink = new WebStyleLinkLabel();
            weblink.CommandArgument = formatItem.CommandArgument;
            weblink.Text = QuestionnaireFieldCodes.GetFieldName(formatItem.CommandArgument);

            using (frmFormattedField frm = new frmFormattedField())
            {
                frm.ActiveSidePanel = this;
                frm.ActiveDocument = activedoc;
                frm.WebLinkSender = weblink;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Moves to the next control whose normalized field code matches the item's tag. It selects
        /// the first match that starts after the current selection end and, failing that, wraps
        /// around to the first match in collection order. Example: matches at 10, 50 and 90 with
        /// the selection ending at 60 select 90; with it ending at 95 they select 10.
        /// </summary>
        private void NextItem_Click(object sender, EventArgs e)
        {
            ContentControl firstCC = null;
            bool atLeastOneFound = false;
            foreach (ContentControl cc in activedoc.ContentControls)
            {
                try
                {
                    // Every step runs inside a per-control try, so a control whose code cannot be
                    // read or compared is skipped rather than ending the search.
                    string fieldvalue = TBGlobal.GalteniaCode(cc);
                    fieldvalue = QuestionnaireFieldCodes.ResetValue(fieldvalue);
                    if (GetXMLVersionOfFieldName(fieldvalue) == ((FieldMenuItem)sender).InsertTag)
                    {
                        if (firstCC == null) firstCC = cc;
                        if (cc.Range.Start > activedoc.Application.Selection.End)
                        {
                            cc.Range.Select();
                            atLeastOneFound = true;
                            break;
                        }
                    }
                }
                catch
                {
                }
            }

            // The "Field not Found" message appears only when no control matched at all, not when
            // the matches merely lie before the cursor.
            if (!atLeastOneFound)
            {
                if (firstCC != null)
                {
                    firstCC.Range.Select();
                }
                else
                {
                    MessageBox.Show("Field not Found");
                }
            }
        }

        /// <summary>
        /// Opens the xmleditor page for the item's tag with the save-on-complete option, then
        /// reloads the fields once CTXConnection returns so that the edits show in the list.
        /// </summary>
        private void editItem_Click(object sender, EventArgs e)
        {
            string pageURL = AppGlobals.officeGlobals.GetLoadPage("xmleditor.aspx", new Dictionary<string,string>() {{ "ApplicationID", ApplicationID.ToString() },{"type","input"},{"editfield",((FieldMenuItem)sender).InsertTag},{"saveonfieldcomplete","true"}});
            AppGlobals.officeGlobals.CTXConnection(pageURL, SydeNia.DialogAction.FormsEditor, null, new List<string>(){"xmleditor"},true,true,null,false);
            RefreshFields();
        }

        /// <summary>
        /// Only left clicks insert. The null EventArgs reaches field_click's style cast as null, so
        /// no style is applied.
        /// </summary>
        private void LeftClickOnField(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) field_click(sender, null);
        }

        private void RunMultiChoiceInsert()
        {
        }

        /// <summary>
        /// For a multiple-choice item it opens the multi-choice insert form. For any other item
        /// with choices it inserts a start/end marker pair keyed to the first choice and records
        /// that dependency. An item with no choices and no multiple flag does nothing.
        /// </summary>
        private void SingleItemClick(object sender, EventArgs e)
        {
            Microsoft.Office.Interop.Word._Document activedoc = wordApplication.ActiveDocument;
            Microsoft.Office.Interop.Word.Selection oSelection = wordApplication.Selection;
            Range range = oSelection.Range;

            object missing = WdCollapseDirection.wdCollapseEnd;
            string DateNumber = DateTime.Now.ToString("ddMMyyyyHHmmss");

            FieldMenuItem item = sender as FieldMenuItem;

            string FieldParty = item.Party;
            string FieldLabelText = item.CommandName;
            string FieldDatabaseValue = item.InsertTag;
            // A fresh GUID makes the tag unique in the document; originalFieldname holds the same
            // string, so both markers of the pair share one tag.
            var g = Guid.NewGuid().ToString();
            var fieldName = "Galtenia_" + g;
            var originalFieldname = fieldName;

            if (item.IsMultipleChoice)
            {
                var labelText = FieldLabelText;
                // Labels longer than 25 characters keep their first 25 characters plus "...", then
                // " (Multiple)" is added. Example: a 30-character label becomes 25 characters +
                // "... (Multiple)".
                if (labelText.Length > 25)
                {
                    labelText = labelText.Substring(0, 25) + "...";
                }
                labelText = labelText + " (Multiple)";

                //Multiple Choice Default
                frmInsertMultiChoice frm = new frmInsertMultiChoice(FieldLabelText, labelText, FieldDatabaseValue, item.Choices, this.ParentSectionGUID, fieldName);
                // Shown non-modally, so this handler returns while the form is still open, and the
                // form does its own inserting.
                frm.Show();
            }
            else if (item.Choices.Count > 0)
            {
                // First() takes the first entry the dictionary enumerates; its value labels the
                // markers and its key becomes the stored dependency value.
                var firstItem = item.Choices.First().Value;
                var firstItemKey = item.Choices.First().Key;
                var fieldText = firstItem;
                if (fieldText.Length > 25)
                {
                    fieldText = fieldText.Substring(0, 25) + "...";
                }

                //Insert simple choice dependency
                int contentLengthDifference;
                bool wasSelected;
                // The marker text is "[<text>-start]". A null result stops the handler before any
                // font change, and the wasSelected flag it returns is passed into the end-marker
                // call.
                Microsoft.Office.Tools.Word.ContentControl addContentControlStart = TBGlobal.AddContentControl(activedoc, "[" + fieldText + "-start" + "]", fieldName, FieldLabelText + "-" + firstItem, true, -1, true, false, out wasSelected, out contentLengthDifference);
                if (addContentControlStart == null) return;
                addContentControlStart.Range.Font.Color = item.FieldColour;
                addContentControlStart.Range.Font.Name = addContentControlStart.Range.Font.NameAscii = addContentControlStart.Range.Font.NameBi = addContentControlStart.Range.Font.NameOther = "Arial";
                addContentControlStart.Range.Font.Size = addContentControlStart.Range.Font.SizeBi = 10;

                // The two typed spaces land between the start and end markers, leaving room for
                // the dependent text.
                oSelection.TypeText("  ");

                Microsoft.Office.Tools.Word.ContentControl addContentControlEnd = TBGlobal.AddContentControl(activedoc, "[" + fieldText + "-end" + "]", originalFieldname, FieldLabelText + "-" + firstItem, true, -1, false, wasSelected, out wasSelected, out contentLengthDifference);
                if (addContentControlEnd == null) return;
                addContentControlEnd.Range.Font.Color = item.FieldColour;
                addContentControlEnd.Range.Font.Name = addContentControlEnd.Range.Font.NameAscii = addContentControlEnd.Range.Font.NameBi = addContentControlEnd.Range.Font.NameOther = "Arial";
                addContentControlEnd.Range.Font.Size = addContentControlEnd.Range.Font.SizeBi = 10;

                range = oSelection.Range;
                List<string> LsettingDatabaseValue = new List<string>();
                LsettingDatabaseValue.Add(firstItemKey);
                // Stores the first choice's key as the only value in the custom XML entry under
                // the new tag.
                TBGlobal.AddChoiceDependentCustomXML(activedoc, fieldName, ParentSectionGUID, FieldDatabaseValue, LsettingDatabaseValue, false, false);
            }
        }

        /// <summary>
        /// Repackages the menu item's data as a link label and reuses field_click, so right-click
        /// inserts follow exactly the same path as clicked links, minus any style.
        /// </summary>
        private void RightMenuClick(object sender, EventArgs e)
        {
            FieldMenuItem item = sender as FieldMenuItem;
            WebStyleLinkLabel weblink = new WebStyleLinkLabel();
            weblink.CommandArgument = item.CommandArgument;
            weblink.Text = QuestionnaireFieldCodes.GetFieldName(item.CommandArgument);
            weblink.InsertTag = item.InsertTag;
            weblink.ParentSectionGUID = item.ParentSectionGUID;
            weblink.Type = item.Type;
            weblink.FullText = item.FieldLabelText;
            field_click(weblink, null);
        }

        private void FormatChoiceFieldClick(object sender, EventArgs e)
        {
        }
        #endregion

        #region Activate and deactivate events

        /// <summary>
        /// Only tags starting with "Galtenia_" or made only of digits, the legacy form, update the
        /// panel. Errors are logged, not shown, so entering a control never interrupts typing.
        /// </summary>
        private void Doc_ContentControlOnEnter(Microsoft.Office.Interop.Word.ContentControl ContentControl)
        {
            try
            {
                int value = 0;
                // A null Tag makes StartsWith throw; the catch below logs that like any other
                // error.
                if (ContentControl.Tag.StartsWith("Galtenia_") || int.TryParse(ContentControl.Tag, out value))
                {
                    SetFieldInformation(ContentControl);
                }
            }
            catch (Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error setting field information " + ex.Message, ex.StackTrace, "wordRibbon.Doc_ContentControlOnEnter");
            }
        }

        /// <summary>
        /// Clears the panel by passing null; Cancel is left untouched, so leaving the control is
        /// never blocked.
        /// </summary>
        private void Doc_ContentControlOnExit(ContentControl ContentControl, ref bool Cancel)
        {
            SetFieldInformation(null);
        }
        #endregion

        #region Custom Events
        /// <summary>
        /// Tag format shared by the simple insert handlers: "Galtenia_" plus the database value,
        /// prefixed with the section GUID and ";" when there is one. Example: GUID "p1" and value
        /// "Name" give "Galtenia_p1;Name", and a blank GUID gives "Galtenia_Name". The trimmed
        /// label goes on the marker, while the full label is passed as well.
        /// </summary>
        public void AddTextField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            string FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            var FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue);

            //Insert simple text field
            frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }
        #endregion

        #region Custom Events
        /// <summary>
        /// Opens a separate chooser panel for a child data room, loads that room's settings XML
        /// into it and docks it as a new custom task pane 225 pixels wide.
        /// </summary>
        public void OpenChildFields(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            //Get application ID
            int ApplicationID = Convert.ToInt32(e.FieldInformation.DatabaseValue);

            //Open new chooser form with application ID
            frmFieldChooser ChildForm = new frmFieldChooser();
            ChildForm.wordApplication = wordApplication;
            // A null GUID becomes an empty string, so the child panel behaves as a top-level panel
            // in that case.
            ChildForm.ParentSectionGUID = e.FieldInformation.ParentSectionGUID.ToStringOrNullToEmpty();
            ChildForm.ApplicationID = ApplicationID;
            ChildForm.ApplicationName = e.FieldInformation.ChildApplicationName;
            
            //Create new encoded xml
            string xml = AppGlobals.officeGlobals.GetTBDataRoomXML(ApplicationID);
            XmlDocument doc = new XmlDocument();
            try
            {
                // On failure a message is shown, but the child panel is still created and given
                // the empty XmlDocument.
                doc.LoadXml(xml);
            }
            catch (Exception ex)
            {
                string messageText = "An error occurred loading child data room fields";
                try
                {
                    // The DebugMode check sits in its own try so that a failure there cannot
                    // suppress the message itself.
                    if (AppGlobals.officeGlobals.DebugMode) messageText += " Details: " + ex.Message;
                }
                catch
                {
                }
                MessageBox.Show(messageText);
            }
            ChildForm.SettingsDocument = doc;

            ChildForm.Show();

            Microsoft.Office.Tools.CustomTaskPane CTP = Globals.ThisAddIn.CustomTaskPanes.Add(ChildForm, string.Format("{0} Fields", e.FieldInformation.ChildApplicationName));
            ChildForm.Refresh();
            CTP.Width = 225;
            CTP.Visible = true;
            ChildForm.Select();
            // Only the most recently opened child panel is kept here; opening another replaces the
            // reference.
            ChildChooserForm = ChildForm;
            CTP.Control.Select();
        }

        /// <summary>
        /// The last child panel opened from this one, either by OpenChildFields or by field_click.
        /// </summary>
        public frmFieldChooser ChildChooserForm;
        #endregion

        #region Active Repeating Field from Context Menu

        /// <summary>
        /// After confirmation, it deletes the field from the settings, reloads the section list
        /// while keeping the current section, and then removes every content control that
        /// FindFirstControl links to the field. That includes GUID-tagged controls linked through
        /// custom XML.
        /// </summary>
        public void DeleteField(object sender, System.Windows.RoutedEventArgs e)
        {
            var result = MessageBox.Show("Are you sure you want to delete this field?", "Warning", MessageBoxButtons.YesNoCancel);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                PrileNex.GalteniaFieldContextMenuItem formatItem = sender as PrileNex.GalteniaFieldContextMenuItem;

                if (formatItem != null)
                {
                    WPFSharedLibrary.GalteniaFieldInformation fieldInfo = formatItem.FieldInformation;
                    TBGlobal.DeleteGalteniaField(fieldInfo.DatabaseValue);
                    // DeleteGalteniaField works on TBGlobal.tbFormXML, so the panel is pointed
                    // back at it before the sections are reloaded.
                    SettingsDocument = TBGlobal.tbFormXML;

                    // Remembered so that the same section can be reselected after LoadParties
                    // clears and refills the combo box.
                    object thissectionView = cbxParty.SelectedItem;
                    LoadParties(cbxParty);
                    if (thissectionView != null)
                    {
                        cbxParty.SelectedItem = thissectionView;
                    }
                    // Called directly so the list is rebuilt even when restoring the selection did
                    // not change the index.
                    cbxParty_SelectedIndexChanged(null, null);

                    // Each pass searches again from the start and deletes the first hit with
                    // Delete(false), which keeps the text. The counter is checked before it is
                    // incremented, so at most 501 controls are removed before the loop stops.
                    ContentControl cc = FindFirstControl(fieldInfo.DatabaseValue, false);
                    int infiniCheck = 0;
                    while (cc != null)
                    {
                        if (infiniCheck++ > 500) break;
                        cc.Delete(false);
                        cc = FindFirstControl(fieldInfo.DatabaseValue, false);
                    }
                }
            }
        }

        /// <summary>
        /// Same editor call as editItem_Click but driven by the WPF context menu, using the field's
        /// database value as the edit target.
        /// </summary>
        public void EditField(object sender, System.Windows.RoutedEventArgs e)
        {
            PrileNex.GalteniaFieldContextMenuItem formatItem = sender as PrileNex.GalteniaFieldContextMenuItem;

            if (formatItem != null)
            {
                WPFSharedLibrary.GalteniaFieldInformation fieldInfo = formatItem.FieldInformation;
                var pageURL = AppGlobals.officeGlobals.GetLoadPage("xmleditor.aspx", 
                    new Dictionary<string, string>() { 
                        { "ApplicationID", ApplicationID.ToString() },
                        { "type","input" },
                        { "editfield", fieldInfo.DatabaseValue},
                        { "saveonfieldcomplete", "true" }});
                AppGlobals.officeGlobals.CTXConnection(pageURL, DialogAction.FormsEditor, null,
                    new List<string>() { "xmleditor" }, true, true, null, false);
                RefreshFields();
            }
        }

        /// <summary>
        /// Selects the first control that refers to the field; when none does, nothing happens.
        /// </summary>
        public void ViewField(object sender, System.Windows.RoutedEventArgs e)
        {
            PrileNex.GalteniaFieldContextMenuItem formatItem = sender as PrileNex.GalteniaFieldContextMenuItem;
            if (formatItem != null)
            {
                WPFSharedLibrary.GalteniaFieldInformation fieldInfo = formatItem.FieldInformation;
                FindFirstControl(fieldInfo.DatabaseValue, true);
            }
        }
        #endregion

        #region Repeater Data

        /// <summary>
        /// Runs only when the sender is a WPF context menu item, then passes the custom format
        /// dialog's NumberFormat together with the field's label, section GUID and database value.
        /// </summary>
        void fieldsList1_AddCustomNumberFieldFormat(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            PrileNex.GalteniaFieldContextMenuItem formatItem = sender as PrileNex.GalteniaFieldContextMenuItem;
            if (formatItem != null)
            {
                WPFSharedLibrary.CustomNumberFormat cndf = new WPFSharedLibrary.CustomNumberFormat();
                cndf.ShowDialog();
                frmAddField.AddCustomNumberField(e.FieldInformation.LabelText, Globals.ThisAddIn.Application, cndf.NumberFormat, e.FieldInformation.ParentSectionGUID, e.FieldInformation.DatabaseValue);
            }
        }

        /// <summary>
        /// Inserts only when the date format dialog was not just closed and returned a non-blank
        /// format.
        /// </summary>
        void fieldsList1_AddCustomDateFieldFormat(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            WPFSharedLibrary.CustomDateFormat cdf = new WPFSharedLibrary.CustomDateFormat();
            cdf.ShowDialog();
            if (!cdf.WasClosed && !string.IsNullOrWhiteSpace(cdf.DateFormat))
            {
                frmAddField.AddCustomDateField(e.FieldInformation.LabelText, Globals.ThisAddIn.Application, cdf.DateFormat, e.FieldInformation.ParentSectionGUID, e.FieldInformation.DatabaseValue);
            }
        }

        /// <summary>
        /// Only seeds and shows the dialog with the field's name, label and section GUID; nothing
        /// is inserted by this handler itself.
        /// </summary>
        void fieldsList1_AddCustomValueDependentItem(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            using (frmCustomValueDependent frm = new frmCustomValueDependent())
            {
                frm.FieldName = e.FieldInformation.DatabaseValue;
                frm.LabelText = e.FieldInformation.LabelText;
                frm.ParentSectionGUID = e.FieldInformation.ParentSectionGUID;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Clause tags use the literal name "clause": "Galtenia_clause", or
        /// "Galtenia_&lt;GUID&gt;;clause" inside a child section.
        /// </summary>
        void fieldsList1_AddChildClauseField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            var FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? "clause" : e.FieldInformation.ParentSectionGUID + ";clause");

            frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        /// <summary>
        /// The count tag is the database value plus "_ChoiceCount" with no section GUID prefix, for
        /// example "Galtenia_Colour_ChoiceCount".
        /// </summary>
        void fieldsList1_AddChoiceCountItem(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            frmAddField.SelectionInsertField("Galtenia_" + e.FieldInformation.DatabaseValue + "_ChoiceCount", FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        /// <summary>
        /// The field's database value is passed both as the first and as the third constructor
        /// argument, and the form opens non-modally with a fresh GUID tag.
        /// </summary>
        void fieldsList1_AddMultiChoiceTags(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var LabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText) + " (Multiple)";
            var NewGuid = Guid.NewGuid().ToString();
            var fieldName = "Galtenia_" + NewGuid;

            frmInsertMultiChoice frm = new frmInsertMultiChoice(e.FieldInformation.DatabaseValue, LabelText, e.FieldInformation.DatabaseValue, e.FieldInformation.Choices, this.ParentSectionGUID, fieldName);
            frm.Show();
        }

        /// <summary>
        /// Each single-choice pair gets its own GUID tag and, through the true argument, the
        /// default dependency XML on the first choice.
        /// </summary>
        void fieldsList1_AddSingleChoiceTagPair(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var g = Guid.NewGuid().ToString();
            var fieldName = "Galtenia_" + g;
            AddChoiceDependentPair(e, true, fieldName);
        }

        /// <summary>
        /// Inserts "[text-start]" and "[text-end]" markers that share fieldName. With a non-empty
        /// selection they wrap it; otherwise the start marker goes at the cursor, two spaces are
        /// typed and the end marker follows. The text defaults to the first choice's value, and
        /// nothing happens when there are no choices.
        /// </summary>
        private void AddChoiceDependentPair(PrileNex.GalteniaFieldEventArgs e, bool addDefaultCustomXML, string fieldName, string fieldText = "")
        {
            Microsoft.Office.Interop.Word._Document activedoc = wordApplication.ActiveDocument;
            Microsoft.Office.Interop.Word.Selection oSelection = wordApplication.Selection;
            Range range = oSelection.Range;
            object missing = WdCollapseDirection.wdCollapseEnd;
            string OfficeFieldName = DateTime.Now.ToString("ddMMyyyyHHmmss");
            if (e.FieldInformation.Choices.Count > 0)
            {
                var firstItem = e.FieldInformation.Choices.First().Value;
                var firstItemKey = e.FieldInformation.Choices.First().Key;
                if (string.IsNullOrWhiteSpace(fieldText))
                {
                    fieldText = firstItem;
                }
                // Example: a 30-character text keeps its first 25 characters followed by "...".
                if (fieldText.Length > 25)
                {
                    fieldText = fieldText.Substring(0, 25) + "...";
                }

                // -1 tells AddContentControl to use the cursor. Both values stay -1 unless the
                // selection has a real extent.
                int EndLocation = -1;
                int FullEndLocation = -1;
                try
                {
                    if (activedoc != null && activedoc.Application != null && activedoc.Application.Selection != null)
                    {
                        if (activedoc.Application.Selection.Range.End > activedoc.Application.Selection.Range.Start)
                        {
                            // EndLocation actually holds the selection start, where the start
                            // marker goes; FullEndLocation holds the selection end, where the end
                            // marker goes.
                            EndLocation = activedoc.Application.Selection.Range.Start;
                            FullEndLocation = activedoc.Application.Selection.Range.End;
                        }
                    }
                }
                catch
                {
                }

                int contentLengthDifference;
                bool wasSelected;
                Microsoft.Office.Tools.Word.ContentControl addContentControlStart = TBGlobal.AddContentControl(activedoc,
                    "[" + fieldText + "-start" + "]",

                    fieldName,

                    e.FieldInformation.LabelText + "-" + firstItem,
                    true,
                    EndLocation,
                    true,
                    false,
                    out wasSelected,
                    out contentLengthDifference);
                if (addContentControlStart == null) return;
                // Inserting the start marker shifts the rest of the text, so the end position is
                // moved by the length change that AddContentControl reports and then adjusted by
                // one character. Example: selection 100 to 140 with a change of 15 gives 155, then
                // 156 if the character at 155 is not a space or paragraph mark.
                if (EndLocation > -1)
                {
                    FullEndLocation += contentLengthDifference;
                    FullEndLocation = ComputeEndLocationIncrement(activedoc, FullEndLocation);
                }
                // ChoiceColourIndex must be a valid index into frmAddField.ColourList, or this
                // line throws.
                addContentControlStart.Range.Font.Color = frmAddField.ColourList[e.FieldInformation.ChoiceColourIndex];
                addContentControlStart.Range.Font.Name = addContentControlStart.Range.Font.NameAscii = addContentControlStart.Range.Font.NameBi = addContentControlStart.Range.Font.NameOther = "Arial";
                addContentControlStart.Range.Font.Size = addContentControlStart.Range.Font.SizeBi = 10;

                // Spaces are typed only in cursor mode; when wrapping a selection, the selected
                // text already separates the markers.
                if (EndLocation == -1)
                {
                    oSelection.TypeText("  ");
                }

                // Receives the wasSelected flag from the start marker and overwrites it with its
                // own result.
                Microsoft.Office.Tools.Word.ContentControl addContentControlEnd = TBGlobal.AddContentControl(activedoc, "[" + fieldText + "-end" + "]", fieldName, e.FieldInformation.LabelText + "-" + firstItem, true, FullEndLocation, false, wasSelected, out wasSelected, out contentLengthDifference);
                if (addContentControlEnd == null) return;
                addContentControlEnd.Range.Font.Color = frmAddField.ColourList[e.FieldInformation.ChoiceColourIndex];
                addContentControlEnd.Range.Font.Name = addContentControlEnd.Range.Font.NameAscii = addContentControlEnd.Range.Font.NameBi = addContentControlEnd.Range.Font.NameOther = "Arial";
                addContentControlEnd.Range.Font.Size = addContentControlEnd.Range.Font.SizeBi = 10;

                range = oSelection.Range;

                List<string> LsettingDatabaseValue = new List<string>();
                LsettingDatabaseValue.Add(firstItemKey);
                // false is passed by the advanced condition handler, which writes its own
                // condition XML for this tag instead.
                if (addDefaultCustomXML)
                {
                    TBGlobal.AddChoiceDependentCustomXML(activedoc, fieldName,ParentSectionGUID, e.FieldInformation.DatabaseValue, LsettingDatabaseValue, false, false);
                }
            }
        }

        /// <summary>
        /// Reads the single character at EndLoc and moves one past it unless it is a space, a
        /// paragraph mark, or sits in a table. Example: "x" at 155 returns 156, and " " at 155
        /// returns 155.
        /// </summary>
        private static int ComputeEndLocationIncrement(Microsoft.Office.Interop.Word._Document activedoc, int EndLoc)
        {
            object EndLoc0 = EndLoc;
            object Endloc1 = EndLoc + 1;
            Microsoft.Office.Interop.Word.Range r = activedoc.Range(ref EndLoc0, ref Endloc1);
            string temp = r.Text;
            if (temp != " " && temp != "\r" && r.Tables.Count < 1)
            {
                EndLoc++;
            }
            return EndLoc;
        }
        /// <summary>
        /// Asks whether the text depends on the count in simple mode (zero, one and multiple texts)
        /// or advanced mode (rule list), then inserts with the trimmed label and the section GUID
        /// carried by the list entry.
        /// </summary>
        void fieldsList1_AddCountDependentField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            using (frmNumberDependentType frm = new frmNumberDependentType())
            {
                frm.ShowDialog();
                if (!frm.WasClosed)
                {
                    var ZeroValue = frm.ZeroText;
                    var OneValue = frm.OneText;
                    var MultipleValue = frm.MultipleText;

                    var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
                    if (frm.AdvancedMode)
                    {
                        // Advanced mode passes the dialog's rule list, and the simple texts read
                        // above are not used.
                        frmAddField.AddCountDependentPairs(FieldLabelText, wordApplication, frm.AdvancedSettings, e.FieldInformation.ParentSectionGUID, e.FieldInformation.DatabaseValue);
                    }
                    else
                    {
                        frmAddField.AddCountDependentField(FieldLabelText, wordApplication, ZeroValue, OneValue, MultipleValue, e.FieldInformation.ParentSectionGUID, e.FieldInformation.DatabaseValue);
                    }
                }
            }
        }

        /// <summary>
        /// Same tag as a text field with "_RCurrent" added, for example
        /// "Galtenia_p1;Rows_RCurrent".
        /// </summary>
        void fieldsList1_AddRepeaterCurrentRowField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var name = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue) + "_RCurrent";
            frmAddField.SelectionInsertField(name, "Repeater Row", wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        /// <summary>
        /// Same tag as a text field with "_RCount" added, for example "Galtenia_p1;Rows_RCount".
        /// </summary>
        void fieldsList1_AddRepeaterTotalField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var name = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue) + "_RCount";
            frmAddField.SelectionInsertField(name, "Repeater Count", wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        /// <summary>
        /// Same tag as a text field with "_RSUM" added, for example "Galtenia_p1;Amount_RSUM",
        /// labelled "&lt;label&gt; - SUM".
        /// </summary>
        public void fieldsList1_AddNumberRepeaterSumItem(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);

            var labelText = FieldLabelText + " - SUM";

            var newDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue) + "_RSUM";

            frmAddField.SelectionInsertField(newDatabaseValue, labelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        /// <summary>
        /// Same flow as the count-dependent handler, but it passes the untrimmed label, and in
        /// simple mode it passes this panel's ParentSectionGUID rather than the one on the list
        /// entry.
        /// </summary>
        public void fieldsList1_AddNumberDependentItem(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            using (frmNumberDependentType frm = new frmNumberDependentType())
            {
                frm.ShowDialog();
                if (!frm.WasClosed)
                {
                    var ZeroValue = frm.ZeroText;
                    var OneValue = frm.OneText;
                    var MultipleValue = frm.MultipleText;

                    if (frm.AdvancedMode)
                    {
                        frmAddField.AddCountDependentPairs(e.FieldInformation.LabelText, wordApplication, frm.AdvancedSettings, e.FieldInformation.ParentSectionGUID, e.FieldInformation.DatabaseValue);
                    }
                    else
                    {
                        frmAddField.AddCountDependentField(e.FieldInformation.LabelText, wordApplication, ZeroValue, OneValue, MultipleValue, ParentSectionGUID, e.FieldInformation.DatabaseValue);
                    }
                }
            }
        }

        /// <summary>
        /// The control gets a fresh GUID tag; the link to the field and the "[!DIGITS!]" format
        /// live only in the custom XML entry written next.
        /// </summary>
        public void fieldsList1_AddNumberDigitsItem(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldDatabaseValue = "Galtenia_" + System.Guid.NewGuid().ToString();
            frmAddField.SelectionInsertField(FieldDatabaseValue, e.FieldInformation.LabelText, wordApplication, true, e.FieldInformation.LabelText); // 20130625131446
            TBGlobal.AddNumberCustomXML(Globals.ThisAddIn.Application.ActiveDocument, e.FieldInformation.ParentSectionGUID, FieldDatabaseValue, "[!DIGITS!]", e.FieldInformation.DatabaseValue);
        }

        /// <summary>
        /// Same as the digits handler but records the "[!WORD!]" format.
        /// </summary>
        public void fieldsList1_AddNumberWordsItem(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldDatabaseValue = "Galtenia_" + System.Guid.NewGuid().ToString();
            frmAddField.SelectionInsertField(FieldDatabaseValue, e.FieldInformation.LabelText, wordApplication, true, e.FieldInformation.LabelText); // 20130625131446
            TBGlobal.AddNumberCustomXML(Globals.ThisAddIn.Application.ActiveDocument, e.FieldInformation.ParentSectionGUID, FieldDatabaseValue, "[!WORD!]", e.FieldInformation.DatabaseValue);
        }
        #endregion

        #region Custom Events
        /// <summary>
        /// Builds a format code from the chosen number type plus an optional case marker, inserts a
        /// control under a new GUID tag, and stores the code in custom XML for that tag. Example:
        /// Words with Lower gives "[!WORD!][!LOWER!]", and Digits with Title gives "[!DIGITS!]".
        /// </summary>
        public void AddNumberField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            NumberFieldType type = NumberFieldType.Digits;
            NumberFieldCase ncase = NumberFieldCase.Title;
            using (frmNumberFieldFormat frm = new frmNumberFieldFormat())
            {
                // Type and Case are read once the dialog returns; the defaults above only apply if
                // the dialog does not change them.
                frm.ShowDialog();
                type = frm.Type;
                ncase = frm.Case;
            }

            string FieldDatabaseValue = "";
            switch (type)
            {
                case NumberFieldType.Words:
                    FieldDatabaseValue += "[!WORD!]";
                    break;
                case NumberFieldType.EuroNoCents:
                    FieldDatabaseValue += "[!EU!]";
                    break;
                case NumberFieldType.EuroCents:
                    FieldDatabaseValue += "[!EUCENT!]";
                    break;
                case NumberFieldType.PoundsNoPence:
                    FieldDatabaseValue += "[!POUNDS!]";
                    break;
                case NumberFieldType.PoundsPence:
                    FieldDatabaseValue += "[!POUNDSPENCE!]";
                    break;
                case NumberFieldType.DollarsNoCents:
                    FieldDatabaseValue += "[!DOLLAR!]";
                    break;
                case NumberFieldType.DollarsCents:
                    FieldDatabaseValue += "[!DOLLARCENT!]";
                    break;
                case NumberFieldType.Krone:
                    FieldDatabaseValue += "[!KRONE!]";
                    break;
                case NumberFieldType.Krona:
                    FieldDatabaseValue += "[!KRONA!]";
                    break;
                default:
                    FieldDatabaseValue += "[!DIGITS!]";
                    break;
            }

            // Title case adds no marker, so only Sentence and Lower extend the code.
            switch (ncase)
            {
                case NumberFieldCase.Sentence:
                    FieldDatabaseValue += "[!SENTENCE!]";
                    break;
                case NumberFieldCase.Lower:
                    FieldDatabaseValue += "[!LOWER!]";
                    break;
            }
            var newGuid = Guid.NewGuid().ToString();
            var fieldName = "Galtenia_" + newGuid;
            frmAddField.SelectionInsertField(fieldName, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // 20130625131446
            TBGlobal.AddNumberCustomXML(Globals.ThisAddIn.Application.ActiveDocument, e.FieldInformation.ParentSectionGUID, fieldName, FieldDatabaseValue, e.FieldInformation.DatabaseValue);
        }

        /// <summary>
        /// Reads TBGlobal.tbFormXML rather than SettingsDocument, so a child panel checks the main
        /// settings. The comparison ignores case, and a missing field or attribute gives false.
        /// </summary>
        public bool FieldIsCheckboxChoice(string DatabaseValue)
        {
            // Matches any element with this Name directly under a Section of the FormFields root;
            // the name must not contain a double quote.
            XmlNode ChoiceNode = TBGlobal.tbFormXML.SelectSingleNode("//FormFields/Section/*[@Name=\"" + DatabaseValue + "\"]");
            if (ChoiceNode != null)
            {
                if (ChoiceNode.Attributes["DisplayStyle"] != null)
                {
                    string DisplayStyle = ChoiceNode.Attributes["DisplayStyle"].Value;
                    return DisplayStyle.Equals("CheckBoxes", StringComparison.CurrentCultureIgnoreCase);
                }
            }
            return false;
        }

        /// <summary>
        /// Lets the user choose how a choice field is inserted, then dispatches on that choice. The
        /// tag is "Galtenia_" + section GUID + ";" + database value (without GUID and ";" when the
        /// GUID is blank) followed by the dialog's format string. Example: GUID "p1" and "Colour"
        /// give "Galtenia_p1;Colour" before the format is added.
        /// </summary>
        public void AddChoiceField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            bool SkipThisItem = false;

            var FieldType = e.FieldInformation.FieldType;
            string SeparatorText;
            string LastSeparatorText;
            string AfterLastItemText;
            string FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue);

            bool FieldVisability = true;
            Dictionary<string, string> ChoiceValues = new Dictionary<string, string>();
            var SelectedChoices = e.FieldInformation.Choices;

            bool IsCheckbox = FieldIsCheckboxChoice(e.FieldInformation.DatabaseValue);

            using (frmChoiceType frmType = new frmChoiceType())
            {
                frmType.IsCheckboxChoice = IsCheckbox;
                // Any FormClosed event of the dialog sets the flag, and once ShowDialog returns
                // the method stops without inserting.
                frmType.FormClosed += (object o, FormClosedEventArgs ev) =>
                {
                    SkipThisItem = true;
                };
                frmType.ChoiceVariables = SelectedChoices;
                frmType.ShowDialog();
                if (SkipThisItem)
                {
                    return;
                }
                FieldType = frmType.ChoiceFieldType;
                SeparatorText = frmType.SeparatorText;
                LastSeparatorText = frmType.LastSeparatorText;
                AfterLastItemText = frmType.AfterLastItemText; 
                FieldVisability = frmType.IsSingleField; 
                ChoiceValues = frmType.SelectedChoiceValues;
                // The dialog's format string is appended to the tag, so the plain text and simple
                // dependent variants below carry it.
                FieldDatabaseValue += frmType.FormattedChoiceFormatString;
            }

            // ChoiceDependentAdvanced and any type not listed insert nothing.
            switch (FieldType)
            {
                case WPFSharedLibrary.GalteniaFieldType.Choice:
                    
                    // Uses this panel's ParentSectionGUID for the custom XML and the untagged
                    // database value as the source field.
                    frmAddField.InsertSimpleChoiceDependentTag(activedoc, ParentSectionGUID, FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText, e.FieldInformation.DatabaseValue, ChoiceValues);
                    break;
                case WPFSharedLibrary.GalteniaFieldType.ChoiceDependent:
                    frmAddField.AddEditableChoice(wordApplication, SelectedChoices, true, e.FieldInformation.DatabaseValue, ParentSectionGUID, e.FieldInformation.LabelText); // fieldname
                    break;
                case WPFSharedLibrary.GalteniaFieldType.ChoiceList:
                    frmAddField.AddChoiceListTags(wordApplication, e.FieldInformation.DatabaseValue, e.FieldInformation.LabelText, ParentSectionGUID, SeparatorText, LastSeparatorText, AfterLastItemText, FieldVisability);
                    break;
                case WPFSharedLibrary.GalteniaFieldType.ChoiceSimpleText:
                    // Inserts the tag, including any format string from the dialog, as a plain
                    // text field.
                    frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText);
                    break;
                case WPFSharedLibrary.GalteniaFieldType.NumberDependentText:
                    using (frmNumberDependentType frm = new frmNumberDependentType())
                    {
                        frm.ShowDialog();
                        if (!frm.WasClosed)
                        {
                            var ZeroValue = frm.ZeroText;
                            var OneValue = frm.OneText;
                            var MultipleValue = frm.MultipleText;

                            if (frm.AdvancedMode)
                            {
                                frmAddField.AddCountDependentPairs(e.FieldInformation.LabelText, wordApplication, frm.AdvancedSettings, e.FieldInformation.ParentSectionGUID, e.FieldInformation.DatabaseValue);
                            }
                            else
                            {
                                frmAddField.AddCountDependentField(e.FieldInformation.LabelText, wordApplication, ZeroValue, OneValue, MultipleValue, ParentSectionGUID, e.FieldInformation.DatabaseValue);
                            }
                        }
                    }
                    break;
                case WPFSharedLibrary.GalteniaFieldType.ChoiceDependentAdvanced:
                    break;
            }
        }

        /// <summary>
        /// Date, calculated, boolean, action and signature fields below use the same tag rule and
        /// insert call as text fields.
        /// </summary>
        public void AddDateField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            var FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue);

            //Insert simple text field
            frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        public void AddCalculatedField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            var FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue);

            frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        public void AddBooleanField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            var FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue);

            frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        public void AddActionField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            var FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue);

            frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        /// <summary>
        /// Inserts nothing unless the repeater settings dialog returns true; the database value is
        /// passed untagged, with the list entry's section GUID last.
        /// </summary>
        public void AddRepeaterField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            string LastSeparatorText;
            string SeparatorText;
            string AfterLastItemText;
            bool AddNewLine;
            bool AddSeparatorTags;

            if (frmRepeaterSettings.ShowRepeaterSettings(out SeparatorText, out LastSeparatorText, out AfterLastItemText, out AddNewLine, out AddSeparatorTags))
            {
                var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
                frmAddField.AddRepeaterField(FieldLabelText, wordApplication, true, e.FieldInformation.DatabaseValue, SeparatorText, LastSeparatorText, AfterLastItemText, AddNewLine, AddSeparatorTags, e.FieldInformation.ParentSectionGUID); // fieldname
            }
        }

        public void AddSignatureField(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            var FieldLabelText = TBGlobal.TrimTagLabelText(e.FieldInformation.LabelText);
            var FieldDatabaseValue = "Galtenia_" + (string.IsNullOrWhiteSpace(e.FieldInformation.ParentSectionGUID) ? e.FieldInformation.DatabaseValue : e.FieldInformation.ParentSectionGUID + ";" + e.FieldInformation.DatabaseValue);

            frmAddField.SelectionInsertField(FieldDatabaseValue, FieldLabelText, wordApplication, true, e.FieldInformation.LabelText); // fieldname
        }

        /// <summary>
        /// Passes the child application name where other repeater calls pass a label, along with
        /// the section GUID from the list entry.
        /// </summary>
        public void AddParentRepeater(object sender, PrileNex.GalteniaFieldEventArgs e)
        {
            string LastSeparatorText;
            string SeparatorText;
            string AfterLastItemText;
            bool AddNewLine;
            bool AddSeparatorTags;

            if (frmRepeaterSettings.ShowRepeaterSettings(out SeparatorText, out LastSeparatorText, out AfterLastItemText, out AddNewLine, out AddSeparatorTags))
            {
                frmAddField.AddChildField(e.FieldInformation.ChildApplicationName, wordApplication, true, SeparatorText, LastSeparatorText, AfterLastItemText, AddNewLine, e.FieldInformation.ParentSectionGUID); // fieldname
            }
        }


        #endregion

        #region Active user methods
        /// <summary>
        /// Creates a new ToolTip each call; any failure while setting the texts is ignored.
        /// </summary>
        private void SetToolTips()
        {
            try
            {
                ToolTip tt = new ToolTip();
                tt.SetToolTip(btnAddNewParty, "Add a new Section");
                tt.SetToolTip(btnAddNewField, "Add a new field to the Section");
                tt.SetToolTip(btnRefresh, "Reload all fields from Server");
                tt.SetToolTip(btnOpenform, "Open Automation tool");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Refills the combo box with the distinct Name values of every Section at any depth, in
        /// document order, and falls back to "Document" when none exists. Setting index 0 raises
        /// SelectedIndexChanged, which relists that section. Example: sections "A", "B", "A" give
        /// "A" and "B".
        /// </summary>
        private void LoadParties(ComboBox box)
        {
            box.Items.Clear();

            // Records the current stage, so that an exception message says where loading stopped.
            string errmessage = "";
            var names = new List<string>();

            try
            {
                errmessage = "Getting Settings File";
                // A panel with no settings of its own falls back to the shared TBGlobal.tbFormXML.
                if (SettingsDocument == null)
                {
                    SettingsDocument = TBGlobal.tbFormXML;
                }
                if (SettingsDocument != null)
                {
                    errmessage = "Loading Settings";
                    var nodes = SettingsDocument.SelectNodes("//Section");
                    if (nodes != null && nodes.Count > 0)
                    {
                        errmessage = "Adding Fields";
                        foreach (XmlNode node in nodes)
                        {
                            if (node.Attributes["Name"] != null)
                            {
                                var FieldName = node.Attributes["Name"].Value;
                                names.Add(FieldName);
                            }
                        }
                    }

                    if (names.Count == 0)
                    {
                        errmessage = "Adding Default Field";
                        names.Add(GeneralFieldsText);
                    }

                    names.Distinct().ToList().ForEach((string p) => box.Items.Add(p));
                }
                else
                {
                    MessageBox.Show("Please select a data room before opening fields menu");
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error loading Settings at " + errmessage + ": \n\r" + ex.Message);
                // After an error, "Document" is added only when nothing was added before the
                // failure.
                if (box.Items.Count == 0) box.Items.Add(GeneralFieldsText);
            }

            // The combo box was cleared above, so its index was -1 and moving it to 0 always
            // counts as a change and raises the event.
            if (box.Items.Count > 0) box.SelectedIndex = 0;
        }

        /// <summary>
        /// Any exception from the lookup is turned into an empty string.
        /// </summary>
        public static string GetParty(string fieldName)
        {
            try
            {
                return QuestionnaireFieldCodes.GetParty(fieldName);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Strips square brackets, guillemets, the end-field marker and "MERGEFIELD", trims,
        /// appends exactly one end-field marker and then maps the result through GenericFields.
        /// Example: "«Name»" becomes "Name" plus the marker before that mapping.
        /// </summary>
        private string GetXMLVersionOfFieldName(string FieldName)
        {
            FieldName = FieldName.Replace("[", "").Replace("«", "").Replace("]", "").Replace("»", "").Replace(QuestionnaireFieldCodes.EndFieldString, "").Replace("MERGEFIELD", "").Trim() + QuestionnaireFieldCodes.EndFieldString;
            return QuestionnaireFieldCodes.GenericFields(FieldName).Trim();
        }
        #endregion

        #region Form methods

        /// <summary>
        /// Needs a selected item; with none, ToString throws. Code also calls this directly with
        /// null arguments to force a relist.
        /// </summary>
        private void cbxParty_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListFields(cbxParty.SelectedItem.ToString());
        }

        /// <summary>
        /// Inserts a field from a link label. It either opens a child data room panel or builds a
        /// tag from the link, adds number formats and asks for choice or count options, and then
        /// dispatches on the link type. Afterwards it relists the section and returns focus to
        /// Word; any exception is shown with its stack trace.
        /// </summary>
        public void field_click(object sender, EventArgs e)
        {
            try
            {
                if (TBGlobal.IsWord2003())
                {
                    System.Windows.Forms.MessageBox.Show("You are trying to add a content control to an incompatible document. Content controls can only be used on .docx files");
                    return;
                }

                Microsoft.Office.Tools.Word.ContentControl newContentControl = null;
                // The sender must be a WebStyleLinkLabel; anything else leaves weblink null, and
                // the next line throws into the catch below.
                var weblink = sender as WebStyleLinkLabel;
                if (weblink.OpenChild)
                {
                    frmFieldChooser ChildForm = new frmFieldChooser();
                    ChildForm.wordApplication = wordApplication;
                    ChildForm.ParentSectionGUID = weblink.ParentSectionGUID;
                    ChildForm.ApplicationID = weblink.ApplicationID;
                    ChildForm.ApplicationName = weblink.ApplicationName;
                    //Create new encoded xml
                    string xml = AppGlobals.officeGlobals.GetTBDataRoomXML(weblink.ApplicationID);
                    XmlDocument doc = new XmlDocument();
                    try
                    {
                        doc.LoadXml(xml);
                    }
                    catch (Exception ex)
                    {
                        string messageText = "An error occurred loading child data room fields";
                        try
                        {
                            if (AppGlobals.officeGlobals.DebugMode) messageText += " Details: " + ex.Message;
                        }
                        catch
                        {
                        }
                        MessageBox.Show(messageText);
                    }

                    ChildForm.SettingsDocument = doc;

                    ChildForm.Show();

                    Microsoft.Office.Tools.CustomTaskPane CTP = Globals.ThisAddIn.CustomTaskPanes.Add(ChildForm, string.Format("{0} Fields", weblink.ApplicationName));
                    ChildForm.Refresh();
                    CTP.Width = 225;
                    CTP.Visible = true;
                    ChildForm.Select();
                    ChildChooserForm = ChildForm;
                    CTP.Control.Select();
                    // Hides the link once its child panel has been opened.
                    weblink.Visible = false;
                }
                else
                {
                    var clickedFieldName = weblink.FullText;
                    var fieldName = weblink.InsertTag;
                    // Choice-dependent and repeater links get no GUID prefix because they pass
                    // InsertTag and the GUID separately. Example: GUID "p1" and tag "Amount" give
                    // "p1;Amount".
                    if (!string.IsNullOrWhiteSpace(weblink.ParentSectionGUID)
                         && weblink.Type != FieldType.ChoiceDependentField
                         && weblink.Type != FieldType.RepeaterSection)
                    {
                        fieldName = weblink.ParentSectionGUID + ";" + fieldName;
                    }
                    //Number field format
                    if (weblink.Type == FieldType.NumberWordsField)
                    {
                        fieldName += "[!WORD!]";
                    }
                    if (weblink.Type == FieldType.NumberDigitsField)
                    {
                        fieldName += "[!DIGITS!]";
                    }

                    // The same type-and-case composition as AddNumberField, except here the code
                    // is appended to the tag instead of being stored in custom XML.
                    if (weblink.Type == FieldType.SimpleNumber)
                    {
                        NumberFieldType type = NumberFieldType.Digits;
                        NumberFieldCase ncase = NumberFieldCase.Title;
                        using (frmNumberFieldFormat frm = new frmNumberFieldFormat())
                        {
                            frm.ShowDialog();
                            type = frm.Type;
                            ncase = frm.Case;
                        }
                        switch (type)
                        {
                            case NumberFieldType.Words:
                                fieldName += "[!WORD!]";
                                break;
                            case NumberFieldType.EuroNoCents:
                                fieldName += "[!EU!]";
                                break;
                            case NumberFieldType.EuroCents:
                                fieldName += "[!EUCENT!]";
                                break;
                            case NumberFieldType.PoundsNoPence:
                                fieldName += "[!POUNDS!]";
                                break;
                            case NumberFieldType.PoundsPence:
                                fieldName += "[!POUNDSPENCE!]";
                                break;
                            case NumberFieldType.DollarsNoCents:
                                fieldName += "[!DOLLAR!]";
                                break;
                            case NumberFieldType.DollarsCents:
                                fieldName += "[!DOLLARCENT!]";
                                break;
                            case NumberFieldType.Krone:
                                fieldName += "[!KRONE!]";
                                break;
                            case NumberFieldType.Krona:
                                fieldName += "[!KRONA!]";
                                break;
                            default:
                                fieldName += "[!DIGITS!]";
                                break;
                        }

                        switch (ncase)
                        {
                            case NumberFieldCase.Sentence:
                                fieldName += "[!SENTENCE!]";
                                break;
                            case NumberFieldCase.Lower:
                                fieldName += "[!LOWER!]";
                                break;
                        }
                    }

                    var SeparatorText = "";
                    var LastSeparatorText = "";
                    var AfterLastItemText = "";
                    var FieldVisability = true;
                    var ChoiceValues = new Dictionary<string, string>();
                    // The checkbox lookup uses the raw InsertTag without the GUID prefix.
                    if (weblink.Type == FieldType.SimpleChoice)
                    {
                        bool SkipThisItem = false;
                        bool IsCheckboxChoice = FieldIsCheckboxChoice(weblink.InsertTag);

                        using (frmChoiceType frmType = new frmChoiceType())
                        {
                            frmType.IsCheckboxChoice = IsCheckboxChoice;
                            frmType.FormClosed += (object o, FormClosedEventArgs ev) =>
                            {
                                SkipThisItem = true;
                            };
                            frmType.ChoiceVariables = weblink.Choices;
                            frmType.ShowDialog();
                            if (SkipThisItem)
                            {
                                return;
                            }
                            // The link's Type is replaced by the choice the user made, so the
                            // branch chain below dispatches on that choice rather than on
                            // SimpleChoice.
                            weblink.Type = frmType.Type;
                            SeparatorText = frmType.SeparatorText;
                            LastSeparatorText = frmType.LastSeparatorText;
                            AfterLastItemText = frmType.AfterLastItemText;
                            FieldVisability = frmType.IsSingleField;
                            ChoiceValues = frmType.SelectedChoiceValues;
                            fieldName += frmType.FormattedChoiceFormatString;
                        }
                    }

                    // Only one branch of this chain runs. Branches that call SelectionInsertField
                    // or InsertSimpleChoiceDependentTag keep the new control for the style step.
                    if (weblink.Type == FieldType.NumberDependentText)
                    {
                        using (frmNumberDependentType frm = new frmNumberDependentType())
                        {
                            frm.ShowDialog();

                            if (!frm.WasClosed)
                            {
                                var ZeroValue = frm.ZeroText;
                                var OneValue = frm.OneText;
                                var MultipleValue = frm.MultipleText;

                                if (frm.AdvancedMode)
                                {
                                    frmAddField.AddCountDependentPairs(clickedFieldName, wordApplication, frm.AdvancedSettings, ParentSectionGUID, weblink.InsertTag);
                                }
                                else
                                {
                                    frmAddField.AddCountDependentField(clickedFieldName, wordApplication, ZeroValue, OneValue, MultipleValue, ParentSectionGUID, weblink.InsertTag);
                                }
                            }
                        }
                    }
                    else if (weblink.Type == FieldType.RepeaterTotal)
                    {
                        //Add total tag
                        newContentControl = frmAddField.SelectionInsertField("Galtenia_" + fieldName + "_RCount", "Repeater Count", wordApplication, true, clickedFieldName); // fieldname
                    }
                    else if (weblink.Type == FieldType.RepeaterSUM)
                    {
                        // Labels longer than 25 characters are cut to 25 plus "...", then " - Sum"
                        // is added. Example: a 30-character label gives 25 characters + "... -
                        // Sum".
                        var FieldText = clickedFieldName;
                        if (FieldText.Length > 25)
                        {
                            FieldText = FieldText.Substring(0, 25) + "...";
                        }
                        FieldText = FieldText + " - Sum";
                        newContentControl = frmAddField.SelectionInsertField("Galtenia_" + fieldName + "_RSUM", FieldText, wordApplication, true, clickedFieldName); // fieldname
                    }
                    else if (weblink.Type == FieldType.ChoiceTotal)
                    {
                        // Only labels longer than 25 characters are changed, becoming 25
                        // characters + "... - (count)"; shorter labels are used unchanged with no
                        // suffix.
                        var FieldText = clickedFieldName;
                        if (FieldText.Length > 25)
                        {
                            FieldText = FieldText.Substring(0, 25) + "... - (count)";
                        }
                        newContentControl = frmAddField.SelectionInsertField("Galtenia_" + fieldName + "_ChoiceCount", FieldText, wordApplication, true, clickedFieldName); // fieldname
                    }
                    else if (weblink.Type == FieldType.ChoiceDependentField)
                    {
                        frmAddField.AddEditableChoice(wordApplication, weblink.Choices, true, weblink.InsertTag, ParentSectionGUID, clickedFieldName); // fieldname 
                    }
                    else if (weblink.Type == FieldType.ChoiceList)
                    {
                        frmAddField.AddChoiceListTags(wordApplication, weblink.InsertTag, clickedFieldName, ParentSectionGUID, SeparatorText, LastSeparatorText, AfterLastItemText, FieldVisability); // fieldname
                    }
                    else if (weblink.Type == FieldType.RepeaterSection)
                    {
                        var a = weblink.CommandArgument;
                        string LastSeparatorText2;
                        string SeparatorText2;
                        string AfterLastItemText2;
                        bool AddNewLine;
                        bool AddSeparatorTags;

                        if (frmRepeaterSettings.ShowRepeaterSettings(out SeparatorText2, out LastSeparatorText2, out AfterLastItemText2, out AddNewLine, out AddSeparatorTags))
                        {
                            // The link's CommandArgument serves as the label, and InsertTag is
                            // passed without the GUID prefix, since the GUID goes in separately.
                            frmAddField.AddRepeaterField(weblink.CommandArgument, wordApplication, true, weblink.InsertTag, SeparatorText2, LastSeparatorText2, AfterLastItemText2, AddNewLine, AddSeparatorTags, ParentSectionGUID); // fieldname
                        }
                    }
                    else if (weblink.Type == FieldType.ChildSectionRepeat)
                    {
                        var a = weblink.CommandArgument;
                        string LastSeparatorText2;
                        string SeparatorText2;
                        string AfterLastItemText2;
                        bool AddNewLine;
                        bool AddSeparatorTags;

                        if (frmRepeaterSettings.ShowRepeaterSettings(out SeparatorText2, out LastSeparatorText2, out AfterLastItemText2, out AddNewLine, out AddSeparatorTags))
                        {
                            frmAddField.AddChildField(weblink.CommandArgument, wordApplication, true, SeparatorText2, LastSeparatorText2, AfterLastItemText2, AddNewLine, weblink.ParentSectionGUID); // fieldname
                        }
                    }
                    else if (weblink.Type == FieldType.ChoiceDependentSimple)
                    {
                        newContentControl = frmAddField.InsertSimpleChoiceDependentTag(activedoc, ParentSectionGUID, "Galtenia_" + fieldName, weblink.Text, wordApplication, true, clickedFieldName, weblink.InsertTag, ChoiceValues);
                    }
                    else
                    {
                        newContentControl = frmAddField.SelectionInsertField("Galtenia_" + fieldName, weblink.Text, wordApplication, true, clickedFieldName); // fieldname
                    }
                    // Only branches that return a control reach the style step; pair and list
                    // inserts are not styled here.
                    if (newContentControl != null)
                    {
                        //Cast eventargs to TBEventArgs. When dragging a link to custom style
                        //is appended on the tag
                        TBStyleEventArgs TBefc = (TBStyleEventArgs)e;
                        if (TBefc != null && !string.IsNullOrEmpty(TBefc.SelectedStyle))
                        {
                            TBGlobal.AddStyleToContentControl(wordApplication.ActiveDocument, newContentControl.Tag, TBefc.SelectedStyle);
                        }
                    }
                    // Relists the current section, which requires one to be selected.
                    ListFields(PublicParty);
                }
                wordApplication.ActiveWindow.SetFocus();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + " " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Shows the new-section dialog, reloads everything, then selects the section it reports as
        /// added or, when none was added, restores the previous index.
        /// </summary>
        private void btnAddNewParty_Click(object sender, EventArgs e)
        {
            bool result;
            string categoryAdded = "";
            int sectionIndex;
            using (frmNewParty frmEdit = new frmNewParty())
            {
                frmEdit.ShowDialog();
                result = frmEdit.Result == DialogResult.OK;
                categoryAdded = frmEdit.CategoryAdded;
            }
            sectionIndex = cbxParty.SelectedIndex;

            RefreshFields();
            if (!string.IsNullOrEmpty(categoryAdded))
            {
                cbxParty.SelectedItem = categoryAdded;
            }
            else cbxParty.SelectedIndex = sectionIndex;
        }

        private void frmFieldChooser_SizeChanged(object sender, EventArgs e)
        {
        }

        public void LoadParty()
        {
            LoadParties(cbxParty);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            RefreshFields();
        }

        /// <summary>
        /// Reloads TBGlobal.tbFormXML for AppGlobals' cached application ID and makes it this
        /// panel's SettingsDocument, even in a child panel. It then rebuilds the section list,
        /// reselects the previous section by equality, and relists explicitly.
        /// </summary>
        public void RefreshFields()
        {
            object thissectionView = cbxParty.SelectedItem;
            TBGlobal.LoadXML(AppGlobals.officeGlobals.CachedTBApplicationID);
            SettingsDocument = TBGlobal.tbFormXML;

            LoadParties(cbxParty);
            if (thissectionView != null)
            {
                cbxParty.SelectedItem = thissectionView;
            }
            cbxParty_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Returns the first content control tagged "Galtenia_" that refers to FieldTag, selecting
        /// it when Highlight is true, or returns null. A control matches when its tag minus
        /// "Galtenia_" equals FieldTag. For GUID tags it can also match through the custom XML node
        /// whose ID is the tag: ChoiceDependent by a Values/Value Field attribute, ChoiceList and
        /// NumberField by DatabaseValue, and every other node type by FieldName.
        /// </summary>
        public ContentControl FindFirstControl(string FieldTag, bool Highlight)
        {
            // Collects controls from the document's collection and from every story range, so
            // headers and footers are searched too. Main-body controls can be collected twice,
            // which only costs time since the search stops at the first hit.
            List<ContentControl> ContentControlCollection = new List<ContentControl>();
            foreach (ContentControl cc in activedoc.ContentControls)
            {
                ContentControlCollection.Add(cc);
            }

            //Getting ALL - including headers and footers
            StoryRanges srs = activedoc.StoryRanges;

            if (srs != null && srs.Count > 0)
            {
                foreach (Range r in srs)
                {
                    if (r.ContentControls != null && r.ContentControls.Count > 0)
                    {
                        foreach (ContentControl cc in r.ContentControls)
                        {
                            ContentControlCollection.Add(cc);
                        }
                    }
                }
            }
            foreach (ContentControl cc in ContentControlCollection)
            {
                if (cc.Tag != null && cc.Tag.StartsWith("Galtenia_"))
                {
                    // Every Galtenia control inspected overwrites SelectedFieldTag. After a search
                    // it holds the tag of the last control looked at, which need not be the field
                    // shown in the panel.
                    SelectedFieldTag = cc.Tag;
                    string DatabaseValue = cc.Tag.Replace("Galtenia_", "");
                    if (DatabaseValue == FieldTag)
                    {
                        if (Highlight)
                        {
                            cc.Range.Select();
                        }
                        return cc;
                    }
                    else
                    {
                        Guid outGuid;
                        // Only tags that parse as a GUID after the prefix is removed are looked up
                        // in custom XML; any other tag can match only by direct equality above.
                        if (Guid.TryParse(DatabaseValue, out outGuid))
                        {
                            var myXmlPart = TBGlobal.GetCustomXmlPart(activedoc);
                            var rootNode = myXmlPart.SelectSingleNode("*");

                            // Finds the root's child whose ID attribute, in any namespace, equals
                            // the full tag. The result is used without a null check, so every
                            // GUID-tagged control needs such a node.
                            var FieldNode = rootNode.SelectSingleNode(string.Format("./*[@*[local-name()=\"ID\"]=\"{0}\"]", cc.Tag));

                            if (FieldNode.BaseName.Equals("ChoiceDependent", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // A ChoiceDependent entry matches when the Field attribute of any
                                // of its Values/Value nodes names the field.
                                var FieldNodes = FieldNode.SelectNodes("./Values/Value");
                                foreach (Microsoft.Office.Core.CustomXMLNode node in FieldNodes)
                                {
                                    foreach (Microsoft.Office.Core.CustomXMLNode attribNode in node.Attributes)
                                    {
                                        if (attribNode.BaseName == "Field" && attribNode.NodeValue == FieldTag)
                                        {
                                            if (Highlight)
                                            {
                                                cc.Range.Select();
                                            }
                                            return cc;
                                        }
                                    }
                                }
                            }
                            else if(FieldNode.BaseName.Equals("ChoiceList", StringComparison.CurrentCultureIgnoreCase)
                                || FieldNode.BaseName.Equals("NumberField", StringComparison.CurrentCultureIgnoreCase))
                            {
                                foreach (Microsoft.Office.Core.CustomXMLNode attribNode in FieldNode.Attributes)
                                {
                                    if (attribNode.BaseName == "DatabaseValue" && attribNode.NodeValue == FieldTag)
                                    {
                                        if (Highlight)
                                        {
                                            cc.Range.Select();
                                        }
                                        return cc;
                                    }
                                }
                            }
                            else if (FieldNode.BaseName.Equals("CountDependent", StringComparison.CurrentCultureIgnoreCase)
                                || FieldNode.BaseName.Equals("CountDependentAdvanced", StringComparison.CurrentCultureIgnoreCase) 
                                || FieldNode.BaseName.Equals("CustomValueDependent", StringComparison.CurrentCultureIgnoreCase)
                                || FieldNode.BaseName.Equals("DateFormat", StringComparison.CurrentCultureIgnoreCase)
                                || FieldNode.BaseName.Equals("NumberFormat", StringComparison.CurrentCultureIgnoreCase))
                            {
                                foreach (Microsoft.Office.Core.CustomXMLNode attribNode in FieldNode.Attributes)
                                {
                                    if (attribNode.BaseName == "FieldName" && attribNode.NodeValue == FieldTag)
                                    {
                                        if (Highlight)
                                        {
                                            cc.Range.Select();
                                        }
                                        return cc;
                                    }
                                }
                            }
                            else
                            {
                                foreach (Microsoft.Office.Core.CustomXMLNode attribNode in FieldNode.Attributes)
                                {
                                    if (attribNode.BaseName == "FieldName")
                                    {
                                        if (attribNode.NodeValue == FieldTag)
                                        {
                                            if (Highlight)
                                            {
                                                cc.Range.Select();
                                            }
                                            return cc;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Two controls count as the same field when TBGlobal resolves both to the same database
        /// value against this panel's settings.
        /// </summary>
        private bool IsSameField(ContentControl FirstControl, ContentControl SecondControl)
        {
            return TBGlobal.GetFieldDatabaseValue(FirstControl, activedoc, SettingsDocument) == TBGlobal.GetFieldDatabaseValue(SecondControl, activedoc, SettingsDocument);
        }
        #endregion

        #region Selected Field Information to form

        /// <summary>
        /// Fills the "Selected field" box for a control, or clears it for null. A numeric tag shows
        /// legacy mode and returns early. Repeater markers, GUID tags found in custom XML, and all
        /// other tags are then classified in turn, and the database value shown always comes from
        /// TBGlobal.GetFieldDatabaseValue.
        /// </summary>
        public void SetFieldInformation(ContentControl CurrentControl)
        {
            btnMoreFieldInfo.Visible = false;
            lblDBValueTitle.Visible = false;
            lblDBValue.Visible = false;

            btnRemoveControl.Visible = false;
            btnNextControl.Visible = false;
            btnNextUsage.Visible = false;
            btnFindPair.Visible = false;
            controltoRemove = null;

            //Set tag to nothing and cast on base tag field
            string fullTag = "";
            string FieldDescription = "";
            string FieldDatabaseValue = "";

            Guid outId = Guid.Empty;
            if (CurrentControl != null)
            {
                int value = 0;
                // A tag made only of digits, for example "12345", is a legacy field, which can be
                // removed and stepped through but has no database value.
                if (int.TryParse(CurrentControl.Tag, out value))
                {
                    FieldDatabaseValue = "";
                    FieldDescription = "Legacy Field";

                    SelectedFieldDatabaseValue = FieldDatabaseValue;
                    lblDBValue.Text = FieldDatabaseValue;
                    lblFieldName.Text = FieldDescription;
                    btnRemoveControl.Visible = true;
                    btnRemoveControl.Text = "Remove Legacy Field";
                    btnNextControl.Text = "Next Legacy Field";
                    controltoRemove = CurrentControl;
                    btnNextControl.Visible = true;
                    btnNextUsage.Visible = true;
                    return;
                }
                else
                {
                    fullTag = CurrentControl.Tag;
                }
            }
            // Reached for null and for every non-legacy tag, so stale data from the previous
            // control cannot leak into the edit dialogs.
            SelectedFieldDatabaseValue = "";
            SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.Text;
            SelectedChoiceOptions = new Dictionary<string, string>();
            OriginalChoices = new Dictionary<string, string>();
            RepeaterSettings = new Dictionary<string, object>();
            SelectedNotStatus = false;
            SelectedFieldTag = fullTag;
            SelectedControl = CurrentControl;

            if (fullTag.EndsWith("_RStart") || fullTag.EndsWith("_REnd"))
            {
                SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.Repeater;
                btnFindPair.Visible = true;
                var myXmlPart = TBGlobal.GetCustomXmlPart(wordApplication.ActiveDocument);

                // Both markers of a pair are looked up by the start tag. Example:
                // "Galtenia_x_REnd" becomes "Galtenia_x_RStart".
                fullTag = fullTag.Replace("_REnd", "_RStart");
                var RepeaterNode = myXmlPart.SelectSingleNode(string.Format("//*[local-name()='Repeater'][@*[local-name()=\"ID\"]=\"{0}\"]", fullTag));

                if (RepeaterNode != null)
                {
                    FieldDatabaseValue = ExtractRepeaterData(fullTag, FieldDatabaseValue, RepeaterNode, SettingsDocument, ref RepeaterSettings, out FieldDescription);
                }
            }
            else if (Guid.TryParse(fullTag.Replace("Galtenia_",""), out outId))
            { 
                var myXmlPart = TBGlobal.GetCustomXmlPart(wordApplication.ActiveDocument);

                var ChoiceDependency = myXmlPart.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", fullTag));
                if (ChoiceDependency != null)
                {
                    SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.ChoiceDependent;
                    btnFindPair.Visible = true;
                    SelectedChoiceOptions = ExtractChoiceDependentData(ref FieldDatabaseValue, ref FieldDescription, ChoiceDependency, SettingsDocument, out SelectedNotStatus);
                    // The extractor sets FieldDatabaseValue to the field named in the entry, and
                    // the settings' choices for that field are captured here before the value is
                    // replaced further down.
                    OriginalChoices = GetSelectedChoiceMappings(FieldDatabaseValue);

                    // More than one stored value makes the control an advanced dependency.
                    // Example: Values "Red" and "Blue" give ChoiceDependentAdvanced.
                    if (SelectedChoiceOptions != null && SelectedChoiceOptions.Count > 1)
                    {
                        SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.ChoiceDependentAdvanced;
                    }
                }
                else
                {
                    var CountDependency = myXmlPart.SelectSingleNode(string.Format("//*[local-name()='CountDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", fullTag));
                    if (CountDependency != null)
                    {
                        SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.NumberDependentText;
                        IsAdvancedNumberDependent = false;
                        string ZeroText;
                        string OneText;
                        string MultipleText;
                        ExtractSimpleCountDependentData(ref FieldDatabaseValue, ref FieldDescription, CountDependency, out ZeroText, out OneText, out MultipleText);
                        CurrentSimpleCountDependentSettings = new Tuple<string, string, string>(ZeroText, OneText, MultipleText);
                    }
                    else
                    {
                        var ChoiceListNode = myXmlPart.SelectSingleNode(string.Format("//*[local-name()='ChoiceList'][@*[local-name()=\"ID\"]=\"{0}\"]", fullTag));
                        if (ChoiceListNode != null)
                        {
                            SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.ChoiceList;
                            RepeaterSettings = ExtractChoiceListData(ref FieldDatabaseValue, ref FieldDescription, ChoiceListNode);
                            OriginalChoices = GetSelectedChoiceMappings(FieldDatabaseValue);
                        }
                        else
                        {
                            var ChoiceDependencySimple = myXmlPart.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependentSimple'][@*[local-name()=\"ID\"]=\"{0}\"]", fullTag));
                            if (ChoiceDependencySimple != null)
                            {
                                SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.Choice;
                                ExtractSimpleChoiceData(ref FieldDatabaseValue, ref FieldDescription, ChoiceDependencySimple, SettingsDocument, ref SelectedChoiceOptions);
                                OriginalChoices = GetSelectedChoiceMappings(FieldDatabaseValue);
                            }
                            else
                            {
                                var AdvanvedCountDependency = myXmlPart.SelectSingleNode(string.Format("//*[local-name()='CountDependentAdvanced'][@*[local-name()=\"ID\"]=\"{0}\"]", fullTag));
                                if (AdvanvedCountDependency != null)
                                {
                                    IsAdvancedNumberDependent = true;
                                    SelectedFieldType = WPFSharedLibrary.GalteniaFieldType.NumberDependentText;
                                    ExtractAdvancedCountDependentData(ref FieldDatabaseValue, ref FieldDescription, AdvanvedCountDependency, ref CurrentAdvancedCountDependentSettings);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Also updates SelectedFormatString when the tag holds a "||" format part;
                // otherwise it keeps its previous value.
                ExtractSimpleFieldData(fullTag, SettingsDocument, ref FieldDatabaseValue, ref FieldDescription, ref SelectedFormatString);
            }
            // Replaces the database value found by the branches above, so those values matter only
            // for the choice mappings read earlier; the description they produced is kept.
            FieldDatabaseValue = TBGlobal.GetFieldDatabaseValue(CurrentControl, activedoc, SettingsDocument);

            SelectedFieldDatabaseValue = FieldDatabaseValue;
            lblDBValue.Text = FieldDatabaseValue;
            lblFieldName.Text = FieldDescription;
            // Database value, remove, next and usage controls appear only when a database value
            // was resolved.
            if (FieldDatabaseValue != "")
            {
                controltoRemove = CurrentControl;

                btnMoreFieldInfo.Visible = true;
                lblDBValueTitle.Visible = true;
                lblDBValue.Visible = true;
                btnRemoveControl.Text = "Remove Field";
                btnRemoveControl.Visible = true;
                btnNextControl.Visible = true;
                btnNextControl.Text = "Next Field";
                btnNextUsage.Visible = true;
            }

            // Runs last, so it overrides the edit button set above: only these types can be
            // edited, and a Text field with a value still hides it.
            switch (SelectedFieldType)
            {
                case WPFSharedLibrary.GalteniaFieldType.Choice:
                case WPFSharedLibrary.GalteniaFieldType.Repeater:
                case WPFSharedLibrary.GalteniaFieldType.ChoiceDependent:
                case WPFSharedLibrary.GalteniaFieldType.ChoiceDependentAdvanced:
                case WPFSharedLibrary.GalteniaFieldType.NumberDependentText:
                    btnMoreFieldInfo.Visible = true;
                    break;
                default:
                    btnMoreFieldInfo.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Maps Description to Name for every choice of the field in SettingsDocument, and returns
        /// an empty map when the field is missing. Add throws ArgumentException if two choices
        /// share a Description.
        /// </summary>
        private Dictionary<string, string> GetSelectedChoiceMappings(string DatabaseValue)
        {
            Dictionary<string, string> ChoiceValues = new Dictionary<string, string>();
            XmlNode ChoiceNode = SettingsDocument.SelectSingleNode(string.Format("//FormFields/Section/*[@Name=\"{0}\"]", DatabaseValue));
            if (ChoiceNode != null)
            {
                XmlNodeList nodes = ChoiceNode.SelectNodes("./Choices/Choice");
                foreach (XmlNode node in nodes)
                {
                    if (node.Attributes["Name"] != null && node.Attributes["Description"] != null)
                    {
                        ChoiceValues.Add(node.Attributes["Description"].Value, node.Attributes["Name"].Value);
                    }
                }
            }
            return ChoiceValues;
        }

        /// <summary>
        /// Splits an optional "||" format from the tag. Example: "Galtenia_Items||format=comma"
        /// gives "Items" and "Comma separated". The key before "=" is ignored, unknown values such
        /// as "x=tabs" stay "tabs", and text after "||" without "=" is kept whole. Without "||",
        /// SelectedFormatString keeps its previous value.
        /// </summary>
        public static void ExtractSimpleFieldData(string Tag, XmlDocument SettingsDocument, ref string DatabaseValue, ref string LabelText, ref string SelectedFormatString)
        {
            DatabaseValue = Tag.Replace("Galtenia_", "");
            if (DatabaseValue.Contains("||"))
            {
                // Takes the text between the first and second "||". Example: "a||b||c" gives "b",
                // and the database value below becomes "a".
                SelectedFormatString = DatabaseValue.Split(new string[] { "||" }, StringSplitOptions.None)[1];
                if (SelectedFormatString.Contains("="))
                {
                    // Keeps only what follows the first "=" up to any next "=". Example:
                    // "format=comma=x" gives "comma", which maps to "Comma separated".
                    SelectedFormatString = SelectedFormatString.Split(new char[] { '=' })[1];
                    switch (SelectedFormatString.ToLower())
                    {
                        case "line":
                            SelectedFormatString = "Line breaks";
                            break;
                        case "comma":
                            SelectedFormatString = "Comma separated";
                            break;
                        case "bullet":
                            SelectedFormatString = "Bullet point";
                            break;
                        case "number":
                            SelectedFormatString = "Numbered bullet";
                            break;
                    }
                }
                DatabaseValue = DatabaseValue.Split(new string[] { "||" }, StringSplitOptions.None)[0];
            }
            LabelText = GetFieldLabelText(DatabaseValue, SettingsDocument);
        }

        /// <summary>
        /// Takes the database value and label from the first FieldName attribute. It then adds one
        /// entry per Mappings/Mapping node, keyed by its Value attribute with its Text attribute as
        /// the value, where a missing attribute gives "". A repeated Value makes Add throw.
        /// </summary>
        public static void ExtractSimpleChoiceData(ref string DatabaseValue, ref string LabelText, Microsoft.Office.Core.CustomXMLNode SimpleChoiceNode, XmlDocument SettingsDocument, ref Dictionary<string, string> ChoiceValues)
        {
            foreach (Microsoft.Office.Core.CustomXMLNode attribNode in SimpleChoiceNode.Attributes)
            {
                if (attribNode.BaseName.Equals("FieldName"))
                {
                    DatabaseValue = attribNode.NodeValue;
                    LabelText = GetFieldLabelText(DatabaseValue, SettingsDocument);
                    break;
                }
            }

            Microsoft.Office.Core.CustomXMLNodes mappingNodes = SimpleChoiceNode.SelectNodes("./Mappings/Mapping");
            foreach (Microsoft.Office.Core.CustomXMLNode mappingNode in mappingNodes)
            {
                string ContentText = "";
                string ContentValue = "";
                foreach (Microsoft.Office.Core.CustomXMLNode attribNode in mappingNode.Attributes)
                {
                    if (attribNode.BaseName.Equals("Text"))
                    {
                        ContentText = attribNode.NodeValue;
                    }
                    if (attribNode.BaseName.Equals("Value"))
                    {
                        ContentValue = attribNode.NodeValue;
                    }
                }

                ChoiceValues.Add(ContentValue, ContentText);
            }
        }

        /// <summary>
        /// Always reports "N/A" and "Choice List". Settings start from defaults; Separator,
        /// LastSeparator and FinalText take the matching node's text when present, while
        /// UseLineBreak always stays false here.
        /// </summary>
        static public Dictionary<string, object> ExtractChoiceListData(ref string DatabaseValue, ref string LabelText, Microsoft.Office.Core.CustomXMLNode ChoiceListNode)
        {
            Dictionary<string, object> RepeaterSettings = new Dictionary<string, object>();
            
            DatabaseValue = "N/A";
            LabelText = "Choice List";

            Microsoft.Office.Core.CustomXMLNode RepeaterNodeSub;

            RepeaterNodeSub = ChoiceListNode.SelectSingleNode("./Settings/Separator");
            RepeaterSettings.Add("Separator", "");
            RepeaterSettings.Add("LastSeparator", "");
            // FinalText starts as the bool false but becomes a string when the node exists, so
            // readers must accept either type.
            RepeaterSettings.Add("FinalText", false);
            RepeaterSettings.Add("UseLineBreak", false);
            if (RepeaterNodeSub != null)
            {
                RepeaterSettings["Separator"] = RepeaterNodeSub.Text;
            }
            
            RepeaterNodeSub = ChoiceListNode.SelectSingleNode("./Settings/LastSeparator");
            if (RepeaterNodeSub != null)
            {
                RepeaterSettings["LastSeparator"] = RepeaterNodeSub.Text;
            }
            
            RepeaterNodeSub = ChoiceListNode.SelectSingleNode("./Settings/FinalText");
            if (RepeaterNodeSub != null)
            {
                RepeaterSettings["FinalText"] = RepeaterNodeSub.Text;
            }

            return RepeaterSettings;
        }

        /// <summary>
        /// Builds one setting per Settings child, reading Operator, Number, IsEven and IsOdd and
        /// ignoring any other attribute. Number goes through GalteniaExtensions with 0 as the
        /// default argument. DatabaseValue and LabelText are not touched, so the caller's values
        /// stay as they were.
        /// </summary>
        public static void ExtractAdvancedCountDependentData(ref string DatabaseValue, ref string LabelText, Microsoft.Office.Core.CustomXMLNode CountDependentNode, ref List<WPFSharedLibrary.CountDependentSetting> AdvancedSettings)
        {
            AdvancedSettings = new List<WPFSharedLibrary.CountDependentSetting>();
            Microsoft.Office.Core.CustomXMLNodes CountDependentNodes = CountDependentNode.SelectNodes("./Settings");
            foreach (Microsoft.Office.Core.CustomXMLNode node in CountDependentNodes)
            {
                WPFSharedLibrary.CountDependentSetting FinalSetting = new WPFSharedLibrary.CountDependentSetting();
                FinalSetting.Parity = new WPFSharedLibrary.CountDependentParity();
                foreach (Microsoft.Office.Core.CustomXMLNode attribute in node.Attributes)
                {
                    switch (attribute.BaseName)
                    {
                        case "Operator":
                            FinalSetting.Operator = attribute.NodeValue;
                            break;
                        case "Number":
                            FinalSetting.Number = GalteniaExtensions.ToIntOrNullToDefault(attribute.NodeValue, 0);
                            break;
                        case "IsEven":
                            FinalSetting.Parity.IsEven = GalteniaExtensions.ToBooleanOrNullToDefault(attribute.NodeValue, false);
                            break;
                        case "IsOdd":
                            FinalSetting.Parity.IsOdd = GalteniaExtensions.ToBooleanOrNullToDefault(attribute.NodeValue, false);
                            break;
                    }
                }
                AdvancedSettings.Add(FinalSetting);
            }
            return;
        }

        /// <summary>
        /// Reports "N/A" and "Count dependent", and reads the three texts from attributes of the
        /// first Settings child, leaving "" for any that are missing. That child must exist, or
        /// reading its Attributes throws.
        /// </summary>
        public static void ExtractSimpleCountDependentData(ref string DatabaseValue, ref string LabelText, Microsoft.Office.Core.CustomXMLNode CountDependentNode, out string ZeroText, out string OneText, out string MultipleText)
        {
            Microsoft.Office.Core.CustomXMLNode CountDependentNodeSub = CountDependentNode.SelectSingleNode("./Settings");

            ZeroText = "";
            OneText = "";
            MultipleText = "";
            DatabaseValue = "N/A";
            LabelText = "Count dependent";

            foreach (Microsoft.Office.Core.CustomXMLNode attribNode in CountDependentNodeSub.Attributes)
            {
                switch (attribNode.BaseName)
                {
                    case "ZeroText":
                        ZeroText = attribNode.NodeValue;
                        break;
                    case "OneText":
                        OneText = attribNode.NodeValue;
                        break;
                    case "MultipleText":
                        MultipleText = attribNode.NodeValue;
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the IsNOT flag, then walks every Values/Value node. A Field attribute sets the
        /// database value and label, with the last one winning. Each Value attribute is added as
        /// both key and value, so a repeated value makes Add throw. Example: two nodes for "Colour"
        /// with "Red" and "Blue" give {Red: Red, Blue: Blue}.
        /// </summary>
        public static Dictionary<string, string> ExtractChoiceDependentData(ref string DatabaseValue, ref string LabelText, Microsoft.Office.Core.CustomXMLNode ChoiceDependentNode, XmlDocument SettingsDocument, out bool SelectedNotStatus)
        {
            SelectedNotStatus = false;
            Dictionary<string, string> ContentTextOptions = new Dictionary<string, string>();

            foreach (Microsoft.Office.Core.CustomXMLNode attribNode in ChoiceDependentNode.Attributes)
            {
                if (attribNode.BaseName == "IsNOT")
                {
                    // The loop stops only on a successful parse; a failed TryParse leaves the flag
                    // false and the search goes on to later attributes.
                    if (bool.TryParse(attribNode.NodeValue, out SelectedNotStatus))
                    {
                        break;
                    }
                }
            }

            Microsoft.Office.Core.CustomXMLNodes ChoiceDependentNodes = ChoiceDependentNode.SelectNodes("./Values/Value");
            foreach (Microsoft.Office.Core.CustomXMLNode mappingNode in ChoiceDependentNodes)
            {
                foreach (Microsoft.Office.Core.CustomXMLNode attribNode in mappingNode.Attributes)
                {
                    if (attribNode.BaseName == "Field")
                    {
                        DatabaseValue = attribNode.NodeValue;
                        LabelText = GetFieldLabelText(DatabaseValue, SettingsDocument);
                    }
                    else if (attribNode.BaseName == "Value")
                    {
                        ContentTextOptions.Add(attribNode.NodeValue, attribNode.NodeValue);
                    }
                }
            }
            return ContentTextOptions;
        }

        /// <summary>
        /// Splits Tag on '|' and takes the first part minus "Galtenia_" as the repeater's database
        /// value; the DatabaseValue argument is not used. Example: "Galtenia_abc|def" gives "abc".
        /// Each setting is added with Add, which throws on an existing key, so callers must pass a
        /// fresh dictionary, as SetFieldInformation does.
        /// </summary>
        public static string ExtractRepeaterData(string Tag, string DatabaseValue, Microsoft.Office.Core.CustomXMLNode RepeaterNode, XmlDocument SettingsDocument, ref Dictionary<string, object> RepeaterSettings, out string LabelText)
        {
            LabelText = "";
            string[] Answers = Tag.Split(new char[] { '|' });
            DatabaseValue = Answers[0].Replace("Galtenia_", "");
            Microsoft.Office.Core.CustomXMLNode RepeaterNodeSub = RepeaterNode.SelectSingleNode("./Root/Separator");
            RepeaterSettings.Add("Separator", "");
            if (RepeaterNodeSub != null)
            {
                RepeaterSettings["Separator"] = RepeaterNodeSub.Text;
            }

            RepeaterNodeSub = RepeaterNode.SelectSingleNode("./Root/LastSeparator");
            RepeaterSettings.Add("LastSeparator", "");
            if (RepeaterNodeSub != null)
            {
                RepeaterSettings["LastSeparator"] = RepeaterNodeSub.Text;
            }

            RepeaterNodeSub = RepeaterNode.SelectSingleNode("./Root/LineBreak");
            RepeaterSettings.Add("UseLineBreak", false);
            if (RepeaterNodeSub != null)
            {
                // Convert.ToBoolean accepts "true" or "false" in any case and throws
                // FormatException for other text.
                RepeaterSettings["UseLineBreak"] = Convert.ToBoolean(RepeaterNodeSub.Text);
            }

            RepeaterNodeSub = RepeaterNode.SelectSingleNode("./Root/AfterFinal");
            RepeaterSettings.Add("AfterFinal", "");
            if (RepeaterNodeSub != null)
            {
                RepeaterSettings["AfterFinal"] = RepeaterNodeSub.Text;
            }

            LabelText = GetFieldLabelText(DatabaseValue, SettingsDocument);
            return DatabaseValue;
        }

        /// <summary>
        /// Returns "None selected" for a blank value or for that literal. Values containing
        /// "XmlField" are looked up as a Section's DatabaseValue and give its Name; any other value
        /// is looked up as a field's Name and gives its LabelText. Example: "Name" with LabelText
        /// "Full name" gives "Full name".
        /// </summary>
        public static string GetFieldLabelText(string DatabaseValue, XmlDocument SettingsDocument)
        {
            string FieldDescription = "None selected";
            if (!string.IsNullOrWhiteSpace(DatabaseValue) && !DatabaseValue.Equals("None selected", StringComparison.CurrentCultureIgnoreCase))
            {
                if (DatabaseValue.Contains("XmlField", System.Globalization.CompareOptions.IgnoreCase))
                {
                    XmlNode SectionNode = SettingsDocument.SelectSingleNode(string.Format("//Section[@DatabaseValue=\"{0}\"]", DatabaseValue));
                    if (SectionNode != null)
                    {
                        if (SectionNode.Attributes["Name"] != null)
                        {
                            FieldDescription = SectionNode.Attributes["Name"].Value;
                        }
                    }
                }
                else
                {
                    XmlNode SectionNode = SettingsDocument.SelectSingleNode(string.Format("//Section/*[@Name=\"{0}\"]", DatabaseValue));
                    if (SectionNode != null)
                    {
                        if (SectionNode.Attributes["LabelText"] != null)
                        {
                            FieldDescription = SectionNode.Attributes["LabelText"].Value;
                        }
                    }
                }
            }
            return FieldDescription;
        }
        #endregion

        #region Button Events
        private void btnFindField_Click(object sender, EventArgs e)
        {
            frmFindField frm = new frmFindField();
            
            frm.ShowDialog();
        }

        #endregion

        private void lblDBValue_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the edit dialog matching SelectedFieldType, seeded from the Selected* fields, and
        /// writes accepted changes to the document's custom XML under SelectedFieldTag. Types that
        /// break out of the switch then refresh the panel from SelectedControl; the default case
        /// returns without refreshing.
        /// </summary>
        private void btnMoreFieldInfo_Click(object sender, EventArgs e)
        {
            switch (SelectedFieldType)
            {
                case WPFSharedLibrary.GalteniaFieldType.Choice:
                    using (frmSimpleChoice frm = new frmSimpleChoice())
                    {
                        frm.FillChoiceOptions(OriginalChoices, SelectedChoiceOptions);
                        frm.ShowDialog();
                        // Changes are written only when the dialog was not just closed.
                        if (!frm.WasClosed)
                        {
                            Dictionary<string, string> ChoiceOptions = frm.ChoiceOutputValues;
                            TBGlobal.UpdateSimpleChoiceXml(activedoc, SelectedFieldTag, ChoiceOptions);
                        }
                    }
                    break;
                case WPFSharedLibrary.GalteniaFieldType.Repeater:
                    using (frmRepeaterSettings frm = new frmRepeaterSettings())
                    {
                        // Each setting is copied only if present, so for any key not in
                        // RepeaterSettings the dialog keeps its own value.
                        if (RepeaterSettings.ContainsKey("Separator"))
                        {
                            frm.SeparatorText = RepeaterSettings["Separator"].ToStringOrNullToDefault("");
                        }

                        if (RepeaterSettings.ContainsKey("LastSeparator"))
                        {
                            frm.LastSeparatorText = RepeaterSettings["LastSeparator"].ToStringOrNullToDefault("");
                        }

                        if (RepeaterSettings.ContainsKey("UseLineBreak"))
                        {
                            frm.AddNewLine = RepeaterSettings["UseLineBreak"].ToBooleanOrNullToDefault(false);
                        }

                        if (RepeaterSettings.ContainsKey("AfterFinal"))
                        {
                            frm.AfterLastItemText = RepeaterSettings["AfterFinal"].ToStringOrNullToDefault("");
                        }

                        if (RepeaterSettings.ContainsKey("AddSeparatorTags"))
                        {
                            frm.AddSeparatorTags = RepeaterSettings["AddSeparatorTags"].ToBooleanOrNullToDefault(false);
                        }

                        frm.ShowDialog();
                        if (frm.Accepted)
                        {
                            TBGlobal.UpdateRepeatingFieldCustomXML(activedoc, frm.SeparatorText, frm.LastSeparatorText, frm.AfterLastItemText, frm.AddNewLine, frm.AddSeparatorTags, SelectedFieldTag);
                        }
                    }
                    break;
                case WPFSharedLibrary.GalteniaFieldType.ChildQuestionnaireRepeater:
                    break;
                case WPFSharedLibrary.GalteniaFieldType.ChoiceDependent:
                case WPFSharedLibrary.GalteniaFieldType.ChoiceDependentAdvanced:
                    // The multi-choice form opens in edit mode, seeded with the field's choices,
                    // the currently stored values and the NOT flag.
                    using (frmInsertMultiChoice frm = new frmInsertMultiChoice(SelectedFieldDatabaseValue, "", SelectedFieldDatabaseValue, OriginalChoices, ParentSectionGUID, SelectedFieldTag, SelectedChoiceOptions, SelectedNotStatus, true))
                    {
                        frm.ShowDialog();
                        if (frm.ConfirmEdit)
                        {
                            // A null selection is stored as an empty list, so the update call
                            // always gets a list.
                            if (frm.SelectedValues == null)
                            {
                                frm.SelectedValues = new List<string>();
                            }
                            TBGlobal.UpdateChoiceDependentCustomXml(activedoc, SelectedFieldDatabaseValue, frm.SelectedValues, frm.NotStatus, SelectedFieldTag, frm.ExcludeFromChoiceList);
                            // The control's title changes only when the dialog returns a non-blank
                            // tooltip.
                            if (SelectedControl != null && !string.IsNullOrWhiteSpace(frm.Tooltip))
                            {
                                SelectedControl.Title = frm.Tooltip;
                            }
                        }
                    }
                    break;
                case WPFSharedLibrary.GalteniaFieldType.NumberDependentText:
                    if (IsAdvancedNumberDependent)
                    {
                        using (frmAdvancedNumberDependent frm = new frmAdvancedNumberDependent())
                        {
                            frm.AdvancedSettings = CurrentAdvancedCountDependentSettings;
                            frm.SingleEditMode = true;
                            frm.ShowDialog();
                            if (!frm.WasClosed && frm.AdvancedSettings != null && frm.AdvancedSettings.Count > 0)
                            {
                                // Only the first rule from the dialog is written, since a control
                                // holds a single advanced setting here.
                                TBGlobal.UpdateAdvancedCountDependentCustomXml(activedoc, SelectedFieldTag, frm.AdvancedSettings.First());
                            }
                        }
                    }
                    else
                    {
                        using (frmNumberDependentOptions frm = new frmNumberDependentOptions())
                        {
                            frm.ZeroText = CurrentSimpleCountDependentSettings.Item1;
                            frm.OneText = CurrentSimpleCountDependentSettings.Item2;
                            frm.MultipleText = CurrentSimpleCountDependentSettings.Item3;
                            frm.ShowDialog();
                            // The three texts are written back once the dialog closes.
                            TBGlobal.UpdateCountDependentCustomXml(activedoc, SelectedFieldTag, frm.ZeroText, frm.OneText, frm.MultipleText);
                        }
                    }
                    break;
                case WPFSharedLibrary.GalteniaFieldType.ChoiceList:
                case WPFSharedLibrary.GalteniaFieldType.ChoiceSimpleText:
                case WPFSharedLibrary.GalteniaFieldType.ChildQuestionnaireClause:
                    break;
                default:
                    return;
            }
            SetFieldInformation(SelectedControl);
        }

        private void btnRemoveControl_Click(object sender, EventArgs e)
        {
            // Delete(false) removes the control but keeps its text; the panel is then cleared
            // because the control no longer exists.
            controltoRemove.Delete(false);
            SetFieldInformation(null);
        }

        private void btnNextControl_Click(object sender, EventArgs e)
        {
            NextControl(controltoRemove);
        }

        private void btnNextUsage_Click(object sender, EventArgs e)
        {
            NextControl(controltoRemove, true);
        }

        /// <summary>
        /// Offers to submit unsaved changes, where Cancel stops here and No continues without
        /// submitting. It then opens the data room editor as the only active one, and refreshes
        /// this panel when that editor closes.
        /// </summary>
        private void btnOpenform_Click(object sender, EventArgs e)
        {
            try
            {
                if (!activedoc.Saved)
                {
                    DialogResult dr = MessageBox.Show("Galtenia has detected this document is not saved. Do you wish to submit a new version?", "Galtenia Automation tool", MessageBoxButtons.YesNoCancel);
                    if (dr == DialogResult.Cancel)
                    {
                        return;
                    }
                    else if (dr == DialogResult.Yes)
                    {
                        AppGlobals.officeGlobals.SubmitUpdate(activedoc, 0);
                    }

                }

                frmDataroomEditor frm = new frmDataroomEditor(AppGlobals.officeGlobals);
                if (AppGlobals.ActiveAutomationTool != null)
                {
                    // Closing the previous editor runs its FormClosing handler, which sets
                    // ActiveAutomationTool to null. The new editor is assigned only afterwards, so
                    // that handler cannot clear the new reference.
                    AppGlobals.ActiveAutomationTool.Close();
                }
                AppGlobals.ActiveAutomationTool = frm;
                frm.ApplicationID = ApplicationID;
                frm.FormClosing += (object o, FormClosingEventArgs args) =>
                {
                    RefreshFields();
                    AppGlobals.ActiveAutomationTool = null;
                };
                frm.Show();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error with Edit Form Click " + ex.Message, "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Information);
                AppGlobals.officeGlobals.Logger("Error with Edit Form Click " + ex.Message, ex.StackTrace, "wordRibbon.btnOpenform_Click");
            }
        }

        /// <summary>
        /// Selects the other control of a marker pair. A repeater tag swaps "_RStart" and "_REnd".
        /// A tag without either suffix, such as a choice pair sharing one GUID tag, is matched by
        /// the same tag on a control with a different ID.
        /// </summary>
        private void btnFindPair_Click(object sender, EventArgs e)
        {
            bool found = false;
            if (controltoRemove != null)
            {
                string OppositeName = controltoRemove.Tag;
                if (controltoRemove.Tag.EndsWith("_RStart"))
                {
                    OppositeName = OppositeName.Replace("_RStart", "_REnd");
                }
                else if (controltoRemove.Tag.EndsWith("_REnd"))
                {
                    OppositeName = OppositeName.Replace("_REnd", "_RStart");
                }

                if (activedoc != null)
                {
                    List<ContentControl> controls = new List<ContentControl>();
                    foreach (ContentControl cc in activedoc.ContentControls)
                    {
                        controls.Add(cc);
                    }

                    if (activedoc.StoryRanges != null)
                    {
                        foreach (Range r in activedoc.StoryRanges)
                        {
                            foreach (ContentControl rcon in r.ContentControls)
                            {
                                controls.Add(rcon);
                            }
                        }
                    }

                    foreach (Microsoft.Office.Interop.Word.ContentControl cc in controls)
                    {
                        // Skipping the control's own ID matters for pairs that share one tag;
                        // otherwise the search would find the selected control itself.
                        if (cc.ID != controltoRemove.ID && cc.Tag == OppositeName)
                        {
                            cc.Range.Select();
                            found = true;
                            break;
                        }
                    }
                }
            }
            if (!found)
            {
                MessageBox.Show("Failed to find matching field for the one selected. There may be an error in the document.");
            }
        }

        /// <summary>
        /// Releases the designer container before the base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the section combo box at the top, a row of icon buttons, the
        /// WPF field list hosted in elementHost1, and the "Selected field" box whose buttons start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxParty = new System.Windows.Forms.ComboBox();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.gbxFieldInfo = new System.Windows.Forms.GroupBox();
            this.btnFindPair = new System.Windows.Forms.Button();
            this.btnNextUsage = new System.Windows.Forms.Button();
            this.btnNextControl = new System.Windows.Forms.Button();
            this.btnRemoveControl = new System.Windows.Forms.Button();
            this.btnMoreFieldInfo = new System.Windows.Forms.Button();
            this.lblFieldName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblDBValue = new System.Windows.Forms.Label();
            this.lblDBValueTitle = new System.Windows.Forms.Label();
            this.btnOpenform = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnAddNewParty = new System.Windows.Forms.Button();
            this.btnAddNewField = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.fieldsList1 = new WPFSharedLibrary.FieldsList();
            this.gbxFieldInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxParty
            // 
            this.cbxParty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxParty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxParty.FormattingEnabled = true;
            this.cbxParty.ItemHeight = 15;
            this.cbxParty.Location = new System.Drawing.Point(6, 44);
            this.cbxParty.Name = "cbxParty";
            this.cbxParty.Size = new System.Drawing.Size(248, 23);
            this.cbxParty.TabIndex = 0;
            this.cbxParty.SelectedIndexChanged += new System.EventHandler(this.cbxParty_SelectedIndexChanged);
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(9, 5);
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(0);
            this.lblInstructions.MaximumSize = new System.Drawing.Size(220, 0);
            this.lblInstructions.MinimumSize = new System.Drawing.Size(220, 30);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(220, 30);
            this.lblInstructions.TabIndex = 5;
            this.lblInstructions.Text = "Select Section:";
            this.lblInstructions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbxFieldInfo
            // 
            this.gbxFieldInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxFieldInfo.Controls.Add(this.button1);
            this.gbxFieldInfo.Controls.Add(this.btnFindPair);
            this.gbxFieldInfo.Controls.Add(this.btnNextUsage);
            this.gbxFieldInfo.Controls.Add(this.btnNextControl);
            this.gbxFieldInfo.Controls.Add(this.btnRemoveControl);
            this.gbxFieldInfo.Controls.Add(this.btnMoreFieldInfo);
            this.gbxFieldInfo.Controls.Add(this.lblFieldName);
            this.gbxFieldInfo.Controls.Add(this.label2);
            this.gbxFieldInfo.Controls.Add(this.lblDBValue);
            this.gbxFieldInfo.Controls.Add(this.lblDBValueTitle);
            this.gbxFieldInfo.Location = new System.Drawing.Point(6, 495);
            this.gbxFieldInfo.Name = "gbxFieldInfo";
            this.gbxFieldInfo.Size = new System.Drawing.Size(250, 185);
            this.gbxFieldInfo.TabIndex = 11;
            this.gbxFieldInfo.TabStop = false;
            this.gbxFieldInfo.Text = "Selected field";
            // 
            // btnFindPair
            // 
            this.btnFindPair.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnFindPair.Location = new System.Drawing.Point(3, 67);
            this.btnFindPair.Name = "btnFindPair";
            this.btnFindPair.Size = new System.Drawing.Size(244, 23);
            this.btnFindPair.TabIndex = 8;
            this.btnFindPair.Text = "Find Matching Start/End Field";
            this.btnFindPair.UseVisualStyleBackColor = true;
            this.btnFindPair.Visible = false;
            this.btnFindPair.Click += new System.EventHandler(this.btnFindPair_Click);
            // 
            // btnNextUsage
            // 
            this.btnNextUsage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnNextUsage.Location = new System.Drawing.Point(3, 90);
            this.btnNextUsage.Name = "btnNextUsage";
            this.btnNextUsage.Size = new System.Drawing.Size(244, 23);
            this.btnNextUsage.TabIndex = 7;
            this.btnNextUsage.Text = "Next Usage";
            this.btnNextUsage.UseVisualStyleBackColor = true;
            this.btnNextUsage.Visible = false;
            this.btnNextUsage.Click += new System.EventHandler(this.btnNextUsage_Click);
            // 
            // btnNextControl
            // 
            this.btnNextControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnNextControl.Location = new System.Drawing.Point(3, 113);
            this.btnNextControl.Name = "btnNextControl";
            this.btnNextControl.Size = new System.Drawing.Size(244, 23);
            this.btnNextControl.TabIndex = 6;
            this.btnNextControl.Text = "Next Field";
            this.btnNextControl.UseVisualStyleBackColor = true;
            this.btnNextControl.Visible = false;
            this.btnNextControl.Click += new System.EventHandler(this.btnNextControl_Click);
            // 
            // btnRemoveControl
            // 
            this.btnRemoveControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnRemoveControl.Location = new System.Drawing.Point(3, 136);
            this.btnRemoveControl.Name = "btnRemoveControl";
            this.btnRemoveControl.Size = new System.Drawing.Size(244, 23);
            this.btnRemoveControl.TabIndex = 5;
            this.btnRemoveControl.Text = "Remove Field";
            this.btnRemoveControl.UseVisualStyleBackColor = true;
            this.btnRemoveControl.Visible = false;
            this.btnRemoveControl.Click += new System.EventHandler(this.btnRemoveControl_Click);
            // 
            // btnMoreFieldInfo
            // 
            this.btnMoreFieldInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnMoreFieldInfo.Location = new System.Drawing.Point(3, 159);
            this.btnMoreFieldInfo.Name = "btnMoreFieldInfo";
            this.btnMoreFieldInfo.Size = new System.Drawing.Size(244, 23);
            this.btnMoreFieldInfo.TabIndex = 4;
            this.btnMoreFieldInfo.Text = "Edit Tag";
            this.btnMoreFieldInfo.UseVisualStyleBackColor = true;
            this.btnMoreFieldInfo.Visible = false;
            this.btnMoreFieldInfo.Click += new System.EventHandler(this.btnMoreFieldInfo_Click);
            // 
            // lblFieldName
            // 
            this.lblFieldName.AutoSize = true;
            this.lblFieldName.Location = new System.Drawing.Point(97, 29);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(76, 13);
            this.lblFieldName.TabIndex = 3;
            this.lblFieldName.Text = "None selected";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name:";
            // 
            // lblDBValue
            // 
            this.lblDBValue.AutoSize = true;
            this.lblDBValue.Location = new System.Drawing.Point(97, 48);
            this.lblDBValue.Name = "lblDBValue";
            this.lblDBValue.Size = new System.Drawing.Size(76, 13);
            this.lblDBValue.TabIndex = 1;
            this.lblDBValue.Text = "None selected";
            this.lblDBValue.Visible = false;
            this.lblDBValue.Click += new System.EventHandler(this.lblDBValue_Click);
            // 
            // lblDBValueTitle
            // 
            this.lblDBValueTitle.AutoSize = true;
            this.lblDBValueTitle.Location = new System.Drawing.Point(6, 48);
            this.lblDBValueTitle.Name = "lblDBValueTitle";
            this.lblDBValueTitle.Size = new System.Drawing.Size(85, 13);
            this.lblDBValueTitle.TabIndex = 0;
            this.lblDBValueTitle.Text = "Database value:";
            this.lblDBValueTitle.Visible = false;
            // 
            // btnOpenform
            // 
            this.btnOpenform.AutoSize = true;
            this.btnOpenform.BackgroundImage = global::TorteDex.Properties.Resources.Data_Settings2;
            this.btnOpenform.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOpenform.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenform.Location = new System.Drawing.Point(60, 78);
            this.btnOpenform.Name = "btnOpenform";
            this.btnOpenform.Size = new System.Drawing.Size(48, 48);
            this.btnOpenform.TabIndex = 12;
            this.btnOpenform.UseVisualStyleBackColor = true;
            this.btnOpenform.Click += new System.EventHandler(this.btnOpenform_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.AutoSize = true;
            this.btnRefresh.BackgroundImage = global::TorteDex.Properties.Resources.Reload;
            this.btnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(6, 78);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(48, 48);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnAddNewParty
            // 
            this.btnAddNewParty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewParty.AutoSize = true;
            this.btnAddNewParty.BackgroundImage = global::TorteDex.Properties.Resources.Box_Add;
            this.btnAddNewParty.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddNewParty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewParty.Location = new System.Drawing.Point(206, 78);
            this.btnAddNewParty.Name = "btnAddNewParty";
            this.btnAddNewParty.Size = new System.Drawing.Size(48, 48);
            this.btnAddNewParty.TabIndex = 4;
            this.btnAddNewParty.UseVisualStyleBackColor = true;
            this.btnAddNewParty.Click += new System.EventHandler(this.btnAddNewParty_Click);
            // 
            // btnAddNewField
            // 
            this.btnAddNewField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddNewField.AutoSize = true;
            this.btnAddNewField.BackgroundImage = global::TorteDex.Properties.Resources.Add;
            this.btnAddNewField.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnAddNewField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAddNewField.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddNewField.Location = new System.Drawing.Point(152, 78);
            this.btnAddNewField.Name = "btnAddNewField";
            this.btnAddNewField.Size = new System.Drawing.Size(48, 48);
            this.btnAddNewField.TabIndex = 2;
            this.btnAddNewField.UseVisualStyleBackColor = true;
            this.btnAddNewField.Click += new System.EventHandler(this.btnAddNew_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.elementHost1);
            this.groupBox1.Location = new System.Drawing.Point(6, 132);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(251, 357);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button1.Location = new System.Drawing.Point(3, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(244, 23);
            this.button1.TabIndex = 9;
            this.button1.Text = "Find Field";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnFindField_Click);
            // 
            // elementHost1
            // 
            this.elementHost1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.elementHost1.Location = new System.Drawing.Point(3, 16);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(242, 335);
            this.elementHost1.TabIndex = 13;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.fieldsList1;
            // 
            // frmFieldChooser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.cbxParty);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOpenform);
            this.Controls.Add(this.gbxFieldInfo);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.btnAddNewParty);
            this.Controls.Add(this.btnAddNewField);
            this.Name = "frmFieldChooser";
            this.Size = new System.Drawing.Size(264, 693);
            this.Load += new System.EventHandler(this.frmFieldChooser_Load);
            this.SizeChanged += new System.EventHandler(this.frmFieldChooser_SizeChanged);
            this.gbxFieldInfo.ResumeLayout(false);
            this.gbxFieldInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbxParty;
        private System.Windows.Forms.Button btnAddNewField;
        private System.Windows.Forms.Button btnAddNewParty;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.GroupBox gbxFieldInfo;
        private System.Windows.Forms.Label lblDBValue;
        private System.Windows.Forms.Label lblDBValueTitle;
        private System.Windows.Forms.Label lblFieldName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnMoreFieldInfo;
        private System.Windows.Forms.Button btnOpenform;
        private System.Windows.Forms.Button btnRemoveControl;
        private System.Windows.Forms.Button btnNextControl;
        private System.Windows.Forms.Button btnNextUsage;
        private System.Windows.Forms.Button btnFindPair;
        private System.Windows.Forms.Integration.ElementHost elementHost1;
        /// <summary>
        /// The WPF list whose events are all subscribed in the constructor; it is refilled through
        /// FillFields by ListFieldsWpf.
        /// </summary>
        private WPFSharedLibrary.FieldsList fieldsList1;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Labelled "Find Field" and wired to btnFindField_Click.
        /// </summary>
        private System.Windows.Forms.Button button1;
    }

}
