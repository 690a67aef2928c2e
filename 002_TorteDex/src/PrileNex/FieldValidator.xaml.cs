/*
 * Checks the content controls of the active Word document against the document's custom XML part,
 * and lists any problems in a list box. When a document is open, the constructor stores that part
 * and starts a BackgroundWorker. Its DoWork runs ValidateDocumentFields through Validate, and
 * RunWorkerCompleted then binds the resulting error list or shows a no-error message. Validation
 * collects controls from the main collection and from the other story ranges, and resolves each
 * label through GetFieldLabelText and FormFieldsXml. It then checks that repeater start and end
 * controls pair up and that choice tags have custom XML behind them. Selecting an error in the
 * list selects the matching control in the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Microsoft.Office.Interop.Word;
using ContentControl = Microsoft.Office.Interop.Word.ContentControl;

namespace PrileNex
{
    /// <summary>
    /// Interaction logic for FieldValidator.xaml
    /// </summary>
    public partial class FieldValidator : UserControl
    {
        /// <summary>
        /// Field definitions that GetFieldLabelText hands to the field chooser extract helpers for
        /// repeater, choice and simple-field lookups.
        /// </summary>
        public XmlDocument FormFieldsXml
        {
            get;
            set;
        }

        /// <summary>
        /// Runs validation off the UI thread and reports progress; its completion handler fills the
        /// list box.
        /// </summary>
        private BackgroundWorker Background;
        /// <summary>
        /// Custom XML part captured in the constructor; DoWork passes it into validation.
        /// </summary>
        private Microsoft.Office.Core.CustomXMLPart CustomXml;

        public FieldValidator()
        {
            InitializeComponent();
            Background = new BackgroundWorker();
            Background.WorkerReportsProgress = true;
            Background.DoWork += Background_DoWork;
            Background.RunWorkerCompleted += Background_RunWorkerCompleted;

            // Initiate background load.
            if (TorteDex.Globals.ThisAddIn.Application.Documents.Count > 0)
            {
                var doc = (Document)TorteDex.Globals.ThisAddIn.Application.ActiveDocument;
                CustomXml = TorteDex.TBGlobal.GetCustomXmlPart(doc);
                // The document travels as the worker argument, and DoWork reads it back from
                // e.Argument.
                Background.RunWorkerAsync(doc);
            }
        }

        /// <summary>
        /// Returns a field type label for a control and sets DatabaseValue from the matching
        /// definition. Tags ending in _RStart or _REnd are repeaters and are normalised to the
        /// start tag. Other tags that are GUIDs once the prefix is removed are looked up as
        /// ChoiceDependent, CountDependent, ChoiceList and then ChoiceDependentSimple, and the
        /// first match wins. Every other tag is treated as a simple field.
        /// </summary>
        public string GetFieldLabelText(ContentControl Control, Microsoft.Office.Core.CustomXMLPart CustomXML, Document Doc, out string DatabaseValue)
        {
            string FieldType = "";
            DatabaseValue = "";
            string TagName = Control.Tag ?? "";
            if (Control != null)
            {
                int FieldID = 0;
                // A purely numeric tag is labelled Legacy Field here, but it then falls to the
                // simple-field branch, whose helper receives FieldType by ref.
                if (int.TryParse(Control.Tag, out FieldID))
                {
                    FieldType = "Legacy Field";
                }
            }

            if (TagName.EndsWith("_RStart") || TagName.EndsWith("_REnd"))
            {
                if (TagName.EndsWith("_REnd"))
                {
                    // Both ends share the start tag's ID in the XML, so a tag ending in _REnd is
                    // rewritten to the same text ending in _RStart.
                    TagName = TagName.Replace("_REnd", "_RStart");
                }

                // Matches any element whose local name is Repeater and whose ID attribute, in any
                // namespace, equals the tag; local-name() keeps the query independent of namespace
                // prefixes.
                Microsoft.Office.Core.CustomXMLNode Repeater = CustomXML.SelectSingleNode(string.Format("//*[local-name()='Repeater'][@*[local-name()=\"ID\"]=\"{0}\"]", TagName));
                if (Repeater != null)
                {
                    Dictionary<string, object> replacements = new Dictionary<string, object>();
                    DatabaseValue = TorteDex.frmFieldChooser.ExtractRepeaterData(TagName, DatabaseValue, Repeater, FormFieldsXml, ref replacements, out FieldType);
                }
            }
            else if (Guid.TryParse(TagName.Replace("Galtenia_", ""), out Guid Result))
            {
                // The prefix is removed only for the GUID test above; this lookup uses the full
                // tag as the ID.
                Microsoft.Office.Core.CustomXMLNode ChoiceDependent = CustomXML.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", TagName));
                if (ChoiceDependent != null)
                {
                    TorteDex.frmFieldChooser.ExtractChoiceDependentData(ref DatabaseValue, ref FieldType, ChoiceDependent, FormFieldsXml, out bool CountDependent);
                }
                else
                {
                    Microsoft.Office.Core.CustomXMLNode CountDependent = CustomXML.SelectSingleNode(string.Format("//*[local-name()='CountDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", TagName));
                    if (CountDependent != null)
                    {
                        TorteDex.frmFieldChooser.ExtractSimpleCountDependentData(ref DatabaseValue, ref FieldType, CountDependent, out _, out _, out _);
                    }
                    else
                    {
                        Microsoft.Office.Core.CustomXMLNode ChoiceList = CustomXML.SelectSingleNode(string.Format("//*[local-name()='ChoiceList'][@*[local-name()=\"ID\"]=\"{0}\"]", TagName));
                        if (ChoiceList != null)
                        {
                            TorteDex.frmFieldChooser.ExtractChoiceListData(ref DatabaseValue, ref FieldType, ChoiceList);
                        }
                        else
                        {
                            // If none of the four element kinds match, FieldType and DatabaseValue
                            // both stay empty strings.
                            Microsoft.Office.Core.CustomXMLNode ChoiceDependentSimple = CustomXML.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependentSimple'][@*[local-name()=\"ID\"]=\"{0}\"]", TagName));
                            if (ChoiceDependentSimple != null)
                            {
                                Dictionary<string, string> replacements = new Dictionary<string, string>();
                                TorteDex.frmFieldChooser.ExtractSimpleChoiceData(ref DatabaseValue, ref FieldType, ChoiceDependentSimple, FormFieldsXml, ref replacements);
                            }
                        }
                    }
                }
            }
            else
            {
                //get simple content
                string FakeText = "";
                // Tags that are neither repeaters nor GUIDs resolve here as simple fields against
                // FormFieldsXml, including the empty string used when a control has no tag.
                TorteDex.frmFieldChooser.ExtractSimpleFieldData(TagName, FormFieldsXml, ref DatabaseValue, ref FieldType, ref FakeText);
            }
            return FieldType;
        }

        /// <summary>
        /// Returns true only when no errors were recorded, and fills ErrorFields with one entry per
        /// problem. Controls are first copied into Locators so that the index-based searches can
        /// scan forward from a given control or from the start.
        /// </summary>
        public bool ValidateDocumentFields(Document DocumentToValidate, Microsoft.Office.Core.CustomXMLPart CustomXml, out List<TorteDex.FieldErrorInformation> ErrorFields)
        {
            ErrorFields = new List<TorteDex.FieldErrorInformation>();
            int ContentControlCount = DocumentToValidate.ContentControls.Count;
            ContentControls ccs = DocumentToValidate.ContentControls;
            // Choice tags already confirmed as paired, so a later control with the same tag skips
            // the pairing check.
            List<string> ProcessedChoiceFields = new List<string>();
            List<ContentControl> Locators = new List<ContentControl>();

            // The document's ContentControls collection does not include controls in other stories
            // such as headers, so each story range is scanned as well. The main text story is
            // skipped there because the first scan already lists its controls.
            foreach (ContentControl cc in ccs)
            {
                Locators.Add(cc);
            }

            var storyRanges = DocumentToValidate.StoryRanges;
            foreach (Range range in storyRanges)
            {
                ccs = range.ContentControls;
                // Null or empty collections are passed over.
                if (range.StoryType != WdStoryType.wdMainTextStory && ccs != null && ccs.Count > 0)
                {
                    foreach (ContentControl cc in ccs)
                    {
                        Locators.Add(cc);
                    }
                }
            }

            // The count now covers every story, so the loop, the searches and the progress figures
            // all use the combined list.
            ContentControlCount = Locators.Count;
            for (int ccCount = 0; ccCount < ContentControlCount; ccCount++)
            {
                ContentControl cc = Locators[ccCount];
                string DatabaseValue;
                string FieldText = GetFieldLabelText(cc, CustomXml, DocumentToValidate, out DatabaseValue);
                // Only Galtenia_ tags are checked, and only they report progress. Other controls
                // are still resolved by GetFieldLabelText above.
                if (cc.Tag != null && cc.Tag.StartsWith("Galtenia_"))
                {
                    // The tag without its prefix; it is used only for the GUID test below.
                    string FileGuid = cc.Tag.Replace("Galtenia_", "");
                    if (cc.Tag.EndsWith("_RStart"))
                    {
                        // Builds the matching end tag. The search starts at this control's own
                        // index, so only an end control at or after the start counts.
                        string StartTag = cc.Tag.Replace("_RStart", "_REnd");
                        var EndControl = FindControlbyTag(DocumentToValidate, StartTag, ccCount, ContentControlCount, Locators);
                        if (EndControl == null)
                        {
                            ErrorFields.Add(new TorteDex.FieldErrorInformation { Tag = cc.Tag, ErrorType = TorteDex.FieldErrorType.EndTagMissing, FieldText = FieldText, Message = "Repeater end tag was not found" });
                        }
                    }
                    else if (cc.Tag.EndsWith("_REnd"))
                    {
                        string EndTag = cc.Tag.Replace("_REnd", "_RStart");
                        // The start-tag search begins at index 0, so a start control anywhere in
                        // the list satisfies an end tag, even one that appears after it.
                        var StartControl = FindControlbyTag(DocumentToValidate, EndTag, 0, ContentControlCount, Locators);
                        if (StartControl == null)
                        {
                            ErrorFields.Add(new TorteDex.FieldErrorInformation { Tag = cc.Tag, ErrorType = TorteDex.FieldErrorType.StartTagMissing, FieldText = FieldText, Message = "Repeater start tag was not found" });
                        }
                    }
                    else if (Guid.TryParse(FileGuid, out Guid _) && !ProcessedChoiceFields.Contains(cc.Tag))
                    {
                        // Looks only at direct children of the XML root, unlike GetFieldLabelText,
                        // which searches all descendants.
                        var XmlRoot = CustomXml.SelectSingleNode("*");
                        var ChoiceTag = XmlRoot.SelectSingleNode(string.Format("./*[@*[local-name()=\"ID\"]=\"{0}\"]", cc.Tag));
                        if (ChoiceTag != null)
                        {
                            // Only ChoiceDependent needs separate start and end controls; other
                            // matched element kinds pass without further checks.
                            if (ChoiceTag.BaseName.Equals("ChoiceDependent", StringComparison.CurrentCultureIgnoreCase))
                            {
                                // Needs at least two controls with this exact tag anywhere in the
                                // list. Once they are found, the tag is recorded so its partner
                                // control skips this check.
                                if (!MultipleControlsExist(DocumentToValidate, cc.Tag, 0, ContentControlCount, Locators))
                                {
                                    ErrorFields.Add(new TorteDex.FieldErrorInformation { Tag = cc.Tag, ErrorType = TorteDex.FieldErrorType.ChoiceTagMissing, FieldText = FieldText, Message = "Choice tag was missing start or end tag" });
                                }
                                else
                                {
                                    ProcessedChoiceFields.Add(cc.Tag);
                                }
                            }
                        }
                        else
                        {
                            // A GUID tag with no matching direct child of the root is reported
                            // here. ProcessedChoiceFields is not updated, so each control with
                            // that tag gets its own entry.
                            ErrorFields.Add(new TorteDex.FieldErrorInformation { Tag = cc.Tag, ErrorType = TorteDex.FieldErrorType.CustomXmlMissing, FieldText = FieldText, Message = "Choice tag needs to be re-added" });

                        }
                    }

                    Background.ProgressChanged += Background_ProgressChanged;

                    // Gives the share of controls before this one. For example, index 1 of 8 gives
                    // 12.5, and decimal Math.Round rounds half to even, giving 12.
                    int Complete = Convert.ToInt32(Math.Round(((decimal)ccCount / (decimal)ContentControlCount) * 100));
                    Background.ReportProgress(Complete);
                }
            }

            // The loop reports the share finished before each prefixed control, so this marks the
            // end explicitly, including when no prefixed controls were found.
            Background.ReportProgress(100);
            return ErrorFields.Count == 0;
        }

        /// <summary>
        /// Mirrors the percentage onto the progress bar and the label text.
        /// </summary>
        private void Background_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            pbValidationStatus.Value = e.ProgressPercentage;
            lblProgress.Text = e.ProgressPercentage.ToString() + "%";
        }

        /// <summary>
        /// Scans from Location up to TotalControls and returns true as soon as a second control
        /// with exactly this tag is seen; zero or one match gives false.
        /// </summary>
        private bool MultipleControlsExist(Document Document, string Tag, int Location, int TotalControls, List<ContentControl> ContentControls)
        {
            bool FoundOnce = false;
            for (; Location < TotalControls; Location++)
            {
                ContentControl TmpCC = ContentControls[Location];
                if (TmpCC.Tag == Tag)
                {
                    if (FoundOnce)
                    {
                        return true;
                    }
                    FoundOnce = true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first control at or after Location whose tag equals Tag with an ordinal,
        /// case-sensitive comparison, or null when the range holds none.
        /// </summary>
        private ContentControl FindControlbyTag(Document Document, string Tag, int Location, int TotalControls, List<ContentControl> ContentControls)
        {
            for (; Location < TotalControls; Location++)
            {
                ContentControl TempCC = ContentControls[Location];
                if (TempCC.Tag == Tag)
                {
                    return TempCC;
                }
            }
            return null;
        }

        /// <summary>
        /// Inverts the result, so true means errors were found. DoWork ignores this value and uses
        /// only the list.
        /// </summary>
        private bool Validate(Document ActiveDoc, Microsoft.Office.Core.CustomXMLPart CustomXml, out List<TorteDex.FieldErrorInformation> ErrorFields)
        {
            return !ValidateDocumentFields(ActiveDoc, CustomXml, out ErrorFields);
        }

        /// <summary>
        /// Runs when DoWork finishes. A non-empty list is bound to the list box; otherwise a
        /// message box confirms that there are no errors.
        /// </summary>
        private void Background_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An error raised in DoWork is shown here and the result is not read.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Galtenia", MessageBoxButton.OK);
                return;
            }
            List<TorteDex.FieldErrorInformation> ErrorFields = e.Result as List<TorteDex.FieldErrorInformation>;
            if (ErrorFields != null && ErrorFields.Count > 0)
            {
                lbValidation.ItemsSource = ErrorFields;
                // Refresh makes the list box redraw the new items.
                lbValidation.Items.Refresh();
            }
            else
            {
                MessageBoxResult Result = MessageBox.Show("No errors detected. Press OK to continue.", "Galtenia", MessageBoxButton.OK);
            }
            // The total shown is the active document's main ContentControls count, which can
            // differ from the combined list that was validated.
            this.lblProgress.Text = string.Format("100% complete. {0} of {1} scanned had errors.", ErrorFields.Count, TorteDex.Globals.ThisAddIn.Application.ActiveDocument.ContentControls.Count);
        }

        private void Background_DoWork(object sender, DoWorkEventArgs e)
        {
            bool Result = Validate(e.Argument as Document, CustomXml, out List<TorteDex.FieldErrorInformation> ErrorFields);
            // Only the error list is handed back, and the completion handler reads it from
            // e.Result.
            e.Result = ErrorFields;
        }

        private void lbValidation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Resetting ItemsSource raises this with no added items; nothing is selected then.
            object FirstItem = e.AddedItems.Count > 0 ? e.AddedItems[0] : null;
            if (FirstItem is TorteDex.FieldErrorInformation)
            {
                TorteDex.FieldErrorInformation ErrorInfo = (TorteDex.FieldErrorInformation)FirstItem;
                if (TorteDex.Globals.ThisAddIn.Application.ActiveDocument != null)
                {
                    Document doc = TorteDex.Globals.ThisAddIn.Application.ActiveDocument;
                    // Searches the main collection first, then every story range, including the
                    // main story again. Tags match exactly, so with duplicate tags the earliest
                    // control found is selected.
                    foreach (ContentControl cc in doc.ContentControls)
                    {
                        if (cc.Tag == ErrorInfo.Tag)
                        {
                            cc.Range.Select();
                            return;
                        }
                    }
                    var storyRanges = doc.StoryRanges;
                    foreach (Range range in storyRanges)
                    {
                        if (range.ContentControls != null && range.ContentControls.Count > 0)
                        {
                            foreach (ContentControl cc in range.ContentControls)
                            {
                                if (cc.Tag == ErrorInfo.Tag)
                                {
                                    cc.Range.Select();
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
