// Part of the device stand-in: the devices' SOAP 1.1 web services over plain HTTP, read and
// answered in MTOM framing (multipart/related, root part application/xop+xml), as the client's
// MTOM bindings expect.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace DeviceStandIn
{
    internal sealed class HttpSide
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private readonly HttpListener _listener = new HttpListener();
        private readonly List<Device> _devices;
        private readonly SoapContracts _soap;

        public HttpSide(List<Device> devices, int port, SoapContracts soap)
        {
            _devices = devices;
            _soap = soap;
            foreach (Device d in devices)
                _listener.Prefixes.Add(string.Format("http://{0}:{1}/", d.IP, port));
        }

        public void Start()
        {
            _listener.Start();
            new Thread(() => {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = _listener.GetContext(); }
                    catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop() { _listener.Close(); }

        private void Handle(HttpListenerContext ctx)
        {
            string service = ctx.Request.Url.AbsolutePath.Trim('/');
            Device device = _devices.FirstOrDefault(d => d.IP.ToString() == ctx.Request.Url.Host);
            string operation = "?";
            int status = 200;
            string body;
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(ReadRootPart(ctx.Request));
                XmlElement request = Child(Child(doc.DocumentElement, "Body"), null);
                operation = request.LocalName;
                if (device == null || (service != "UserService" && service != "DeviceConfigurationService"))
                    throw new DeviceFault("No such service");
                body = _soap.ResponseBody(service, operation, request.NamespaceURI, Perform(device, operation, doc.DocumentElement, request));
            }
            catch (DeviceFault f)
            {
                status = 500;
                body = "<s:Fault xmlns:s=\"" + SoapNs + "\"><faultcode>s:Client</faultcode><faultstring xml:lang=\"en-US\">" +
                       System.Security.SecurityElement.Escape(f.Message) + "</faultstring></s:Fault>";
            }
            catch (Exception e)
            {
                status = 500;
                body = "<s:Fault xmlns:s=\"" + SoapNs + "\"><faultcode>s:Server</faultcode><faultstring>" +
                       System.Security.SecurityElement.Escape(e.Message) + "</faultstring></s:Fault>";
            }
            Console.WriteLine("{0} {1} {2} {3}", ctx.Request.Url.Host, service, operation, status);
            Reply(ctx.Response, status, "<s:Envelope xmlns:s=\"" + SoapNs + "\"><s:Body>" + body + "</s:Body></s:Envelope>");
        }

        private static Dictionary<string, string> Perform(Device device, string operation, XmlElement envelope, XmlElement request)
        {
            if (operation == "login")
                return new Dictionary<string, string> { { "Token.Token", device.Login(Text(request, "LoginName"), Text(request, "Password")) } };

            XmlElement header = Child(envelope, "Header");
            device.CheckSession(header == null ? null : Text(header, "Token"));
            switch (operation)
            {
            case "importUserInfo":
                XmlElement parameter = Child(request, "Parameter");
                string fileName = Text(parameter, "FileName");
                string id = fileName != null ? device.StartImport(fileName) : device.PollImport(parameter.InnerText.Trim());
                return new Dictionary<string, string> { { "Response.OperationStatusID", id }, { "Response.Result", "OperationSuccess" } };
            case "importRoleInfoFile":
                device.ImportRoleMap(Text(request, "FileName"));
                return new Dictionary<string, string> { { "Result", device.RoleMapResult } };
            case "exportUserInfo":
                return new Dictionary<string, string> { { "Response.FileName", device.ExportCombined() } };
            case "exportRoleInfoFile":
                return new Dictionary<string, string> { { "FileName", device.ExportRoleMap() } };
            }
            throw new DeviceFault("Operation not supported: " + operation);
        }

        private static XmlElement Child(XmlElement parent, string localName)
        {
            return parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => localName == null || e.LocalName == localName);
        }

        private static string Text(XmlElement scope, string localName)
        {
            XmlElement e = scope.GetElementsByTagName("*").OfType<XmlElement>().FirstOrDefault(x => x.LocalName == localName);
            return e == null ? null : e.InnerText;
        }

        // The SOAP envelope of a request: the root part of an MTOM package, or the whole body.
        private static string ReadRootPart(HttpListenerRequest request)
        {
            byte[] raw;
            using (var ms = new MemoryStream())
            {
                request.InputStream.CopyTo(ms);
                raw = ms.ToArray();
            }
            string contentType = request.ContentType ?? "";
            if (!contentType.StartsWith("multipart/related", StringComparison.OrdinalIgnoreCase))
                return Encoding.UTF8.GetString(raw);
            Encoding latin1 = Encoding.GetEncoding(28591);   // byte-for-byte, so offsets survive
            string all = latin1.GetString(raw);
            // Mono's client puts the boundary in MIME headers at the start of the body instead.
            if (!contentType.Contains("boundary="))
                contentType = all.Substring(0, all.IndexOf("\r\n\r\n", StringComparison.Ordinal));
            string boundary = contentType.Split(';', '\n').Select(p => p.Trim())
                .First(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase)).Substring(9).Trim('"');
            // The first MIME part is taken as the SOAP envelope without reading the start
            // parameter. In multipart/related, the root is the part that start names, and the
            // first part only when start is absent.
            int start = all.IndexOf("--" + boundary, StringComparison.Ordinal) + boundary.Length + 2;
            int end = all.IndexOf("\r\n--" + boundary, start, StringComparison.Ordinal);
            string part = all.Substring(start, end - start);
            string content = part.Substring(part.IndexOf("\r\n\r\n", StringComparison.Ordinal) + 4);
            return Encoding.UTF8.GetString(latin1.GetBytes(content));
        }

        private static void Reply(HttpListenerResponse response, int status, string envelope)
        {
            string boundary = "uuid:" + Guid.NewGuid();
            response.StatusCode = status;
            response.ContentType = "multipart/related; type=\"application/xop+xml\"; start=\"<root.message@device>\"; boundary=\"" +
                                   boundary + "\"; start-info=\"text/xml\"";
            byte[] bytes = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-ID: <root.message@device>\r\nContent-Transfer-Encoding: 8bit\r\n" +
                "Content-Type: application/xop+xml;charset=utf-8;type=\"text/xml\"\r\n\r\n" + envelope + "\r\n--" + boundary + "--\r\n");
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }
    }
}
