// Stand-in for the document server's SOAP endpoint (webservices/syseroctxdataservice.asmx): reads a
// SOAP 1.1 document/literal/wrapped request and writes the response or a fault, using the shapes of
// SydeNia's own client class (galteniaCTXDataService) so both sides agree on names, namespaces and types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using SydeNia.GalteniaCTXDataService;

namespace CtxServer
{
    /// <summary>One web method as the client declares it: its in and out parameters and the
    /// serializers for its request and response elements.</summary>
    public sealed class Operation
    {
        public string Name;
        public MethodInfo Method;
        public ParameterInfo[] InParams;
        public ParameterInfo[] OutParams;
        public bool HasResult;
        public XmlSerializer Request;
        public XmlSerializer Response;
    }

    /// <summary>The arguments of one call, by parameter name, and the outs a handler sets.</summary>
    public sealed class Call
    {
        public readonly Operation Op;
        public readonly Dictionary<string, object> Args = new Dictionary<string, object>();
        public readonly Dictionary<string, object> Outs = new Dictionary<string, object>();
        /// <summary>The address the client used, e.g. http://127.0.0.1:8790 (for links).</summary>
        public string BaseUrl = "";

        public Call(Operation op) { Op = op; }

        public object Arg(string name)
        {
            object v;
            return Args.TryGetValue(name, out v) ? v : null;
        }
        public string Str(string name) { return Arg(name) as string ?? ""; }
        public int Int(string name) { object v = Arg(name); return v is int ? (int)v : 0; }
        public bool Bool(string name) { object v = Arg(name); return v is bool && (bool)v; }
        public T Get<T>(string name) { object v = Arg(name); return v is T ? (T)v : default(T); }
        public void Out(string name, object value) { Outs[name] = value; }
    }

    public static class Soap
    {
        public const string Ns = "http://rss.galtenia.com/";
        const string EnvNs = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>Every web method of the client class, by name.</summary>
        public static Dictionary<string, Operation> LoadOperations()
        {
            var ops = new Dictionary<string, Operation>(StringComparer.Ordinal);
            var importer = new XmlReflectionImporter();
            foreach (MethodInfo m in typeof(galteniaCTXDataService).GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                var attr = m.GetCustomAttribute<SoapDocumentMethodAttribute>();
                if (attr == null) continue;
                var op = new Operation { Name = m.Name, Method = m };
                ParameterInfo[] ps = m.GetParameters();
                op.InParams = ps.Where(p => !p.IsOut).ToArray();
                op.OutParams = ps.Where(p => p.IsOut).ToArray();
                op.HasResult = m.ReturnType != typeof(void);

                var req = op.InParams.Select(p => Member(p.Name, p.ParameterType, new XmlAttributes(p))).ToArray();
                var res = new List<XmlReflectionMember>();
                if (op.HasResult) res.Add(Member(m.Name + "Result", m.ReturnType, new XmlAttributes(m.ReturnParameter)));
                foreach (ParameterInfo p in op.OutParams) res.Add(Member(p.Name, p.ParameterType.GetElementType(), new XmlAttributes(p)));

                string reqNs = Or(attr.RequestNamespace, Ns), resNs = Or(attr.ResponseNamespace, Ns);
                XmlMembersMapping reqMap = importer.ImportMembersMapping(Or(attr.RequestElementName, m.Name), reqNs, req, true);
                XmlMembersMapping resMap = importer.ImportMembersMapping(Or(attr.ResponseElementName, m.Name + "Response"), resNs, res.ToArray(), true);
                // Distinct keys, as the framework's own SOAP client gives them; otherwise two
                // mappings with the same member types clash in the serializer's cache.
                reqMap.SetKey(m.Name + ":Request");
                resMap.SetKey(m.Name + ":Response");
                XmlSerializer[] sers = XmlSerializer.FromMappings(new XmlMapping[] { reqMap, resMap });
                op.Request = sers[0];
                op.Response = sers[1];
                ops[m.Name] = op;
            }
            return ops;
        }

