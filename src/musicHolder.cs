using UnityEngine;

/// <summary>
/// holds all songs in the application. not in use atm, as this system has been upgraded
/// </summary>
public class musicHolder : MonoBehaviour
{

    #region Properties

    /// <summary>
    /// The audio files. array of audio files
    /// </summary>
    public AudioClip[] audioFiles;
    #endregion

}
