// Stand-in for: the Word part of the Visual Studio Tools for Office runtime (Microsoft.Office.Tools.Word): the VSTO view
// of a Word document (DocumentExtensions.GetVstoObject), its control collection (AddContentControl, named controls) and
// the content control it returns. Everything acts on the Word stand-in's document underneath.
namespace Microsoft.Office.Tools.Word
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Office.Core;
    using Word = Microsoft.Office.Interop.Word;

    /// <summary>The VSTO host item of a Word document.</summary>
    public interface Document
    {
        Word.Document InnerObject { get; }
        CustomXMLParts CustomXMLParts { get; }
        ControlCollection Controls { get; }
    }

    /// <summary>The named controls the add-in put on a document.</summary>
    public interface ControlCollection
    {
        int Count { get; }
        bool Contains(string name);
        ContentControl AddContentControl(Word.Range range, string name, Word.WdContentControlType type);
        ContentControl AddContentControl(string name, Word.WdContentControlType type);
    }

    /// <summary>A content control added through the VSTO control collection.</summary>
    public interface ContentControl
    {
        Word.ContentControl InnerObject { get; }
        string Name { get; }
        string ID { get; }
        string Tag { get; set; }
        string Title { get; set; }
        Word.Range Range { get; }
        void SetPlaceholderText(Word.BuildingBlock BuildingBlock, Word.Range Range, string Text);
        void Delete(bool DeleteContents = false);
    }

    public class DocumentImpl : Document
    {
        private readonly ControlCollectionImpl controls;

        public DocumentImpl(Word.Document document)
        {
            InnerObject = document;
            controls = new ControlCollectionImpl(document);
        }

        public Word.Document InnerObject { get; private set; }
        public CustomXMLParts CustomXMLParts { get { return InnerObject.CustomXMLParts; } }
        public ControlCollection Controls { get { return controls; } }
    }

    public class ControlCollectionImpl : ControlCollection
    {
        private readonly Word.Document document;
        private readonly Dictionary<string, ContentControl> controls = new Dictionary<string, ContentControl>(StringComparer.OrdinalIgnoreCase);

        public ControlCollectionImpl(Word.Document document) { this.document = document; }

        public int Count { get { return controls.Count; } }
        public bool Contains(string name) { return controls.ContainsKey(name); }

        /// <summary>Adds a content control over the range.</summary>
        public ContentControl AddContentControl(Word.Range range, string name, Word.WdContentControlType type)
        {
            if (controls.ContainsKey(name)) throw new ControlNameAlreadyExistsException("A control named " + name + " already exists.");
            object r = range;
            var control = new ContentControlImpl(name, document.ContentControls.Add(type, ref r));
            controls.Add(name, control);
            return control;
        }

        /// <summary>Adds a content control at the selection.</summary>
        public ContentControl AddContentControl(string name, Word.WdContentControlType type)
        {
            return AddContentControl(document.Application.Selection.Range, name, type);
        }
    }

    public class ContentControlImpl : ContentControl
    {
        public ContentControlImpl(string name, Word.ContentControl control) { Name = name; InnerObject = control; }

        public Word.ContentControl InnerObject { get; private set; }
        public string Name { get; private set; }
        public string ID { get { return InnerObject.ID; } }
        public string Tag { get { return InnerObject.Tag; } set { InnerObject.Tag = value; } }
        public string Title { get { return InnerObject.Title; } set { InnerObject.Title = value; } }
        public Word.Range Range { get { return InnerObject.Range; } }

        public void SetPlaceholderText(Word.BuildingBlock BuildingBlock, Word.Range Range, string Text)
        {
            object text = Text;
            InnerObject.SetPlaceholderText(BuildingBlock, Range, ref text);
        }

        public void Delete(bool DeleteContents = false) { InnerObject.Delete(DeleteContents); }
    }
}

namespace Microsoft.Office.Tools.Word.Extensions
{
    using System.Runtime.CompilerServices;
    using Word = Microsoft.Office.Interop.Word;

    public static class DocumentExtensions
    {
        private static readonly ConditionalWeakTable<Word._Document, Document> hostItems = new ConditionalWeakTable<Word._Document, Document>();

        /// <summary>The VSTO host item of a document; the same one on every call for the same document.</summary>
        public static Document GetVstoObject(this Word._Document document, ApplicationFactory factory)
        {
            return hostItems.GetValue(document, d => new DocumentImpl((Word.Document)d));
        }
    }
}