        static string Or(string a, string b) { return string.IsNullOrEmpty(a) ? b : a; }

        static XmlReflectionMember Member(string name, Type type, XmlAttributes attrs)
        {
            return new XmlReflectionMember { MemberName = name, MemberType = type, XmlAttributes = attrs };
        }

        /// <summary>Reads the body's first element: the operation name and its arguments.</summary>
        public static Call ReadRequest(Stream body, Dictionary<string, Operation> ops, out string opName)
        {
            var doc = new XmlDocument { PreserveWhitespace = false };
            doc.Load(body);
            var nsm = new XmlNamespaceManager(doc.NameTable);
            nsm.AddNamespace("s", EnvNs);
            XmlElement bodyEl = doc.SelectSingleNode("/s:Envelope/s:Body", nsm) as XmlElement;
            if (bodyEl == null) throw new SoapFault("Client", "The request has no SOAP 1.1 Body.");
            XmlElement opEl = bodyEl.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            if (opEl == null) throw new SoapFault("Client", "The SOAP Body is empty.");
            opName = opEl.LocalName;
            Operation op;
            if (opEl.NamespaceURI != Ns || !ops.TryGetValue(opEl.LocalName, out op))
                throw new SoapFault("Client", "Unknown operation " + opEl.LocalName + " in namespace " + opEl.NamespaceURI + ".");
            object[] values;
            using (var reader = new XmlNodeReader(opEl))
            {
                reader.MoveToContent();
                values = (object[])op.Request.Deserialize(reader);
            }
            var call = new Call(op);
            for (int i = 0; i < op.InParams.Length && i < values.Length; i++)
                call.Args[op.InParams[i].Name] = values[i];
            return call;
        }

        /// <summary>Writes the envelope with the result and the outs, in the client's order.</summary>
        public static byte[] WriteResponse(Call call, object result)
        {
            Operation op = call.Op;
            var values = new List<object>();
            if (op.HasResult) values.Add(Coerce(result, op.Method.ReturnType));
            foreach (ParameterInfo p in op.OutParams)
            {
                object v;
                call.Outs.TryGetValue(p.Name, out v);
                values.Add(Coerce(v, p.ParameterType.GetElementType()));
            }
            return Envelope(w => op.Response.Serialize(w, values.ToArray()));
        }

        public static byte[] WriteFault(string code, string message)
        {
            return Envelope(w =>
            {
                w.WriteStartElement("soap", "Fault", EnvNs);
                w.WriteStartElement("faultcode", "");
                w.WriteString("soap:" + code);
                w.WriteEndElement();
                w.WriteElementString("faultstring", "", message ?? "");
                w.WriteEndElement();
            });
        }

        static byte[] Envelope(Action<XmlWriter> writeBody)
        {
            var ms = new MemoryStream();
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), ConformanceLevel = ConformanceLevel.Document };
            using (XmlWriter w = XmlWriter.Create(ms, settings))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", EnvNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("soap", "Body", EnvNs);
                writeBody(w);
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            return ms.ToArray();
        }

        /// <summary>Handlers may answer with a list where the client declares an array, or leave a
        /// value type unset; both are turned into what the serializer expects.</summary>
        static object Coerce(object v, Type t)
        {
            if (v == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsArray && v is System.Collections.IEnumerable)
            {
                var items = ((System.Collections.IEnumerable)v).Cast<object>().ToArray();
                Array a = Array.CreateInstance(t.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) a.SetValue(items[i], i);
                return a;
            }
            return Convert.ChangeType(v, t);
        }
    }

    /// <summary>Answered as a SOAP Fault with HTTP 500; the client raises a SoapException.</summary>
    public class SoapFault : Exception
    {
        public readonly string Code;
        public SoapFault(string code, string message) : base(message) { Code = code; }
        public SoapFault(string message) : this("Server", message) { }
    }
}
