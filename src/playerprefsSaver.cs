using UnityEngine;

/// <summary>
/// reallocates playerprefs (reset & save)
/// </summary>
public class playerprefsSaver : MonoBehaviour
{
	#region Properties

    /// <summary>
    /// In php file / database
    /// The nicknaam.
    /// </summary>
    public string Nicknaam;

    /// <summary>
    /// In php file / database
    /// The trofeeen. splits every '/'
    /// </summary>
    public string Trofeeen;

    /// <summary>
    /// In php file / database.
    /// The theme klaar. splits every '/'
    /// </summary>
    public string ThemaKlaar;

    /// <summary>
    /// Integer to show if client has completed an extra level
    /// In php file / database
    /// The extra level.
    /// </summary>
    public int ExtraLevel;

    /// <summary>
    /// Integer to show if client has completed a first level
    /// In php file / database
    /// The first level.
    /// </summary>
    public int FirstLevel;

    /// <summary>
    /// Integer to show how well the client has played the game
    /// In php file / database
    /// The highscore.
    /// </summary>
    public int Highscore;

    /// <summary>
    /// Integer to show what avatar the client has unlocked or currently uses
    /// In php file / database	
    /// The avatar.
    /// </summary>
    public int Avatar;

	/// <summary>
	/// Text that shows all trofees collected
	/// used to split the Trofeeen playerprefs
	/// </summary>
	public string[] trofee;

	/// <summary>
	/// Text that shows all completed themes.
	/// used to split the themaKlaar playerprefs.
	/// </summary>
	public string[] themaKlaar;
	#endregion

	/// <summary>
	/// The playerprefs save. takes the above to properties (in php file/database) and saves them to their playerprefs key format
	/// </summary>
	public void playerprefsSave()
	{
        // Each entry, including the empty one before a leading '/', gets a "1" flag, so "Trofeeen"
        // itself can be set to "1" before the SetString below overwrites it.
        trofee = Trofeeen.Split('/');
		for(int x = 0; x < trofee.Length; x++)
		{
			PlayerPrefs.SetString("Trofeeen" + trofee[x], "1");
		}

		themaKlaar = ThemaKlaar.Split('/');
		for(int x = 0; x < themaKlaar.Length; x++)
		{
			// Empty pieces from leading or trailing '/' are skipped; each piece is used as the
			// full key name.
			if(themaKlaar[x] != string.Empty)
			{
				PlayerPrefs.SetString(themaKlaar[x], "1");
			}
		}

		// Written after the per-item flags so the combined strings are the last values stored.
		PlayerPrefs.SetString("Nicknaam", Nicknaam);
		PlayerPrefs.SetString("Trofeeen", Trofeeen);
		PlayerPrefs.SetString("themaKlaar", ThemaKlaar);
		PlayerPrefs.SetInt("Avatar", Avatar);
		PlayerPrefs.SetInt("Highscore", Highscore);
		PlayerPrefs.SetInt("FirstLevel", FirstLevel);
		PlayerPrefs.SetInt("ExtraLevel", ExtraLevel);
	}

	/// <summary>
	/// The playerprefs reset. resets all playerprefs
	/// </summary>
	public void resetPlayerPrefs ()
	{
		// Removes every key, including nickname and trophies, not just this script's fields.
		PlayerPrefs.DeleteAll();
	}
}
