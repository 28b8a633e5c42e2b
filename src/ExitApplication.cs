using UnityEngine;

/// <summary>
/// The only intended use of this script is to exit the app (for the clients)
/// </summary>
public class ExitApplication : MonoBehaviour
{
    #region Methods

    /// <summary>
    /// The exit application. This function qquits the app
    /// </summary>
    public void exitApplication()
    {
        //Exit application
        Application.Quit();
        // Application.Quit does nothing in the editor, so this print is the only visible sign
        // there.
        print("exiting...");
    }
    #endregion

}
