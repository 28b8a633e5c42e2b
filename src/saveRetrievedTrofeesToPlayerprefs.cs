using UnityEngine;

/// <summary>
/// This script is used to retrieve/asign, save and receive playerprefs from one playerprefs key/string to another (trofee key)
/// 
/// this script is almost the same as the script retrieveAndSaveTrofee.cs (the reason for this is for a more reliable script)
/// </summary>
public class saveRetrievedTrofeesToPlayerprefs : MonoBehaviour
{
	#region Properties

	/// <summary>
	/// The loaded string. playerprefs key/string value
	/// </summary>
	public string loadedString;

	/// <summary>
	/// The trofees string. the playerprefs key we want to send 'information' to
	/// </summary>
	public string trofeesString = "Trofeeen";

	/// <summary>
	/// The trofee number holder. the gameObject that has the playerprefs key, this key gets sent of to playerprefs (trofee key)
	/// </summary>
	public GameObject trofeeNumberHolder;
	#endregion

	/// <summary>
	/// The awake. retrieves the playerprefs key's value
	/// </summary>
	void Awake()
	{
		// Read in Awake before Start appends, so Start adds to the trophies saved so far.
		loadedString = PlayerPrefs.GetString(trofeesString);
	}

	/// <summary>
	/// The start. saves playerprefs (trofeesString) plus the trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt> playerprefs is on to the destined playerprefs key(trofeesString). sets the new playerprefs value.
	/// </summary>
	void Start()
	{
		// Runs on every Start; the flag check keeps a reloaded scene from appending the same trophy
		// again. trofeeNumberHolder's Awake must have set playerprefsInt first.
		if (PlayerPrefs.GetString("Trofeeen" + trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt>().playerprefsInt) != "1")
			PlayerPrefs.SetString("Trofeeen", loadedString + '/' + trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt>().playerprefsInt);
		// Flags the single trophy so per-trophy images can check it.
		PlayerPrefs.SetString("Trofeeen" + trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt>().playerprefsInt, "1");
	}
}
