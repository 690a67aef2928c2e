// Stand-in for: the Office core object model (Microsoft.Office.Core: document properties, custom XML parts, COM add-ins,
// command bars, shared enums). Custom XML parts are held as System.Xml documents; document properties in a list.
namespace Microsoft.Office.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;

    public enum MsoTriState
    {
        msoCTrue = 1,
        msoFalse = 0,
        msoTriStateMixed = -2,
        msoTriStateToggle = -3,
        msoTrue = -1
    }

    public enum MsoDocProperties
    {
        msoPropertyTypeNumber = 1,
        msoPropertyTypeBoolean = 2,
        msoPropertyTypeDate = 3,
        msoPropertyTypeString = 4,
        msoPropertyTypeFloat = 5
    }

    public enum MsoAutomationSecurity
    {
        msoAutomationSecurityLow = 1,
        msoAutomationSecurityByUI = 2,
        msoAutomationSecurityForceDisable = 3
    }

    public enum MsoCustomXMLNodeType
    {
        msoCustomXMLNodeElement = 1,
        msoCustomXMLNodeAttribute = 2,
        msoCustomXMLNodeText = 3,
        msoCustomXMLNodeCData = 4,
        msoCustomXMLNodeProcessingInstruction = 7,
        msoCustomXMLNodeComment = 8,
        msoCustomXMLNodeDocument = 9
    }

    public enum MsoCTPDockPosition
    {
        msoCTPDockPositionLeft = 0,
        msoCTPDockPositionTop = 1,
        msoCTPDockPositionRight = 2,
        msoCTPDockPositionBottom = 3,
        msoCTPDockPositionFloating = 4
    }

    [ComImport, Guid("66bafdcc-1506-40f8-a96c-7cf092df1316")]
    public interface CommandBars : IEnumerable
    {
        void ExecuteMso(string idMso);
    }

    [ComImport, Guid("9b46f70b-4c08-4cc7-9c2b-f568676bcecb")]
    public interface COMAddIn
    {
        string ProgId { get; }
        string Description { get; set; }
        bool Connect { get; set; }
        /// <summary>The add-in's automation object, reached late-bound.</summary>
        dynamic Object { get; set; }
    }

    [ComImport, Guid("29739300-2abb-4e07-95f8-b3617d01628d")]
    public interface COMAddIns : IEnumerable
    {
        int Count { get; }
        COMAddIn Item([In] ref object Index);
    }

    [ComImport, Guid("318ecacc-a9fa-48ac-9fe9-2d0b923889a3")]
    public interface DocumentProperty
    {
        string Name { get; set; }
        object Value { get; set; }
        MsoDocProperties Type { get; set; }
        bool LinkToContent { get; set; }
        string LinkSource { get; set; }
        void Delete();
    }

    [ComImport, Guid("79613671-9e95-4334-9a6f-d9b47faaca99")]
    public interface DocumentProperties : IEnumerable
    {
        int Count { get; }
        DocumentProperty this[object Index] { get; }
        DocumentProperty Add(string Name, bool LinkToContent, [Optional] object Type, [Optional] object Value, [Optional] object LinkSource);
    }

    [ComImport, Guid("bbd2ab5f-5276-4921-acf7-cf0fdb162e2c")]
    public interface CustomXMLPrefixMappings : IEnumerable
    {
        int Count { get; }
        void AddNamespace(string Prefix, string NamespaceURI);
        string LookupNamespace(string Prefix);
        string LookupPrefix(string NamespaceURI);
    }

    [ComImport, Guid("3c12527a-92be-49fe-8059-72958ba0efec")]
    public interface CustomXMLNodes : IEnumerable
    {
        int Count { get; }
        /// <summary>One-based, as in Office.</summary>
        CustomXMLNode this[int Index] { get; }
    }

    [ComImport, Guid("1c09cff1-3849-4413-83e4-70638caa58a9")]
    public interface CustomXMLNode
    {
        CustomXMLNodes Attributes { get; }
        string BaseName { get; }
        CustomXMLNodes ChildNodes { get; }
        CustomXMLNode FirstChild { get; }
        CustomXMLNode LastChild { get; }
        CustomXMLNode NextSibling { get; }
        CustomXMLNode PreviousSibling { get; }
        CustomXMLNode ParentNode { get; }
        string NamespaceURI { get; }
        MsoCustomXMLNodeType NodeType { get; }
        string NodeValue { get; set; }
        CustomXMLPart OwnerPart { get; }
        string Text { get; set; }
        string XML { get; }
        string XPath { get; }
        void AppendChildNode(string Name = null, string NamespaceURI = null, MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, string NodeValue = null);
        void AppendChildSubtree(string XML);
        void Delete();
        bool HasChildNodes();
        void InsertNodeBefore(string Name = null, string NamespaceURI = null, MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, string NodeValue = null, CustomXMLNode NextSibling = null);
        void RemoveChild(CustomXMLNode Child);
        CustomXMLNodes SelectNodes(string XPath);
        CustomXMLNode SelectSingleNode(string XPath);
    }

    [ComImport, Guid("f5a41667-22d1-4287-9b19-1d8e8f5408c4")]
    public interface CustomXMLPart
    {
        string Id { get; }
        bool BuiltIn { get; }
        CustomXMLNode DocumentElement { get; }
        string NamespaceURI { get; }
        CustomXMLPrefixMappings NamespaceManager { get; }
        string XML { get; }
        void AddNode(CustomXMLNode Parent, string Name = null, string NamespaceURI = null, CustomXMLNode NextSibling = null, MsoCustomXMLNodeType NodeType = MsoCustomXMLNodeType.msoCustomXMLNodeElement, string NodeValue = null);
        void Delete();
        bool Load(string FilePath);
        bool LoadXML(string XML);
        CustomXMLNodes SelectNodes(string XPath);
        CustomXMLNode SelectSingleNode(string XPath);
    }

    [ComImport, Guid("21786e31-49b0-4676-91c6-4e45f827277d")]
    public interface CustomXMLParts : IEnumerable
    {
        int Count { get; }
        /// <summary>By one-based position or by part id.</summary>
        CustomXMLPart this[object Index] { get; }
        CustomXMLPart Add(string XML = null, object SchemaCollection = null);
        CustomXMLPart SelectByID(string Id);
        CustomXMLParts SelectByNamespace(string NamespaceURI);
    }

    public class CommandBarsImpl : CommandBars
    {
        public List<string> Executed { get; } = new List<string>();
        /// <summary>
        /// ExecuteMso in this stub only appends the given id to Executed and runs nothing, whereas
        /// Office runs the built-in command that the id names.
        /// </summary>
        public void ExecuteMso(string idMso) { Executed.Add(idMso); }
        /// <summary>
        /// This stub enumerates no command bars at all, while Office's CommandBars enumerates the
        /// application's command bars.
        /// </summary>
        public IEnumerator GetEnumerator() { yield break; }
    }

    public class COMAddInImpl : COMAddIn
    {
        public COMAddInImpl(string progId, object obj) { ProgId = progId; Object = obj; Connect = true; }
        public string ProgId { get; private set; }
        public string Description { get; set; }
        public bool Connect { get; set; }
        public dynamic Object { get; set; }
    }

    public class COMAddInsImpl : COMAddIns
    {
        private readonly List<COMAddIn> items = new List<COMAddIn>();
        public void Add(COMAddIn addIn) { items.Add(addIn); }
        public int Count { get { return items.Count; } }
        public COMAddIn Item(ref object Index)
        {
            if (Index is int) return items[(int)Index - 1];
            var progId = Convert.ToString(Index);
            var found = items.FirstOrDefault(a => string.Equals(a.ProgId, progId, StringComparison.OrdinalIgnoreCase));
            if (found == null) throw new COMException("The COM add-in is not registered: " + Index);
            return found;
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class DocumentPropertyImpl : DocumentProperty
    {
        internal DocumentPropertiesImpl Owner;
        public string Name { get; set; }
        public object Value { get; set; }
        public MsoDocProperties Type { get; set; }
        /// <summary>
        /// This stub only stores LinkToContent and LinkSource: a linked property keeps whatever
        /// Value it was given, whereas Office takes a linked property's value from the content
        /// named by LinkSource.
        /// </summary>
        public bool LinkToContent { get; set; }
        public string LinkSource { get; set; }
        public void Delete() { if (Owner != null) Owner.Remove(this); }
    }

    /// <summary>Custom document properties of a stand-in document, workbook or presentation.</summary>
    public class DocumentPropertiesImpl : DocumentProperties
    {
        private readonly List<DocumentPropertyImpl> items = new List<DocumentPropertyImpl>();

        public event EventHandler Changed;

        public int Count { get { return items.Count; } }

        public DocumentProperty this[object Index]
        {
            get
            {
                if (Index is int) return items[(int)Index - 1];
                var name = Convert.ToString(Index);
                var found = items.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
                if (found == null) throw new ArgumentException("Value does not fall within the expected range: " + name);
                return found;
            }
        }

        public DocumentProperty Add(string Name, bool LinkToContent, object Type, object Value, object LinkSource)
        {
            if (items.Any(p => string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase)))
                throw new ArgumentException("A property with this name already exists: " + Name);
            var p = new DocumentPropertyImpl
            {
                Owner = this,
                Name = Name,
                LinkToContent = LinkToContent,
                Type = Type is MsoDocProperties ? (MsoDocProperties)Type : Type is int ? (MsoDocProperties)(int)Type : MsoDocProperties.msoPropertyTypeString,
                Value = Value is System.Reflection.Missing ? null : Value,
                LinkSource = LinkSource as string
            };
            items.Add(p);
            OnChanged();
            return p;
        }

        internal void Remove(DocumentPropertyImpl p) { if (items.Remove(p)) OnChanged(); }

        internal void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }

        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }

    }

    public class CustomXMLPrefixMappingsImpl : CustomXMLPrefixMappings
    {
        internal readonly XmlNamespaceManager Manager;
        internal CustomXMLPrefixMappingsImpl(XmlNameTable table) { Manager = new XmlNamespaceManager(table); }
        public int Count { get { return Manager.GetNamespacesInScope(XmlNamespaceScope.Local).Count; } }
        public void AddNamespace(string Prefix, string NamespaceURI) { Manager.AddNamespace(Prefix, NamespaceURI); }
        public string LookupNamespace(string Prefix) { return Manager.LookupNamespace(Prefix); }
        public string LookupPrefix(string NamespaceURI) { return Manager.LookupPrefix(NamespaceURI); }
        public IEnumerator GetEnumerator() { return Manager.GetNamespacesInScope(XmlNamespaceScope.Local).GetEnumerator(); }
    }

    public class CustomXMLNodesImpl : CustomXMLNodes
    {
        private readonly List<CustomXMLNode> nodes;
        internal CustomXMLNodesImpl(IEnumerable<CustomXMLNode> nodes) { this.nodes = nodes.ToList(); }
        public int Count { get { return nodes.Count; } }
        public CustomXMLNode this[int Index] { get { return nodes[Index - 1]; } }
        public IEnumerator GetEnumerator() { return nodes.GetEnumerator(); }
    }

    public class CustomXMLNodeImpl : CustomXMLNode
    {
        internal readonly XmlNode Node;
        private readonly CustomXMLPartImpl part;

        internal CustomXMLNodeImpl(CustomXMLPartImpl part, XmlNode node) { this.part = part; Node = node; }

        internal static CustomXMLNode Wrap(CustomXMLPartImpl part, XmlNode node) { return node == null ? null : new CustomXMLNodeImpl(part, node); }

        private CustomXMLNodes Wrap(IEnumerable nodes) { return new CustomXMLNodesImpl(nodes.Cast<XmlNode>().Select(n => Wrap(part, n))); }

        public CustomXMLNodes Attributes { get { return Wrap(Node.Attributes == null ? (IEnumerable)new XmlNode[0] : Node.Attributes); } }
        public string BaseName { get { return Node.LocalName; } }
        public CustomXMLNodes ChildNodes { get { return Wrap(Node.ChildNodes); } }
        public CustomXMLNode FirstChild { get { return Wrap(part, Node.FirstChild); } }
        public CustomXMLNode LastChild { get { return Wrap(part, Node.LastChild); } }
        public CustomXMLNode NextSibling { get { return Wrap(part, Node.NextSibling); } }
        public CustomXMLNode PreviousSibling { get { return Wrap(part, Node.PreviousSibling); } }
        public CustomXMLNode ParentNode
        {
            get { return Wrap(part, Node is XmlAttribute ? ((XmlAttribute)Node).OwnerElement : Node.ParentNode); }
        }
        public string NamespaceURI { get { return Node.NamespaceURI; } }
        public MsoCustomXMLNodeType NodeType
        {
            get
            {
                switch (Node.NodeType)
                {
                    case XmlNodeType.Attribute: return MsoCustomXMLNodeType.msoCustomXMLNodeAttribute;
                    case XmlNodeType.Text: return MsoCustomXMLNodeType.msoCustomXMLNodeText;
                    case XmlNodeType.CDATA: return MsoCustomXMLNodeType.msoCustomXMLNodeCData;
                    case XmlNodeType.ProcessingInstruction: return MsoCustomXMLNodeType.msoCustomXMLNodeProcessingInstruction;
                    case XmlNodeType.Comment: return MsoCustomXMLNodeType.msoCustomXMLNodeComment;
                    case XmlNodeType.Document: return MsoCustomXMLNodeType.msoCustomXMLNodeDocument;
                    default: return MsoCustomXMLNodeType.msoCustomXMLNodeElement;
                }
            }
        }
        public string NodeValue
        {
            get { return Node.NodeType == XmlNodeType.Element ? Node.InnerText : Node.Value; }
            set { if (Node.NodeType == XmlNodeType.Element) Node.InnerText = value; else Node.Value = value; part.OnChanged(); }
        }
        public CustomXMLPart OwnerPart { get { return part; } }
        public string Text { get { return Node.InnerText; } set { Node.InnerText = value; part.OnChanged(); } }
        public string XML { get { return Node.OuterXml; } }
        public string XPath
        {
            get
            {
                var parts = new List<string>();
                for (var n = Node; n != null && n.NodeType != XmlNodeType.Document; n = n is XmlAttribute ? ((XmlAttribute)n).OwnerElement : n.ParentNode)
                    parts.Insert(0, (n is XmlAttribute ? "@" : "") + n.Name);
                return "/" + string.Join("/", parts);
            }
        }

        public void AppendChildNode(string Name, string NamespaceURI, MsoCustomXMLNodeType NodeType, string NodeValue)
        {
            part.InsertNode(Node, Name, NamespaceURI, null, NodeType, NodeValue);
        }

        public void InsertNodeBefore(string Name, string NamespaceURI, MsoCustomXMLNodeType NodeType, string NodeValue, CustomXMLNode NextSibling)
        {
            var parent = NextSibling != null ? ((CustomXMLNodeImpl)NextSibling).Node.ParentNode : Node;
            part.InsertNode(parent, Name, NamespaceURI, NextSibling, NodeType, NodeValue);
        }

        public void AppendChildSubtree(string XML)
        {
            var fragment = Node.OwnerDocument ?? (XmlDocument)Node;
            var holder = fragment.CreateDocumentFragment();
            holder.InnerXml = XML;
            Node.AppendChild(holder);
            part.OnChanged();
        }

        public void Delete()
        {
            var attr = Node as XmlAttribute;
            if (attr != null) attr.OwnerElement.Attributes.Remove(attr);
            else if (Node.ParentNode != null) Node.ParentNode.RemoveChild(Node);
            part.OnChanged();
        }

        public bool HasChildNodes() { return Node.HasChildNodes; }

        public void RemoveChild(CustomXMLNode Child) { Child.Delete(); }

        public CustomXMLNodes SelectNodes(string XPath) { return Wrap(Node.SelectNodes(XPath, part.Mapped())); }

        public CustomXMLNode SelectSingleNode(string XPath) { return Wrap(part, Node.SelectSingleNode(XPath, part.Mapped())); }
    }

    public class CustomXMLPartImpl : CustomXMLPart
    {
        internal readonly XmlDocument Document = new XmlDocument();
        internal readonly CustomXMLPrefixMappingsImpl Namespaces;
        private readonly CustomXMLPartsImpl owner;

        internal CustomXMLPartImpl(CustomXMLPartsImpl owner, string id, string xml, bool builtIn)
        {
            this.owner = owner;
            Id = id;
            BuiltIn = builtIn;
            Namespaces = new CustomXMLPrefixMappingsImpl(Document.NameTable);
            if (!string.IsNullOrEmpty(xml)) Document.LoadXml(xml);
        }

        public string Id { get; private set; }
        public bool BuiltIn { get; private set; }
        public CustomXMLNode DocumentElement { get { return CustomXMLNodeImpl.Wrap(this, Document.DocumentElement); } }
        public string NamespaceURI { get { return Document.DocumentElement == null ? "" : Document.DocumentElement.NamespaceURI; } }
        public CustomXMLPrefixMappings NamespaceManager { get { return Namespaces; } }
        public string XML { get { return Document.OuterXml; } }

        internal void OnChanged() { if (owner != null) owner.OnChanged(); }

        /// <summary>As in Office, queries know the part's namespaces by the prefixes ns0, ns1, ... in the order the part
        /// declares them (here: their first use in document order); a prefix the caller mapped itself stays as it is.</summary>
        internal XmlNamespaceManager Mapped()
        {
            var uris = Document.SelectNodes("//* | //@*").Cast<XmlNode>().Select(n => n.NamespaceURI)
                .Where(u => u != "" && u != "http://www.w3.org/2000/xmlns/" && u != "http://www.w3.org/XML/1998/namespace").Distinct().ToList();
            for (int i = 0; i < uris.Count; i++)
                if (Namespaces.Manager.LookupNamespace("ns" + i) == null) Namespaces.Manager.AddNamespace("ns" + i, uris[i]);
            return Namespaces.Manager;
        }

        internal void InsertNode(XmlNode parent, string name, string ns, CustomXMLNode nextSibling, MsoCustomXMLNodeType type, string value)
        {
            XmlNode created;
            switch (type)
            {
                case MsoCustomXMLNodeType.msoCustomXMLNodeAttribute:
                    var attr = Document.CreateAttribute(name, ns ?? "");
                    attr.Value = value ?? "";
                    ((XmlElement)parent).Attributes.Append(attr);
                    OnChanged();
                    return;
                case MsoCustomXMLNodeType.msoCustomXMLNodeText: created = Document.CreateTextNode(value ?? ""); break;
                case MsoCustomXMLNodeType.msoCustomXMLNodeCData: created = Document.CreateCDataSection(value ?? ""); break;
                case MsoCustomXMLNodeType.msoCustomXMLNodeComment: created = Document.CreateComment(value ?? ""); break;
                case MsoCustomXMLNodeType.msoCustomXMLNodeProcessingInstruction: created = Document.CreateProcessingInstruction(name, value ?? ""); break;
                default:
                    // A new element takes the parent's namespace when none is given, as Office does.
                    var uri = string.IsNullOrEmpty(ns) ? (parent.NodeType == XmlNodeType.Element ? parent.NamespaceURI : "") : ns;
                    created = Document.CreateElement(name, uri);
                    if (!string.IsNullOrEmpty(value)) created.InnerText = value;
                    break;
            }
            if (nextSibling != null) parent.InsertBefore(created, ((CustomXMLNodeImpl)nextSibling).Node);
            else parent.AppendChild(created);
            OnChanged();
        }

        public void AddNode(CustomXMLNode Parent, string Name, string NamespaceURI, CustomXMLNode NextSibling, MsoCustomXMLNodeType NodeType, string NodeValue)
        {
            InsertNode(((CustomXMLNodeImpl)Parent).Node, Name, NamespaceURI, NextSibling, NodeType, NodeValue);
        }

        public void Delete() { if (owner != null) owner.Remove(this); }

        public bool Load(string FilePath) { Document.Load(FilePath); OnChanged(); return true; }

        public bool LoadXML(string XML) { Document.LoadXml(XML); OnChanged(); return true; }

        public CustomXMLNodes SelectNodes(string XPath)
        {
            return new CustomXMLNodesImpl(Document.SelectNodes(XPath, Mapped()).Cast<XmlNode>().Select(n => CustomXMLNodeImpl.Wrap(this, n)));
        }

        public CustomXMLNode SelectSingleNode(string XPath) { return CustomXMLNodeImpl.Wrap(this, Document.SelectSingleNode(XPath, Mapped())); }
    }

    /// <summary>The custom XML parts of a stand-in document (or a selection of them).</summary>
    public class CustomXMLPartsImpl : CustomXMLParts
    {
        private readonly List<CustomXMLPart> parts;
        private readonly CustomXMLPartsImpl source;

        public event EventHandler Changed;

        /// <summary>
        /// A new collection in this stub starts with no parts, whereas a document in Office already
        /// holds its built-in parts, such as the core document properties.
        /// </summary>
        public CustomXMLPartsImpl() { parts = new List<CustomXMLPart>(); }

        private CustomXMLPartsImpl(CustomXMLPartsImpl source, IEnumerable<CustomXMLPart> selection) { this.source = source; parts = selection.ToList(); }

        public int Count { get { return parts.Count; } }

        public CustomXMLPart this[object Index]
        {
            get
            {
                if (Index is int) return parts[(int)Index - 1];
                return SelectByID(Convert.ToString(Index));
            }
        }

        /// <summary>
        /// This stub ignores SchemaCollection and checks the XML against no schema, whereas Office
        /// uses the given schemas to validate the new part.
        /// </summary>
        public CustomXMLPart Add(string XML, object SchemaCollection)
        {
            if (source != null) return source.Add(XML, SchemaCollection);
            var part = new CustomXMLPartImpl(this, "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}", XML, false);
            parts.Add(part);
            OnChanged();
            return part;
        }

        /// <summary>Adds a part that keeps a given id, as when a saved document is opened again.</summary>
        public CustomXMLPart Restore(string id, string xml)
        {
            var part = new CustomXMLPartImpl(this, id, xml, false);
            parts.Add(part);
            return part;
        }

        public CustomXMLPart SelectByID(string Id) { return parts.FirstOrDefault(p => p.Id == Id); }

        public CustomXMLParts SelectByNamespace(string NamespaceURI)
        {
            return new CustomXMLPartsImpl(this, parts.Where(p => p.NamespaceURI == NamespaceURI));
        }

        internal void Remove(CustomXMLPart part)
        {
            if (source != null) { source.Remove(part); parts.Remove(part); return; }
            if (parts.Remove(part)) OnChanged();
        }

        internal void OnChanged()
        {
            if (source != null) { source.OnChanged(); return; }
            if (Changed != null) Changed(this, EventArgs.Empty);
        }

        public IEnumerator GetEnumerator() { return parts.ToList().GetEnumerator(); }
    }
}
