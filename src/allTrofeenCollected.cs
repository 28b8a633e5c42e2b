using UnityEngine;

/// <summary>
/// Loads an extra level when the player has found a certain amount of Trofees (shells).
/// </summary>
public class allTrofeenCollected : MonoBehaviour
{

    #region Properties

    /// <summary>
    /// The trofeeen playerprefs string. key to the playerpref.
    /// </summary>
    public string trofeeenPlayerprefsString;

    /// <summary>
    /// The collected trofeeen. Splits Trofee playerpref every '/'. 
    /// </summary>
    public string[] collectedTrofeeen;

    /// <summary>
    /// The trofeeen nodig. amount of Trofees (shells) Required to load an extra level for the client.
    /// </summary>
    public int trofeeenNodig;

    /// <summary>
    /// The extra level string. A playerpref that makes an extra level active.
    /// </summary>
    public string extraLevelString;

    /// <summary>
    /// The slide window. A window that slides into vieuw when an extra level is available.
    /// </summary>
    public GameObject slideWindow;
    #endregion

    void OnEnable()
    {
    }

    /// <summary>
    /// Splits Trofee playerprefs key every '/'. checks if this array's size is equal or larger than trofeenNodig. If so, change and int playerpref key for an extra level, and display a window to inform this.
    /// Otherwise make sure the extra level playerprefs key is 0, which means the extra level is unavailable.
    /// </summary>
    void Awake()
    {
        // Split on a string such as "/3/5" gives "", "3", "5", so Length - 1 counts trophies; an
        // empty string gives one element and count 0.
        collectedTrofeeen = PlayerPrefs.GetString(trofeeenPlayerprefsString).Split('/');

        // Each trophy adds one '/', so the separator count is compared with trofeeenNodig.
        if (collectedTrofeeen.Length - 1 >= trofeeenNodig)
        {
            PlayerPrefs.SetInt(extraLevelString, 1);

            // Requires slideWindow with a windowSlide component whenever the threshold is met.
            slideWindow.GetComponent<windowSlide>().windowSlideChange();
        }
        else
        {
            // Reset to 0 below the threshold, so the extra level is withdrawn if the trophy string
            // shrinks.
            PlayerPrefs.SetInt(extraLevelString, 0);
        }
    }
}
