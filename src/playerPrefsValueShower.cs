using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// works only in the beta app
/// Loads all playerprefs and displays them on screen for the client
/// </summary>
public class playerPrefsValueShower : MonoBehaviour
{
    /// <summary>
    /// The playerprefs string string.
    /// </summary>
    public string[] playerprefsStringString;

    /// <summary>
    /// The playerprefs int string.
    /// </summary>
    public string[] playerprefsIntString;

    /// <summary>
    /// The playerprefs float string.
    /// </summary>
    public string[] playerprefsFloatString;

    /// <summary>
    /// Collects all playerprefs and displays them on a single gameObject
    /// </summary>
    void Awake()
    {
        // The key lists are fixed here and overwrite any inspector values.
        playerprefsStringString = new string[3];
        playerprefsStringString[0] = "Trofeeen";
        playerprefsStringString[1] = "Nicknaam";
        playerprefsStringString[2] = "themaKlaar";
        playerprefsIntString = new string[3];
        playerprefsIntString[0] = "BedrijfsID";
        playerprefsIntString[1] = "ExtraLevel";
        playerprefsIntString[2] = "FirstLevel";
        playerprefsFloatString = new string[0];

        if (playerprefsStringString.Length != 0)
        {
            for (int i = 0; i < playerprefsStringString.Length; i++)
            {
                // Appends to the existing text, so text set in the scene stays as a prefix.
                GetComponent<Text>().text = GetComponent<Text>().text + playerprefsStringString[i] + ": " + PlayerPrefs.GetString(playerprefsStringString[i]) + " | ";
            }
        }

        if (playerprefsIntString.Length != 0)
        {
            for (int i = 0; i < playerprefsIntString.Length; i++)
            {
                GetComponent<Text>().text = GetComponent<Text>().text + playerprefsIntString[i] + ": " + PlayerPrefs.GetInt(playerprefsIntString[i]) + " | ";
            }
        }

        // Never runs with the empty array; floats would be read with GetString.
        if (playerprefsFloatString.Length != 0)
        {
            for (int i = 0; i < playerprefsFloatString.Length; i++)
            {
                GetComponent<Text>().text = GetComponent<Text>().text + playerprefsFloatString[i] + ": " + PlayerPrefs.GetString(playerprefsFloatString[i]) + " | ";
            }
        }
    }
}
