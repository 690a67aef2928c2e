/*
 * Defines the EventArgs subclasses that the event delegates carry. Each is a plain holder: its
 * constructor copies its arguments into public properties or fields without checking them, so null
 * or any other value reaches handlers unchanged. Some types expose settable properties and others
 * public fields, and all of them stay writable. Every handler on one event receives the same
 * instance, so a handler that changes a value changes what later handlers see.
 */
using System;
using System.Collections.Generic;

namespace PrileNex
{
    public class AddFilingEventArgs : EventArgs
    {
        /// <summary>
        /// The taxonomy entry whose Add button was pressed.
        /// </summary>
        public TaxonomyEntry NewItem { get; set; }
        public AddFilingEventArgs(TaxonomyEntry newItem)
        {
            NewItem = newItem;
        }
    }

    public class ApplyPropertiesEventArgs : EventArgs
    {
        public string SelectedThemeREF { get; set; }
        public string FontType { get; set; }
        public Double FontSize { get; set; }
        /// <summary>
        /// Nullable, so a handler must deal with three states rather than two and handle null
        /// before using the value as a bool, for example by testing BoldText == true.
        /// </summary>
        public bool? BoldText { get; set; }

        public double FocusBoostPercent { get; set; }

        /// <summary>
        /// Arguments map by position to the five properties in the order they are declared;
        /// fontSize and focusBoostPercent are both double, so swapping them at a call site still
        /// compiles.
        /// </summary>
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
        public Bookmark Bookmark { get; set; }

        public BookmarkEventArgs(Bookmark bookmark)
        {
            Bookmark = bookmark;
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
        /// Null when the raising control had nothing selected; handlers must allow for that.
        /// </summary>
        public DocumentInformation DocumentInformation { get; set; }
        public DocumentInformationEventArgs(DocumentInformation documentInformation)
        {
            DocumentInformation = documentInformation;
        }
    }

    /// <summary>
    /// CountOfChecked is taken after the changed attachment's flag is updated, so it already
    /// includes this change.
    /// </summary>
    public class SecureAttachmentCheckChangedArgs : EventArgs
    {
        public AttachmentToSecure Attachment;
        public int CountOfChecked;
        public bool IsChecked;

        /// <summary>
        /// Stores the three values as given; no check ties CountOfChecked to IsChecked, so keeping
        /// them consistent falls to the raising code.
        /// </summary>
        public SecureAttachmentCheckChangedArgs(AttachmentToSecure attachment, int countOfChecked, bool isChecked)
        {
            this.Attachment = attachment;
            this.CountOfChecked = countOfChecked;
            this.IsChecked = isChecked;
        }
    }

    public class TextEnteredEventArgs : EventArgs
    {
        public String EnteredText;
        public TextEnteredEventArgs(String enteredText)
        {
            this.EnteredText = enteredText;
        }
    }
    #endregion

    public class NavigateEventArgs : EventArgs
    {
        public TaxonomyEntry NavigateItem { get; set; }

        public NavigateEventArgs(TaxonomyEntry navigateItem)
        {
            NavigateItem = navigateItem;
        }
    }

    public class PathConversionEventArgs : EventArgs
    {
        public String BrowserModelPath { get; set; }
        public String FileTempPath { get; set; }
        public String ExcelTempPath { get; set; }
        public String PreviewTempPath { get; set; }
        public String HybridTempPath { get; set; }

        /// <summary>
        /// All five parameters are strings, so a call that passes two paths in the wrong order
        /// compiles and silently swaps them; the order is browser model, file, Excel, preview,
        /// hybrid.
        /// </summary>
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
        /// The filing whose Remove button was pressed.
        /// </summary>
        public TaxonomyEntry RemovedItem;

        public RemoveFilingEventArgs(TaxonomyEntry removedItem)
        {
            this.RemovedItem = removedItem;
        }
    }

    public class SimpleChoiceEventArgs : EventArgs
    {
        public String Question;
        public List<String> Choices;
        /// <summary>
        /// Keeps the caller's list instance rather than a copy, so items added or removed through
        /// either reference show up in the other.
        /// </summary>
        public SimpleChoiceEventArgs(String question, List<String> choices)
        {
            Question = question;
            Choices = choices;
        }
    }
}
