using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This script changes text on a pre-determined gameObject
/// </summary>
public class replaceTextOnPlayerprefsIntValue : MonoBehaviour
{
    #region properties

    /// <summary>
    /// The pre text.
    /// </summary>
    public string preText;

    /// <summary>
    /// The post text.
    /// </summary>
    public string postText;

    /// <summary>
    /// The playerprefs int string.
    /// </summary>
    public string playerprefsIntString;
    #endregion

    /// <summary>
    /// Changes text gameObject to PreText + playerprefs key value + PostText
    /// </summary>
    private void Start()
    {
        // A missing key shows as 0 between the two texts.
        gameObject.GetComponent<Text>().text = preText + PlayerPrefs.GetInt(playerprefsIntString) + postText;
    }
}
