// Stand-in for the connected file service: a small working replacement serving HTTP on 127.0.0.1. Each file space is a
// folder under the root folder. Requests name a command in the query (login, getfilespaces, getfilelist, createfolder,
// renamefolder, deletefolder, sendfile, setfiletimestamp); a signed-in client sends its ticket in the TccTicket cookie.
// Simple answers are "key: value" lines, lists are JSON; failures answer an HTTP error with an "errormessage" line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Brimeto.TccServer
{
    public class TccFileService : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<TccAccount> accounts = new List<TccAccount>();
        private readonly HashSet<string> tickets = new HashSet<string>();
        private readonly Thread thread;

        /// <summary>Serves the file spaces under <paramref name="root"/> on http://127.0.0.1:<paramref name="port"/>/.</summary>
        public TccFileService(string root, int port)
        {
            Root = Path.GetFullPath(root);
            Directory.CreateDirectory(Root);
            Address = "http://127.0.0.1:" + port + "/tcc";
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true, Name = "TccFileService" };
            thread.Start();
        }

        public string Root { get; }

        /// <summary>The address clients send their requests to.</summary>
        public string Address { get; }

        /// <summary>The commands served, in order ("login", "sendfile", ...).</summary>
        public List<string> Log { get; } = new List<string>();

        public void AddAccount(TccAccount account) => accounts.Add(account);

        /// <summary>Makes a file space (a folder under the root).</summary>
        public void AddFileSpace(string id) => Directory.CreateDirectory(Path.Combine(Root, id));

        /// <summary>A free TCP port on 127.0.0.1.</summary>
        public static int FreePort()
        {
            var probe = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Answer(context, 500, "errormessage: " + e.Message.Replace(':', ' '));
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var query = context.Request.QueryString;
            string command = query["command"] ?? string.Empty;
            lock (Log)
                Log.Add(command);

            if (command == "login")
            {
                var account = accounts.FirstOrDefault(a => a.UserName == query["username"] && a.Organization == query["org"] && a.Password == query["password"]);
                if (account == null)
                {
                    Answer(context, 401, "errormessage: Invalid user name, organization or password");
                    return;
                }
                string ticket = Guid.NewGuid().ToString("N");
                lock (tickets)
                    tickets.Add(ticket);
                Answer(context, 200, "tcc_ticket: " + ticket + "\nhomesite: 127.0.0.1\n");
                return;
            }

            var cookie = context.Request.Cookies["TccTicket"];
            bool signedIn;
            lock (tickets)
                signedIn = cookie != null && tickets.Contains(cookie.Value);
            if (!signedIn)
            {
                Answer(context, 401, "errormessage: Not signed in");
                return;
            }

            switch (command)
            {
                case "getfilespaces":
                    var spaces = Directory.GetDirectories(Root).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal)
                        .Select(n => "{\"filespaceId\":\"" + Json(n) + "\",\"name\":\"" + Json(n) + "\"}");
                    AnswerJson(context, "{\"filespaces\":[" + string.Join(",", spaces) + "]}");
                    return;
                case "getfilelist":
                {
                    string folder = Local(query["tcc_filespace"], query["folder"]);
                    if (!Directory.Exists(folder))
                    {
                        Answer(context, 404, "errormessage: Folder not found");
                        return;
                    }
                    var entries = Directory.GetDirectories(folder).Select(d => "{\"name\":\"" + Json(Path.GetFileName(d)) + "\",\"isFolder\":true}")
                        .Concat(Directory.GetFiles(folder).Select(f => "{\"name\":\"" + Json(Path.GetFileName(f)) + "\",\"isFolder\":false}"));
                    AnswerJson(context, "{\"entries\":[" + string.Join(",", entries) + "]}");
                    return;
                }
                case "createfolder":
                    Directory.CreateDirectory(Local(query["tcc_filespace"], query["newpath"]));
                    Answer(context, 200, "success: true\n");
                    return;
                case "renamefolder":
                    Directory.Move(Local(query["tcc_filespace"], query["oldpath"]), Local(query["tcc_filespace"], query["newpath"]));
                    Answer(context, 200, "success: true\n");
                    return;
                case "deletefolder":
                    Directory.Delete(Local(query["tcc_filespace"], query["folder"]), true);
                    Answer(context, 200, "success: true\n");
                    return;
                case "setfiletimestamp":
                {
                    string file = Local(query["tcc_filespace"], query["tcc_filename"]);
                    if (!File.Exists(file))
                    {
                        Answer(context, 404, "errormessage: File not found");
                        return;
                    }
                    File.SetLastWriteTime(file, DateTime.ParseExact(query["tcc_filedatetime"], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
                    Answer(context, 200, "success: true\n");
                    return;
                }
                case "sendfile":
                    ReceiveFile(context);
                    return;
                default:
                    Answer(context, 400, "errormessage: Unknown command " + command);
                    return;
            }
        }

        /// <summary>Reads a multipart upload: the file part "listfile" and the fields naming its file space and file name.</summary>
        private void ReceiveFile(HttpListenerContext context)
        {
            string contentType = context.Request.ContentType ?? string.Empty;
            int at = contentType.IndexOf("boundary=", StringComparison.Ordinal);
            if (at < 0)
            {
                Answer(context, 400, "errormessage: No multipart boundary");
                return;
            }
            byte[] delimiter = Encoding.UTF8.GetBytes("--" + contentType.Substring(at + "boundary=".Length).Trim());
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }

            var fields = new Dictionary<string, string>();
            byte[] content = null;
            int start = IndexOf(body, delimiter, 0);
            while (start >= 0)
            {
                int headerStart = start + delimiter.Length;
                if (headerStart + 2 <= body.Length && body[headerStart] == '-' && body[headerStart + 1] == '-')
                    break;
                headerStart += 2;
                int headerEnd = IndexOf(body, Encoding.UTF8.GetBytes("\r\n\r\n"), headerStart);
                if (headerEnd < 0)
                    break;
                string header = Encoding.UTF8.GetString(body, headerStart, headerEnd - headerStart);
                int dataStart = headerEnd + 4;
                int next = IndexOf(body, delimiter, dataStart);
                int dataEnd = next < 0 ? body.Length : next;
                string name = Between(header, "name=\"", "\"");
                if (header.Contains("filename=\""))
                {
                    content = new byte[dataEnd - dataStart];
                    Array.Copy(body, dataStart, content, 0, content.Length);
                }
                else
                {
                    fields[name] = Encoding.UTF8.GetString(body, dataStart, dataEnd - dataStart).TrimEnd('\r', '\n');
                }
                start = next;
            }

            if (content == null || !fields.TryGetValue("tccfilespace", out var space) || !fields.TryGetValue("tccfilename", out var fileName))
            {
                Answer(context, 400, "errormessage: Incomplete upload");
                return;
            }
            string target = Local(space, fileName);
            if (!Directory.Exists(Path.GetDirectoryName(target)))
            {
                Answer(context, 404, "errormessage: Folder not found");
                return;
            }
            File.WriteAllBytes(target, content);
            Answer(context, 200, "success: true\n");
        }

        /// <summary>The local path of a path in a file space (either separator; no way out of the space).</summary>
        private string Local(string space, string path)
        {
            if (string.IsNullOrEmpty(space) || space.IndexOfAny(new[] { '/', '\\' }) >= 0 || space.Contains(".."))
                throw new ArgumentException("Bad file space");
            var parts = (path ?? string.Empty).Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Any(p => p == ".."))
                throw new ArgumentException("Bad path");
            string spaceRoot = Path.Combine(Root, space);
            if (!Directory.Exists(spaceRoot))
                throw new DirectoryNotFoundException("No file space " + space);
            return parts.Aggregate(spaceRoot, Path.Combine);
        }

        private static string Between(string text, string before, string after)
        {
            int a = text.IndexOf(before, StringComparison.Ordinal);
            if (a < 0)
                return string.Empty;
            a += before.Length;
            int b = text.IndexOf(after, a, StringComparison.Ordinal);
            return b < 0 ? text.Substring(a) : text.Substring(a, b - a);
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j])
                    j++;
                if (j == pattern.Length)
                    return i;
            }
            return -1;
        }

        private static string Json(string text) => text.Replace("\\", "\\\\").Replace("\"", "\\\"");

        private static void AnswerJson(HttpListenerContext context, string json)
        {
            context.Response.ContentType = "application/json";
            Write(context, 200, json);
        }

        private static void Answer(HttpListenerContext context, int status, string text)
        {
            context.Response.ContentType = "text/plain";
            Write(context, status, text);
        }

        private static void Write(HttpListenerContext context, int status, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }
}
