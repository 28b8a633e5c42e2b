/*
 * Each test builds one part of the installation chain, wires it to shared objects, and points it
 * at a local PhpServer or at that server's port after it is closed. It then runs frames until the
 * part switches itself off and checks the result. Constructor and Dispose give each test instance
 * a fresh server and its own data folder. The checks cover the "Next" object, the loading bar
 * count, the offline texts, the register button, the saved bus times file and the POSTs received.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 16-19: the installation chain against the PHP server stand-in.</summary>
public class InstallationTests : Scene, IDisposable
{
    readonly PhpServer server = new PhpServer();
    readonly GameObject loadingBar = new GameObject("LoadingBar");
    readonly GameObject offlineText = new GameObject("OfflineText"), offlineText2 = new GameObject("OfflineText2");
    readonly GameObject next = new GameObject("Next");
    /// <summary>
    /// The unique folder keeps one test's saved bustijden.drarovio from being seen by another.
    /// </summary>
    readonly string dataPath = Directory.CreateTempSubdirectory().FullName;

    public InstallationTests()
    {
        loadingBar.AddComponent<loadingbarProgress>();
        offlineText.SetActive(false);
        offlineText2.SetActive(false);
        next.SetActive(false);
        // The environment variable is process-wide. Setting it per instance points
        // Application.persistentDataPath at this test's folder.
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
        server.Pages["gebruikers.php"] = "1";
        server.Pages["UpdateTrofeen.php"] = "1";
        server.Pages["bustijden.php"] = "Lijn 5/08:15\nLijn 12/12:10/12:40";
    }

    public void Dispose() => server.Dispose();

    int Bar => loadingBar.GetComponent<loadingbarProgress>().installationNumber;

    /// <summary>Runs frames until the part has handed on to the next one (at most 3 s).</summary>
    void RunUntilDone(GameObject part)
    {
        // 150 frames at 0.02 s each is the 3 s limit. The loop stops early once the part has
        // switched itself off.
        for (int frame = 0; frame < 150 && part.activeSelf; frame++) Engine.Frame();
    }

    GameObject InternetCheck(string url, float timerStart, out GameObject registrerenButton)
    {
        // The button is also kept in a local because C# forbids using an out parameter inside the
        // lambda.
        var button = registrerenButton = new GameObject("RegistrerenButton");
        var check = new GameObject("InternetCheck");
        Add<testInternetConnectie>(check, t =>
        {
            t.urlCheckUpdateFile = url; t.timerStart = timerStart; t.offlineText = offlineText; t.offlineText2 = offlineText2;
            t.registrerenButton = button; t.loadingBar = loadingBar; t.volgendInstallatieOnderdeel = next;
        });
        return check;
    }

    [Fact]
    public void OnlineTheInternetCheckGoesOn()
    {
        var check = InternetCheck(server.Url("gebruikers.php"), 2f, out var button);
        RunUntilDone(check);
        Assert.False(check.activeSelf);
        Assert.True(next.activeSelf);
        Assert.Equal(1, Bar);
        Assert.False(offlineText.activeSelf || offlineText2.activeSelf);
        Assert.True(button.activeSelf);
    }

    [Fact]
    public void OfflineTheInternetCheckShowsItAndGoesOn()
    {
        // The URL is taken before Dispose, so it names a port that now refuses connections and the
        // request fails as it would offline.
        string closedPort = server.Url("gebruikers.php");
        server.Dispose();
        var check = InternetCheck(closedPort, 2f, out var button);
        RunUntilDone(check);
        Assert.True(offlineText.activeSelf && offlineText2.activeSelf);
        Assert.False(button.activeSelf);
        Assert.True(next.activeSelf);
        Assert.Equal(1, Bar);

        // No answer within timerStart: the offline texts show and the register button hides too.
        offlineText.SetActive(false);
        // A timerStart of 0.02 equals one frame's deltaTime, so one Frame is enough. The bar
        // reaches 2 because the first check already counted 1.
        var slow = InternetCheck(closedPort, 0.02f, out var buttonAfterTimer);
        Engine.Frame();
        Assert.False(slow.activeSelf);
        Assert.True(offlineText.activeSelf);
        Assert.False(buttonAfterTimer.activeSelf);
        Assert.Equal(2, Bar);
    }

    downloadBustijdenOnEnable Download(GameObject part) =>
        Add<downloadBustijdenOnEnable>(part, d => { d.bustijdenURL = server.Url("bustijden.php"); d.offlineText = offlineText; d.loadingBar = loadingBar; d.volgendInstallatieOnderdeel = next; });

    [Fact]
    public void BusTimesAreDownloadedOnlyWhenOnline()
    {
        var download = new GameObject("DownloadBustijden");
        Download(download);
        RunUntilDone(download);
        Assert.Equal("Lijn 5/08:15\nLijn 12/12:10/12:40", File.ReadAllText(Path.Combine(dataPath, "bustijden.drarovio")));
        Assert.True(next.activeSelf);
        Assert.Equal(1, Bar);

        // The page changes and offlineText is switched on. The file is still expected to hold the
        // old text, so no download should happen, yet the bar still advances to 2.
        server.Pages["bustijden.php"] = "Lijn 9/09:00";
        offlineText.SetActive(true);
        var offline = new GameObject("DownloadBustijden");
        Download(offline);
        RunUntilDone(offline);
        Assert.Equal("Lijn 5/08:15\nLijn 12/12:10/12:40", File.ReadAllText(Path.Combine(dataPath, "bustijden.drarovio")));
        Assert.Equal(2, Bar);

        // A failed download keeps the saved bus times too.
        server.Dispose();
        offlineText.SetActive(false);
        var failed = new GameObject("DownloadBustijden");
        Download(failed);
        RunUntilDone(failed);
        Assert.Equal("Lijn 5/08:15\nLijn 12/12:10/12:40", File.ReadAllText(Path.Combine(dataPath, "bustijden.drarovio")));
    }

    [Fact]
    public void SavedBusTimesAreShownOnePiecePerLine()
    {
        // This test's fresh folder holds no bustijden.drarovio yet, so the text set here is
        // expected to stay.
        var none = Add<laadBustijdenOnEnable>(new GameObject("Bustijden"), l => l.GetComponent<Text>().text = "Geen bustijden");
        Assert.Equal("Geen bustijden", none.GetComponent<Text>().text);

        File.WriteAllText(Path.Combine(dataPath, "bustijden.drarovio"), "Lijn 5/08:15\nLijn 12/12:10");
        var shown = new GameObject("Bustijden");
        shown.AddComponent<laadBustijdenOnEnable>();
        // Each "/" and each line break of the file becomes a line break, and every piece ends with
        // one. For example, "Lijn 5/08:15\nLijn 12/12:10" becomes four lines.
        Assert.Equal("Lijn 5\n08:15\nLijn 12\n12:10\n", shown.GetComponent<Text>().text);
    }

    uploadTrofeeen Upload(string url) =>
        Add<uploadTrofeeen>(new GameObject("UploadTrofeeen"), u => { u.updateURL = url; u.loadingBar = loadingBar; u.volgendInstallatieOnderdeel = next; });

    [Fact]
    public void UploadPostsTheSavedNicknameAndTrophies()
    {
        PlayerPrefs.SetString("Nicknaam", "Sanne");
        PlayerPrefs.SetString("Trofeeen", "/3/5");
        var upload = Upload(server.Url("UpdateTrofeen.php"));
        RunUntilDone(upload.gameObject);
        // The POST may reach the server thread after the part has handed on, so frames keep
        // running for up to 100 more until the queue fills.
        for (int wait = 0; wait < 100 && server.Posts.IsEmpty; wait++) Engine.Frame();
        // Assert.Single also fails if more than one POST arrived.
        var (page, fields) = Assert.Single(server.Posts);
        Assert.Equal("UpdateTrofeen.php", page);
        Assert.Equal("Sanne", fields["NicknaamPost"]);
        Assert.Equal("/3/5", fields["TrofeeenPost"]);
        Assert.True(next.activeSelf);
        Assert.Equal(1, Bar);
    }

    [Fact]
    public void OfflineTheUploadIsSkipped()
    {
        string closedPort = server.Url("UpdateTrofeen.php");
        server.Dispose();
        var upload = Upload(closedPort);
        RunUntilDone(upload.gameObject);
        Assert.False(upload.gameObject.activeSelf);
        Assert.True(next.activeSelf);
        Assert.Equal(1, Bar);
        // The closed listener queued nothing, so the skipped upload sent no POST.
        Assert.Empty(server.Posts);
    }
}
