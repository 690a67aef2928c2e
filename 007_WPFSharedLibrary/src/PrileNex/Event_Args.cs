using System;
using System.Collections.Generic;

namespace PrileNex
{
    public class AddFilingEventArgs : EventArgs
    {
        /// <summary>
        /// The fetcher the filing was added through, so handlers can act on the same source.
        /// </summary>
        public DocumentFetcher FetcherUsed { get; set; }
        public AddFilingEventArgs(DocumentFetcher fetcher)
        {
            FetcherUsed = fetcher;
        }
    }

    public class ApplyPropertiesEventArgs : EventArgs
    {
        /// <summary>
        /// Theme reference and font settings travel together so one event applies the whole display
        /// configuration at once.
        /// </summary>
        public string SelectedThemeREF { get; set; }
        public string FontType { get; set; }
        public Double FontSize { get; set; }
        /// <summary>
        /// Nullable so a handler can tell "leave bold unchanged" (null) apart from an explicit on
        /// or off.
        /// </summary>
        public bool? BoldText { get; set; }

        /// <summary>
        /// Stored as a percentage, so 10 means ten percent rather than a factor of 0.1.
        /// </summary>
        public double FocusBoostPercent { get; set; }

        public ApplyPropertiesEventArgs(string selectedThemeREF, string fontType, double fontSize, bool? boldText, double focusBoostPercent)
        {
            SelectedThemeREF = selectedThemeREF;
            FontType = fontType;
            FontSize = fontSize;
            BoldText = boldText;
            FocusBoostPercent = focusBoostPercent;
        }
    }
    public class BookmarkEventArgs : EventArgs
    {
        public string DisplayName { get; set; }
        public string Path { get; set; }

        public BookmarkEventArgs(string displayName, string path)
        {
            DisplayName = displayName;
            Path = path;
        }
    }

    public class BreadcrumbItemEventArgs : EventArgs
    {
        public BreadcrumbItem Item { get; set; }

        public BreadcrumbItemEventArgs(BreadcrumbItem item)
        {
            Item = item;
        }
    }

    #region BuildingPrileNex
    public class DocumentInformationEventArgs : EventArgs
    {
        /// <summary>
        /// Carries no data; the event itself is the signal.
        /// </summary>
        public DocumentInformationEventArgs() { }
    }

    public class GalteniaFieldEventArgs : EventArgs
    {
        public GalteniaField SelectedField { get; set; }
        public GalteniaFieldEventArgs(GalteniaField selectedField)
        {
            SelectedField = selectedField;
        }
    }

    /// <summary>
    /// Setting is passed as a string, so handlers must agree on its accepted values.
    /// </summary>
    public class SecureAttachmentCheckChangedArgs : EventArgs
    {
        public String SecuritySetting;

        public SecureAttachmentCheckChangedArgs(String securitySetting)
        {
            this.SecuritySetting = securitySetting;
        }
    }

    public class TextEnteredEventArgs : EventArgs
    {
        public String Text;
        public TextEnteredEventArgs(String text)
        {
            this.Text = text;
        }
    }
    #endregion

    public class NavigateEventArgs : EventArgs
    {
        public FileSystemModel Model { get; set; }

        public NavigateEventArgs(FileSystemModel model)
        {
            Model = model;
        }
    }

    public class PathConversionEventArgs : EventArgs
    {
        /// <summary>
        /// One event carries the browser path together with every temporary path, so receivers get
        /// a consistent set in a single update.
        /// </summary>
        public String BrowserModelPath { get; set; }
        public String FileTempPath { get; set; }
        public String ExcelTempPath { get; set; }
        public String PreviewTempPath { get; set; }
        public String HybridTempPath { get; set; }

        public PathConversionEventArgs(String browserModelPath, string fileTempPath, string excelTempPath, string previewTempPath, string hybridTempPath)
        {
            BrowserModelPath = browserModelPath;
            FileTempPath = fileTempPath;
            ExcelTempPath = excelTempPath;
            PreviewTempPath = previewTempPath;
            HybridTempPath = hybridTempPath;
        }
    }

    public class RemoveFilingEventArgs : EventArgs
    {
        /// <summary>
        /// Public fields rather than properties; handlers may reassign them before later
        /// subscribers run.
        /// </summary>
        public DocumentFetcher FetcherUsed;
        /// <summary>
        /// An array so several filings can be removed through one event.
        /// </summary>
        public String[] FilingToRemove;

        public RemoveFilingEventArgs(DocumentFetcher fetcher, String[] filingToRemove)
        {
            this.FetcherUsed = fetcher;
            this.FilingToRemove = filingToRemove;
        }
    }

    public class SimpleChoiceEventArgs : EventArgs
    {
        public String Question;
        /// <summary>
        /// The list is shared, not copied, so changes made by a handler are visible to the sender.
        /// </summary>
        public List<String> Choices;
        public SimpleChoiceEventArgs(String question, List<String> choices)
        {
            Question = question;
            Choices = choices;
        }
    }
}
