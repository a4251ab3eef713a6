/*
 * Wraps three web endpoints as blocking calls: the YouTube Data API, get_video_info and timedtext.
 * Each method builds its request address, fetches it through Get, and parses the JSON,
 * query-string or XML reply. Search is the only writer of the result arrays and replaces all four
 * together from the same items, so they stay the same length. GetAllThumbs reads THLinks, so it
 * reflects the last Search. SetFilterLanguage is read only when Search builds its address.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Searches YouTube and reads a video's duration, stream links and subtitles. Search fills the
/// arrays below, all indexed alike: result n is Titles[n], IDs[n], THLinks[n] and Description[n].
/// </summary>
public static class YouTube
{
    public static string ApiUrl = "https://www.googleapis.com/youtube/v3/";
    public static string VideoInfoUrl = "https://www.youtube.com/get_video_info";
    public static string TimedTextUrl = "https://video.google.com/timedtext";

    public static string[] Titles = new string[0];
    public static string[] IDs = new string[0];
    public static string[] THLinks = new string[0];
    public static string[] Description = new string[0];
    // A language code; later searches prefer videos in it.
    public static string SetFilterLanguage;

    // Stream qualities from lowest to highest.
    static readonly string[] Qualities = { "small", "medium", "large", "hd720", "hd1080" };

    public static void Search(string term, int maxResults, string apiKey, string order)
    {
        string url = ApiUrl + "search?part=snippet&type=video&q=" + Uri.EscapeDataString(term) +
            "&maxResults=" + maxResults + "&order=" + order + "&key=" + apiKey;
        if (!string.IsNullOrEmpty(SetFilterLanguage)) url += "&relevanceLanguage=" + SetFilterLanguage;
        WWW www = Get(url);
        // A failed request yields no items, so all four arrays become empty rather than keeping
        // the previous results.
        JToken[] items = www.error == null ? JObject.Parse(www.text)["items"].ToArray() : new JToken[0];

        Titles = items.Select(v => (string)v["snippet"]["title"]).ToArray();
        IDs = items.Select(v => (string)v["id"]["videoId"]).ToArray();
        THLinks = items.Select(v => (string)v["snippet"]["thumbnails"]["default"]["url"]).ToArray();
        Description = items.Select(v => (string)v["snippet"]["description"]).ToArray();
    }

    public static Texture2D[] GetAllThumbs()
    {
        return THLinks.Select(GetSingleThumb).ToArray();
    }

    public static Texture2D GetSingleThumb(string link)
    {
        return Get(link).texture;
    }

    // The duration as a player shows it: 1:02:03, or 4:13 under an hour.
    public static string GetDuration(string id, string apiKey)
    {
        WWW www = Get(ApiUrl + "videos?part=contentDetails&id=" + id + "&key=" + apiKey);
        if (www.error != null) return "";
        // The API gives an ISO 8601 duration: PT4M13S parses to 4:13 and PT1H2M3S to 1:02:03.
        // Hours are not folded into days, so 26 hours shows as 26:00:00.
        TimeSpan t = XmlConvert.ToTimeSpan((string)JObject.Parse(www.text).SelectToken("items[0].contentDetails.duration"));
        return t.TotalHours >= 1 ? string.Format("{0}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds)
                                 : string.Format("{0}:{1:00}", t.Minutes, t.Seconds);
    }

    public static string GetHighestQuality(string id)
    {
        // A quality missing from the list gets index -1 and sorts last. With no stream map, the
        // split still yields one empty entry whose url is null, so the result is null.
        return Streams(id).OrderByDescending(s => Array.IndexOf(Qualities, s["quality"])).Select(s => s["url"]).FirstOrDefault();
    }

    public static string GetMediumQuality(string id)
    {
        return Streams(id).Where(s => s["quality"] == "medium").Select(s => s["url"]).FirstOrDefault();
    }

    public static string[] GetSubsLanguages(string id)
    {
        return XDocument.Parse(Get(TimedTextUrl + "?type=list&v=" + id).text)
            .Descendants("track").Select(t => (string)t.Attribute("lang_code")).ToArray();
    }

    // The track as SRT: numbered cues, "HH:MM:SS,mmm --> HH:MM:SS,mmm", the text, a blank line.
    public static string SRTAsString(string id, string lang)
    {
        string xml = Get(TimedTextUrl + "?lang=" + lang + "&v=" + id).text;
        // A language with no track answers with an empty body, and XDocument.Parse would throw on
        // that.
        if (xml == "") return "";
        StringBuilder srt = new StringBuilder();
        int n = 0;
        foreach (XElement cue in XDocument.Parse(xml).Descendants("text"))
        {
            // A cue without dur ends where it starts.
            double start = (double)cue.Attribute("start"), end = start + ((double?)cue.Attribute("dur") ?? 0);
            srt.Append(++n).Append('\n').Append(SRTTime(start)).Append(" --> ").Append(SRTTime(end))
               .Append('\n').Append(cue.Value).Append("\n\n");
        }
        return srt.ToString();
    }

    public static void SaveSRT(string id, string path, string lang)
    {
        File.WriteAllText(path, SRTAsString(id, lang));
    }

    static string SRTTime(double seconds)
    {
        // 61.75 seconds gives 00:01:01,750. The hh part holds only the hours within a day, so
        // times of 24 hours or more wrap around.
        return TimeSpan.FromSeconds(seconds).ToString(@"hh\:mm\:ss\,fff");
    }

    // The video's streams from get_video_info, each with its quality and url.
    static IEnumerable<NameValueCollection> Streams(string id)
    {
        string map = HttpUtility.ParseQueryString(Get(VideoInfoUrl + "?video_id=" + id).text)["url_encoded_fmt_stream_map"];
        // Each comma-separated entry is itself a query string such as quality=medium&url=...,
        // parsed into its own collection.
        return (map ?? "").Split(',').Select(HttpUtility.ParseQueryString).ToList();
    }

    static WWW Get(string url)
    {
        WWW www = new WWW(url);
        while (!www.isDone) { }
        if (www.error != null) Debug.Log("YouTube error: " + www.error + " " + www.text);
        return www;
    }
}
