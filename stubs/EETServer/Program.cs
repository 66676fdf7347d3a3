// Stand-in for the EET service (Czech electronic registration of sales): answers POSTed SOAP
// "Trzba" requests like the service's SOAP interface, with a new FIK or an eet:Chyba error.
// Usage: mono EETServer.exe [prefix]   (default: env EASY_EET_URL, else http://127.0.0.1:8765/eet/)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace EETServer
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Eet = "http://fs.mfcr.cz/eet/schema/v3";

        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0]
                : Environment.GetEnvironmentVariable("EASY_EET_URL") ?? "http://127.0.0.1:8765/eet/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("EETServer listening on " + prefix);
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try
                {
                    string request;
                    using (StreamReader r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                        request = r.ReadToEnd();
                    string log;
                    byte[] reply = new UTF8Encoding(false).GetBytes(Answer(request, out log));
                    ctx.Response.StatusCode = 200;
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = reply.Length;
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + log);
                }
                catch (Exception ex) { Console.WriteLine("error: " + ex.Message); }
                finally { try { ctx.Response.Close(); } catch (Exception) { } }
                Console.Out.Flush();
            }
        }

        // Checks the request and builds the SOAP reply; log gets a one-line summary.
        static string Answer(string request, out string log)
        {
            string uuid = "", bkp = "";
            XElement result;
            try
            {
                // Only the DIC format and whether bkp equals the SHA-1 of pkp are checked here;
                // the stub ignores the WS-Security signature of the SOAP message and the PKP
                // signature, both of which the real EET service verifies before it issues a FIK.
                XElement trzba = XDocument.Parse(request).Descendants(Eet + "Trzba").First();
                XElement hlavicka = trzba.Element(Eet + "Hlavicka"), data = trzba.Element(Eet + "Data");
                XElement kody = trzba.Element(Eet + "KontrolniKody");
                uuid = (string)hlavicka.Attribute("uuid_zpravy") ?? "";
                bkp = kody.Element(Eet + "bkp").Value;
                byte[] pkp = Convert.FromBase64String(kody.Element(Eet + "pkp").Value);
                string dic = (string)data.Attribute("dic_popl") ?? "";
                if (!Regex.IsMatch(dic, "^CZ[0-9]{8,10}$"))
                    result = Chyba(6, "Neplatny format DIC poplatnika");
                else if (bkp != Bkp(pkp))
                    result = Chyba(5, "Neplatny kontrolni bezpecnostni kod poplatnika (BKP)");
                else
                    result = new XElement(Eet + "Potvrzeni", new XAttribute("fik", NewFik()), new XAttribute("test", "true"));
            }
            catch (Exception)
            {
                // Not XML, or no Trzba / Hlavicka / Data / KontrolniKody / pkp / bkp, or pkp not base64.
                result = Chyba(3, "Chyba XML struktury");
            }
            log = "uuid=" + uuid + " -> " + (result.Name.LocalName == "Potvrzeni"
                ? "fik=" + (string)result.Attribute("fik") : "kod " + (string)result.Attribute("kod"));

            XElement envelope = new XElement(Soap + "Envelope",
                new XAttribute(XNamespace.Xmlns + "soap", Soap), new XAttribute(XNamespace.Xmlns + "eet", Eet),
                new XElement(Soap + "Body",
                    new XElement(Eet + "Odpoved",
                        new XElement(Eet + "Hlavicka", new XAttribute("uuid_zpravy", uuid), new XAttribute("bkp", bkp),
                            new XAttribute("dat_prij", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz"))),
                        result)));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
        }

        static XElement Chyba(int kod, string text) =>
            new XElement(Eet + "Chyba", new XAttribute("kod", kod), new XAttribute("test", "true"), text);

        // Upper-case hex SHA-1 of the PKP in five groups of eight joined by "-".
        static string Bkp(byte[] pkp)
        {
            using (SHA1 sha = SHA1.Create())
            {
                string hex = string.Concat(sha.ComputeHash(pkp).Select(b => b.ToString("X2")));
                return string.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 8, 8)));
            }
        }

        // 39 characters: a Guid (8-4-4-4-12) plus "-" and two hex digits, lower-case.
        static string NewFik() => Guid.NewGuid().ToString("D") + "-" + Guid.NewGuid().ToString("N").Substring(0, 2);
    }
}
