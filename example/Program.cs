// The engine's part for the installation scene: starts the PHP server stand-in, builds the scene's
// objects with their fields set, runs frames until the chain has ended, and prints the result.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

// `using var` disposes the server when the program ends, which closes its listener. Each Pages
// entry is the body answered for that path, and the parts below are pointed at these three.
using var server = new PhpServer();
server.Pages["gebruikers.php"] = "1";
server.Pages["bustijden.php"] = "Lijn 5/08:15/08:45\nLijn 12/12:10/12:40";
server.Pages["UpdateTrofeen.php"] = "1";

// Application.persistentDataPath reads UNITY_PERSISTENT_DATA_PATH, so files the chain saves land
// in this folder.
string dataPath = Path.Combine(Path.GetTempPath(), "installatie-example");
Directory.CreateDirectory(dataPath);
Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", dataPath);
// These are set before any part runs. The tests expect the same two values back as the upload's
// POST fields.
PlayerPrefs.SetString("Nicknaam", "Sanne");
PlayerPrefs.SetString("Trofeeen", "/3/5");

// The scene: every part is off until the part before it switches it on.
GameObject Part(string name)
{
    var part = new GameObject(name);
    // A new GameObject starts active. Switching it off before scripts are added stops AddComponent
    // from waking them, so Awake and OnEnable wait for SetActive(true).
    part.SetActive(false);
    return part;
}
var loadingBar = new GameObject("LoadingBar").AddComponent<loadingbarProgress>().gameObject;
GameObject offlineText = Part("OfflineText"), offlineText2 = Part("OfflineText2");
var registrerenButton = new GameObject("RegistrerenButton");

var busTimesText = Part("BustijdenText");
busTimesText.AddComponent<laadBustijdenOnEnable>();

// The parts are built from last to first, because each one needs the next part to exist for
// volgendInstallatieOnderdeel: check, download, upload, bus times.
var upload = Part("UploadTrofeeen");
var uploader = upload.AddComponent<uploadTrofeeen>();
uploader.updateURL = server.Url("UpdateTrofeen.php");
uploader.loadingBar = loadingBar;
uploader.volgendInstallatieOnderdeel = busTimesText;

var download = Part("DownloadBustijden");
var downloader = download.AddComponent<downloadBustijdenOnEnable>();
downloader.bustijdenURL = server.Url("bustijden.php");
downloader.offlineText = offlineText;
downloader.loadingBar = loadingBar;
downloader.volgendInstallatieOnderdeel = upload;

var check = Part("InternetCheck");
var checker = check.AddComponent<testInternetConnectie>();
checker.urlCheckUpdateFile = server.Url("gebruikers.php");
checker.offlineText = offlineText;
checker.offlineText2 = offlineText2;
checker.registrerenButton = registrerenButton;
checker.loadingBar = loadingBar;
checker.volgendInstallatieOnderdeel = download;

check.SetActive(true);
// The loop ends once the bus times are shown and a POST has arrived, or after 500 frames. Each
// frame sleeps 0.02 s, so 500 frames is about 10 s.
for (int frame = 0; frame < 500 && !(busTimesText.activeSelf && server.Posts.Count > 0); frame++)
{
    Engine.Frame();
}

Console.WriteLine("Bus times:\n" + busTimesText.GetComponent<Text>().text);
Console.WriteLine("installationNumber: " + loadingBar.GetComponent<loadingbarProgress>().installationNumber);
foreach (var (page, fields) in server.Posts)
{
    Console.WriteLine("server received on " + page + ": " + string.Join(", ", fields));
}
