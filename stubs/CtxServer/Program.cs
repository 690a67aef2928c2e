// Stand-in for the suite's document server (the "CTX" web service the add-ins call at
// <WebRoot>/webservices/syseroctxdataservice.asmx). Usage: CtxServer.exe <port> <data file>.
// Listens on 127.0.0.1 only, answers SOAP POSTs from an in-memory store seeded from the data file,
// and runs until killed. The web pages the add-ins open in a browser are not served.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;

namespace CtxServer
{
    public static class Program
    {
        const string ServicePath = "/webservices/syseroctxdataservice.asmx";

        public static int Main(string[] args)
        {
            int port;
            if (args.Length != 2 || !int.TryParse(args[0], out port) || port <= 0 || port > 65535)
            {
                Console.Error.WriteLine("Usage: CtxServer.exe <port> <data file>");
                return 2;
            }
            if (!File.Exists(args[1]))
            {
                Console.Error.WriteLine("Data file not found: " + args[1]);
                return 2;
            }

            Store store = Store.Load(args[1]);
            Dictionary<string, Operation> ops = Soap.LoadOperations();
            var service = new Service(store);

            var listener = new HttpListener();
            string prefix = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("CtxServer listening on " + prefix);
            Console.Out.Flush();

            while (true)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (HttpListenerException) { break; }
                ThreadPool.QueueUserWorkItem(_ => Handle(ctx, ops, service));
            }
            return 0;
        }

        static void Handle(HttpListenerContext ctx, Dictionary<string, Operation> ops, Service service)
        {
            HttpListenerResponse res = ctx.Response;
            try
            {
                string path = ctx.Request.Url.AbsolutePath;
                if (!path.EndsWith(ServicePath, StringComparison.OrdinalIgnoreCase))
                {
                    Send(res, 404, "text/plain", System.Text.Encoding.UTF8.GetBytes("Not served by the document server stand-in: " + path));
                    return;
                }
                if (ctx.Request.HttpMethod != "POST")
                {
                    Send(res, 405, "text/plain", System.Text.Encoding.UTF8.GetBytes("POST a SOAP 1.1 request."));
                    return;
                }

                byte[] body;
                int status = 200;
                string opName = "?";
                try
                {
                    Call call = Soap.ReadRequest(ctx.Request.InputStream, ops, out opName);
                    call.BaseUrl = ctx.Request.Url.GetLeftPart(UriPartial.Authority);
                    object result = service.Invoke(call);
                    body = Soap.WriteResponse(call, result);
                }
                catch (SoapFault f)
                {
                    status = 500;
                    body = Soap.WriteFault(f.Code, f.Message);
                }
                catch (Exception ex)
                {
                    status = 500;
                    Exception inner = ex is System.Reflection.TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                    body = Soap.WriteFault(inner is SoapFault ? ((SoapFault)inner).Code : "Server", inner.Message);
                }
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + opName + " " + status);
                Send(res, status, "text/xml; charset=utf-8", body);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Request failed: " + ex.Message);
                try { res.Abort(); } catch { }
            }
        }

        static void Send(HttpListenerResponse res, int status, string contentType, byte[] body)
        {
            res.StatusCode = status;
            res.ContentType = contentType;
            res.ContentLength64 = body.Length;
            res.OutputStream.Write(body, 0, body.Length);
            res.OutputStream.Close();
        }
    }
}
