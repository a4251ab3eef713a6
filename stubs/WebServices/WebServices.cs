// A stand-in web server on loopback for the outside services the scripts call: the sign-up page
// and YouTube's Data API (search, videos), thumbnails, get_video_info and timedtext. It answers
// from videos.json and thumbs/ beside it, computed from each request's parameters.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

public static class WebServices
{
    public static readonly List<string> SignedUp = new List<string>();
    static readonly string Folder = AppContext.BaseDirectory;
    static readonly JArray Videos = JArray.Parse(File.ReadAllText(Path.Combine(Folder, "videos.json")));

    public static void Main(string[] args)
    {
        Console.WriteLine("Stand-in services at " + Start(args.Length > 0 ? int.Parse(args[0]) : 5080));
        Thread.Sleep(Timeout.Infinite);
    }

    // Starts serving on 127.0.0.1:port and returns the server's address.
    public static string Start(int port)
    {
        string address = "http://127.0.0.1:" + port + "/";
        var listener = new HttpListener();
        listener.Prefixes.Add(address);
        listener.Start();
        new Thread(() =>
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try { Answer(context, address); }
                catch (Exception e) { Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message)); }
            }
        }) { IsBackground = true }.Start();
        return address;
    }

    static void Answer(HttpListenerContext context, string address)
    {
        NameValueCollection q = context.Request.QueryString;
        JToken video = Videos.FirstOrDefault(v => (string)v["id"] == (q["id"] ?? q["video_id"] ?? q["v"]));
        string path = context.Request.Url.AbsolutePath;
        int status = 200;
        string type = "text/plain", body;
        if (path == "/signups/emailsignup.php")
        {
            string name = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd())["var1"];
            if (string.IsNullOrEmpty(name)) { status = 400; body = "No name given"; }
            else { SignedUp.Add(name); Console.WriteLine("Signed up: " + name); body = "Thank you, " + name; }
        }
        else if (path.StartsWith("/youtube/v3/") && string.IsNullOrEmpty(q["key"]))
        {
            status = 403; type = "application/json";
            body = "{\"error\":{\"code\":403,\"message\":\"The request is missing a valid API key.\"}}";
        }
        else if (path == "/youtube/v3/search")
        {
            type = "application/json";
            // Search items carry only id.videoId and a snippet with title, description and a
            // default thumbnail. The YouTube Data API's items also hold kind, etag, channel and
            // publish data, and other thumbnail sizes.
            body = JObject.FromObject(new { items = Search(q).Select(v => new {
                id = new { videoId = v["id"] },
                snippet = new { title = v["title"], description = v["description"],
                    thumbnails = new { @default = new { url = address + "thumbs/" + v["id"] + ".png" } } }
            }) }).ToString();
        }
        else if (path == "/youtube/v3/videos")
        {
            type = "application/json";
            body = JObject.FromObject(new { items = Videos.Where(v => v == video).Select(v => new { contentDetails = new { duration = v["duration"] } }) }).ToString();
        }
        else if (path.StartsWith("/thumbs/") && File.Exists(Path.Combine(Folder, path.Substring(1))))
        {
            Send(context, 200, "image/png", File.ReadAllBytes(Path.Combine(Folder, path.Substring(1))));
            return;
        }
        else if (path == "/get_video_info" && video != null)
        {
            body = "status=ok&url_encoded_fmt_stream_map=" + Uri.EscapeDataString(string.Join(",", video["streams"].Select(s =>
                "quality=" + s + "&url=" + Uri.EscapeDataString(address + "videoplayback?id=" + video["id"] + "&quality=" + s))));
        }
        else if (path == "/timedtext" && video != null)
        {
            type = "text/xml";
            JObject subs = (JObject)video["subs"] ?? new JObject();
            JToken cues = q["lang"] == null ? null : subs[q["lang"]];
            body = q["type"] == "list"
                ? new XElement("transcript_list", subs.Properties().Select(p => new XElement("track", new XAttribute("lang_code", p.Name)))).ToString()
                : cues == null ? "" : new XElement("transcript", cues.Select(c =>
                    new XElement("text", new XAttribute("start", c[0]), new XAttribute("dur", c[1]), (string)c[2]))).ToString();
        }
        else { status = 404; body = "Not found"; }
        Send(context, status, type, Encoding.UTF8.GetBytes(body));
    }

    // Videos matching any of q's words in title or description, in the asked order, those in
    // relevanceLanguage first, cut at maxResults.
    static IEnumerable<JToken> Search(NameValueCollection q)
    {
        string[] words = (q["q"] ?? "").ToLowerInvariant().Split(' ', StringSplitOptions.RemoveEmptyEntries);
        Func<JToken, int> matches = v => words.Count(w => ((string)v["title"] + " " + v["description"]).ToLowerInvariant().Contains(w));
        // Here a video must contain a query word in its title or description, and
        // relevanceLanguage strictly puts that language first. The YouTube Data API ranks by its
        // own relevance and treats relevanceLanguage only as a preference.
        var found = Videos.Where(v => matches(v) > 0).OrderBy(v => (string)v["language"] == q["relevanceLanguage"] ? 0 : 1);
        switch (q["order"])
        {
            case "viewCount": found = found.ThenByDescending(v => (long)v["views"]); break;
            case "rating": found = found.ThenByDescending(v => (double)v["rating"]); break;
            case "date": found = found.ThenByDescending(v => (string)v["date"]); break;
            case "title": found = found.ThenBy(v => (string)v["title"], StringComparer.Ordinal); break;
            default: found = found.ThenByDescending(matches); break;
        }
        return found.Take(int.TryParse(q["maxResults"], out int max) ? max : 5);
    }

    static void Send(HttpListenerContext context, int status, string type, byte[] body)
    {
        context.Response.StatusCode = status;
        context.Response.ContentType = type;
        context.Response.OutputStream.Write(body);
        context.Response.Close();
    }
}
