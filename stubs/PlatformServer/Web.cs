// Stand-in for the platform's web server (not part of this project): its web folder under
// /nes/ (GET serves a file, PUT stores one) and its web service /CommWebservice/Service.asmx
// (SOAP 1.1), over HTTP on 127.0.0.1.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace PlatformServer
{
    public class Web
    {
        private readonly Data data;
        private readonly object gate;
        private readonly string root;

        public Web(Data data, object gate, string root)
        {
            this.data = data;
            this.gate = gate;
            this.root = root;
        }

        public void Start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Web server on 127.0.0.1:" + port);
            new Thread(() => Listen(listener)) { IsBackground = true }.Start();
        }

        private void Listen(HttpListener listener)
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Web: " + ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            Console.WriteLine("<- " + request.HttpMethod + " " + path);
            if (path.Equals("/CommWebservice/Service.asmx", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                Write(context.Response, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Soap(body)));
                return;
            }
            string file = Path.GetFullPath(Path.Combine(root, path.TrimStart('/')));
            if (!path.StartsWith("/nes/") || !file.StartsWith(Path.GetFullPath(root) + Path.DirectorySeparatorChar))
            {
                Write(context.Response, 404, "text/plain", new byte[0]);
            }
            else if (request.HttpMethod == "PUT")
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (FileStream output = File.Create(file))
                {
                    request.InputStream.CopyTo(output);
                }
                Write(context.Response, 201, "text/plain", new byte[0]);
            }
            else if (File.Exists(file))
            {
                string type = file.EndsWith(".htm") ? "text/html; charset=utf-8" : file.EndsWith(".gif") ? "image/gif" : "application/octet-stream";
                Write(context.Response, 200, type, File.ReadAllBytes(file));
            }
            else
            {
                Write(context.Response, 404, "text/plain", new byte[0]);
            }
        }

        private static void Write(HttpListenerResponse response, int status, string type, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>
        /// Answers one SOAP call: the method is the body's first element, its arguments the
        /// method element's children in order.
        /// </summary>
        private string Soap(string body)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(body);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("soap", "http://schemas.xmlsoap.org/soap/envelope/");
            XmlElement call = (XmlElement)doc.SelectSingleNode("/soap:Envelope/soap:Body/*", ns);
            string[] args = call.ChildNodes.OfType<XmlElement>().Select(e => e.InnerText).ToArray();
            string result;
            lock (gate)
            {
                switch (call.LocalName)
                {
                    case "GetOnLineUser":
                        result = OnlineUsers(args[0]);
                        break;
                    case "UpdateUserExperience":
                        string[] p = args[0].Split('|');
                        User user = data.Users.FirstOrDefault(u => u.Name == p[0]);
                        if (user != null)
                        {
                            user.Experience += int.Parse(p[1]);
                        }
                        result = null;
                        break;
                    case "DelOnlinGame":
                        result = SecurityElement.Escape(DeleteGame(args[0]));
                        break;
                    default:
                        throw new InvalidOperationException("Unknown call " + call.LocalName);
                }
            }
            string method = call.LocalName;
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                + "<" + method + "Response xmlns=\"http://tempuri.org/\">"
                + (result == null ? "" : "<" + method + "Result>" + result + "</" + method + "Result>")
                + "</" + method + "Response></soap:Body></soap:Envelope>";
        }

        /// <summary>
        /// One row for each user named in the quoted list ('0','amy','o''k'), as an inline schema
        /// and a diffgram.
        /// </summary>
        private string OnlineUsers(string names)
        {
            string[] wanted = names.Split(new[] { "','" }, StringSplitOptions.None)
                .Select(n => n.Trim().Trim('\'').Replace("''", "'")).ToArray();
            DataTable table = new DataTable("users");
            table.Columns.Add("userid", typeof(int));
            table.Columns.Add("experience", typeof(int));
            table.Columns.Add("mainGrade", typeof(int));
            table.Columns.Add("升级所需经验", typeof(int));
            table.Columns.Add("等级排名", typeof(int));
            foreach (User u in data.Users.Where(u => wanted.Contains(u.Name)))
            {
                int rank = 1 + data.Users.Count(x => x.Experience > u.Experience);
                table.Rows.Add(u.UserId, u.Experience, u.Grade, (u.Grade + 1) * 100, rank);
            }
            DataSet ds = new DataSet("NewDataSet");
            ds.Tables.Add(table);
            ds.AcceptChanges();
            StringWriter xml = new StringWriter();
            ds.WriteXmlSchema(xml);
            ds.WriteXml(xml, XmlWriteMode.DiffGram);
            return xml.ToString().Replace("<?xml version=\"1.0\" encoding=\"utf-16\"?>", "").Replace("<NewDataSet>", "<NewDataSet xmlns=\"\">");
        }

        /// <summary>
        /// Removes the game "id|name|console" from the library; answers "code|message".
        /// </summary>
        private string DeleteGame(string game)
        {
            string[] p = game.Split('|');
            int removed = data.Games.RemoveAll(g => g.GameId.ToString() == p[0]);
            return removed > 0 ? "0|游戏" + p[1] + "已从游戏库中删除" : "1|游戏库中没有此游戏";
        }
    }
}
