using UnityEngine;

/// <summary>
/// The database on the phone: holds the data of every company on the DataLoader gameObject, one entry per company in each array (filled in the scene).
/// </summary>
public class CompanyLoader : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The bedrijfs id. number of each company
    /// </summary>
    public int[] bedrijfsID;

    /// <summary>
    /// The bedrijfsnaam. name of each company
    /// </summary>
    public string[] bedrijfsnaam;

    /// <summary>
    /// The bedrijfsbeschrijving. description of each company
    /// </summary>
    public string[] Bedrijfsbeschrijving;

    /// <summary>
    /// The bedrijfsvraag. question of each company
    /// </summary>
    public string[] Bedrijfsvraag;

    /// <summary>
    /// The bedrijfsantwoord. answers of each company, seperated by a /
    /// </summary>
    public string[] Bedrijfsantwoord;

    /// <summary>
    /// The correct antwoord. correct answer of each company
    /// </summary>
    public string[] CorrectAntwoord;

    /// <summary>
    /// The scantarget. scantarget of each company (0 means no target scanned)
    /// </summary>
    public int[] scantarget;
    #endregion
}
