/*
 * The tests build marker, level, scan-target and exit objects with Vuforia's TrackableBehaviour
 * and the stubbed engine. They drive each case through ReportStatus, Engine.Frame or a direct
 * call, then check what the scripts changed: enabled flags, active objects, the recorded scene and
 * the quit flag.
 */
using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>Jobs 1-4: AR marker content, a marker that opens a level, no scanned target, exit.</summary>
public class MarkerTests : Scene
{
    static TrackableBehaviour Marker(out GameObject content)
    {
        var marker = new GameObject("Marker");
        var trackable = Add<TrackableBehaviour>(marker, t => t.TrackableName = "Schelp");
        Add<DefaultTrackableEventHandler>(marker);
        // The content stays inactive throughout. The test expects its Renderer, Collider and
        // Canvas to be toggled through enabled, not by activating the object.
        content = Child(marker, "Content", active: false);
        content.AddComponent<Renderer>();
        content.AddComponent<BoxCollider>();
        content.AddComponent<Canvas>();
        return trackable;
    }

    [Fact]
    public void MarkerFoundShowsItsContentAndLostHidesIt()
    {
        var trackable = Marker(out var content);
        // One frame runs the scripts' Start before any status is reported.
        Engine.Frame();

        trackable.ReportStatus(TrackableBehaviour.Status.TRACKED);
        Assert.True(content.GetComponent<Renderer>().enabled && content.GetComponent<Collider>().enabled && content.GetComponent<Canvas>().enabled);
        Assert.False(content.activeSelf);

        trackable.ReportStatus(TrackableBehaviour.Status.NO_POSE);
        Assert.False(content.GetComponent<Renderer>().enabled || content.GetComponent<Collider>().enabled || content.GetComponent<Canvas>().enabled);

        // Extended tracking counts as found; losing it goes through the other branch and hides too.
        trackable.ReportStatus(TrackableBehaviour.Status.EXTENDED_TRACKED);
        Assert.True(content.GetComponent<Renderer>().enabled);
        trackable.ReportStatus(TrackableBehaviour.Status.NO_POSE);
        Assert.False(content.GetComponent<Renderer>().enabled);
    }

    [Fact]
    public void FoundMarkerShowsTheLoadingScreenAndLoadsItsLevel()
    {
        var trackable = Marker(out _);
        var level = Child(trackable.gameObject, "Level");
        Add<loadLevelOnFound>(level, l => { l.sceneName = "Strand"; l.GetComponent<BoxCollider>().enabled = false; });
        var background = Child(new GameObject("Loadingscreen"), "Background", active: false);

        // Two frames without a found marker must neither load a scene nor show the loading
        // background.
        Engine.Frame();
        Engine.Frame();
        Assert.Null(Engine.LoadedScene);
        Assert.False(background.activeSelf);

        trackable.ReportStatus(TrackableBehaviour.Status.TRACKED);
        Engine.Frame();
        Assert.True(background.activeSelf);
        Assert.Equal("Strand", Engine.LoadedScene);
    }

    [Fact]
    public void WithoutAScannedTargetThePlayerIsSentToAnotherScene()
    {
        // No "scantarget" pref is set, so GetInt gives 0. Scene 2 is expected on adding the
        // script, without running a frame.
        Add<NoScantarget>(new GameObject("Check"), n => n.loadLevel = 2);
        Assert.Equal(2, Engine.LoadedScene);

        // Reset clears the recorded scene and the prefs, so the second case starts from neither.
        Engine.Reset();
        PlayerPrefs.SetInt("scantarget", 1);
        Add<NoScantarget>(new GameObject("Check"), n => n.loadLevel = 2);
        Assert.Null(Engine.LoadedScene);
    }

    [Fact]
    public void ExitButtonQuitsTheApp()
    {
        new GameObject("Exit").AddComponent<ExitApplication>().exitApplication();
        Assert.True(Engine.QuitCalled);
    }
}
