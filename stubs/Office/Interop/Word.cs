// Stand-in for: the Word object model (Microsoft.Office.Interop.Word), beyond the first commit's own declarations in
// 003_SydeNia/src/Microsoft/Office/Interop/Word/Word.Interop.cs. Documents keep their text in memory, with bookmarks,
// content controls, custom properties and custom XML parts; Save/SaveAs write a file that Open reads back. The
// application raises its document events when the stand-in opens, creates, activates or closes a document.
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using Microsoft.Office.Core;

    public enum WdSaveFormat
    {
        wdFormatDocument = 0,
        wdFormatTemplate = 1,
        wdFormatText = 2,
        wdFormatRTF = 6,
        wdFormatHTML = 8,
        wdFormatXMLDocument = 12,
        wdFormatXMLDocumentMacroEnabled = 13,
        wdFormatXMLTemplate = 14,
        wdFormatXMLTemplateMacroEnabled = 15,
        wdFormatDocumentDefault = 16,
        wdFormatPDF = 17
    }

    public enum WdStoryType
    {
        /// <summary>
        /// Only the main text story is named here; Word's own enumeration also has footnote,
        /// header, footer, comment and other story types.
        /// </summary>
        wdMainTextStory = 1
    }

    public enum WdAlertLevel
    {
        wdAlertsNone = 0,
        wdAlertsMessageBox = -2,
        wdAlertsAll = -1
    }

    /// <summary>
    /// Only some of Word's values are declared; others, such as wdRDITemplate and wdRDIEmailHeader,
    /// have no name here.
    /// </summary>
    public enum WdRemoveDocInfoType
    {
        wdRDIComments = 1,
        wdRDIRevisions = 2,
        wdRDIVersions = 3,
        wdRDIRemovePersonalInformation = 4,
        wdRDIDocumentProperties = 8,
        wdRDIDocumentServerProperties = 14,
        wdRDIAll = 99
    }

    public enum WdCompatibilityMode
    {
        wdWord2003 = 11,
        wdWord2007 = 12,
        wdWord2010 = 14,
        wdWord2013 = 15,
        wdCurrent = 65535
    }

    public enum WdCollapseDirection
    {
        wdCollapseEnd = 0,
        wdCollapseStart = 1
    }

    /// <summary>
    /// Word also reports column, row, frame, shape and inline shape selections, which this
    /// enumeration cannot express.
    /// </summary>
    public enum WdSelectionType
    {
        wdNoSelection = 0,
        wdSelectionIP = 1,
        wdSelectionNormal = 2
    }

    public enum WdContentControlType
    {
        wdContentControlRichText = 0,
        wdContentControlText = 1,
        wdContentControlPicture = 2,
        wdContentControlComboBox = 3,
        wdContentControlDropdownList = 4,
        wdContentControlBuildingBlockGallery = 5,
        wdContentControlDate = 6,
        wdContentControlGroup = 7,
        wdContentControlCheckBox = 8,
        wdContentControlRepeatingSection = 9
    }

    /// <summary>
    /// Word's enumeration also has column breaks, text wrapping breaks and odd or even page section
    /// breaks, which are missing here.
    /// </summary>
    public enum WdBreakType
    {
        wdSectionBreakNextPage = 2,
        wdSectionBreakContinuous = 3,
        wdPageBreak = 7,
        wdLineBreak = 6
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1,
        wdHeaderFooterFirstPage = 2,
        wdHeaderFooterEvenPages = 3
    }

    /// <summary>
    /// Only six of Word's many named colors are declared.
    /// </summary>
    public enum WdColor
    {
        wdColorAutomatic = -16777216,
        wdColorBlack = 0,
        wdColorRed = 255,
        wdColorBlue = 16711680,
        wdColorGray50 = 8421504,
        wdColorWhite = 16777215
    }

    // Partial views of the first commit's interfaces (Word.Interop.cs): what the suite reaches beyond those members.
    public partial interface _Application
    {
        Window ActiveWindow { get; }
        string Version { get; }
        bool Visible { get; set; }
        Windows Windows { get; }
        ProtectedViewWindow ActiveProtectedViewWindow { get; }
        Document CompareDocuments(Document OriginalDocument, Document RevisedDocument, WdCompareDestination Destination = WdCompareDestination.wdCompareDestinationNew, WdGranularity Granularity = WdGranularity.wdGranularityWordLevel, bool CompareFormatting = true, bool CompareCaseChanges = true, bool CompareWhitespace = true, bool CompareTables = true, bool CompareHeaders = true, bool CompareFootnotes = true, bool CompareTextboxes = true, bool CompareFields = true, bool CompareComments = true, bool CompareMoves = true, string RevisedAuthor = "", bool IgnoreAllComparisonWarnings = false);
        /// <summary>
        /// Run takes three macro arguments here, whereas Word's Run accepts up to thirty optional
        /// arguments after the macro name.
        /// </summary>
        object Run(string MacroName, [Optional] ref object varg1, [Optional] ref object varg2, [Optional] ref object varg3);
        void Quit([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
    }

    public partial interface Window
    {
        Document Document { get; }
        void Activate();
        void SetFocus();
    }

    public partial interface Windows
    {
        int Count { get; }
    }

    public enum WdCompareDestination
    {
        wdCompareDestinationOriginal = 0,
        wdCompareDestinationRevised = 1,
        wdCompareDestinationNew = 2
    }

    public enum WdGranularity
    {
        wdGranularityCharLevel = 0,
        wdGranularityWordLevel = 1
    }

    public enum WdRevisionType
    {
        wdNoRevision = 0,
        wdRevisionInsert = 1,
        wdRevisionDelete = 2,
        wdRevisionProperty = 3,
        wdRevisionParagraphNumber = 4,
        wdRevisionDisplayField = 5,
        wdRevisionReconcile = 6,
        wdRevisionConflict = 7,
        wdRevisionStyle = 8,
        wdRevisionReplace = 9,
        wdRevisionParagraphProperty = 10,
        wdRevisionTableProperty = 11,
        wdRevisionSectionProperty = 12,
        wdRevisionStyleDefinition = 13,
        wdRevisionMovedFrom = 14,
        wdRevisionMovedTo = 15,
        wdRevisionCellInsertion = 16,
        wdRevisionCellDeletion = 17,
        wdRevisionCellMerge = 18,
        wdRevisionCellSplit = 19,
        wdRevisionConflictInsert = 20,
        wdRevisionConflictDelete = 21
    }

    public delegate void ApplicationEvents4_DocumentBeforeCloseEventHandler(Document Doc, ref bool Cancel);
    public delegate void ApplicationEvents4_DocumentBeforeSaveEventHandler(Document Doc, ref bool SaveAsUI, ref bool Cancel);
    public delegate void ApplicationEvents4_NewDocumentEventHandler(Document Doc);
    public delegate void ApplicationEvents4_DocumentOpenEventHandler(Document Doc);
    public delegate void ApplicationEvents4_DocumentChangeEventHandler();
    public delegate void ApplicationEvents4_WindowActivateEventHandler(Document Doc, Window Wn);
    public delegate void ApplicationEvents4_WindowDeactivateEventHandler(Document Doc, Window Wn);
    public delegate void DocumentEvents2_ContentControlOnEnterEventHandler(ContentControl ContentControl);
    public delegate void DocumentEvents2_ContentControlOnExitEventHandler(ContentControl ContentControl, ref bool Cancel);
    public delegate void DocumentEvents2_ContentControlBeforeDeleteEventHandler(ContentControl OldContentControl, bool InUndoRedo);
    public delegate void DocumentEvents2_ContentControlAfterAddEventHandler(ContentControl NewContentControl, bool InUndoRedo);

    [ComImport, Guid("7411a211-b661-4dbc-a3d4-8dcbda21daac")]
    public interface ApplicationEvents4_Event
    {
        event ApplicationEvents4_DocumentBeforeCloseEventHandler DocumentBeforeClose;
        event ApplicationEvents4_DocumentBeforeSaveEventHandler DocumentBeforeSave;
        event ApplicationEvents4_NewDocumentEventHandler NewDocument;
        event ApplicationEvents4_DocumentOpenEventHandler DocumentOpen;
        event ApplicationEvents4_DocumentChangeEventHandler DocumentChange;
        event ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        event ApplicationEvents4_WindowDeactivateEventHandler WindowDeactivate;
    }

    [ComImport, Guid("cd85c121-c5f5-41ac-aeed-bb8bf14fc4c4"), CoClass(typeof(ApplicationClass))]
    public interface Application : _Application, ApplicationEvents4_Event
    {
    }

    [ComImport, Guid("ec8b2a85-9582-45d0-ac03-f1bace22474b")]
    public interface DocumentEvents2_Event
    {
        event DocumentEvents2_ContentControlOnEnterEventHandler ContentControlOnEnter;
        event DocumentEvents2_ContentControlOnExitEventHandler ContentControlOnExit;
        event DocumentEvents2_ContentControlBeforeDeleteEventHandler ContentControlBeforeDelete;
        event DocumentEvents2_ContentControlAfterAddEventHandler ContentControlAfterAdd;
    }

    [ComImport, Guid("5f7be535-078a-4f5a-82f7-297facd047b9")]
    public interface Documents : IEnumerable
    {
        int Count { get; }
        Document Item([In] ref object Index);
        Document Add([Optional] ref object Template, [Optional] ref object NewTemplate, [Optional] ref object DocumentType, [Optional] ref object Visible);
        Document Open(ref object FileName, [Optional] ref object ConfirmConversions, [Optional] ref object ReadOnly, [Optional] ref object AddToRecentFiles, [Optional] ref object PasswordDocument, [Optional] ref object PasswordTemplate, [Optional] ref object Revert, [Optional] ref object WritePasswordDocument, [Optional] ref object WritePasswordTemplate, [Optional] ref object Format, [Optional] ref object Encoding, [Optional] ref object Visible, [Optional] ref object OpenAndRepair, [Optional] ref object DocumentDirection, [Optional] ref object NoEncodingDialog, [Optional] ref object XMLTransform);
    }

    [ComImport, Guid("65ab443e-48b7-45c5-8ab3-1bd4cf1d97d6")]
    public interface _Document
    {
        Application Application { get; }
        string Name { get; }
        string FullName { get; }
        string Path { get; }
        bool Saved { get; set; }
        bool ReadOnly { get; }
        bool TrackRevisions { get; set; }
        int CompatibilityMode { get; }
        int SaveFormat { get; }
        Window ActiveWindow { get; }
        Windows Windows { get; }
        Range Content { get; }
        Bookmarks Bookmarks { get; }
        ContentControls ContentControls { get; }
        object CustomDocumentProperties { get; }
        object BuiltInDocumentProperties { get; }
        CustomXMLParts CustomXMLParts { get; }
        Sections Sections { get; }
        Paragraphs Paragraphs { get; }
        StoryRanges StoryRanges { get; }
        Tables Tables { get; }
        TablesOfContents TablesOfContents { get; }
        Revisions Revisions { get; }
        PageSetup PageSetup { get; set; }
        void Activate();
        void Close([Optional] ref object SaveChanges, [Optional] ref object OriginalFormat, [Optional] ref object RouteDocument);
        void Save();
        void SaveAs([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments, [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword, [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat, [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding, [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding, [Optional] ref object AddBiDiMarks);
        void SaveAs2([Optional] ref object FileName, [Optional] ref object FileFormat, [Optional] ref object LockComments, [Optional] ref object Password, [Optional] ref object AddToRecentFiles, [Optional] ref object WritePassword, [Optional] ref object ReadOnlyRecommended, [Optional] ref object EmbedTrueTypeFonts, [Optional] ref object SaveNativePictureFormat, [Optional] ref object SaveFormsData, [Optional] ref object SaveAsAOCELetter, [Optional] ref object Encoding, [Optional] ref object InsertLineBreaks, [Optional] ref object AllowSubstitutions, [Optional] ref object LineEnding, [Optional] ref object AddBiDiMarks, [Optional] ref object CompatibilityMode);
        Range Range([Optional] ref object Start, [Optional] ref object End);
        void RemoveDocumentInformation(WdRemoveDocInfoType RemoveDocInfoType);
        void SetCompatibilityMode(int Mode);
        void Select();
    }

    [ComImport, Guid("b1485289-895e-45a5-89e7-7db9344a74d7"), CoClass(typeof(DocumentClass))]
    public interface Document : _Document, DocumentEvents2_Event
    {
    }

    [ComImport, Guid("3f3f77cb-2c88-4c45-b6e7-a50b09c8f2dd")]
    public interface Range
    {
        Document Document { get; }
        Application Application { get; }
        string Text { get; set; }
        int Start { get; set; }
        int End { get; set; }
        Font Font { get; set; }
        Range FormattedText { get; set; }
        ContentControls ContentControls { get; }
        ContentControl ParentContentControl { get; }
        Bookmarks Bookmarks { get; }
        Sections Sections { get; }
        Paragraphs Paragraphs { get; }
        Tables Tables { get; }
        Footnotes Footnotes { get; }
        Revisions Revisions { get; }
        InlineShapes InlineShapes { get; }
        Hyperlinks Hyperlinks { get; }
        Find Find { get; }
        Range Duplicate { get; }
        WdStoryType StoryType { get; }
        object Style { get; set; }
        void Select();
        void SetRange(int Start, int End);
        bool InRange(Range Range);
        void Collapse([Optional] ref object Direction);
        void InsertAfter(string Text);
        void InsertBefore(string Text);
        void InsertParagraphBefore();
        void InsertParagraphAfter();
        void InsertBreak([Optional] ref object Type);
        void InsertFile(string FileName, [Optional] ref object Range, [Optional] ref object ConfirmConversions, [Optional] ref object Link, [Optional] ref object Attachment);
        int Delete([Optional] ref object Unit, [Optional] ref object Count);
    }

    [ComImport, Guid("14fbc008-c036-466a-b579-06563c02804c")]
    public interface Selection
    {
        Range Range { get; }
        Document Document { get; }
        WdSelectionType Type { get; }
        string Text { get; set; }
        int Start { get; set; }
        int End { get; set; }
        Font Font { get; set; }
        Hyperlinks Hyperlinks { get; }
        ContentControls ContentControls { get; }
        void TypeText(string Text);
        void InsertFile(string FileName, [Optional] ref object Range, [Optional] ref object ConfirmConversions, [Optional] ref object Link, [Optional] ref object Attachment);
        void Collapse([Optional] ref object Direction);
        void InsertAfter(string Text);
        void InsertBefore(string Text);
        void SetRange(int Start, int End);
        void Select();
    }

    [ComImport, Guid("798bb2ad-8fb7-4d83-aecc-f01d45cd0528")]
    public interface Font
    {
        string Name { get; set; }
        string NameAscii { get; set; }
        string NameOther { get; set; }
        string NameBi { get; set; }
        float Size { get; set; }
        float SizeBi { get; set; }
        WdColor Color { get; set; }
        int Bold { get; set; }
        int Italic { get; set; }
        int Underline { get; set; }
    }

    [ComImport, Guid("2a6f5a50-6537-4e9d-a600-a31386cf04cd")]
    public interface BuildingBlock
    {
        string Name { get; set; }
        string Value { get; set; }
    }

    [ComImport, Guid("988c872a-c973-4b1c-a90c-7e8020deaeba")]
    public interface ContentControl
    {
        string ID { get; }
        string Tag { get; set; }
        string Title { get; set; }
        WdContentControlType Type { get; set; }
        Range Range { get; }
        BuildingBlock PlaceholderText { get; }
        bool ShowingPlaceholderText { get; }
        bool LockContentControl { get; set; }
        bool LockContents { get; set; }
        bool Temporary { get; set; }
        ContentControl ParentContentControl { get; }
        void SetPlaceholderText([Optional] BuildingBlock BuildingBlock, [Optional] Range Range, [Optional] ref object Text);
        void Delete(bool DeleteContents = false);
    }

    [ComImport, Guid("42b32e2e-b955-451b-a9ad-5b364a2f88e9")]
    public interface ContentControls : IEnumerable
    {
        int Count { get; }
        ContentControl this[object Index] { get; }
        ContentControl Add([Optional] WdContentControlType Type, [Optional] ref object Range);
    }

    [ComImport, Guid("038b8790-5dd8-4ab8-84d9-a6e0f66bcee1")]
    public interface Bookmark
    {
        string Name { get; }
        Range Range { get; }
        int Start { get; set; }
        int End { get; set; }
        void Delete();
        void Select();
    }

    [ComImport, Guid("a80042b6-03d5-471e-b642-c0ff1c3e9ca2")]
    public interface Bookmarks : IEnumerable
    {
        int Count { get; }
        Bookmark this[object Index] { get; }
        Bookmark Add(string Name, [Optional] ref object Range);
        bool Exists(string Name);
    }

    [ComImport, Guid("548768d9-bdc9-4811-b8b6-9f263e8d9b0d")]
    public interface HeaderFooter
    {
        Range Range { get; }
        bool Exists { get; set; }
    }

    [ComImport, Guid("08cc94e6-8d98-4ce4-bd78-101c93193087")]
    public interface HeadersFooters : IEnumerable
    {
        int Count { get; }
        HeaderFooter this[WdHeaderFooterIndex Index] { get; }
    }

    [ComImport, Guid("1ec46f74-d042-4fee-aa5d-e4881e758b71")]
    public interface PageSetup
    {
        float TopMargin { get; set; }
        float BottomMargin { get; set; }
        float LeftMargin { get; set; }
        float RightMargin { get; set; }
        float PageWidth { get; set; }
        float PageHeight { get; set; }
    }

    [ComImport, Guid("3e036603-a62c-43f9-a5c5-3588c7ca456c")]
    public interface Section
    {
        Range Range { get; }
        HeadersFooters Headers { get; }
        HeadersFooters Footers { get; }
        PageSetup PageSetup { get; set; }
    }

    [ComImport, Guid("161269b3-a6e4-49d5-a24b-ec4fcea74a8e")]
    public interface Sections : IEnumerable
    {
        int Count { get; }
        Section First { get; }
        Section Last { get; }
        Section this[int Index] { get; }
        Section Add([Optional] ref object Range, [Optional] ref object Start);
    }

    [ComImport, Guid("930148a2-3afc-4d47-9e18-3d5a791ee18d")]
    public interface Paragraph
    {
        Range Range { get; }
        Paragraph Next([Optional] ref object Count);
        Paragraph Previous([Optional] ref object Count);
    }

    [ComImport, Guid("38b1bf99-44ee-416c-b35e-d693ea2237f6")]
    public interface Paragraphs : IEnumerable
    {
        int Count { get; }
        Paragraph First { get; }
        Paragraph Last { get; }
        Paragraph this[int Index] { get; }
    }

    /// <summary>
    /// StoryRanges has no Item by story type here, unlike Word's collection, so a story can only be
    /// reached by enumeration.
    /// </summary>
    [ComImport, Guid("ba77960b-801c-480a-8b62-dcbcceeee1e3")]
    public interface StoryRanges : IEnumerable
    {
        int Count { get; }
    }

    [ComImport, Guid("64a652b2-5973-4bab-ba9b-df50de9d9600")]
    public interface Cell
    {
        Range Range { get; }
    }

    [ComImport, Guid("520d525e-c834-470b-a813-9cf093a33340")]
    public interface Cells : IEnumerable
    {
        int Count { get; }
    }

    [ComImport, Guid("a40afbce-879d-4a1c-8c18-6dc910702cf3")]
    public interface Row
    {
        Cells Cells { get; }
        Range Range { get; }
    }

    [ComImport, Guid("e8716d9d-347c-407a-a396-cde10eef7c5a")]
    public interface Rows : IEnumerable
    {
        int Count { get; }
    }

    [ComImport, Guid("cc6594e9-e9cd-4e46-8392-0626a7fd36ff")]
    public interface Table
    {
        Rows Rows { get; }
        Range Range { get; }
    }

    [ComImport, Guid("9b442e73-f1a4-4754-8064-f8391031033d")]
    public interface Tables : IEnumerable
    {
        /// <summary>
        /// Tables, like the other collections here that expose only Count, offers no Item or Add as
        /// Word's does, so a table can neither be fetched by index nor created.
        /// </summary>
        int Count { get; }
    }

    [ComImport, Guid("91752721-a23e-410d-9f4f-59d285a33363")]
    public interface TableOfContents
    {
        Range Range { get; }
        void Update();
    }

    [ComImport, Guid("cbc68d54-b87d-4237-b84c-92754e806078")]
    public interface TablesOfContents : IEnumerable
    {
        int Count { get; }
    }

    [ComImport, Guid("1abc7f64-7b86-4158-8bf5-57fa1276df23")]
    public interface Footnotes : IEnumerable
    {
        int Count { get; }
    }

    [ComImport, Guid("17da7853-528a-4531-9a16-2552261d98f6")]
    public interface Revision
    {
        Range Range { get; }
        WdRevisionType Type { get; }
    }

    [ComImport, Guid("3215b656-a552-428c-bed5-d275312176e8")]
    public interface Revisions : IEnumerable
    {
        int Count { get; }
        void AcceptAll();
        void RejectAll();
    }

    [ComImport, Guid("392f925d-8584-422c-9ac6-9697c4329edd")]
    public interface InlineShape
    {
        Range Range { get; }
        float Width { get; set; }
        float Height { get; set; }
        Shape ConvertToShape();
    }

    [ComImport, Guid("ec871771-7660-431e-9b43-85f94b4f2bbf")]
    public interface Shape
    {
        float Width { get; set; }
        float Height { get; set; }
        Range Anchor { get; }
    }

    [ComImport, Guid("e0059f81-dfd4-4765-82f2-e7b10cd7b5d5")]
    public interface InlineShapes : IEnumerable
    {
        int Count { get; }
        InlineShape AddPicture(string FileName, [Optional] ref object LinkToFile, [Optional] ref object SaveWithDocument, [Optional] ref object Range);
    }

    [ComImport, Guid("95cf03e7-5524-4e04-b6e1-bfb344480e22")]
    public interface Hyperlink
    {
        string Address { get; set; }
        string SubAddress { get; set; }
        string TextToDisplay { get; set; }
        Range Range { get; }
    }

    [ComImport, Guid("8db723fe-53d7-4093-bccf-58b02a38f8d2")]
    public interface Hyperlinks : IEnumerable
    {
        int Count { get; }
        Hyperlink Add(object Anchor, [Optional] ref object Address, [Optional] ref object SubAddress, [Optional] ref object ScreenTip, [Optional] ref object TextToDisplay, [Optional] ref object Target);
    }

    [ComImport, Guid("ba34e7b7-d455-44f1-af85-b88d57182b47")]
    public interface Find
    {
        string Text { get; set; }
        bool Found { get; }
        void ClearFormatting();
        bool Execute([Optional] ref object FindText, [Optional] ref object MatchCase, [Optional] ref object MatchWholeWord, [Optional] ref object MatchWildcards, [Optional] ref object MatchSoundsLike, [Optional] ref object MatchAllWordForms, [Optional] ref object Forward, [Optional] ref object Wrap, [Optional] ref object Format, [Optional] ref object ReplaceWith, [Optional] ref object Replace, [Optional] ref object MatchKashida, [Optional] ref object MatchDiacritics, [Optional] ref object MatchAlefHamza, [Optional] ref object MatchControl);
    }

    [ComImport, Guid("558dcabd-59a1-4c58-b583-1bbd8bb11476")]
    public interface Style
    {
        string NameLocal { get; set; }
    }

    [ComImport, Guid("a6c9bc83-851c-46b8-922c-5157f19f4356")]
    public interface Options
    {
        bool SaveNormalPrompt { get; set; }
        bool ConfirmConversions { get; set; }
    }

    [ComImport, Guid("a67bd5e3-4cb2-4d5f-bdff-59d35f447319")]
    public interface View
    {
        int Type { get; set; }
        bool ShowAll { get; set; }
    }

    [ComImport, Guid("d0730ca2-9d72-4c21-ac61-b8ac1c5ccfab")]
    public interface ProtectedViewWindow
    {
        Document Document { get; }
    }
}
