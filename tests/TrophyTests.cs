/*
 * Checks the trophy and theme scripts against PlayerPrefs. The extra level unlocks when enough
 * trophies are stored, and a theme is marked finished once no trophy-tagged object remains. A
 * collected trophy number is appended to the slash list only once, and images are picked or hidden
 * by saved values. Window builds an inactive slide window, which a script activates to signal
 * success; TrophyHolder stores the number that a holder's image script reads.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs 7-10: extra level, theme completion, collecting a trophy, trophy and theme images.</summary>
public class TrophyTests : Scene
{
    static GameObject Window()
    {
        var window = new GameObject("SlideWindow");
        window.AddComponent<windowSlide>();
        window.SetActive(false);
        return window;
    }

    [Fact]
    public void EnoughTrophiesUnlockTheExtraLevel()
    {
        // Three stored trophies meet trofeeenNodig 3, so ExtraLevel becomes 1 and the window
        // opens. Two trophies leave both untouched. Each case resets the engine first.
        foreach (var (trophies, unlocked) in new[] { ("/3/5/7", 1), ("/3/5", 0) })
        {
            Engine.Reset();
            PlayerPrefs.SetString("Trofeeen", trophies);
            var window = Window();
            Add<allTrofeenCollected>(new GameObject("Check"), a => { a.trofeeenPlayerprefsString = "Trofeeen"; a.trofeeenNodig = 3; a.extraLevelString = "ExtraLevel"; a.slideWindow = window; });
            Assert.Equal(unlocked, PlayerPrefs.GetInt("ExtraLevel"));
            Assert.Equal(unlocked == 1, window.activeSelf);
        }
    }

    [Fact]
    public void ThemeIsCompletedOnceWhenNoTrophyIsLeft()
    {
        PlayerPrefs.SetInt("Interesse", 2);
        // Loading twice with no Trofeeen-tagged object opens the window each time, but
        // "themaKlaar2/" is appended only once. The theme number 2 comes from Interesse.
        for (int load = 0; load < 2; load++)
        {
            var window = Window();
            Add<remaingTrofee>(new GameObject("Remaining"), r => r.slideWindow = window);
            Engine.Frame();
            Assert.True(window.activeSelf);
        }
        Assert.Equal("1", PlayerPrefs.GetString("themaKlaar2"));
        Assert.Equal("themaKlaar2/", PlayerPrefs.GetString("themaKlaar"));

        Engine.Reset();
        // One object tagged Trofeeen remains, so the window stays shut and no theme is saved.
        new GameObject("Schelp").tag = "Trofeeen";
        var notDone = Window();
        Add<remaingTrofee>(new GameObject("Remaining"), r => r.slideWindow = notDone);
        Engine.Frame();
        Assert.False(notDone.activeSelf);
        Assert.Equal("", PlayerPrefs.GetString("themaKlaar"));
    }

    static GameObject TrophyHolder(int number)
    {
        PlayerPrefs.SetInt("TrofeeNummer", number);
        var holder = new GameObject("TrofeeHolder");
        holder.AddComponent<Image>();
        // Six empty sprite slots let any trophy number up to 5 index the array.
        Add<replaceImageOnPlayerprefsInt>(holder, r => { r.playerprefsIntString = "TrofeeNummer"; r.imageSprite = new Sprite[6]; });
        return holder;
    }

    [Fact]
    public void CollectedTrophyIsAddedToTheSavedTrophies()
    {
        PlayerPrefs.SetString("Trofeeen", "/1");
        var holder = TrophyHolder(3);
        var saver = Add<retrieveAndSaveTrofee>(new GameObject("Save"), s => s.trofeeNumberHolder = holder);
        var other = Add<retrieveAndSaveTrofee>(new GameObject("Save"), s => s.trofeeNumberHolder = TrophyHolder(4));
        saver.saveData();
        other.saveData();
        // Saving trophy 3 a second time must not add it to the list again.
        saver.saveData();
        Assert.Equal("/1/3/4", PlayerPrefs.GetString("Trofeeen"));
        Assert.Equal("1", PlayerPrefs.GetString("Trofeeen3"));

        // The scene that saves on Start, loaded twice.
        for (int load = 0; load < 2; load++)
        {
            Add<saveRetrievedTrofeesToPlayerprefs>(new GameObject("SaveOnStart"), s => s.trofeeNumberHolder = TrophyHolder(5));
            // Both loads collect trophy 5, yet the list gains it only once.
            Engine.Frame();
        }
        Assert.Equal("/1/3/4/5", PlayerPrefs.GetString("Trofeeen"));
        Assert.Equal("1", PlayerPrefs.GetString("Trofeeen5"));
    }

    [Fact]
    public void ImagesFollowTheSavedProgress()
    {
        var sprites = new[] { new Sprite(), new Sprite(), new Sprite() };
        PlayerPrefs.SetInt("Avatar", 2);
        var avatar = new GameObject("Avatar");
        avatar.AddComponent<Image>();
        Add<replaceImageOnPlayerprefsInt>(avatar, r => { r.playerprefsIntString = "Avatar"; r.imageSprite = sprites; });
        // The saved Avatar value 2 picks sprites[2].
        Assert.Same(sprites[2], avatar.GetComponent<Image>().sprite);

        // checkInt: the parent's name is the trophy number; without its "1" flag the image hides.
        PlayerPrefs.SetString("Trofeeen1", "1");
        Image TrophyImage(string number)
        {
            // The child starts inactive so that its fields are set before SetActive(true) wakes
            // the script.
            var image = Child(new GameObject(number), "Image", active: false);
            image.AddComponent<Image>();
            Add<replaceImageOnPlayerprefsInt>(image, r => { r.readInt = false; r.checkInt = true; r.playerprefsIntString = "Trofeeen"; r.imageSprite = sprites; });
            image.SetActive(true);
            return image.GetComponent<Image>();
        }
        Assert.Same(sprites[1], TrophyImage("1").sprite);
        // Trofeeen2 holds no "1", so the Image component itself is disabled rather than the
        // object.
        Assert.False(TrophyImage("2").enabled);

        // A theme image shows for "1", hides for another value and stays as it is without a value.
        PlayerPrefs.SetString("themaKlaar1", "1");
        PlayerPrefs.SetString("themaKlaar2", "0");
        foreach (var (number, shown) in new[] { ("1", true), ("2", false), ("3", true) })
        {
            var image = Child(new GameObject(number), "Image", active: false);
            image.AddComponent<Image>();
            Add<enableImageOnPlayerprefsString>(image, e => e.playerprefsStringPrefix = "themaKlaar");
            image.SetActive(true);
            // Image components start enabled, so case "3" passing shows that nothing was changed.
            Assert.Equal(shown, image.GetComponent<Image>().enabled);
        }
    }
}
