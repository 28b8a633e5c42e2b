using UnityEngine;

/// <summary>
/// This script is used to retrieve/asign, save and receive playerprefs from one playerprefs key/string to another (trofee key)
/// </summary>
public class retrieveAndSaveTrofee : MonoBehaviour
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

    #region Methods

    /// <summary>
    /// The awake. retrieves the playerprefs key's value
    /// </summary>
    void Awake()
    {
        // Read again in saveData, so trophies saved after Awake are kept.
        loadedString = PlayerPrefs.GetString(trofeesString);
    }

    /// <summary>
    /// The save data. saves playerprefs (trofeesString) plus the trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt> playerprefs is on to the destined playerprefs key(trofeesString). sets the new playerprefs value.
    /// </summary>
    public void saveData()
    {
        loadedString = PlayerPrefs.GetString(trofeesString);
        // Appends "/n", giving a "/3/5" style string with a leading '/' that the trophy count
        // relies on; the flag check keeps the same number from being added twice.
        if (PlayerPrefs.GetString("Trofeeen" + trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt>().playerprefsInt) != "1")
            PlayerPrefs.SetString("Trofeeen", loadedString + '/' + trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt>().playerprefsInt);
        // The key is fixed to "Trofeeen" here, ignoring trofeesString.
        PlayerPrefs.SetString("Trofeeen" + trofeeNumberHolder.GetComponent<replaceImageOnPlayerprefsInt>().playerprefsInt, "1");
    }
    #endregion
}
