/*
 * Static helpers for a Word add-in that inserts content controls as fields and stores each field's
 * settings under the root of a shared custom XML part. Tags link the two: numeric tags are 1-based
 * positions among the root's children, GUID tags match a child's ID attribute, _RStart/_REnd tags
 * mark repeaters, and other "Galtenia_" tags carry their database value. Add* methods append a
 * node, Update* methods find it by ID, and Get* methods read it back. tbFormXML, filled by
 * LoadXML, supplies label texts, and field definitions go to an application through
 * AppGlobals.officeGlobals.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Xml;
using WPFSharedLibrary;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word.Extensions;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Word;
using System.Linq;
using System.Diagnostics;
using static SydeNia.OfficeGlobals;

// NOTES:
//
// DocumentExtensions.GetVstoObject - equivalent of Globals.Factory.GetVstoObject

namespace TorteDex
{
    public class TBGlobal
    {
        public const String ClassWordPropertyName = "galteniaCTXClass";
        public const String FolderWordPropertyName = "galteniaCTXFolder";
        /// <summary>
        /// Placeholders are written as the label wrapped in square brackets, so "Name" becomes
        /// "[Name]". GetDatabaseValue recognises a choice start marker by its placeholder ending in
        /// "start]", so the closing bracket has to stay last.
        /// </summary>
        public const string FieldTextFormat = "[{0}]";
        private const string TempFileFolder = "GalteniaTBTemp";

        /// <summary>
        /// UpdateFieldLabelTexts reads the application ID from the document property with this name
        /// when tbFormXML has not been loaded yet.
        /// </summary>
        public const string ApplicationWordPropertyName = "galteniaCTXApplication";
        public const string EWSAuthGuid = "00000000-0000-0000-0000-000000000000";
        public const string Assembled = "Assembled";
        /// <summary>
        /// Form definition shared by all callers. LoadXML replaces it and DeleteGalteniaField
        /// reloads it. UpdateFieldLabelTexts and GetChoiceOptionText query its Section and
        /// ChoiceField elements. It stays null until a load with an ID of 1 or more succeeds.
        /// </summary>
        public static XmlDocument tbFormXML;

        public const string CustomXmlGUID = "{3735A282-CBAF-495D-A381-F9398A058288}";

        /// <summary>
        /// Updates custom property with value
        /// This is a proxy method for invoking via reflection
        /// </summary>
        /// <param name="typeDocCustomProps"></param>
        /// <param name="oDocCustomProps"></param>
        /// <param name="strIndex"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        public static Boolean UpdateDocumentCustomProperty(Type typeDocCustomProps, Object oDocCustomProps, String strIndex, String strValue)
        {
            // Works through late binding on the document's custom property collection. Setting
            // Item first changes a property that already exists. Any exception from that attempt
            // is taken to mean the property is missing, and Add then creates it as a string
            // property not linked to content. An exception from Add is not caught, so the method
            // either returns true or throws.
            try
            {
                // try updating
                typeDocCustomProps.InvokeMember("Item", BindingFlags.SetProperty, null, oDocCustomProps, new Object[] { strIndex, strValue });
            }
            catch
            {
                // doesn't exist so add
                Object[] aoArgs = { strIndex, false, MsoDocProperties.msoPropertyTypeString, strValue };
                typeDocCustomProps.InvokeMember("Add", BindingFlags.InvokeMethod, null, oDocCustomProps, aoArgs);
            }

            return true;
        }

        public static XmlNode AddXmlElement(XmlNode parent, String elementName, String elementValue)
        {
            // The element is created with an empty namespace URI and appended as the last child of
            // parent. The new node is returned so the caller can attach attributes or children to
            // it.
            XmlNode node = parent.AppendChild(parent.OwnerDocument.CreateNode(XmlNodeType.Element, elementName, ""));

            if (elementValue != "")
                node.InnerText = elementValue;

            return node;
        }

        public static XmlNode AddXmlAttribute(XmlNode element, String attrName, String attrValue)
        {
            // Same pattern for attributes: an attribute with no namespace is appended to the
            // element's attribute list. Its value is only assigned when non-empty, so an empty
            // attrValue leaves the attribute with an empty value.
            XmlNode node = element.Attributes.Append((XmlAttribute)element.OwnerDocument.CreateNode(XmlNodeType.Attribute, attrName, ""));

            if (attrValue != "")
                node.Value = attrValue;

            return node;
        }

        public static string GalteniaCode(Microsoft.Office.Interop.Word.ContentControl control)
        {
            // Resolves the code stored for a control with a numeric tag. It reads the text of the
            // root child at that 1-based position in the active document's custom XML parts that
            // use this namespace. Only one overflow is handled: a tag above the first part's child
            // count reads the same position in the second part. For example, tag 12 with 10
            // children in the first part returns child 12 of the second part's root. Any failure,
            // including a missing part, yields an empty string.
            int xmlPartIndex = 1;
            try
            {
                string tg = control.Tag;
                CustomXMLParts xmlParts = Globals.ThisAddIn.Application.ActiveDocument.CustomXMLParts.SelectByNamespace("http://www.docsystem.example");
                CustomXMLPart doc = xmlParts[xmlPartIndex];
                CustomXMLNode itemNode = doc.SelectSingleNode("*");
                int tagIndex;
                // A tag that is not a number leaves tagIndex at 0, which is not a 1-based
                // position, so the lookup below fails into the catch and returns empty.
                if (int.TryParse(tg, out tagIndex))
                {
                    if (tagIndex > itemNode.ChildNodes.Count)
                    {
                        xmlPartIndex++;
                        doc = xmlParts[xmlPartIndex];
                        itemNode = doc.SelectSingleNode("*");
                    }
                }
                CustomXMLNode node = itemNode.ChildNodes[tagIndex];
                return node.Text;
            }
            catch { return string.Empty; }
        }

        public static string GalteniaCode(Microsoft.Office.Tools.Word.ContentControl control)
        {
            // Same lookup as the overload above, for a VSTO content control. The two bodies share
            // one tag scheme and have to change together.
            int xmlPartIndex = 1;
            try
            {
                string tg = control.Tag;
                CustomXMLParts xmlParts = Globals.ThisAddIn.Application.ActiveDocument.CustomXMLParts.SelectByNamespace("http://www.docsystem.example");
                CustomXMLPart doc = xmlParts[xmlPartIndex];
                CustomXMLNode itemNode = doc.SelectSingleNode("*");
                int tagIndex;
                if (int.TryParse(tg, out tagIndex))
                {
                    if (tagIndex > itemNode.ChildNodes.Count)
                    {
                        xmlPartIndex++;
                        doc = xmlParts[xmlPartIndex];
                        itemNode = doc.SelectSingleNode("*");
                    }
                }
                CustomXMLNode node = itemNode.ChildNodes[tagIndex];
                return node.Text;
            }
            catch { return string.Empty; }
        }

        public static Microsoft.Office.Tools.Word.ContentControl AddContentControl(Microsoft.Office.Interop.Word._Document ActiveDocument, string Text, string Code, string ToolTip, bool IsChoiceDependentTag, int Location, bool IsStartTag, bool RemoveTrailingEndSpace, out bool IsInsertRangeInsideContentControl, out int Length)
        {
            // Inserts a rich text content control for a field and returns it, or returns null
            // after showing a message. With Location of -1 the control goes at the selection,
            // replacing any selected text; otherwise it goes at that character position. Length is
            // the count the caller shifts later positions by: Text.Length + 1, plus 2 when a start
            // tag lands inside an existing control. IsInsertRangeInsideContentControl reports that
            // case.
            Length = 0;
            IsInsertRangeInsideContentControl = false;
            Microsoft.Office.Interop.Word.Range selectionRange = ActiveDocument.Application.Selection.Range;
            Microsoft.Office.Interop.Word.ContentControl parent = selectionRange.ParentContentControl;
            //Check standard document content controls
            if (parent != null)
            {
                // Moving the start past the enclosing control keeps the new control from being
                // nested inside a control already in the document.
                selectionRange.Start = parent.Range.End + 1;
                selectionRange.Select();
            }

            Microsoft.Office.Tools.Word.ContentControl ContentControl = null;

            // A selection in any header or footer forces Location to -1 and collapses the
            // selection to its start. The control is then added at the cursor there rather than at
            // a body position.
            foreach (Microsoft.Office.Interop.Word.Section docSection in ActiveDocument.Sections)
            {
                foreach (Microsoft.Office.Interop.Word.HeaderFooter oHeader in docSection.Headers)
                {
                    Microsoft.Office.Interop.Word.Range headerRange = oHeader.Range;
                    if (selectionRange.InRange(headerRange))
                    {
                        Location = -1;
                        selectionRange.End = selectionRange.Start;
                        selectionRange.Select();
                        break;
                    }
                }

                // Footers are only scanned while Location is still above -1. After a header match,
                // or when the caller passed -1, this check is skipped and the selection is not
                // collapsed by it.
                if (Location > -1)
                {
                    foreach (Microsoft.Office.Interop.Word.HeaderFooter footer in docSection.Footers)
                    {
                        if (selectionRange.InRange(footer.Range))
                        {
                            Location = -1;
                            selectionRange.End = selectionRange.Start;
                            selectionRange.Select();
                            break;
                        }
                    }
                }
            }
            try
            {
                // A field inside a table of contents is refused with a warning and null. Errors
                // while reading the tables of contents are ignored, and insertion goes ahead.
                if(ActiveDocument.TablesOfContents.Count > 0)
                {
                    foreach(TableOfContents toc in ActiveDocument.TablesOfContents)
                    {
                        if (selectionRange.InRange(toc.Range))
                        {
                            MessageBox.Show("You should not add Galtenia fields to a table of contents. Galtenia will automatically update the table with any changes to document headers during assembly.", "Galtenia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return null;
                        }
                    }
                }
            }
            catch
            {
                //Do nothing
            }
            // VSTO controls are added by name. A name already in the collection raises
            // ControlNameAlreadyExistsException, which is handled below.
            Microsoft.Office.Tools.Word.Document vstoDocument = ActiveDocument.GetVstoObject(Globals.Factory);
            Microsoft.Office.Tools.Word.ControlCollection controls = vstoDocument.Controls;

            try
            {
                bool insertedOnLocation = false;

                if (Location > -1)
                {
                    // Any failure inside this block is swallowed and leaves insertedOnLocation
                    // false, so the control falls back to the current selection.
                    try
                    {
                        Microsoft.Office.Interop.Word.Range foundRange = ActiveDocument.Range(Location, Location);
                        Microsoft.Office.Interop.Word.Range sectionRange = foundRange.Sections[1].Range;

                        if (IsStartTag)
                        {
                            // A start tag can fall inside an existing control in the same section.
                            // The insertion point then moves one character back, before that
                            // control. The control is unlocked, and a space is inserted at
                            // Location plus the control's text length plus one, after the control.
                            // The two added positions are counted in Length.
                            foreach (Microsoft.Office.Interop.Word.ContentControl content in sectionRange.ContentControls)
                            {
                                if (foundRange.InRange(content.Range))
                                {
                                    foundRange = ActiveDocument.Range(Location - 1, Location - 1);
                                    content.LockContentControl = false;
                                    int newPoint = Location + content.Range.Text.Length + 1;
                                    Microsoft.Office.Interop.Word.Range insertInRange = ActiveDocument.Range(Location, newPoint);
                                    insertInRange.InsertAfter(" ");
                                    Length = 2; //Location is moved by 2 because of extra spaces added around control.
                                    IsInsertRangeInsideContentControl = true;
                                    break;
                                }
                            }
                        }
                        // The name is a timestamp to a ten-thousandth of a second on a 12-hour
                        // clock. Two insertions within the same tick, or at the same tick twelve
                        // hours apart on one day, get the same name and reach the
                        // ControlNameAlreadyExistsException handler.
                        ContentControl = controls.AddContentControl(foundRange, "GalteniaContentControl" + DateTime.Now.ToString("ddMMyyyyhhmmssffff"), WdContentControlType.wdContentControlRichText);
                        insertedOnLocation = true;
                    }
                    catch { }//Do nothing
                }
                else
                {
                    // When there is a non-empty selection and no position, the selected text is
                    // deleted and the control goes at its start. A trailing paragraph mark is
                    // excluded first so the paragraph break survives: for a selection "Name\r"
                    // only "Name" is removed.
                    if (selectionRange.End > selectionRange.Start)
                    {
                        if (selectionRange.Text.EndsWith("\r"))
                        {
                            int start = selectionRange.Start;
                            int end = selectionRange.End;
                            selectionRange = ActiveDocument.Range(start, end - 1);
                        }

                        int cursorLocation = selectionRange.Start;
                        selectionRange.Delete();
                        selectionRange = ActiveDocument.Range(cursorLocation, cursorLocation);
                    }
                }

                if (!insertedOnLocation)
                {
                    // Adds at the current selection. This is both the fallback for a failed
                    // positioned insert and the path used when Location is -1.
                    ContentControl = controls.AddContentControl("GalteniaContentControl" + DateTime.Now.ToString("ddMMyyyyhhmmssffff"), WdContentControlType.wdContentControlRichText);
                }
            }
            catch (Microsoft.Office.Tools.ControlNameAlreadyExistsException)
            {
                MessageBox.Show("A content control already exists with that name.", "GalteniaTB");
                return null;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error adding content control. Details: " + ex.Message, "GalteniaTB");
                return null;
            }

            System.Threading.Thread.Sleep(10);

            if (!Code.StartsWith("Galtenia_"))
            {
                // The GalteniaCode element is appended at the end of the shared part's root, so
                // its position equals the root's child count read just after.
                CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
                CustomXMLNode itemNode = part.SelectSingleNode("*");
                part.AddNode(itemNode, "GalteniaCode", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, Code);
                // The tag of a non-"Galtenia_" control holds the 1-based position of its
                // GalteniaCode node among the root's children, and GalteniaCode reads the code
                // back by that position. Inserting or deleting an earlier child of the root shifts
                // every later code onto the wrong control.
                ContentControl.Tag = itemNode.ChildNodes.Count.ToString();
            }
            else
            {
                // "Galtenia_" codes are stored in the tag itself. Codes of 64 characters or more
                // throw before the control gets its placeholder text, leaving the control already
                // in the document.
                if (Code.Length < 64) ContentControl.Tag = Code;
                else throw new ArgumentException("Code is too long to fit in Tag, use 64 chars or less", "Code");
            }
            ContentControl.SetPlaceholderText(null, null, Text);

            // A null ToolTip falls back to the placeholder text. An empty one is kept as it is.
            if (ToolTip == null)
            {
                ToolTip = Text;
            }
            // Example: Text "[Name]" (6 characters) adds 7, giving 9 when a start tag was placed
            // inside an existing control and Length already held 2.
            Length = Length + (Text.Length + 1);
            if (Location > -1 && RemoveTrailingEndSpace)
            {
                Microsoft.Office.Interop.Word.Range spaceRange = ActiveDocument.Range(ContentControl.Range.End + 1, ContentControl.Range.End + 2);
                spaceRange.Text = ""; // remove end of line mark if there
            }

            // Titles longer than 60 characters are cut to 60 plus an ellipsis, so a title is at
            // most 63 characters.
            if (ToolTip.Length > 60)
            {
                ToolTip = ToolTip.Substring(0, 60) + "...";
            }
            ContentControl.Title = ToolTip;
            // The new control takes the font of the insertion range. Choice-dependent markers then
            // switch to Arial 10, the same font UpdateFieldLabelTexts applies to choice markers.
            Microsoft.Office.Interop.Word.Font Font = selectionRange.Font;
            ContentControl.Range.Font = Font;
            if (IsChoiceDependentTag)
            {
                ContentControl.Range.Font.Name = ContentControl.Range.Font.NameAscii = ContentControl.Range.Font.NameOther = ContentControl.Range.Font.NameBi = "Arial";
                ContentControl.Range.Font.Size = ContentControl.Range.Font.SizeBi = 10;
            }
            
            // The selection ends just past the new control so the next insertion does not land
            // inside it.
            selectionRange.Start = ContentControl.Range.End + 1;
            selectionRange.Select();
            return ContentControl;
        }

        public static XmlDocument CreateChoiceValuesXml(List<string> SelectedValues, string DatabaseValue)
        {
            // Builds a Values element with one Value per selected value, each carrying the same
            // Field attribute and its own Value attribute. For example, "A" and "B" for field
            // "Choice1" give two Value elements, and an empty list yields an empty Values element.
            // GetChoiceDependentDatabaseValue, GetMultiChoiceDependentOptions and
            // GetChoiceOptionText read this shape through "Values/Value".
            XmlDocument xmlDoc = new XmlDocument();

            XmlNode valuesNode = xmlDoc.AppendChild(xmlDoc.CreateElement("Values"));
            foreach (string value in SelectedValues)
            {
                XmlNode valueNode = valuesNode.AppendChild(xmlDoc.CreateElement("Value"));
                valueNode.Attributes.Append(xmlDoc.CreateAttribute("Field")).Value = DatabaseValue;
                valueNode.Attributes.Append(xmlDoc.CreateAttribute("Value")).Value = value;
            }
            return xmlDoc;
        }
        public static void UpdateCountDependentCustomXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string ControlTag, string ZeroText, string OneText, string MultipleText)
        {
            // Finds the CountDependent node anywhere in the part whose ID equals ControlTag,
            // matching by local names so no namespace prefix is needed. It overwrites the three
            // texts on that node's Settings element. Attribute names match case-insensitively. A
            // missing node, Settings element or attribute is left as it is, and nothing is
            // created.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            CustomXMLNode countDependentNode = itemNode.SelectSingleNode(string.Format("//*[local-name()='CountDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", ControlTag));
            if (countDependentNode != null)
            {
                CustomXMLNode settingsNode = countDependentNode.SelectSingleNode("./Settings");
                if (settingsNode != null)
                {
                    foreach (CustomXMLNode innerNode in settingsNode.Attributes)
                    {
                        if (innerNode.BaseName.Equals("ZeroText", StringComparison.CurrentCultureIgnoreCase))
                        {
                            innerNode.NodeValue = ZeroText;
                        }
                        else if (innerNode.BaseName.Equals("OneText", StringComparison.CurrentCultureIgnoreCase))
                        {
                            innerNode.NodeValue = OneText;
                        }
                        else if (innerNode.BaseName.Equals("MultipleText", StringComparison.CurrentCultureIgnoreCase))
                        {
                            innerNode.NodeValue = MultipleText;
                        }
                    }
                }
            }
        }

        public static void AddCustomNumberFieldXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string FieldCode, string ParentSectionGUID, string DatabaseValue, string NumberFormat)
        {
            // Appends a NumberFormat element to the root and reads it back as the root's
            // LastChild, since AddNode without a sibling appends at the end. ID, FieldName,
            // ParentSectionGUID and Format are then added as attributes on it.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "NumberFormat", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            CustomXMLNode numberFormatNode = itemNode.LastChild;
            numberFormatNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FieldCode);
            numberFormatNode.AppendChildNode("FieldName", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            numberFormatNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            numberFormatNode.AppendChildNode("Format", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, NumberFormat);
        }

        public static void AddCustomDateFormatXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string FieldCode, string ParentSectionGUID, string DatabaseValue, string DateFormat)
        {
            // Same layout as AddCustomNumberFieldXml, with a DateFormat element carrying the date
            // format string.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "DateFormat", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            CustomXMLNode dateFormatNode = itemNode.LastChild;
            dateFormatNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FieldCode);
            dateFormatNode.AppendChildNode("FieldName", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            dateFormatNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            dateFormatNode.AppendChildNode("Format", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DateFormat);
        }

        public static void AddCountDependentCustomXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string FieldCode, string ParentSectionGUID, string DatabaseValue, string ZeroText, string OneText, string MultipleText)
        {
            // Appends a CountDependent element with ID, FieldName and ParentSectionGUID
            // attributes. Its Settings child holds ZeroText, OneText and MultipleText as
            // attributes. Settings is built in a separate XmlDocument, so the three texts are
            // escaped when serialised through OuterXml. UpdateCountDependentCustomXml later edits
            // these same attributes.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "CountDependent", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            CustomXMLNode countDependentNode = itemNode.LastChild;
            countDependentNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FieldCode);
            countDependentNode.AppendChildNode("FieldName", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            countDependentNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);

            XmlDocument xmlDoc = new XmlDocument();

            XmlNode settingsNode = xmlDoc.AppendChild(xmlDoc.CreateElement("Settings"));
            settingsNode.Attributes.Append(xmlDoc.CreateAttribute("ZeroText")).Value = ZeroText;
            settingsNode.Attributes.Append(xmlDoc.CreateAttribute("OneText")).Value = OneText;
            settingsNode.Attributes.Append(xmlDoc.CreateAttribute("MultipleText")).Value = MultipleText;
            countDependentNode.AppendChildSubtree(xmlDoc.OuterXml);
        }

        public static void UpdateAdvancedCountDependentCustomXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string FieldCode, CountDependentSetting Setting)
        {
            // Selects the Settings element of the CountDependentAdvanced node whose ID equals
            // FieldCode through the ns1 prefix, which resolves through the part's namespace
            // manager. Attribute names are matched case-sensitively here, and only attributes
            // already present are changed. An unknown ID changes nothing.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");

            CustomXMLNode countDependentNode = itemNode.SelectSingleNode(string.Format("//*/ns1:CountDependentAdvanced[@ns1:ID=\"{0}\"]/Settings", FieldCode));
            if (countDependentNode != null)
            {
                foreach (CustomXMLNode innerNode in countDependentNode.Attributes)
                {
                    switch(innerNode.BaseName)
                    {
                        case "Operator":
                            innerNode.NodeValue = Setting.Operator;
                            break;
                        case "Number":
                            innerNode.NodeValue = Setting.Number.ToStringOrNullToDefault();
                            break;
                        case "IsEven":
                            innerNode.NodeValue = Setting.Parity.IsEven.ToStringOrNullToDefault();
                            break;
                        case "IsOdd":
                            innerNode.NodeValue = Setting.Parity.IsOdd.ToStringOrNullToDefault();
                            break;
                    
                    }
                }
            }
        }

        public static void AddValueDependentCustomXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string FieldCode, string ParentSectionGUID, string DatabaseValue, string DependentValue)
        {
            // Appends a CustomValueDependent element with ID, FieldName, ParentSectionGUID and the
            // single Value the field depends on.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "CustomValueDependent", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            CustomXMLNode customValueDependentNode = itemNode.LastChild;
            customValueDependentNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FieldCode);
            customValueDependentNode.AppendChildNode("FieldName", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            customValueDependentNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            customValueDependentNode.AppendChildNode("Value", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DependentValue);
        }

        public static void AddAdvancedChoiceDependentCustomXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string FieldCode, string ParentSectionGUID, XmlDocument ChoiceDependentXml)
        {
            // Appends a ChoiceDependentAdvanced element with ID and ParentSectionGUID as
            // attributes. Its settings are the caller's XmlDocument, copied in whole through
            // OuterXml. The node has no FieldName attribute, so GetFieldDatabaseValue returns null
            // for it.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "ChoiceDependentAdvanced", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");

            CustomXMLNode choiceDependentNode = itemNode.LastChild;
            choiceDependentNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FieldCode);
            choiceDependentNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            choiceDependentNode.AppendChildSubtree(ChoiceDependentXml.OuterXml);
        }

        public static void AddAdvancedCountDependentCustomXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string FieldCode, string ParentSectionGUID, string DatabaseValue, CountDependentSetting Setting)
        {
            // Appends a CountDependentAdvanced element plus a Settings child with Operator,
            // Number, IsEven and IsOdd attributes. The two booleans are written as "True" or
            // "False". GetAdvancedNumberValue reads these attributes,
            // UpdateAdvancedCountDependentCustomXml edits them, and GetDatabaseValue flags
            // controls with such a node as advanced.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "CountDependentAdvanced", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            CustomXMLNode countDependentAdvancedNode = itemNode.LastChild;
            countDependentAdvancedNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FieldCode);
            countDependentAdvancedNode.AppendChildNode("FieldName", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            countDependentAdvancedNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);

            XmlDocument xmlDoc = new XmlDocument();

            XmlNode settingsNode = xmlDoc.AppendChild(xmlDoc.CreateElement("Settings"));
            settingsNode.Attributes.Append(xmlDoc.CreateAttribute("Operator")).Value = Setting.Operator;
            settingsNode.Attributes.Append(xmlDoc.CreateAttribute("Number")).Value = Setting.Number.ToString();
            settingsNode.Attributes.Append(xmlDoc.CreateAttribute("IsEven")).Value = Setting.Parity.IsEven.ToString();
            settingsNode.Attributes.Append(xmlDoc.CreateAttribute("IsOdd")).Value = Setting.Parity.IsOdd.ToString();
            countDependentAdvancedNode.AppendChildSubtree(xmlDoc.OuterXml);
        }

        public static void UpdateSimpleChoiceXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string ControlTag, Dictionary<string, string> MappedTextValues)
        {
            // Replaces the Mappings child of the ChoiceDependentSimple node with this ID by a
            // fresh one built from MappedTextValues. Mappings missing from the dictionary are
            // therefore dropped. An unknown ID leaves the part unchanged.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            CustomXMLNode simpleChoiceNode = itemNode.SelectSingleNode(string.Format("//*/ns1:ChoiceDependentSimple[@ns1:ID=\"{0}\"]", ControlTag));
            if (simpleChoiceNode != null)
            {
                CustomXMLNode mappingsNode = simpleChoiceNode.SelectSingleNode("./Mappings");
                if (mappingsNode != null)
                {
                    simpleChoiceNode.RemoveChild(mappingsNode);
                }
                AppendChoiceMappingsXml(MappedTextValues, simpleChoiceNode);
            }
        }

        private static void AppendChoiceMappingsXml(Dictionary<string, string> MappedTextValues, CustomXMLNode ParentNode)
        {
            // Each dictionary entry becomes a Mapping element with the key as Value and the
            // entry's value as Text, in the dictionary's enumeration order. An empty dictionary
            // appends an empty Mappings element.
            XmlDocument mappingsXml = new XmlDocument();

            XmlNode mappingsNode = mappingsXml.AppendChild(mappingsXml.CreateElement("Mappings"));
            foreach (KeyValuePair<string, string> kv in MappedTextValues)
            {
                XmlNode mappingNode = mappingsNode.AppendChild(mappingsXml.CreateElement("Mapping"));
                mappingNode.Attributes.Append(mappingsXml.CreateAttribute("Value")).Value = kv.Key;
                mappingNode.Attributes.Append(mappingsXml.CreateAttribute("Text")).Value = kv.Value;
            }

            ParentNode.AppendChildSubtree(mappingsXml.OuterXml);
        }

        public static void AddSimpleChoiceDependentCustomXML(Microsoft.Office.Interop.Word._Document ActiveDocument, string ChoiceCode, string ParentSectionGUID, string DatabaseValue, Dictionary<string, string> MappedTextValues)
        {
            // Appends a ChoiceDependentSimple element with ID, FieldName and ParentSectionGUID
            // attributes, then adds its Mappings child through AppendChoiceMappingsXml.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "ChoiceDependentSimple", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            CustomXMLNode simpleChoiceNode = itemNode.LastChild;

            simpleChoiceNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ChoiceCode);
            simpleChoiceNode.AppendChildNode("FieldName", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            simpleChoiceNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);

            AppendChoiceMappingsXml(MappedTextValues, simpleChoiceNode);
        }

        public static void AddNumberCustomXML(Microsoft.Office.Interop.Word._Document ActiveDocument, string ParentSectionGUID, string FieldGUID, string FormatTag, string DatabaseValue)
        {
            // Appends a NumberField element that stores the database value in a DatabaseValue
            // attribute, not in FieldName. GetFieldDatabaseValue reads DatabaseValue for
            // NumberField and ChoiceList nodes accordingly. FormatTag and ParentSectionGUID are
            // only written when non-blank.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            part.AddNode(itemNode, "NumberField", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
            CustomXMLNode NumberFieldNode = itemNode.LastChild;

            NumberFieldNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FieldGUID);
            NumberFieldNode.AppendChildNode("DatabaseValue", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            if (!String.IsNullOrWhiteSpace(FormatTag))
            {
                NumberFieldNode.AppendChildNode("FormatTag", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, FormatTag);
            }
            if (!String.IsNullOrWhiteSpace(ParentSectionGUID))
            {
                NumberFieldNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            }
        }


        public static void AddChoiceDependentCustomXML(Microsoft.Office.Interop.Word._Document ActiveDocument, string ChoiceCode, string ParentSectionGUID, string DatabaseValue, List<string> AcceptableValues, bool IsNotCondition, bool ignoreChoiceList)
        {
            // The Values subtree is appended first so it is the node's first child, which
            // UpdateChoiceDependentCustomXml relies on when it replaces FirstChild. IsNOT and
            // IgnoreChoiceList are only written when true. GetMultiChoiceDependentOptions and
            // GetDatabaseValue treat a missing IsNOT as false.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");

            XmlDocument xmlDoc = CreateChoiceValuesXml(AcceptableValues, DatabaseValue);
            part.AddNode(itemNode, "ChoiceDependent", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");

            CustomXMLNode choiceDependentNode = itemNode.LastChild;
            choiceDependentNode.AppendChildSubtree(xmlDoc.OuterXml);
            choiceDependentNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ChoiceCode);

            if (!String.IsNullOrWhiteSpace(ParentSectionGUID))
            {
                choiceDependentNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            }
            if (IsNotCondition)
            {
                choiceDependentNode.AppendChildNode("IsNOT", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, IsNotCondition.ToString());
            }
            if(ignoreChoiceList)
            {
                choiceDependentNode.AppendChildNode("IgnoreChoiceList", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ignoreChoiceList.ToString());
            }
        }

        public static void UpdateChoiceDependentCustomXml(Microsoft.Office.Interop.Word._Document ActiveDocument, string DatabaseValue, List<string> AcceptableValues, bool IsNotCondition, string ControlTag, bool IgnoreParentChoiceList)
        {
            // Rebuilds the Values list of the ChoiceDependent node with ID ControlTag and sets its
            // IsNOT and IgnoreChoiceList attributes. Unlike the add method, both flags are always
            // written here as "True" or "False", updating an existing attribute or adding a new
            // one. An unknown ID changes nothing.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            XmlDocument xmlDoc = CreateChoiceValuesXml(AcceptableValues, DatabaseValue);
            CustomXMLNode choiceDependentNode = itemNode.SelectSingleNode(string.Format("//*/ns1:ChoiceDependent[@ns1:ID=\"{0}\"]", ControlTag));
            if (choiceDependentNode != null)
            {
                // The first child is taken to be the Values subtree written by
                // AddChoiceDependentCustomXML; it is removed and a new one appended. A node with
                // no children gets no Values list, and only the flags below are written.
                if(choiceDependentNode.FirstChild != null)
                { 
                choiceDependentNode.RemoveChild(choiceDependentNode.FirstChild);
                choiceDependentNode.AppendChildSubtree(xmlDoc.OuterXml);
                }
                CustomXMLNode notConditionNode = null;
                foreach (CustomXMLNode innerNode in choiceDependentNode.Attributes)
                {
                    if(innerNode.BaseName.Equals("IsNOT", StringComparison.CurrentCultureIgnoreCase))
                    {
                        notConditionNode = innerNode;
                    }
                }
                if (notConditionNode != null)
                {
                    notConditionNode.NodeValue = IsNotCondition.ToString();
                }
                else
                {
                    choiceDependentNode.AppendChildNode("IsNOT", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, IsNotCondition.ToString());
                }

                CustomXMLNode chListNode = null;
                foreach (CustomXMLNode innerNode in choiceDependentNode.Attributes)
                {
                    if (innerNode.BaseName.Equals("IgnoreChoiceList", StringComparison.CurrentCultureIgnoreCase))
                    {
                        chListNode = innerNode;
                    }
                }
                if (chListNode != null)
                {
                    chListNode.NodeValue = IgnoreParentChoiceList.ToString();
                }
                else
                {
                    choiceDependentNode.AppendChildNode("IgnoreChoiceList", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, IgnoreParentChoiceList.ToString());
                }
            }
        }

        public static void AddChoiceListCustomXML(Microsoft.Office.Interop.Word._Document ActiveDocument, string ChoiceCode, string DatabaseValue, string ParentSectionGUID, string Separator, string LastSeparator, string FinalText, bool SameFieldOnly)
        {
            // Settings here holds child elements, not attributes: Separator, LastSeparator,
            // FinalText and SameField ("True" or "False"). The database value goes in a
            // DatabaseValue attribute, which GetFieldDatabaseValue reads for ChoiceList nodes.
            // ParentSectionGUID is written only when non-blank.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");

            XmlDocument xmlDoc = new XmlDocument();

            XmlNode settingsNode = xmlDoc.AppendChild(xmlDoc.CreateElement("Settings"));
            settingsNode.AppendChild(xmlDoc.CreateElement("Separator")).InnerText = Separator;
            settingsNode.AppendChild(xmlDoc.CreateElement("LastSeparator")).InnerText = LastSeparator;
            settingsNode.AppendChild(xmlDoc.CreateElement("FinalText")).InnerText = FinalText;
            settingsNode.AppendChild(xmlDoc.CreateElement("SameField")).InnerText = SameFieldOnly.ToString();

            part.AddNode(itemNode, "ChoiceList", "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");

            CustomXMLNode choiceListNode = itemNode.LastChild;
            choiceListNode.AppendChildSubtree(settingsNode.OuterXml);
            choiceListNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ChoiceCode);
            choiceListNode.AppendChildNode("DatabaseValue", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, DatabaseValue);
            if (!String.IsNullOrWhiteSpace(ParentSectionGUID))
            {
                choiceListNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            }
        }

        public static CustomXMLPart GetCustomXmlPart(Microsoft.Office.Interop.Word._Document ActiveDocument)
        {
            // Every Add*, Update* and lookup method in this class goes through here. The part
            // belongs to the application's active document, not necessarily the document passed
            // in, so both must be the same document for changes to land where the caller expects.
            return AppGlobals.officeGlobals.GetCustomXmlPart(ActiveDocument.Application.ActiveDocument);
        }
        
        public static void AddRepeatingFieldCustomXML(Microsoft.Office.Interop.Word._Document ActiveDocument, bool IsChildApplication, string RepeaterTagID, string SeperatorCode, string LastSeparatorCode, string AfterLastItemText, bool NewLines, string ParentSectionGUID)
        {
            // Child applications get a Child element and others a Repeater element, each with ID
            // and ParentSectionGUID attributes. A Root subtree holds the separators, the text
            // after the last item, and LineBreak as "True" or "False". The values are formatted
            // into the markup unescaped, so they must already be valid XML text.
            // UpdateRepeatingFieldCustomXML and GetFieldDatabaseValue search Repeater elements
            // only.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            string repeaterXml = string.Format("<Root><Separator>{0}</Separator><LastSeparator>{1}</LastSeparator><AfterFinal>{2}</AfterFinal><LineBreak>{3}</LineBreak></Root>", SeperatorCode, LastSeparatorCode, AfterLastItemText, NewLines);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            string nodeName = IsChildApplication ? "Child" : "Repeater";
            part.AddNode(itemNode, nodeName, "Galtenia", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");

            CustomXMLNode repeaterNode = itemNode.LastChild;
            repeaterNode.AppendChildNode("ID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, RepeaterTagID);
            repeaterNode.AppendChildNode("ParentSectionGUID", "Galtenia", MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, ParentSectionGUID);
            repeaterNode.AppendChildSubtree(repeaterXml);
        }

        public static void UpdateRepeatingFieldCustomXML(Microsoft.Office.Interop.Word._Document ActiveDocument, string Separator, string LastSeparator, string AfterLastItem, bool AddNewLines, bool AddSeparatorTags, string RepeaterTag)
        {
            // Replaces the Repeater's first child, taken to be its Root subtree, by one that also
            // carries AddSeparatorTags. Only Repeater elements are searched, so nodes added as
            // Child are not updated, and an unknown ID changes nothing.
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode itemNode = part.SelectSingleNode("*");
            string repeaterXml = string.Format("<Root><Separator>{0}</Separator><LastSeparator>{1}</LastSeparator><AfterFinal>{2}</AfterFinal><LineBreak>{3}</LineBreak><AddSeparatorTags>{4}</AddSeparatorTags></Root>", Separator, LastSeparator, AfterLastItem, AddNewLines, AddSeparatorTags);
            CustomXMLNode repeaterNode = itemNode.SelectSingleNode(string.Format("//ns1:Repeater[@ns1:ID=\"{0}\"]", RepeaterTag));
            if (repeaterNode != null)
            {
                repeaterNode.RemoveChild(repeaterNode.FirstChild);
                repeaterNode.AppendChildSubtree(repeaterXml);
            }
        }      

        public static bool AddStyleToContentControl(_Document Doc, string Tag, string Style)
        {
            // Records a Tag-to-Style pair in a separate custom XML part under the Style namespace,
            // creating that part with an empty root the first time. A tag that already has a
            // ControlStyle keeps its first style, and the new one is ignored. The method returns
            // true or throws.
            string blankXml = "<GalteniaStyle:PrileNextyles xmlns:GalteniaStyle=\"http://www.tornefen.com/Style\"></GalteniaStyle:PrileNextyles>";

            Microsoft.Office.Tools.Word.Document vstoDoc = Doc.GetVstoObject(Globals.Factory);
            CustomXMLParts xmlParts = vstoDoc.CustomXMLParts.SelectByNamespace("http://www.tornefen.com/Style");
            CustomXMLPart XMLPart = null;

            if (xmlParts.Count != 0)
            {
                try
                {
                    for (int i = 0; i < 3; i++)
                        XMLPart = xmlParts[1];
                }
                catch (Exception ex)
                {
                    Log("Error finding Style XML", 1, ex);
                    throw new Exception("Error finding style XML. " + ex.Message, ex);
                }
            }
            else
            {
                vstoDoc.CustomXMLParts.Add(blankXml, Type.Missing);
                xmlParts = vstoDoc.CustomXMLParts.SelectByNamespace("http://www.tornefen.com/Style");
                for (int i = 0; i < 3; i++)
                    XMLPart = xmlParts[1];
                Log("New Style XML created", 5);
            }
            // Mapping the GalteniaStyle prefix lets the XPath queries below address the root
            // element by its namespace.
            CustomXMLPrefixMappings Mappings = XMLPart.NamespaceManager;
            Mappings.AddNamespace("GalteniaStyle", "http://www.tornefen.com/Style");
            CustomXMLNode NodeItem = XMLPart.SelectSingleNode("*");
            if (XMLPart.SelectSingleNode("//GalteniaStyle:PrileNextyles/ControlStyle[@Tag=\"" + Tag + "\"]") == null)
            {
                // The new ControlStyle has no attributes yet, so selecting the ControlStyle
                // without any attribute finds it. This depends on every earlier ControlStyle
                // already carrying its Tag and Style.
                XMLPart.AddNode(NodeItem, "ControlStyle", "", null, MsoCustomXMLNodeType.msoCustomXMLNodeElement, "");
                CustomXMLNode styleNode = XMLPart.SelectSingleNode("//GalteniaStyle:PrileNextyles/ControlStyle[not(@*)]");
                XMLPart.AddNode(styleNode, "Tag", "", null, MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, Tag);
                XMLPart.AddNode(styleNode, "Style", "", null, MsoCustomXMLNodeType.msoCustomXMLNodeAttribute, Style);
                Log("Style XML saved successfully", 5);
            }
            string s = XMLPart.XML;
            return true;
        }

        /// <summary>
        /// Writes to the Windows event log under the "GalteniaTB" source, creating the source and a
        /// log of the same name when missing. Only levels below 2 are written. Level 1 is recorded
        /// as an Error, and any exception message is appended to the entry.
        /// </summary>
        public static void Log(string LogEntry, int EventLevel, Exception Ex = null)
        {
            if (EventLevel < 2)
            {
                if (!EventLog.SourceExists("GalteniaTB")) EventLog.CreateEventSource("GalteniaTB", "GalteniaTB");
                if (Ex != null) LogEntry = LogEntry + " EXCEPTION: " + Ex.Message;
                switch (EventLevel)
                {
                    case 1:
                        EventLog.WriteEntry("GalteniaTB", LogEntry, EventLogEntryType.Error);
                        break;
                    case 2:
                        EventLog.WriteEntry("GalteniaTB", LogEntry, EventLogEntryType.Warning);
                        break;
                    case 3:
                        EventLog.WriteEntry("GalteniaTB", LogEntry, EventLogEntryType.SuccessAudit);
                        break;
                    case 4:
                        EventLog.WriteEntry("GalteniaTB", LogEntry, EventLogEntryType.FailureAudit);
                        break;
                    case 5:
                        EventLog.WriteEntry("GalteniaTB", LogEntry, EventLogEntryType.Information);
                        break;

                }
            }
        }

        /// <summary>
        /// Decides by the active document's file extension alone. Only an exact ".doc" counts, so
        /// ".DOC", or an unsaved document with no extension, returns false.
        /// </summary>
        public static bool IsWord2003()
        {
            Microsoft.Office.Interop.Word.Application wordApp = null;
            Microsoft.Office.Interop.Word.Document wordDoc = null;

            wordApp = Globals.ThisAddIn.Application;
            wordDoc = wordApp.ActiveDocument;
            return System.IO.Path.GetExtension(wordDoc.FullName) == ".doc";
        }

        public static void ValidateDocument()
        {
            // Checks every content control in headers, footers and the body, then shows
            // frmFieldTypes with those that fail. Any exception ends the check with an error
            // message.
            try
            {
                if (TBGlobal.IsWord2003() == true)
                {
                    MessageBox.Show("GalteniaTB functionality is not available on .doc files. Documents must be Word 2007 format or later.");
                }
                else
                {
                    // Header and footer collections are gathered per section, and the body
                    // collection is added last.
                    List<Microsoft.Office.Interop.Word.ContentControl> invalidFields = new List<Microsoft.Office.Interop.Word.ContentControl>();

                    Microsoft.Office.Interop.Word.Application wordApp = Globals.ThisAddIn.Application;
                    Microsoft.Office.Interop.Word.Document oDoc = wordApp.ActiveDocument;
                    List<Microsoft.Office.Interop.Word.ContentControls> controlCollections = new List<Microsoft.Office.Interop.Word.ContentControls>();

                    //Get controls in heading or footer
                    foreach (Microsoft.Office.Interop.Word.Section oSection in oDoc.Sections)
                    {
                        foreach (Microsoft.Office.Interop.Word.HeaderFooter oHeader in oSection.Headers)
                        {
                            Microsoft.Office.Interop.Word.Range headerRange = oHeader.Range;
                            controlCollections.Add(headerRange.ContentControls);
                        }

                        foreach (Microsoft.Office.Interop.Word.HeaderFooter oFooter in oSection.Footers)
                        {
                            Microsoft.Office.Interop.Word.Range footerRange = oFooter.Range;
                            controlCollections.Add(footerRange.ContentControls);
                        }
                    }
                    //Get controls in the document body
                    controlCollections.Add(oDoc.ContentControls);

                    foreach (Microsoft.Office.Interop.Word.ContentControls controlCollection in controlCollections)
                    {
                        foreach (Microsoft.Office.Interop.Word.ContentControl control in controlCollection)
                        {
                            string code = GalteniaCode(control);
                            // A control whose code cannot be resolved, including any non-Galtenia
                            // control, is reported as invalid.
                            if (string.IsNullOrEmpty(code))
                                invalidFields.Add(control);
                            else
                            {
                                // check that editable choice fields have valid container
                                if (QuestionnaireFieldCodes.isChoiceFieldEditable(code))
                                {
                                    // Editable choice fields need a matching start and end
                                    // container, and optional text fields need a matching end
                                    // container. Any other resolved code passes.
                                    if (HasEditableChoiceContainer(control, oDoc) == false)
                                        invalidFields.Add(control);
                                }
                                else if (QuestionnaireFieldCodes.isOptionalText(code))
                                {
                                    if (HasCategoryDependentContainer(code, oDoc) == false)
                                        invalidFields.Add(control);
                                }
                            }
                        }
                    }

                    // The "no controls" message counts only the body collection, so a document
                    // whose controls all sit in headers or footers reports having none.
                    if (invalidFields.Count > 0)
                    {
                        using (frmFieldTypes fieldTypesForm = new frmFieldTypes(invalidFields))
                        {
                            fieldTypesForm.ShowDialog();
                        }
                    }
                    else if (oDoc.ContentControls.Count == 0)
                        MessageBox.Show("The document has no controls", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    else
                        MessageBox.Show("All controls are valid.", "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Validating " + ex.Message, "GalteniaTB", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        public static string RemoveExtraCode(string fieldCode)
        {
            // Strips bracket and guillemet delimiters and the end-field marker, trims, then drops
            // the "MERGEFIELD " keyword. For "«MERGEFIELD Client»", holding no end-field marker,
            // the result is "Client".
            return fieldCode
                .Replace("[", "")
                .Replace("«", "")
                .Replace("]", "")
                .Replace("»", "")
                .Replace(QuestionnaireFieldCodes.EndFieldString, "")
                .Trim()
                .Replace("MERGEFIELD ", "");
        }

        private static bool HasEditableChoiceContainer(Microsoft.Office.Interop.Word.ContentControl editableChoiceField, Microsoft.Office.Interop.Word.Document ActiveDocument)
        {
            // An editable choice field is valid when each QFieldValue start marker whose parent
            // choice name equals this field's name has a matching QFieldValueEnd marker. That end
            // marker must have the same editable text name and the same date mark. The first start
            // marker without one makes the result false. A field with no start markers counts as
            // valid, while an empty code counts as invalid. Only body controls are searched, and
            // each start marker rescans all controls.
            string fieldCode = GalteniaCode(editableChoiceField);
            fieldCode = fieldCode.Trim();
            if (fieldCode == "")
                return false;
            string fieldName = QuestionnaireFieldCodes.GetFieldName(fieldCode);
            foreach (Microsoft.Office.Interop.Word.ContentControl field in ActiveDocument.ContentControls)
            {
                string currentFieldCode = RemoveExtraCode(GalteniaCode(field));
                if (currentFieldCode != "")
                {
                    if (QuestionnaireFieldCodes.IsOfType(currentFieldCode, "QFieldValue"))
                    {
                        string targetPlaceholderParty = frmAddField.GetParty(currentFieldCode.Trim());
                        string targetPlaceholderTextName = QuestionnaireFieldCodes.GetEditableTextFieldName(currentFieldCode.Trim());
                        string targetPlaceholderChoiceName = QuestionnaireFieldCodes.GetParentChoiceName(currentFieldCode.Trim());
                        if (targetPlaceholderChoiceName == fieldName)
                        {
                            // don't care if it's not addchoice fields because we're looking for a start and an end container
                            Microsoft.Office.Interop.Word.ContentControl corrispondingEndContainer = null;
                            foreach (Microsoft.Office.Interop.Word.ContentControl endContainer in ActiveDocument.ContentControls)
                            {
                                string endContainerCode = RemoveExtraCode(GalteniaCode(endContainer));
                                if (endContainerCode != "")
                                {
                                    if (QuestionnaireFieldCodes.IsOfType(endContainerCode, "QFieldValueEnd"))
                                    {
                                        string endContainerTextName = QuestionnaireFieldCodes.GetEditableTextFieldName(endContainerCode);
                                        if (targetPlaceholderTextName == endContainerTextName)
                                        {
                                            // check that it's a corresponding date and not a date to city mapping container
                                            if (QuestionnaireFieldCodes.GetDateMark(currentFieldCode) == QuestionnaireFieldCodes.GetDateMark(endContainerCode))
                                            {
                                                corrispondingEndContainer = endContainer;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            if (corrispondingEndContainer == null)
                                return false;
                        }
                    }
                }
            }

            return true;
        }

        private static bool HasCategoryDependentContainer(string FieldName, Microsoft.Office.Interop.Word.Document ActiveDocument)
        {
            // The first parameter carries a field code. The field is valid when the body holds a
            // QFieldOptionalTextEnd marker with the same party and the same date mark; the scan
            // stops at the first such marker.
            string currentParty = frmAddField.GetParty(FieldName.Trim());
            string currentFieldTitle = frmAddField.getFieldTitle(FieldName.Trim());
            Microsoft.Office.Interop.Word.ContentControl corrispondingEndContainer = null;
            foreach (Microsoft.Office.Interop.Word.ContentControl control in ActiveDocument.ContentControls)
            {
                string controlCode = RemoveExtraCode(GalteniaCode(control));
                if (controlCode != "")
                {
                    if (QuestionnaireFieldCodes.IsOfType(controlCode, "QFieldOptionalTextEnd"))
                    {
                        if (frmAddField.GetParty(controlCode) == currentParty)
                        {
                            // check that it's not a mapping container end
                            if (QuestionnaireFieldCodes.GetDateMark(FieldName) == QuestionnaireFieldCodes.GetDateMark(controlCode))
                            {
                                corrispondingEndContainer = control;
                                break;
                            }
                        }
                    }
                }
            }
            return corrispondingEndContainer != null;
        }

        public static string UploadFieldToApplication(string FieldType, string SectionName, List<string> FieldSettings, List<string> Choices)
        {
            // Sends a field definition to the cached application. If reading CachedTBApplicationID
            // throws, an empty string is returned and nothing is sent. Otherwise the "Name|Value"
            // settings and the choices go through as arrays, and the service's reply is returned.
            int applicationID = 0;
            try
            {
                applicationID = AppGlobals.officeGlobals.CachedTBApplicationID;
            }
            catch
            {
                return "";
            }
            return AppGlobals.officeGlobals.AddFieldDataToApplication(SectionName, FieldType, applicationID, FieldSettings.ToArray(), Choices.ToArray());
        }

        public static List<string> GenerateDatabaseValues()
        {
            // The loop runs from 1 to 49, giving 196 names in the order TextField1, NumberField1,
            // DateField1, BooleanField1, TextField2 and so on up to BooleanField49.
            List<string> genValues = new List<string>();
            for (int i = 1; i < 50; i++)
            {
                genValues.Add(string.Format("TextField{0}", i));
                genValues.Add(string.Format("NumberField{0}", i));
                genValues.Add(string.Format("DateField{0}", i));
                genValues.Add(string.Format("BooleanField{0}", i));
            }
            return genValues;
        }

        public static string AddFieldToApplication(string FullFieldCode, string FieldTypeCode, string LabelText, string SectionName, Object[] ChoiceOptions, string Description, bool Compulsory, string DefaultValue)
        {
            // Translates a questionnaire field type code into an application field type plus
            // settings written as "Name|Value". Type codes not listed return an empty string
            // without any upload. For every listed type, LabelText, Compulsory ("True" or "False")
            // and Description are added after the type-specific settings.
            string fieldType = "TextField";

            List<string> fieldSettings = new List<string>();
            List<string> choices = new List<string>();

            switch (FieldTypeCode)
            {
                case "QFieldText":
                    {
                        fieldType = "TextField";
                        fieldSettings.Add("DisplayStyle|SingleLineShort");//Single line (short)|MultiLine
                        fieldSettings.Add("FieldWidth|HalfPage");

                        if (!string.IsNullOrWhiteSpace(DefaultValue))
                        {
                            fieldSettings.Add("DefaultText|" + DefaultValue);
                        }
                        break;
                    }
                case "QFieldLongText":
                    {
                        fieldType = "TextField";
                        fieldSettings.Add("DisplayStyle|MultiLine");
                        fieldSettings.Add("FieldWidth|FullPage");

                        if (!string.IsNullOrWhiteSpace(DefaultValue))
                        {
                            fieldSettings.Add("DefaultText|" + DefaultValue);
                        }
                        break;
                    }
                case "QFieldNumberDigit":
                case "QFieldNumberWords":
                case "QFieldNumberForm":
                case "QFieldNumber":
                    {
                        fieldType = "NumberField";
                        fieldSettings.Add("FieldWidth|HalfPage");
                        fieldSettings.Add("AllowNonIntegers|true");

                        if (!string.IsNullOrWhiteSpace(DefaultValue))
                        {
                            fieldSettings.Add("DefaultValue|" + DefaultValue);
                        }
                        break;
                    }
                case "QFieldGender":
                    {
                        fieldType = "ChoiceField";
                        fieldSettings.Add("FieldWidth|HalfPage");
                        fieldSettings.Add("DisplayStyle|RadioButtons");//RadioButtons|DropDown
                        // Gender fields always offer the same three fixed choices, each written as
                        // value|display.
                        choices.Add("Male|Male");
                        choices.Add("Female|Female");
                        choices.Add("Neutral|Neutral");
                        break;
                    }
                case "QFieldMultiChoice":
                case "QFieldMultiChoiceSingle":
                    {
                        fieldType = "ChoiceField"; //ChoiceField|ChoiceGroupField
                        fieldSettings.Add("FieldWidth|HalfPage");
                        fieldSettings.Add("DisplayStyle|DropDown");//Radiobuttons|DropDown
                        // Each option becomes "option|option", using the same text as both stored
                        // value and display value. A null option list gives a choice field with no
                        // choices.
                        if (ChoiceOptions != null)
                            foreach (Object choiceOption in ChoiceOptions)
                                // must here also add the display value 
                                choices.Add(choiceOption + "|" + choiceOption);

                        if (!string.IsNullOrWhiteSpace(DefaultValue))
                        {
                            fieldSettings.Add("DefaultValue|" + DefaultValue);
                        }
                        break;
                    }
                case "QFieldDate":
                    {
                        fieldType = "DateField";
                        fieldSettings.Add("FieldWidth|HalfPage");
                        fieldSettings.Add("FormatString|dd/MM/yyyy");

                        if (!string.IsNullOrWhiteSpace(DefaultValue))
                        {
                            fieldSettings.Add("DefaultValue|" + DefaultValue);
                        }
                        break;
                    }
                case "QFieldSignature":
                    {
                        fieldType = "SignatureImage";
                        fieldSettings.Add("FieldWidth|HalfPage");//[{FullPage|HalfPage}]
                        break;
                    }

                default:
                    {
                        return "";
                    }

            }
            string OutputFieldType = fieldType;
            if (fieldType == "ChoiceField" || fieldType == "SignatureImage")
            {
                OutputFieldType = "TextField";
            }
            fieldSettings.Add("LabelText|" + LabelText);
            fieldSettings.Add("Compulsory|" + Compulsory.ToString());
            fieldSettings.Add("Description|" + Description);
            string response = UploadFieldToApplication(fieldType, SectionName, fieldSettings, choices);
            return response;
        }

        public static void LoadXML(int ID)
        {
            // The ID is cached even when it is below 1, but the form XML is then left as it was,
            // so tbFormXML may still hold an earlier application's form. For an ID of 1 or more
            // the form XML is fetched and parsed. If parsing throws, tbFormXML keeps its previous
            // value, because it is assigned only after a successful load.
            AppGlobals.officeGlobals.CachedTBApplicationID = ID;

            if (ID < 1) {
                // only load new data if needed 
                return;
            }


            XmlDocument doc = new XmlDocument();

            doc.LoadXml(AppGlobals.officeGlobals.GetTBDataRoomXML(ID));

            tbFormXML = doc;

        }

        public static void DeleteGalteniaField(string DatabaseValue)
        {
            try
            {
                // After the service deletes the field, the form XML is reloaded so tbFormXML no
                // longer lists it. A failure in either step is shown with its stack trace and not
                // rethrown.
                AppGlobals.officeGlobals.DeleteDataRoomField(DatabaseValue, AppGlobals.officeGlobals.CachedTBApplicationID);
                LoadXML(AppGlobals.officeGlobals.CachedTBApplicationID);
            }
            catch(Exception ex)
            {
                MessageBox.Show("An error occurred deleting field. Details: " + ex.Message + ex.StackTrace);
            }
        }

        private static string GetRepeaterDatabaseValue(string Tag)
        {
            // The database value is the part before the first '|', without the prefix.
            // "Galtenia_Items|x_RStart" gives "Items".
            string[] codeSegments = Tag.Split('|');
            string databaseValue = codeSegments[0].Replace("Galtenia_", "");
            return databaseValue;
        }

        public static string GetChoiceDependentDatabaseValue(CustomXMLNode ChoiceDependentNode)
        {
            // Each Field attribute under Values/Value overwrites the previous one, so the last one
            // wins; with none the result is an empty string. All entries written by
            // CreateChoiceValuesXml share one Field, so in that layout the entry chosen does not
            // matter.
            string dbValue = "";
            CustomXMLNodes valuesNodes = ChoiceDependentNode.SelectNodes("./Values/Value");
            foreach (CustomXMLNode value in valuesNodes)
            {
                foreach (CustomXMLNode attribute in value.Attributes)
                {
                    if (attribute.BaseName == "Field")
                    {
                        dbValue = attribute.NodeValue;
                    }
                }
            }
            return dbValue;
        }
        public static string GetCustomXmlNodeDatabaseValue(CustomXMLNode customNode, string databaseValueAttributeName)
        {
            // Returns the first attribute whose local name equals the given name, compared
            // case-sensitively, or an empty string when none does.
            foreach (CustomXMLNode attribute in customNode.Attributes)
            {
                if (attribute.BaseName == databaseValueAttributeName)
                {
                    return attribute.NodeValue;
                }
            }          
            return "";
        }

        public static string GetSimpleChoiceDatabaseValue(CustomXMLNode SimpleChoiceNode)
        {
            // Reads the FieldName attribute that AddSimpleChoiceDependentCustomXML puts on a
            // ChoiceDependentSimple node. The result is empty when that attribute is absent.
            string databaseValue = "";
            foreach (CustomXMLNode childNode in SimpleChoiceNode.Attributes)
            {
                if (childNode.BaseName.Equals("FieldName"))
                {
                    databaseValue = childNode.NodeValue;
                }
            }
            return databaseValue;
        }

        public static string GetSimpleFieldDatabaseValue(string Tag)
        {
            // Replace removes every "Galtenia_" occurrence, not only the leading one.
            string simpleDbValue = Tag.Replace("Galtenia_", "");
            if (simpleDbValue.Contains("||"))
            {
                // Only the text before the first "||" is kept. "Galtenia_TextField3||abc" gives
                // "TextField3".
                simpleDbValue = simpleDbValue.Split(new string[] { "||" }, StringSplitOptions.None)[0];
            }
            return simpleDbValue;
        }

        public static string GetFieldDatabaseValue(Microsoft.Office.Interop.Word.ContentControl CurrentControl, Microsoft.Office.Interop.Word.Document ActiveDocument, XmlDocument SettingsDocument)
        {
            // Finds the database value behind a control from its tag in one of three ways:
            // repeater markers, GUID tags looked up in the custom XML part, or plain tags that
            // carry the value themselves. Null is returned for a null control, a repeater marker
            // with no Repeater node, or a GUID tag whose node is missing or lacks the expected
            // attribute. MoveHighlightedFields skips those controls.
            if (CurrentControl != null)
            {
                Guid fieldGuid;
                string tag = CurrentControl.Tag;
                if (tag.EndsWith("_RStart") || tag.EndsWith("_REnd"))
                {
                    CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
                    // The Repeater node is keyed by the start tag, so an end marker is rewritten
                    // before the lookup. "Galtenia_Items|x_REnd" looks up
                    // "Galtenia_Items|x_RStart" and returns "Items".
                    tag = tag.Replace("_REnd", "_RStart");
                    CustomXMLNode repeaterNode = part.SelectSingleNode(string.Format("//*[local-name()='Repeater'][@*[local-name()=\"ID\"]=\"{0}\"]", tag));
                    if (repeaterNode != null)
                    {
                        return GetRepeaterDatabaseValue(tag);
                    }
                }
                else if (Guid.TryParse(tag.Replace("Galtenia_", ""), out fieldGuid))
                {
                    CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
                    CustomXMLNode itemNode = part.SelectSingleNode("*");
                    // The full tag, prefix included, is matched against the ID attribute of the
                    // root's direct children only.
                    CustomXMLNode selectedTagNode = itemNode != null ? itemNode.SelectSingleNode(string.Format("./*[@*[local-name()=\"ID\"]=\"{0}\"]", tag)) : null;
                    if (selectedTagNode != null)
                    {
                        // ChoiceDependent keeps the value as the Field attribute of its Value
                        // entries, and the first one is returned. ChoiceList and NumberField keep
                        // it as DatabaseValue. Every other node type is read from FieldName.
                        if (selectedTagNode.BaseName.Equals("ChoiceDependent", StringComparison.CurrentCultureIgnoreCase))
                        {
                            CustomXMLNodes valuesNodes = selectedTagNode.SelectNodes("./Values/Value");
                            foreach (CustomXMLNode value in valuesNodes)
                            {
                                foreach (CustomXMLNode attribute in value.Attributes)
                                {
                                    if (attribute.BaseName == "Field")
                                    {
                                        return attribute.NodeValue;
                                    }
                                }
                            }
                        }
                        else if (selectedTagNode.BaseName.Equals("ChoiceList", StringComparison.CurrentCultureIgnoreCase) || selectedTagNode.BaseName.Equals("NumberField", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (CustomXMLNode attribute in selectedTagNode.Attributes)
                            {
                                if (attribute.BaseName == "DatabaseValue")
                                {
                                    return attribute.NodeValue;
                                }
                            }
                        }
                        else
                        {
                            foreach (CustomXMLNode attribute in selectedTagNode.Attributes)
                            {
                                if (attribute.BaseName == "FieldName")
                                {
                                    return attribute.NodeValue;
                                }
                            }
                        }
                    }
                }               
                else
                {
                    return GetSimpleFieldDatabaseValue(tag);
                }
            }
            return null;
        }

        

        public static CustomXMLNode GetCustomXmlNodeByID(CustomXMLPart CustomXml, string LocalNodeName, string TagID)
        {
            // Matches by local names only, so namespace prefixes are ignored, and searches the
            // whole part. It returns the first element named LocalNodeName whose ID attribute
            // equals TagID, or null.
            CustomXMLNode foundNode = CustomXml.SelectSingleNode(string.Format("//*[local-name()='{0}'][@*[local-name()=\"ID\"]=\"{1}\"]", LocalNodeName, TagID));
            return foundNode;
        }
        
 

        public static void MoveHighlightedFields(string DestinationSection, Microsoft.Office.Interop.Word.Document ActiveDocument, XmlDocument SettingsDocument, int ApplicationID)
        {
            // Does nothing for an empty selection. Otherwise it gathers the controls in the
            // selection's first section that enclose the selection, plus every control inside the
            // selection. It then asks the application to move each one's field into
            // DestinationSection. Controls whose database value is null or empty are skipped.
            int selectionStart = ActiveDocument.Application.Selection.Start;
            int selectionEnd = ActiveDocument.Application.Selection.End;
            if (selectionEnd > selectionStart)
            {
                List<Microsoft.Office.Interop.Word.ContentControl> controlList = new List<Microsoft.Office.Interop.Word.ContentControl>();
                Microsoft.Office.Interop.Word.Range selectionRange = ActiveDocument.Application.Selection.Range;
                Microsoft.Office.Interop.Word.Range sectionRange = selectionRange.Sections[1].Range;
                // InRange tests whether the selection lies within the control, so this loop picks
                // up controls that surround the selected text.
                foreach (Microsoft.Office.Interop.Word.ContentControl contentControl in sectionRange.ContentControls)
                {
                    if (selectionRange.InRange(contentControl.Range))
                    {
                        controlList.Add(contentControl);
                    }
                }
                Microsoft.Office.Interop.Word.ContentControls selectedControls = selectionRange.ContentControls;
                foreach (Microsoft.Office.Interop.Word.ContentControl contentControl in selectedControls)
                {
                    controlList.Add(contentControl);
                }

                foreach (Microsoft.Office.Interop.Word.ContentControl control in controlList)
                {
                    string dbValue = GetFieldDatabaseValue(control, ActiveDocument, SettingsDocument);
                    if (!string.IsNullOrEmpty(dbValue))
                    {
                        AppGlobals.officeGlobals.MoveFieldToSection(ApplicationID, dbValue, DestinationSection);
                    }
                }
            }
        }

        /// <summary>
        /// Text longer than 25 characters becomes its first 25 characters plus "...", 28 characters
        /// in all, so a 30-character label loses its last five.
        /// </summary>
        public static string TrimTagLabelText(string Text)
        {
            // trim long text and add elispsis 
            if (Text.Length > 25)
            {
                Text = Text.Substring(0, 25) + "...";
            }
            return Text;
        }

        public static void UpdateFieldLabelTexts(Microsoft.Office.Interop.Word.Document ActiveDocument)
        {
            // Refreshes the placeholder text, title and sometimes the font of body controls from
            // the labels in the form XML. When tbFormXML is null it is loaded using the
            // application ID stored in the active document's properties. If that still leaves it
            // null, as with an ID below 1, nothing is updated.
            if (tbFormXML == null)
            {
                // do a lazy load if need be: 
                int appID = AppGlobals.officeGlobals.ExtractProperties(TBGlobal.ApplicationWordPropertyName, Globals.ThisAddIn.Application.ActiveDocument).ToIntOrNullToDefault();
                TBGlobal.LoadXML(appID);
                if (tbFormXML == null)
                {
                    return;
                }
            }
            foreach (Microsoft.Office.Interop.Word.ContentControl contentControl in ActiveDocument.ContentControls)
            {
                // Only controls with a "Galtenia_" tag are refreshed, so numeric-tag controls keep
                // their text.
                if (contentControl.Tag != null && contentControl.Tag.StartsWith("Galtenia_"))
                {
                    //Save original font to reapply unless controls are being removed
                    Microsoft.Office.Interop.Word.Font currentFont = contentControl.Range.Font;
                    bool resetTextFont = true;

                    GalteniaFieldType fieldType;
                    bool isStartTag;
                    bool isAdvancedNumber;
                    string databaseValue = GetDatabaseValue(contentControl, ActiveDocument, out fieldType, out isStartTag, out isAdvancedNumber);
                    XmlNode labelTextOwnerNode = null;
                    // Database values starting with "XmlField" (any case) are matched to a Section
                    // by its DatabaseValue attribute. Other values are matched to any child of a
                    // Section by its Name attribute. The label is LabelText, or Name when
                    // LabelText is missing.
                    if (databaseValue.StartsWith("XmlField", StringComparison.CurrentCultureIgnoreCase))
                    {
                        labelTextOwnerNode = tbFormXML.SelectSingleNode(string.Format("//Section[@DatabaseValue=\"{0}\"]", databaseValue));
                    }
                    else
                    {
                        labelTextOwnerNode = tbFormXML.SelectSingleNode(string.Format("//Section/*[@Name=\"{0}\"]", databaseValue));
                    }
                    if (labelTextOwnerNode != null)
                    {
                        string placeholderText = "";
                        string controlTitle = "";
                        if (labelTextOwnerNode.Attributes["LabelText"] != null)
                        {
                            placeholderText = labelTextOwnerNode.Attributes["LabelText"].Value;
                        }
                        else if (labelTextOwnerNode.Attributes["Name"] != null)
                        {
                            placeholderText = labelTextOwnerNode.Attributes["Name"].Value;
                        }
                        // The title keeps the full label while the placeholder is trimmed to 25
                        // characters plus "...". The cases below may replace both.
                        controlTitle = placeholderText;
                        placeholderText = TrimTagLabelText(placeholderText);

                        // A blank label leaves the control untouched, including its title.
                        if (!String.IsNullOrWhiteSpace(placeholderText))
                        {
                            // Plain field types show "[label]". Marker types add a start or end
                            // suffix. The choice types and the advanced count type also switch to
                            // Arial 10 in a colour from frmAddField.ColourList, so resetTextFont
                            // is cleared for them.
                            switch (fieldType)
                            {
                                case GalteniaFieldType.TextField:
                                case GalteniaFieldType.NumberField:
                                case GalteniaFieldType.DateField:
                                case GalteniaFieldType.BooleanField:
                                case GalteniaFieldType.HerTitle:
                                case GalteniaFieldType.HisTitle:
                                case GalteniaFieldType.TheirTitle:
                                case GalteniaFieldType.GenderField:
                                case GalteniaFieldType.StaticField:
                                    contentControl.SetPlaceholderText(null, null, string.Format(FieldTextFormat, placeholderText));
                                    break;
                                case GalteniaFieldType.RepeatTag:
                                case GalteniaFieldType.SameExampleTag:
                                    if (isStartTag)
                                    {
                                        placeholderText += " Repeat Start";
                                    }
                                    else
                                    {
                                        placeholderText += " Repeat End";
                                    }
                                    controlTitle = placeholderText;
                                    contentControl.SetPlaceholderText(null, null, string.Format(FieldTextFormat, placeholderText));
                                    break;
                                case GalteniaFieldType.SimpleChoice:
                                    resetTextFont = false;
                                    int choiceIndex;
                                    // For a single choice, the placeholder shows the chosen
                                    // option's name instead of the field label, coloured by the
                                    // option's position among the field's choices. The "-start"
                                    // suffix lands just before the closing bracket, so
                                    // GetDatabaseValue recognises the start marker from "start]"
                                    // on a later run.
                                    placeholderText = GetChoiceOptionText(contentControl.Tag, ActiveDocument, out choiceIndex);
                                    placeholderText = TrimTagLabelText(placeholderText);
                                    if (isStartTag)
                                    {
                                        placeholderText += "-start";
                                    }
                                    else
                                    {
                                        placeholderText += "-end";
                                    }
                                    controlTitle = placeholderText;
                                    contentControl.SetPlaceholderText(null, null, string.Format(FieldTextFormat, placeholderText));
                                    contentControl.Range.Font.Color = frmAddField.ColourList[choiceIndex];
                                    contentControl.Range.Font.Name = contentControl.Range.Font.NameAscii = contentControl.Range.Font.NameOther = contentControl.Range.Font.NameBi = "Arial";
                                    contentControl.Range.Font.Size = contentControl.Range.Font.SizeBi = 10;
                                    break;
                                case GalteniaFieldType.MultiChoice:
                                    resetTextFont = false;
                                    placeholderText = placeholderText + " (Multiple)";
                                    controlTitle = placeholderText;
                                    bool IsNot;
                                    // The title lists the dependent values separated by "; ", with
                                    // " NOT " before them when the condition is negated. Label
                                    // "Colour" with Red and Blue negated at a start tag gives
                                    // "Colour (Multiple) NOT Red; Blue -start".
                                    List<string> multiChoiceDependentValues = GetMultiChoiceDependentOptions(contentControl.Tag, ActiveDocument, out IsNot);
                                    if (IsNot)
                                    {
                                        controlTitle += " NOT " + string.Join("; ", multiChoiceDependentValues);
                                    }
                                    else
                                    {
                                        controlTitle += " " + string.Join("; ", multiChoiceDependentValues);
                                    }
                                    if (isStartTag)
                                    {
                                        placeholderText += " -start";
                                        controlTitle += " -start";
                                    }
                                    else
                                    {
                                        placeholderText += " -end";
                                        controlTitle += " -end";
                                    }
                                    contentControl.SetPlaceholderText(null, null, string.Format(FieldTextFormat, placeholderText));
                                    contentControl.Range.Font.Color = frmAddField.ColourList[0];
                                    contentControl.Range.Font.Name = contentControl.Range.Font.NameAscii = contentControl.Range.Font.NameOther = contentControl.Range.Font.NameBi = "Arial";
                                    contentControl.Range.Font.Size = contentControl.Range.Font.SizeBi = 10;
                                    break;
                                case GalteniaFieldType.CountDependent:
                                    if (isAdvancedNumber)
                                    {
                                        resetTextFont = false;
                                        string operatorValue;
                                        // The placeholder adds the operator and number from
                                        // Settings. For example, label "Children" with operator
                                        // ">" and number 2 gives "[Children: >2-end]" for an end
                                        // tag.
                                        int fieldNumber = GetAdvancedNumberValue(contentControl.Tag, ActiveDocument, out operatorValue);
                                        placeholderText = placeholderText + ": " + operatorValue + fieldNumber;
                                        if (isStartTag)
                                        {
                                            placeholderText += "-start";
                                        }
                                        else
                                        {
                                            placeholderText += "-end";
                                        }
                                        controlTitle = placeholderText;
                                        contentControl.SetPlaceholderText(null, null, string.Format(FieldTextFormat, placeholderText));
                                        contentControl.Range.Font.Color = frmAddField.ColourList[0];
                                        contentControl.Range.Font.Name = contentControl.Range.Font.NameAscii = contentControl.Range.Font.NameOther = contentControl.Range.Font.NameBi = "Arial";
                                        contentControl.Range.Font.Size = contentControl.Range.Font.SizeBi = 10;
                                    }
                                    else
                                    {
                                        placeholderText = placeholderText + " - count dependent";
                                        controlTitle = placeholderText;
                                        contentControl.SetPlaceholderText(null, null, string.Format(FieldTextFormat, placeholderText));
                                    }
                                    break;
                            }
                            // All other types get back the font they had before their placeholder
                            // was changed.
                            if (resetTextFont)
                            {
                                contentControl.Range.Font = currentFont;
                            }
                            contentControl.Title = controlTitle;
                        }
                    }
                }
            }
        }

        public static List<string> GetMultiChoiceDependentOptions(string ControlTag, Microsoft.Office.Interop.Word.Document ActiveDocument, out bool IsNot)
        {
            // Reads the ChoiceDependent node with this ID anywhere in the part. IsNot comes from
            // an IsNOT attribute (any case) that parses as a boolean, and is otherwise false. The
            // list holds each Value attribute under Values/Value in document order. A missing node
            // gives an empty list and false.
            List<string> mappedValues = new List<string>();
            IsNot = false;
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode dependentNode = part.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", ControlTag));
            if (dependentNode != null)
            {
                foreach (CustomXMLNode childNode in dependentNode.Attributes)
                {
                    if (childNode.BaseName.Equals("IsNOT", StringComparison.CurrentCultureIgnoreCase))
                    {
                        bool isNot;
                        if (bool.TryParse(childNode.NodeValue, out isNot))
                        {
                            IsNot = isNot;
                        }
                    }
                }
                CustomXMLNodes valuesNodes = dependentNode.SelectNodes("./Values/Value");
                foreach (CustomXMLNode valueNode in valuesNodes)
                {
                    foreach (CustomXMLNode attribNode in valueNode.Attributes)
                    {
                        if (attribNode.BaseName == "Value")
                        {
                            mappedValues.Add(attribNode.NodeValue);
                        }
                    }
                }
            }
            return mappedValues;
        }

        public static string GetChoiceOptionText(string ControlTag, Microsoft.Office.Interop.Word.Document ActiveDocument, out int ChoiceIndex)
        {
            // Translates a single-choice dependency into the display name of the chosen option.
            // The node's XML is reloaded into an XmlDocument so it can be queried with plain
            // XPath, and malformed XML returns an empty string. tbFormXML must be loaded, as it
            // supplies the ChoiceField and its choices.
            string defaultText = "";
            ChoiceIndex = 0;
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode dependentNode = part.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", ControlTag));
            if (dependentNode != null)
            {
                string ChoiceDependentXml = dependentNode.XML;
                XmlDocument DependnetXmlDoc = new XmlDocument();
                try
                {
                    DependnetXmlDoc.LoadXml(ChoiceDependentXml);
                }
                catch { return ""; }
                string choiceValue = "";
                string cc2DbValue = "";
                XmlNodeList valueNodeList = DependnetXmlDoc.SelectNodes("//Values/Value");

                // With several Value entries, the last Value and the last Field seen are the ones
                // used.
                foreach (XmlNode valueNode in valueNodeList)
                {
                    if (valueNode.Attributes["Value"] != null)
                    {
                        choiceValue = valueNode.Attributes["Value"].Value;
                    }
                    if (valueNode.Attributes["Field"] != null)
                    {
                        cc2DbValue = valueNode.Attributes["Field"].Value;
                    }
                }
                if (!string.IsNullOrEmpty(cc2DbValue) && !string.IsNullOrEmpty(choiceValue))
                {
                    XmlNode targetChoiceField = tbFormXML.SelectSingleNode(string.Format("//Section/ChoiceField[@Name=\"{0}\"]", cc2DbValue));
                    if (targetChoiceField != null)
                    {
                        XmlNodeList targetChoiceList = targetChoiceField.SelectNodes("./Choices/Choice");
                        // The option whose Description equals the chosen value (any case) supplies
                        // its Name. ChoiceIndex counts the options passed before it, wrapping to 0
                        // after the last colour: with four colours, the sixth option gives index
                        // 1. If nothing matches, the text is empty and the index reflects every
                        // option scanned.
                        foreach (XmlNode targetChoice in targetChoiceList)
                        {
                            if (targetChoice.Attributes["Description"] != null && targetChoice.Attributes["Name"] != null)
                            {
                                string descValue = targetChoice.Attributes["Description"].Value;
                                if (descValue.Equals(choiceValue, StringComparison.CurrentCultureIgnoreCase))
                                {
                                    defaultText = targetChoice.Attributes["Name"].Value;
                                    break;
                                }
                            }
                            if (ChoiceIndex < frmAddField.ColourList.Length - 1)
                            {
                                ChoiceIndex++;
                            }
                            else
                            {
                                ChoiceIndex = 0;
                            }
                        }
                    }
                }
            }
            return defaultText;
        }

        public static int GetAdvancedNumberValue(string ControlTag, Microsoft.Office.Interop.Word.Document ActiveDocument, out string AdvancedNumberOperator)
        {
            // Returns -1 with an empty operator when there is no CountDependentAdvanced node with
            // this ID or it has no Settings element. Otherwise the Operator and Number attributes
            // of Settings are read.
            int number = -1;
            AdvancedNumberOperator = "";
            CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
            CustomXMLNode dependentNode = part.SelectSingleNode(string.Format("//*[local-name()='CountDependentAdvanced'][@*[local-name()=\"ID\"]=\"{0}\"]", ControlTag));
            if (dependentNode != null)
            {
                CustomXMLNode settingsNode = dependentNode.SelectSingleNode("./Settings");
                if (settingsNode != null)
                {
                    foreach (CustomXMLNode childNode in settingsNode.Attributes)
                    {
                        if (childNode.BaseName.Equals("Operator"))
                        {
                            AdvancedNumberOperator = childNode.NodeValue;
                        }
                        if (childNode.BaseName.Equals("Number"))
                        {
                            number = childNode.NodeValue.ToIntOrNullToDefault();
                        }
                    }
                }
            }

            return number;

        }

        public static string GetDatabaseValue(Microsoft.Office.Interop.Word.ContentControl Control, Microsoft.Office.Interop.Word.Document ActiveDocument, out GalteniaFieldType FieldType, out bool IsStartTag, out bool IsAdvancedNumber)
        {
            // Classifies a control by its tag and returns its database value. The defaults are
            // TextField, not a start tag and not advanced. GUID tags are tested against node types
            // in a fixed order (ChoiceDependent, CountDependent, ChoiceDependentSimple,
            // CountDependentAdvanced), and the first match wins. A GUID tag with no node returns
            // an empty value.
            string databaseValue = "";
            FieldType = GalteniaFieldType.TextField;
            IsStartTag = false;
            IsAdvancedNumber = false;

            string code = Control.Tag;

            Guid guid;

            // For repeater markers, the value is the text before the first '|' without the prefix,
            // and the suffix decides start or end.
            if (code.EndsWith("_RStart") || code.EndsWith("_REnd"))
            {
                string[] codeSegments = code.Split('|');

                databaseValue = codeSegments[0].Replace("Galtenia_", "");
                FieldType = GalteniaFieldType.RepeatTag;
                IsStartTag = code.EndsWith("_RStart");
            }
            else if (Guid.TryParse(code.Replace("Galtenia_", ""), out guid))
            {
                CustomXMLPart part = GetCustomXmlPart(ActiveDocument);
                CustomXMLNode choiceDependentNode = part.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", code));
                if (choiceDependentNode != null)
                {
                    FieldType = GalteniaFieldType.SimpleChoice;
                    CustomXMLNodes valuesNodes = choiceDependentNode.SelectNodes("./Values/Value");
                    bool isNot = false;
                    foreach (CustomXMLNode attribute in choiceDependentNode.Attributes)
                    {
                        if (attribute.BaseName == "IsNOT")
                        {
                            isNot = attribute.NodeValue.ToBooleanOrNullToDefault();
                        }
                    }
                    // One Value entry gives a simple choice, and more than one, or a true IsNOT,
                    // gives a multi-choice. The break below only leaves the attribute loop, so the
                    // Field of the last Value entry is returned.
                    if (valuesNodes.Count > 1 | isNot)
                    {
                        FieldType = GalteniaFieldType.MultiChoice;
                    }

                    foreach (CustomXMLNode value in valuesNodes)
                    {
                        foreach (CustomXMLNode attribute in value.Attributes)
                        {
                            if (attribute.BaseName == "Field")
                            {
                                databaseValue = attribute.NodeValue;
                                break;
                            }
                        }
                    }
                    // For choice markers, start or end is not in the tag. It is read back from the
                    // placeholder, which UpdateFieldLabelTexts writes ending in "start]" or
                    // "end]".
                    IsStartTag = Control.PlaceholderText.Value.EndsWith("start]", StringComparison.CurrentCultureIgnoreCase);
                }
                else
                {
                    CustomXMLNode countDependentNode = part.SelectSingleNode(string.Format("//*[local-name()='CountDependent'][@*[local-name()=\"ID\"]=\"{0}\"]", code));
                    if (countDependentNode != null)
                    {
                        FieldType = GalteniaFieldType.CountDependent;
                        foreach (CustomXMLNode attribute in countDependentNode.Attributes)
                        {
                            if (attribute.BaseName.Equals("FieldName"))
                            {
                                databaseValue = attribute.NodeValue;
                                break;
                            }
                        }
                    }
                    else
                    {
                        CustomXMLNode simpleChoiceNode = part.SelectSingleNode(string.Format("//*[local-name()='ChoiceDependentSimple'][@*[local-name()=\"ID\"]=\"{0}\"]", code));
                        if (simpleChoiceNode != null)
                        {
                            // ChoiceDependentSimple nodes are classed as DateField, so
                            // UpdateFieldLabelTexts gives them the plain "[label]" placeholder.
                            FieldType = GalteniaFieldType.DateField;
                            foreach (CustomXMLNode childNode in simpleChoiceNode.Attributes)
                            {
                                if (childNode.BaseName.Equals("FieldName"))
                                {
                                    databaseValue = childNode.NodeValue;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            CustomXMLNode advancedNumberNode = part.SelectSingleNode(string.Format("//*[local-name()='CountDependentAdvanced'][@*[local-name()=\"ID\"]=\"{0}\"]", code));
                            if (advancedNumberNode != null)
                            {
                                FieldType = GalteniaFieldType.CountDependent;
                                foreach (CustomXMLNode childNode in advancedNumberNode.Attributes)
                                {
                                    if (childNode.BaseName.Equals("FieldName"))
                                    {
                                        databaseValue = childNode.NodeValue;
                                        break;
                                    }
                                }
                                // Advanced count markers keep CountDependent as their type and are
                                // told apart by this flag.
                                IsAdvancedNumber = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Plain tags follow the same rule as GetSimpleFieldDatabaseValue.
                databaseValue = code.Replace("Galtenia_", "");
                if (databaseValue.Contains("||"))
                {
                    databaseValue = databaseValue.Split(new string[] { "||" }, StringSplitOptions.None)[0];
                }
            }
            return databaseValue;
        }

        public static bool TryDeleteCustomXML(string contentControlTag, Microsoft.Office.Interop.Word.Document activeDoc)
        {
            // Removes the root child whose ID equals the tag, for "Galtenia_" tags only; numeric
            // tags and their GalteniaCode nodes are left alone. A missing node or any other
            // failure is logged through the application logger instead of thrown. The method
            // returns false on every path.
            try
            {
                if (contentControlTag.StartsWith("Galtenia_"))
                {
                    CustomXMLPart part = GetCustomXmlPart(activeDoc);
                    CustomXMLNode itemNode = part.SelectSingleNode("*");
                    CustomXMLNode targetNode = itemNode.SelectSingleNode(string.Format("./*[@*[local-name()=\"ID\"]=\"{0}\"]", contentControlTag));
                    targetNode.Delete();
                }
            }
            catch(Exception ex)
            {
                AppGlobals.officeGlobals.Logger("Error deleting custom XML for content control" + ex.Message, ex.StackTrace, "TBGlobal.TryDeleteCustomXML");
            }
            return false;
        }
    }
}
