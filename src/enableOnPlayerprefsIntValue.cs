using UnityEngine;

/// <summary>
/// Disables gameobject if the playerprefs int is not equal to enableOnInt
/// </summary>
public class enableOnPlayerprefsIntValue : MonoBehaviour {

	#region Properties
	/// <summary>
	/// The playerprefs int string. key of the playerprefsInt
	/// </summary>
	public string playerprefsIntString;

	/// <summary>
	/// The enable on int. int to compare the playerprefsInt to
	/// </summary>
	public int enableOnInt;
	#endregion

	/// <summary>
	/// Disable gameObject if playerprefsInt is not equal enableOnInt
	/// </summary>
	void Awake()
	{
		// A missing key reads as 0, so objects with enableOnInt 0 stay active by default.
		if(enableOnInt != PlayerPrefs.GetInt(playerprefsIntString))
		{
			gameObject.SetActive(false);
		}
	}
}
