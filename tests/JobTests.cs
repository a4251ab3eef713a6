using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each job through example/'s own scenes and presses, against the stand-in services in-process.
public class JobTests
{
    static readonly string Address;

    static JobTests()
    {
        // Port 0 lets the system choose a free port, which is read and then released so the
        // services can listen on it.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        WWW.services = WebServices.Start(port);
        // A fresh temporary folder, where the SRT test expects its test.txt.
        Application.dataPath = Directory.CreateTempSubdirectory().FullName;
        Address = WWW.services;
    }

    // Loads the scene with the given Inspector fields, presses each line, returns what was logged.
    static string Play(string scene, string fields, params string[] presses)
    {
        var log = new StringWriter();
        Console.SetOut(log);
        YouTube.SetFilterLanguage = null;
        // An empty string splits to one empty setting, which matches no field and is skipped.
        Example.Fields = fields.Split(' ');
        Example.Load(scene);
        foreach (string press in presses) Example.Press(press);
        return log.ToString();
    }

    static string Shown(string name) { return GameObject.Find(name).GetComponent<Text>().text; }
    static string Thumb(string id) { return Address + "thumbs/" + id + ".png"; }

    [Fact]
    public void SignUpPostsTheNameAndOpensTheSearch()
    {
        Play("SignUp", "", "SubmitName Ann", "Submitemail x");
        // SignedUp is static and keeps names from earlier tests, so only containment is checked.
        Assert.Contains("Ann", WebServices.SignedUp);
        Assert.Equal("SEARCH_VID", Example.Current);

        // A new Play rebuilds the scripts. The expected 400 is the sign-up page's answer when var1
        // is empty.
        string log = Play("SignUp", "", "Submitemail x");
        Assert.Contains("WWW Error: 400", log);
        Assert.Equal("SignUp", Example.Current);
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        Play("SignUp", "");
        string[] buttons = { "GoTo_one", "GoTo_two", "GoTo_three", "GoTo_four" };
        for (int n = 0; n < 4; n++)
        {
            Example.Press(buttons[n] + " x");
            // n = 0 expects Ytube5 and n = 3 expects Ytube2. These names are not in Example's
            // scene list, so the scene stays SignUp and Scripts can still be found below.
            Assert.Equal("Ytube" + (5 - n), Application.loadedLevelName);
        }
        // A direct call skips the reset that Press does, so the value is cleared by hand.
        Application.loadedLevelName = null;
        GameObject.Find("Scripts").GetComponent<sendmail>().GoTo_four("x");
        Assert.Equal("Ytube2", Application.loadedLevelName);
        Example.Press("GoToUrl");
        Assert.Equal("http://videoportal.example/", Application.openedURL);
        Example.Press("GoBye");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void SimpleExampleFillsTheResultsInTheServicesOrder()
    {
        Play("SimpleExample", "searchterm=ocean maxresults=2 orderBy=date ApiKey=k");
        var script = GameObject.Find("Scripts").GetComponent<SimpleExample>();
        Assert.Equal(new[] { "ocean01", "museum10" }, script.ID);
        Assert.Equal("Museum halls", script.Title[1]);
        Assert.Equal("Tour a museum of ocean life, 360 video.", script.Descript[1]);
        Assert.Equal(new[] { Thumb("ocean01"), Thumb("museum10") }, script.ThumbLinks);
        // The stub WWW names each texture by its address, so the thumbnail names equal the links.
        Assert.Equal(script.ThumbLinks, script.Thumbs.Select(t => t.name));
        Assert.Equal(Thumb("ocean01"), script.SingleThumb.name);
        Assert.Equal("4:13", script.Duration);
        Assert.Equal(Address + "videoplayback?id=ocean01&quality=hd720", script.HighQuali);
        Assert.Equal(Address + "videoplayback?id=ocean01&quality=medium", script.MediumQuali);
    }

    [Fact]
    public void SRTExampleGivesLanguagesAndSavesTheEnglishTrack()
    {
        Play("SRTExample", "VideoID=ocean01");
        var script = GameObject.Find("Scripts").GetComponent<SRTExample>();
        Assert.Equal(new[] { "en", "de" }, script.Languages);
        Assert.Equal("1\n00:00:00,500 --> 00:00:03,000\nWelcome to the reef.\n\n" +
                     "2\n00:00:03,000 --> 00:00:05,250\nTurtles & fish ahead.\n\n", script.SRTString);
        Assert.Equal(script.SRTString, File.ReadAllText(Application.dataPath + "/test.txt"));
    }

    [Fact]
    public void SearchFillsTheSlotsInTheChosenOrderAndLanguage()
    {
        Play("SEARCH_VID", "ApiKey=k", "SearchBox = ocean", "Search");
        string[] relevance = { "ocean01", "safari05", "museum10", "alps02", "city03", "space04", "rollr06", "conc07" };
        for (int n = 0; n < 8; n++)
        {
            Assert.Equal(Thumb(relevance[n]), GameObject.Find(n.ToString()).GetComponent<RawImage>().texture.name);
            Assert.Equal(YouTube.Titles[n], Shown("Title " + n));
        }
        Assert.False(GameObject.Find("Brand").GetComponent<Canvas>().enabled);
        Assert.True(GameObject.Find("Brand2").GetComponent<Canvas>().enabled && GameObject.Find("Videos").GetComponent<Canvas>().enabled);

        Example.Press("SetFilter viewCount");
        Example.Press("Search");
        Assert.Equal(new[] { "rollr06", "space04", "alps02" }, YouTube.IDs.Take(3));
        Assert.Equal("Roller coaster ride", Shown("Title 0"));

        Example.Press("SetLanguage de");
        Example.Press("Search");
        Assert.Equal(new[] { "alps02", "conc07", "museum10", "rollr06" }, YouTube.IDs.Take(4));
    }

    [Fact]
    public void ChooseVideoShowsDetailsAndPlayVideoHandsTheLinkOn()
    {
        // Slot 3 holds the fourth relevance result, alps02, so its details are expected.
        Play("SEARCH_VID", "ApiKey=k", "SearchBox = ocean", "Search", "ChooseVideo 3");
        Assert.Equal(Thumb("alps02"), GameObject.Find("ThumbNail").GetComponent<RawImage>().texture.name);
        Assert.Equal("Alpine ski run", Shown("Title"));
        Assert.Equal("Ski down the Alps, a 360 video from the summit.", Shown("Description"));
        Assert.Equal("1:02:03", Shown("DurationTime"));
        Assert.True(GameObject.Find("Details").GetComponent<Canvas>().enabled);
        Assert.DoesNotContain(new[] { "Videos", "Menu", "Brand2" }, name => GameObject.Find(name).GetComponent<Canvas>().enabled);

        Example.Press("ChooseVideo Brand");
        Assert.Equal("Ocean reef dive", Shown("Title"));

        Example.Press("ChooseVideo 6");
        Example.Press("PlayVideo");
        Assert.Equal("Ytube_SE", Example.Current);
        // Slot 6 is rollr06 in the relevance order, and the link is its highest quality, hd1080.
        Assert.Equal(Address + "videoplayback?id=rollr06&quality=hd1080", Shown("mylink"));
        GameObject.Find("mylink").GetComponent<Text>().text = null;
        Example.Press("DisplayDebugMine");
        Assert.Equal(Address + "videoplayback?id=rollr06&quality=hd1080", Shown("mylink"));
    }

    // The rules the jobs rest on, through the YouTube class and the stand-in services.
    [Fact]
    public void DurationTextAndStreamQualities()
    {
        // Under an hour the duration has no hours part, hence 12:00.
        Assert.Equal("12:00", YouTube.GetDuration("city03", "k"));
        Assert.EndsWith("quality=hd1080", YouTube.GetHighestQuality("rollr06"));
        Assert.EndsWith("quality=medium", YouTube.GetMediumQuality("rollr06"));
        // space04 has no medium stream, so FirstOrDefault gives null.
        Assert.Null(YouTube.GetMediumQuality("space04"));
    }

    [Fact]
    public void SRTCueTimesAndMissingTracks()
    {
        // A cue starting at 61.75 seconds with dur 2 produces this line.
        Assert.Contains("\n00:01:01,750 --> 00:01:03,750\n", YouTube.SRTAsString("space04", "en"));
        // alps02 has no English track, so the empty reply makes SRTAsString return before parsing.
        Assert.Equal("", YouTube.SRTAsString("alps02", "en"));
    }

    [Fact]
    public void SearchWithoutKeyLogsTheErrorAndLeavesNoResults()
    {
        string log = Play("SimpleExample", "searchterm=ocean");
        Assert.Contains("YouTube error: 403", log);
        Assert.Empty(YouTube.IDs);
    }
}
