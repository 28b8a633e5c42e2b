using UnityEngine;

/// <summary>
/// The loading bar of the installation. every finished installation part moves it on by one
/// </summary>
public class loadingbarProgress : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The installation number. amount of installation parts that are done
    /// </summary>
    public int installationNumber;
    #endregion
}
