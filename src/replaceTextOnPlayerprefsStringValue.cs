using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This script changes text on a pre-determined gameObject
/// </summary>
public class replaceTextOnPlayerprefsStringValue : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The pre text.
    /// </summary>
    [Multiline]
    public string preText;

    /// <summary>
    /// The post text.
    /// </summary>
    [Multiline]
    public string postText;

    /// <summary>
    /// The playerprefs string string.
    /// </summary>
    public string playerprefsStringString;
    #endregion

    /// <summary>
    /// if the gameObject with this script is enabled, change its text to Pretext+playerprefsKeyValue+Posttext
    /// </summary>
    private void Start()
    {
        // A missing key shows as an empty string between the two texts.
        gameObject.GetComponent<Text>().text = preText + PlayerPrefs.GetString(playerprefsStringString) + postText;
    }
}
