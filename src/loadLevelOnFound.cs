using UnityEngine;
using UnityEngine.SceneManagement;

//requires a boxcollider to function properly
[RequireComponent(typeof(BoxCollider))]
/// <summary>
/// loads a level when the boxcollider is triggered. is not in use atm, and is replaced instead every time someone scans a target
/// </summary>
public class loadLevelOnFound : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The scene name. name of the scene/level
    /// </summary>
    public string sceneName;
    #endregion


    /// <summary>
    /// Call this only to reach the loadLevel function when the boxcollider is triggered
    /// </summary>
    void Update()
    {
        // Runs every frame while the collider is enabled, so LoadScene can be requested repeatedly
        // until the scene switches.
        if (GetComponent<BoxCollider>().enabled)
        {
            loadLevel();
        }
    }

    /// <summary>
    /// The load level. loads scene and enables loading screen
    /// </summary>
    public void loadLevel()
    {
        // Needs an active object named Loadingscreen with a child Background, else Find returns
        // null and this throws.
        GameObject.Find("Loadingscreen").transform.Find("Background").gameObject.SetActive(true);

        SceneManager.LoadScene(sceneName);
    }
}
