// Stand-in for the two servers the program talks to over HTTP: the update server (Server.xml naming
// the latest release, and that release's setup file, reached through the http_proxy setting) and
// the cloud platform (log-in with a user and password, upload of stored data).
// It listens on 127.0.0.1:<port> (plain HTTP/1.1 over a TcpListener), answers from its own state and keeps what is uploaded.
// From a shell: csharp -r:bin/tempbase2.exe -e 'tempbase2.Stubs.ServerStandIn.Run(8765, "2.1.0", "demo", "demo123", "/tmp/uploads");'
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace tempbase2.Stubs
{
    public class ServerStandIn
    {
        TcpListener listener;

        /// <summary>Release offered by Server.xml.</summary>
        public string ReleaseVersion;

        /// <summary>Cloud accounts: user name → password.</summary>
        public Dictionary<string, string> Users = new Dictionary<string, string>();

        /// <summary>JSON bodies of the accepted uploads, also written to UploadDir when set.</summary>
        public List<string> Uploads = new List<string>();
        public string UploadDir;

        public ServerStandIn(int port, string releaseVersion)
        {
            ReleaseVersion = releaseVersion;
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public static void Run(int port, string releaseVersion, string user, string password, string uploadDir)
        {
            var server = new ServerStandIn(port, releaseVersion) { UploadDir = uploadDir };
            server.Users[user] = password;
            server.Start();
            Console.WriteLine("listening on 127.0.0.1:" + port);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = listener.AcceptTcpClient();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    using (client)
                    {
                        try
                        {
                            Handle(client.GetStream());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// One HTTP/1.1 exchange. Through a proxy setting the request names the full URL
        /// ("GET http://host/path"), otherwise only the path.
        /// </summary>
        void Handle(NetworkStream stream)
        {
            var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string requestLine = ReadLine(stream);
            for (string line = ReadLine(stream); line != ""; line = ReadLine(stream))
            {
                int colon = line.IndexOf(':');
                headers[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
            }
            string target = requestLine.Split(' ')[1];
            string path = target.StartsWith("http://") ? new Uri(target).AbsolutePath : target;
            string host = target.StartsWith("http://") ? new Uri(target).Authority : headers["Host"];
            if (headers.ContainsKey("Expect"))
            {
                Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
            }
            string length;
            byte[] content = new byte[headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
            for (int read = 0; read < content.Length; )
            {
                read += stream.Read(content, read, content.Length - read);
            }
            string body = Encoding.UTF8.GetString(content);
            int status = 200;
            byte[] answer;
            if (path.EndsWith("/Server.xml"))
            {
                string setupUrl = String.Format("http://{0}/downloads/tempbase2/setup-{1}.exe", host, ReleaseVersion);
                answer = Encoding.UTF8.GetBytes(String.Format(
                    "<?xml version=\"1.0\" encoding=\"utf-8\"?><ServerUpdate><AppName>tempbase2</AppName><ReleaseVersion>{0}</ReleaseVersion>"
                    + "<ReleaseUrl>{1}</ReleaseUrl><ChangeLog><zh>版本 {0}</zh><en>Version {0}</en></ChangeLog></ServerUpdate>",
                    ReleaseVersion, setupUrl));
            }
            else if (path.EndsWith("/setup-" + ReleaseVersion + ".exe"))
            {
                // The setup file: its version line repeated to 512 KB.
                var setup = new StringBuilder();
                while (setup.Length < 512 * 1024)
                {
                    setup.AppendLine("tempbase2 setup " + ReleaseVersion);
                }
                answer = Encoding.ASCII.GetBytes(setup.ToString());
            }
            else if (path == "/apiLoginAction.do")
            {
                var form = new Dictionary<string, string>();
                foreach (string pair in body.Split('&'))
                {
                    string[] kv = pair.Split('=');
                    form[WebUtility.UrlDecode(kv[0])] = kv.Length > 1 ? WebUtility.UrlDecode(kv[1]) : "";
                }
                string user, password;
                form.TryGetValue("username", out user);
                form.TryGetValue("password", out password);
                status = Accepts(user, password) ? 200 : 401;
                answer = Encoding.UTF8.GetBytes(status == 200 ? "ok" : "refused");
            }
            else if (path == "/apiUploadAction.do")
            {
                var upload = JObject.Parse(body);
                status = Accepts((string)upload["UserName"], (string)upload["Password"]) ? 200 : 401;
                if (status == 200)
                {
                    lock (Uploads)
                    {
                        Uploads.Add(body);
                    }
                    if (UploadDir != null)
                    {
                        Directory.CreateDirectory(UploadDir);
                        File.WriteAllText(Path.Combine(UploadDir, DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".json"), body);
                    }
                }
                answer = Encoding.UTF8.GetBytes(status == 200 ? "ok" : "refused");
            }
            else
            {
                status = 404;
                answer = new byte[0];
            }
            Write(stream, String.Format("HTTP/1.1 {0} {1}\r\nContent-Length: {2}\r\nConnection: close\r\n\r\n",
                status, status == 200 ? "OK" : "Error", answer.Length));
            stream.Write(answer, 0, answer.Length);
        }

        static string ReadLine(NetworkStream stream)
        {
            var line = new StringBuilder();
            for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
            {
                if (b < 0)
                {
                    throw new EndOfStreamException();
                }
                line.Append((char)b);
            }
            return line.ToString().TrimEnd('\r');
        }

        static void Write(NetworkStream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        bool Accepts(string user, string password)
        {
            string stored;
            return user != null && Users.TryGetValue(user, out stored) && stored == password;
        }
    }
}
