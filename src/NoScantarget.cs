using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// This script loads a scene if the player has nog scanned a target.
/// </summary>
public class NoScantarget : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The load level. id of the scene
    /// </summary>
    public int loadLevel;

    #endregion

    #region Methods

    /// <summary>
    /// The awake. if the scene gets loaded, do a check to see if a player has scanned a target, if not, load scene
    /// </summary>
    void Awake()
    {
        // A missing key reads as 0, so a fresh install is treated as not having scanned.
        if (PlayerPrefs.GetInt("scantarget") == 0)
        {
            SceneManager.LoadScene(loadLevel);
        }
    }
    #endregion
}
