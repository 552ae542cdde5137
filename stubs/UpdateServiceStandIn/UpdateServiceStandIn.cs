// Stand-in for the updater's web service (AutoUpdateService.asmx, can't be had): a SOAP 1.1 server on loopback with the one
// operation UpdateProduct, answering from the update packages (*.zhakup: zips holding HakUpInfo.xhakup) kept in a folder.
// Answer: byte 0 then the package whose FromVer is the caller's version; else one status byte: 201 unknown application,
// 102 already the latest version, 101 no package from the caller's version, 202 server error.
// Usage: UpdateServiceStandIn.exe <packages folder> [port, default 8731]
using System;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Xml;

namespace UpdateServiceStandIn
{
    static class Program
    {
        const string Ns = "http://aspspider.net/elralor/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: UpdateServiceStandIn.exe <packages folder> [port]");
                return 2;
            }
            string folder = args[0];
            int port = args.Length > 1 ? int.Parse(args[1]) : 8731;
            HttpListener listener = new HttpListener();
            // Every path under these prefixes is answered, not only /AutoUpdateService.asmx, and
            // the SOAPAction header is never read, whereas an ASP.NET .asmx service picks the SOAP
            // 1.1 operation by SOAPAction.
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Update service stand-in listening on http://localhost:" + port + "/AutoUpdateService.asmx, packages in " + folder);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context, folder);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        static void Answer(HttpListenerContext context, string folder)
        {
            XmlDocument request = new XmlDocument();
            XmlElement call = null;
            try
            {
                request.Load(context.Request.InputStream);
                XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
                ns.AddNamespace("soap", SoapNs);
                ns.AddNamespace("u", Ns);
                call = (XmlElement)request.SelectSingleNode("/soap:Envelope/soap:Body/u:UpdateProduct", ns);
            }
            catch (XmlException)
            {
            }
            // Anything that is not a SOAP 1.1 UpdateProduct body gets this fault, including a GET
            // for ?WSDL and a SOAP 1.2 envelope, both of which an ASP.NET .asmx service answers.
            if (call == null)
            {
                Write(context, 500, "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Only UpdateProduct is served here.</faultstring></soap:Fault>");
                return;
            }
            string appName = Text(call, "appName");
            string lastVer = Text(call, "lastVer");
            byte[] result = UpdateProduct(folder, appName, lastVer);
            Console.WriteLine("UpdateProduct(" + appName + ", " + lastVer + "): " + (result.Length > 1 ? result.Length - 1 + " bytes" : "status " + result[0]));
            Write(context, 200, "<UpdateProductResponse xmlns=\"" + Ns + "\"><UpdateProductResult>" + Convert.ToBase64String(result)
                                + "</UpdateProductResult></UpdateProductResponse>");
        }

        static byte[] UpdateProduct(string folder, string appName, string lastVer)
        {
            try
            {
                Version current = new Version(lastVer);
                bool known = false;
                Version newest = current;
                foreach (string file in Directory.GetFiles(folder, "*.zhakup"))
                {
                    XmlDocument info = new XmlDocument();
                    using (ZipArchive zip = ZipFile.OpenRead(file))
                    {
                        ZipArchiveEntry entry = zip.GetEntry("HakUpInfo.xhakup");
                        if (entry == null)
                            continue;
                        using (Stream s = entry.Open())
                            info.Load(s);
                    }
                    if (Text(info.DocumentElement, "Name") != appName)
                        continue;
                    known = true;
                    Version to = new Version(Text(info.DocumentElement, "ToVer"));
                    if (new Version(Text(info.DocumentElement, "FromVer")) == current && to > current)
                    {
                        byte[] package = File.ReadAllBytes(file);
                        byte[] answer = new byte[package.Length + 1];
                        package.CopyTo(answer, 1);
                        return answer;
                    }
                    if (to > newest)
                        newest = to;
                }
                if (!known)
                    return new byte[] { 201 };
                return new byte[] { (byte)(newest > current ? 101 : 102) };
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                return new byte[] { 202 };
            }
        }

        static string Text(XmlNode parent, string name)
        {
            foreach (XmlNode child in parent.ChildNodes)
                if (child.LocalName == name)
                    return child.InnerText;
            return "";
        }

        static void Write(HttpListenerContext context, int status, string body)
        {
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + SoapNs
                                                  + "\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
