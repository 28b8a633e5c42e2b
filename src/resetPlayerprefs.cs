using UnityEngine;

/// <summary>
/// This script is used to reset playerprefs
/// </summary>
public class resetPlayerprefs : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The reset on start. (not in use atm)
    /// </summary>
    public bool resetOnStart;
    #endregion

    #region Methods
    /// <summary>
    /// The awake. resets playerprefs when the scene starts
    /// </summary>
    private void Awake()
    {
        // Off by default, so nothing is cleared unless set in the inspector.
        if (resetOnStart)
        {
            PlayerPrefs.DeleteAll();
        }
    }
    /// <summary>
    /// The playerprefs reset. To reset the playerprefs when calling this function
    /// </summary>
    public void PlayerprefsReset()
    {
        // Clears every key on the device, not only game progress.
        PlayerPrefs.DeleteAll();
    }
    #endregion

}
