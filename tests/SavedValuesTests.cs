/*
 * Each test builds objects whose scripts read or write PlayerPrefs, then compares what shows on
 * screen or what ends up saved. Values a script reads are stored before that script is added,
 * because Add wakes it as the object is re-activated. Work that the tests expect on wake is
 * asserted at once, and work done per frame is asserted after Engine.Frame. The tests share state
 * only through PlayerPrefs and the engine, which the base class resets for each test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 11-15, 20 and 21: scripts that show, save, restore and combine saved values.</summary>
public class SavedValuesTests : Scene
{
    [Fact]
    public void TextsShowTheSavedValues()
    {
        PlayerPrefs.SetInt("Highscore", 42);
        PlayerPrefs.SetString("Nicknaam", "Sanne");
        var score = new GameObject("Score");
        score.AddComponent<Text>();
        Add<replaceTextOnPlayerprefsIntValue>(score, r => { r.preText = "Score: "; r.postText = "!"; r.playerprefsIntString = "Highscore"; });
        var name = new GameObject("Name");
        name.AddComponent<Text>();
        Add<replaceTextOnPlayerprefsStringValue>(name, r => { r.preText = "Hoi "; r.playerprefsStringString = "Nicknaam"; });
        // One frame runs before the texts are read, so the replacement is expected by then, with
        // pre- and post-text around the saved value.
        Engine.Frame();
        Assert.Equal("Score: 42!", score.GetComponent<Text>().text);
        Assert.Equal("Hoi Sanne", name.GetComponent<Text>().text);

        var all = new GameObject("Debug");
        all.AddComponent<Text>().text = "> ";
        all.AddComponent<playerPrefsValueShower>();
        // The shower keeps the text's own "> " and appends each listed key as "Name: value | ".
        // Keys that were never set show empty or 0, and only Nicknaam was stored in this test. The
        // assert comes without a frame, so this happens on wake.
        Assert.Equal("> Trofeeen:  | Nicknaam: Sanne | themaKlaar:  | BedrijfsID: 0 | ExtraLevel: 0 | FirstLevel: 0 | ", all.GetComponent<Text>().text);
    }

    [Fact]
    public void ObjectsAreShownSpawnedOrHiddenBySavedValues()
    {
        PlayerPrefs.SetInt("Avatar", 1);
        var shown = new GameObject("Shown");
        // Avatar is 1, so only the object whose enableOnInt matches stays active; the other is
        // deactivated on wake.
        Add<enableOnPlayerprefsIntValue>(shown, e => { e.playerprefsIntString = "Avatar"; e.enableOnInt = 1; });
        var hidden = new GameObject("Hidden");
        Add<enableOnPlayerprefsIntValue>(hidden, e => { e.playerprefsIntString = "Avatar"; e.enableOnInt = 2; });
        Assert.True(shown.activeSelf);
        Assert.False(hidden.activeSelf);

        var spawner = new GameObject("Spawner");
        // Slot 0 is null so that the saved value 1 picks Kat; the clone is expected as a child of
        // the spawner, with Unity's "(Clone)" suffix.
        Add<instantiateOnInt>(spawner, i => { i.playerprefsIntString = "Avatar"; i.prefabObjects = new[] { null, new GameObject("Kat") }; });
        Assert.NotNull(spawner.transform.Find("Kat(Clone)"));

        var popup = new GameObject("Popup");
        var closer = new GameObject("Closer");
        // Closer starts inactive so that activating it afterwards triggers its enable handling,
        // which deactivates the popup.
        closer.SetActive(false);
        Add<disableOnenabl>(closer, d => d.disableObject = popup);
        closer.SetActive(true);
        Assert.False(popup.activeSelf);
    }

    [Fact]
    public void UiSavesTheGivenValues()
    {
        var saver = Add<savePlayerprefs>(new GameObject("Save"), s => { s.playerprefsIntNaam = "Avatar"; s.playerprefsStringNaam = "Nicknaam"; s.playerprefsFloatNaam = "Volume"; });
        saver.savePlayerprefsInt(3);
        saver.savePlayerprefsString("Sanne");
        saver.savePlayerprefsFloat(0.5f);
        // SetInt is called at once on the returned script and stores the configured value under
        // the configured key.
        Add<setPlayerprefsIntValue>(new GameObject("Set"), s => { s.playerprefsIntString = "FirstLevel"; s.playerprefsIntValue = 1; }).SetInt();
        Assert.Equal(3, PlayerPrefs.GetInt("Avatar"));
        Assert.Equal("Sanne", PlayerPrefs.GetString("Nicknaam"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("Volume"));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstLevel"));
    }

    [Fact]
    public void AccountDataIsRestoredAndAllDataReset()
    {
        // Trofeeen and ThemaKlaar are slash-separated lists. Saving also writes a "1" flag key for
        // each entry: "/3/5" gives Trofeeen3 and Trofeeen5, and "themaKlaar1/" gives themaKlaar1.
        var saver = Add<playerprefsSaver>(new GameObject("Account"), s => { s.Nicknaam = "Sanne"; s.Trofeeen = "/3/5"; s.ThemaKlaar = "themaKlaar1/"; s.ExtraLevel = 1; s.Avatar = 2; });
        saver.playerprefsSave();
        Assert.Equal("1", PlayerPrefs.GetString("Trofeeen3"));
        Assert.Equal("1", PlayerPrefs.GetString("Trofeeen5"));
        Assert.Equal("/3/5", PlayerPrefs.GetString("Trofeeen"));
        Assert.Equal("1", PlayerPrefs.GetString("themaKlaar1"));
        Assert.Equal("themaKlaar1/", PlayerPrefs.GetString("themaKlaar"));
        Assert.Equal(("Sanne", 1, 2), (PlayerPrefs.GetString("Nicknaam"), PlayerPrefs.GetInt("ExtraLevel"), PlayerPrefs.GetInt("Avatar")));

        saver.resetPlayerPrefs();
        Assert.Equal("", PlayerPrefs.GetString("Nicknaam"));

        PlayerPrefs.SetString("Nicknaam", "Sanne");
        // Adding resetPlayerprefs by itself leaves the data intact; only PlayerprefsReset or
        // resetOnStart clears it.
        var reset = Add<resetPlayerprefs>(new GameObject("Reset"));
        Assert.Equal("Sanne", PlayerPrefs.GetString("Nicknaam"));
        reset.PlayerprefsReset();
        Assert.Equal("", PlayerPrefs.GetString("Nicknaam"));
        PlayerPrefs.SetString("Nicknaam", "Sanne");
        // With resetOnStart set, waking the script is enough to empty the saved values.
        Add<resetPlayerprefs>(new GameObject("ResetOnStart"), r => r.resetOnStart = true);
        Assert.Equal("", PlayerPrefs.GetString("Nicknaam"));
    }

    [Fact]
    public void CompanyInfoAndQuizAnswersReachTheSavedValues()
    {
        var dataLoader = new GameObject("DataLoader");
        Add<CompanyLoader>(dataLoader, c =>
        {
            // The arrays are parallel, so index 1 holds every field of company 12, and answer
            // options are joined by "/".
            c.bedrijfsID = new[] { 7, 12 };
            c.bedrijfsnaam = new[] { "Bakker", "Visser" };
            c.Bedrijfsbeschrijving = new[] { "Brood", "Vis" };
            c.Bedrijfsvraag = new[] { "Wat bakt hij?", "Wat vangt hij?" };
            c.Bedrijfsantwoord = new[] { "brood/taart", "haring/kabeljauw/paling" };
            c.CorrectAntwoord = new[] { "brood", "haring" };
            c.scantarget = new[] { 1, 3 };
        });
        // The object's name carries the id 12. That id matches bedrijfsID[1], and the saved values
        // are expected to be the entries at index 1 of each array.
        Add<sendCompanyInfoToPlayerPrefs>(new GameObject("Bedrijf (12)"), s => s.dataLoader = dataLoader).companySave();
        Assert.Equal((12, "Visser", "Vis", "Wat vangt hij?", 3), (PlayerPrefs.GetInt("BedrijfsID"), PlayerPrefs.GetString("bedrijfsnaam"),
            PlayerPrefs.GetString("Bedrijfsbeschrijving"), PlayerPrefs.GetString("Bedrijfsvraag"), PlayerPrefs.GetInt("scantarget")));

        // On wake, the stored answer string is split on "/" into three options, and the correct
        // answer is read from its own key.
        var answers = Add<retrieveAnswers>(new GameObject("Quiz"), r => { r.playerprefsStringStringAnswers = "Bedrijfsantwoord"; r.playerprefsStringStringCorrectAnswer = "CorrectAntwoord"; });
        Assert.Equal(new[] { "haring", "kabeljauw", "paling" }, answers.answers);
        Assert.Equal("haring", answers.correctAnswer);

        // No company has id 99, so the values saved earlier must stay untouched.
        Add<sendCompanyInfoToPlayerPrefs>(new GameObject("Bedrijf (99)"), s => s.dataLoader = dataLoader).companySave();
        Assert.Equal(12, PlayerPrefs.GetInt("BedrijfsID"));
        Assert.Equal("Visser", PlayerPrefs.GetString("bedrijfsnaam"));
    }

    [Fact]
    public void UiElementKeepsItsPositionBetweenRuns()
    {
        var panel = new GameObject("Panel");
        panel.AddComponent<RectTransform>().anchoredPosition = new Vector2(5, 7);
        Add<playerPrefsRecallPosition>(panel);
        // After one frame, the panel's current anchored position is saved as posX and posY.
        Engine.Frame();
        Assert.Equal((5f, 7f), (PlayerPrefs.GetFloat("posX"), PlayerPrefs.GetFloat("posY")));

        var nextRun = new GameObject("Panel");
        nextRun.AddComponent<RectTransform>();
        // A fresh panel, standing in for a later run, takes the saved (5, 7) on wake, before any
        // frame.
        Add<playerPrefsRecallPosition>(nextRun);
        Assert.Equal(new Vector2(5, 7), nextRun.GetComponent<RectTransform>().anchoredPosition);

        // A saved x of 0 counts as nothing saved.
        PlayerPrefs.SetFloat("posX", 0);
        // With posX at 0, the stored posY of 7 is not applied either, and the panel keeps its own
        // (1, 1).
        var unsaved = new GameObject("Panel");
        unsaved.AddComponent<RectTransform>().anchoredPosition = new Vector2(1, 1);
        Add<playerPrefsRecallPosition>(unsaved);
        Assert.Equal(new Vector2(1, 1), unsaved.GetComponent<RectTransform>().anchoredPosition);
    }

    [Fact]
    public void CompletedThemesAreJoinedIntoOneKey()
    {
        PlayerPrefs.SetString("themaKlaar0", "1");
        PlayerPrefs.SetString("themaKlaar2", "1");
        // The converter runs on wake. Entries 0 to 2 give "1", "" and "1", each followed by "/",
        // and are stored under the capitalized key ThemaKlaar.
        new GameObject("Convert").AddComponent<convertPlayerprefsArrayToPlayerprefsString>();
        Assert.Equal("1//1/", PlayerPrefs.GetString("ThemaKlaar"));
    }
}
