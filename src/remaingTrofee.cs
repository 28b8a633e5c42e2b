using UnityEngine;

/// <summary>
/// Decides on Start whether a theme is finished by counting tagged trophy objects in the scene.
/// </summary>
public class remaingTrofee : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The trofees behaald. Amount of trofees behaald. Not in use at the moment
    /// </summary>
    public GameObject[] trofeesBehaald;

    /// <summary>
    /// The trofees nog over. searches for an active trofee, if there are none, start a couroutine that opens a new window
    /// </summary>
    public GameObject[] trofeesNogOver;

    /// <summary>
    /// The trofee behaald tag. tag that says a player got a trofee.
    /// </summary>
    public string trofeeBehaaldTag = "TrofeeBehaald";

    /// <summary>
    /// The trofees over tag. tag that says there are remaining trofees.
    /// </summary>
    public string trofeesOverTag = "Trofeeen";

    /// <summary>
    /// The slide window. window that gets shown if there are no trofees remaining
    /// </summary>
    public GameObject slideWindow;

    /// <summary>
    /// The play erpref string thema. gets saved to this playerprefs key as int.
    /// </summary>
    public string playerPrefsStringThema = "Interesse";

    /// <summary>
    /// The player pref string voltooid. gets saved to this playerprefsKey as string.
    /// </summary>
    public string playerPrefsStringVoltooid = "themaKlaar";
    #endregion

    /// <summary>
    /// searches for trofees, if there are no more trofees,
    /// change certain playerprefs to a completed status (1) (for a father client to see efforts of a child client
    /// start a couroutine that opens a new window
    /// </summary>
    private void Start()
    {
        trofeesBehaald = GameObject.FindGameObjectsWithTag(trofeeBehaaldTag);
        // FindGameObjectsWithTag finds only active objects, and the tag must exist in the tag
        // manager.
        trofeesNogOver = GameObject.FindGameObjectsWithTag(trofeesOverTag);
        // No active remaining trophies means the theme is done; the window shows on every later
        // load as well.
        if (trofeesNogOver.Length == 0)
        {
            slideWindow.GetComponent<windowSlide>().windowSlideChange();
            // The flag check keeps the theme from being appended to the list twice.
            if (PlayerPrefs.GetString(playerPrefsStringVoltooid + PlayerPrefs.GetInt(playerPrefsStringThema)) != "1")
            {
                PlayerPrefs.SetString(playerPrefsStringVoltooid + PlayerPrefs.GetInt(playerPrefsStringThema), "1");
                // Appends the full key, for example "themaKlaar2/", which playerprefsSave later
                // sets back to "1" one by one.
                PlayerPrefs.SetString(playerPrefsStringVoltooid, PlayerPrefs.GetString(playerPrefsStringVoltooid) + playerPrefsStringVoltooid + PlayerPrefs.GetInt(playerPrefsStringThema) + "/");
            }
        }
    }
}
