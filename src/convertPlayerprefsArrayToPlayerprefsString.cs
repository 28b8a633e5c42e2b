using UnityEngine;

/// <summary>
/// This script is to convert all playerprefs keys to a single key (used by php to send information to a file). this is not in neccessary, but is here for easyness sake for php file to show all key information
/// </summary>
public class convertPlayerprefsArrayToPlayerprefsString : MonoBehaviour
{

    /// <summary>
    /// The playerprefs array string.
    /// To send multiple playerprefs to an online host/file
    /// </summary>
    public string playerprefsArrayString = "themaKlaar";

    /// <summary>
    /// The size of playerprefs array string. how many playerprefs there are for the key
    /// </summary>
    public int sizeOfplayerprefsArrayString = 4;

    /// <summary>
    /// The target playerprefs string. combined playerprefs string with items seperated by a /
    /// </summary>
    public string targetPlayerprefsString = "ThemaKlaar";

    /// <summary>
    /// Joins the values of the keys playerprefsArrayString + 0 to sizeOfplayerprefsArrayString - 1 with a / between them, and saves them to targetPlayerprefsString
    /// </summary>
    void Awake()
    {
        string[] items = new string[sizeOfplayerprefsArrayString];
        for (int i = 0; i < items.Length; i++)
        {
            items[i] = PlayerPrefs.GetString(playerprefsArrayString + i);
        }
        PlayerPrefs.SetString(targetPlayerprefsString, string.Join("/", items));
    }
}
