// The game server stand-in: a small HTTP/1.1 server on 127.0.0.1 that answers what MineNix/HttpTools.cs
// and HttpUse.cs ask. The game names a fixed host (GameConfig2.ServerHost) and an outside site, so it is
// reached through the http_proxy setting: requests come as "GET http://host:8091/path HTTP/1.1" and are
// answered whatever the host. The version and the notices come from notices.json beside the program;
// posted bullet comments are kept in memory, per chapter, until the server stops.
// Usage: GameServer [port (default 8091)] [data file (default notices.json beside the program)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Threading.Tasks;

static class Program
{
    static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly Dictionary<int, List<object>> Comments = new Dictionary<int, List<object>>();
    static JsonElement data;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : 8091;
        string file = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "notices.json");
        var options = new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true };
        data = JsonDocument.Parse(File.ReadAllText(file), options).RootElement;
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("game server stand-in on 127.0.0.1:" + port);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new System.Threading.Thread(() => Serve(client)) { IsBackground = true }.Start();
        }
    }

    // One request per connection: read it, answer, close.
    static void Serve(TcpClient client)
    {
        using (client)
        using (var stream = client.GetStream())
        {
            try
            {
                string line = ReadLine(stream);
                if (string.IsNullOrEmpty(line)) return;
                var parts = line.Split(' ');
                int length = 0;
                string header;
                while (!string.IsNullOrEmpty(header = ReadLine(stream)))
                    if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15).Trim());
                var body = new byte[length];
                for (int read = 0, n; read < length && (n = stream.Read(body, read, length - read)) > 0; read += n) { }
                // An absolute URI (a proxy request) or a plain path.
                string target = parts.Length > 1 ? parts[1] : "/";
                string path = target.StartsWith("/") ? target : new Uri(target).AbsolutePath;
                int q = path.IndexOf('?');
                if (q >= 0) path = path.Substring(0, q);
                var (status, type, text) = Answer(parts[0], path, Form(Encoding.UTF8.GetString(body)));
                Console.WriteLine(parts[0] + " " + target + " -> " + status);
                var bytes = Encoding.UTF8.GetBytes(text);
                var head = "HTTP/1.1 " + status + (status == 200 ? " OK" : " Not Found") + "\r\nContent-Type: " + type
                    + "; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n";
                stream.Write(Encoding.ASCII.GetBytes(head));
                stream.Write(bytes);
            }
            catch (Exception e) { Console.WriteLine("error: " + e.Message); }
        }
    }

    static (int, string, string) Answer(string method, string path, Dictionary<string, string> form)
    {
        switch (path)
        {
            case "/painful2Web/version/get.do":
                return Reply(new { code = 200, data = new { lastVersion = data.GetProperty("lastVersion").GetString() } });
            case "/painful2Web/player/board/listBoardContents":
                return Reply(new { code = 200, data = data.GetProperty("notices") });
            case "/painful2Web/livecomment/get.do":
            {
                if (!int.TryParse(Get(form, "chapter"), out int chapter)) return Reply(new { code = 400, msg = "no chapter" });
                lock (Comments) return Reply(new { code = 200, chapter, data = Comments.TryGetValue(chapter, out var list) ? list.ToArray() : new object[0] });
            }
            case "/painful2Web/livecomment/comment.do":
            {
                if (!int.TryParse(Get(form, "chapter"), out int chapter) || !int.TryParse(Get(form, "distance"), out int distance))
                    return Reply(new { code = 400, msg = "no chapter or distance" });
                string text = Get(form, "text");
                if (string.IsNullOrWhiteSpace(text)) return Reply(new { code = 400, msg = "empty comment" });
                lock (Comments)
                {
                    if (!Comments.ContainsKey(chapter)) Comments[chapter] = new List<object>();
                    Comments[chapter].Add(new { distance, content = text });
                }
                return Reply(new { code = 200, msg = "ok" });
            }
        }
        if (path.StartsWith("/painful2Web/")) return (404, "application/json", JsonSerializer.Serialize(new { code = 404, msg = "unknown path" }, Json));
        // Any other site: the online check only needs an answer without an error.
        return (200, "text/html", "<html><body>online</body></html>");
    }

    static (int, string, string) Reply(object o) => (200, "application/json", JsonSerializer.Serialize(o, Json));

    static string Get(Dictionary<string, string> form, string key) => form.TryGetValue(key, out var v) ? v : null;

    // "&k1=v1&k2=v2" (the game's bodies start with "&"), values URL-encoded.
    static Dictionary<string, string> Form(string body)
    {
        var form = new Dictionary<string, string>();
        foreach (var pair in body.Split('&').Where(p => p.Length > 0))
        {
            int eq = pair.IndexOf('=');
            if (eq > 0) form[WebUtility.UrlDecode(pair.Substring(0, eq))] = WebUtility.UrlDecode(pair.Substring(eq + 1));
        }
        return form;
    }

    static string ReadLine(Stream stream)
    {
        var sb = new StringBuilder();
        int b;
        while ((b = stream.ReadByte()) >= 0 && b != '\n') if (b != '\r') sb.Append((char)b);
        return sb.ToString();
    }
}
