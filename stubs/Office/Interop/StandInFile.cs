// Stand-in for: the Office file formats. A stand-in document, workbook, presentation or mail item is saved as a small
// XML file that keeps its text, custom document properties and custom XML parts (and, for Word, bookmarks and content
// controls); opening such a file restores them. A plain-text file opens with its text (in Word, its line breaks as
// paragraph marks); a file in any other format opens empty, under its own name.
namespace Microsoft.Office.Core
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;

    public sealed class StandInFile
    {
        public string Kind = "";
        public string Text = "";
        public readonly List<KeyValuePair<string, string>> Fields = new List<KeyValuePair<string, string>>();
        public readonly List<Tuple<string, MsoDocProperties, object>> Properties = new List<Tuple<string, MsoDocProperties, object>>();
        public readonly List<KeyValuePair<string, string>> CustomXml = new List<KeyValuePair<string, string>>();
        public readonly List<Tuple<string, int, int>> Bookmarks = new List<Tuple<string, int, int>>();
        /// <summary>Content controls: tag, title, type, start, end, placeholder text.</summary>
        public readonly List<Tuple<string, string, int, int, int, string>> ContentControls = new List<Tuple<string, string, int, int, int, string>>();
        public readonly List<KeyValuePair<string, byte[]>> Attachments = new List<KeyValuePair<string, byte[]>>();

        public string Field(string name, string fallback = "")
        {
            foreach (var f in Fields) if (f.Key == name) return f.Value;
            return fallback;
        }

        public void Save(string path)
        {
            var root = new XElement("StandInOfficeFile", new XAttribute("kind", Kind),
                new XElement("Text", Text ?? ""),
                new XElement("Fields", Fields.Select(f => new XElement("Field", new XAttribute("name", f.Key), f.Value ?? ""))),
                new XElement("Properties", Properties.Select(p => new XElement("Property", new XAttribute("name", p.Item1), new XAttribute("type", (int)p.Item2), FormatValue(p.Item3)))),
                new XElement("CustomXmlParts", CustomXml.Select(p => new XElement("Part", new XAttribute("id", p.Key), p.Value))),
                new XElement("Bookmarks", Bookmarks.Select(b => new XElement("Bookmark", new XAttribute("name", b.Item1), new XAttribute("start", b.Item2), new XAttribute("end", b.Item3)))),
                new XElement("ContentControls", ContentControls.Select(c => new XElement("ContentControl", new XAttribute("tag", c.Item1 ?? ""), new XAttribute("title", c.Item2 ?? ""),
                    new XAttribute("type", c.Item3), new XAttribute("start", c.Item4), new XAttribute("end", c.Item5), new XAttribute("placeholder", c.Item6 ?? "")))),
                new XElement("Attachments", Attachments.Select(a => new XElement("Attachment", new XAttribute("name", a.Key), Convert.ToBase64String(a.Value ?? new byte[0])))));
            var dir = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            // Paragraph marks (\r) are written as character references, so reading the file back keeps them.
            using (var writer = XmlWriter.Create(path, new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize }))
                new XDocument(root).Save(writer);
        }

        /// <summary>Reads a saved stand-in file; a plain-text file gives its text, any other file an empty one of the given kind.</summary>
        public static StandInFile Load(string path, string kind)
        {
            var file = new StandInFile { Kind = kind };
            XDocument doc = null;
            try { doc = XDocument.Load(path, LoadOptions.PreserveWhitespace); }
            catch (XmlException) { }
            var root = doc == null ? null : doc.Root;
            if (root == null || root.Name.LocalName != "StandInOfficeFile")
            {
                string text = File.ReadAllText(path);
                if (text.IndexOf('\0') < 0) file.Text = kind == "Word" ? text.Replace("\r\n", "\r").Replace('\n', '\r') : text;
                return file;
            }
            file.Kind = (string)root.Attribute("kind") ?? kind;
            file.Text = (string)root.Element("Text") ?? "";
            foreach (var f in root.Elements("Fields").Elements("Field")) file.Fields.Add(new KeyValuePair<string, string>((string)f.Attribute("name"), f.Value));
            foreach (var p in root.Elements("Properties").Elements("Property"))
            {
                var type = (MsoDocProperties)(int)p.Attribute("type");
                file.Properties.Add(Tuple.Create((string)p.Attribute("name"), type, ParseValue(type, p.Value)));
            }
            foreach (var p in root.Elements("CustomXmlParts").Elements("Part")) file.CustomXml.Add(new KeyValuePair<string, string>((string)p.Attribute("id"), p.Value));
            foreach (var b in root.Elements("Bookmarks").Elements("Bookmark"))
                file.Bookmarks.Add(Tuple.Create((string)b.Attribute("name"), (int)b.Attribute("start"), (int)b.Attribute("end")));
            foreach (var c in root.Elements("ContentControls").Elements("ContentControl"))
                file.ContentControls.Add(Tuple.Create((string)c.Attribute("tag"), (string)c.Attribute("title"), (int)c.Attribute("type"), (int)c.Attribute("start"), (int)c.Attribute("end"), (string)c.Attribute("placeholder")));
            foreach (var a in root.Elements("Attachments").Elements("Attachment"))
                file.Attachments.Add(new KeyValuePair<string, byte[]>((string)a.Attribute("name"), Convert.FromBase64String(a.Value)));
            return file;
        }

        private static string FormatValue(object value)
        {
            if (value == null) return "";
            if (value is DateTime) return ((DateTime)value).ToString("o");
            if (value is IFormattable) return ((IFormattable)value).ToString(null, System.Globalization.CultureInfo.InvariantCulture);
            return value.ToString();
        }

        private static object ParseValue(MsoDocProperties type, string text)
        {
            var inv = System.Globalization.CultureInfo.InvariantCulture;
            switch (type)
            {
                case MsoDocProperties.msoPropertyTypeNumber: int i; return int.TryParse(text, System.Globalization.NumberStyles.Integer, inv, out i) ? (object)i : text;
                case MsoDocProperties.msoPropertyTypeFloat: double d; return double.TryParse(text, System.Globalization.NumberStyles.Float, inv, out d) ? (object)d : text;
                case MsoDocProperties.msoPropertyTypeBoolean: bool b; return bool.TryParse(text, out b) ? (object)b : text;
                case MsoDocProperties.msoPropertyTypeDate: DateTime t; return DateTime.TryParse(text, inv, System.Globalization.DateTimeStyles.RoundtripKind, out t) ? (object)t : text;
                default: return text;
            }
        }

        /// <summary>Copies the properties and custom XML parts of a stand-in document into this file.</summary>
        public void Capture(DocumentPropertiesImpl properties, CustomXMLPartsImpl parts)
        {
            Properties.Clear();
            if (properties != null)
                foreach (DocumentProperty p in properties) Properties.Add(Tuple.Create(p.Name, p.Type, p.Value));
            CustomXml.Clear();
            if (parts != null)
                foreach (CustomXMLPart p in parts) CustomXml.Add(new KeyValuePair<string, string>(p.Id, p.XML));
        }

        /// <summary>Puts this file's properties and custom XML parts into a stand-in document's collections.</summary>
        public void Restore(DocumentPropertiesImpl properties, CustomXMLPartsImpl parts)
        {
            foreach (var p in Properties) properties.Add(p.Item1, false, p.Item2, p.Item3, null);
            foreach (var p in CustomXml) parts.Restore(p.Key, p.Value);
        }

        /// <summary>The file name a save gives when the caller passes none or leaves out the extension.</summary>
        public static string WithExtension(string fileName, string extension)
        {
            return string.IsNullOrEmpty(Path.GetExtension(fileName)) ? fileName + extension : fileName;
        }
    }
}
