using UnityEngine;

/// <summary>
/// This script is of great importance to the installation apart as it works in tandem with the QCAR logic. Data from the database is sent to playerprefs keys that serves no further visual purpose. 
/// 
/// Other scripts could (but not have to) be added to load the data from database into the scene, just to not clog up the apk with unused resources. 
/// 
/// Retrieved data from the database is loaded by the DataLoader gameObject. 
/// </summary>
public class sendCompanyInfoToPlayerPrefs : MonoBehaviour
{
    #region Properties
    /// <summary>
    /// The company number. index of company (CompanyNumber)
    /// </summary>
    public int companyNumber;

    /// <summary>
    /// The data loader. A gameObject that retrieves all data from database, and saves it with playerprefs
    /// </summary>
    public GameObject dataLoader;
    #endregion

    /// <summary>
    /// Splits the gameObject's name time every (
    /// </summary>
    public void Awake()
    {
        // The object name must look like "Bedrijf (12)": drop the last ')', then the prefix,
        // leaving "12".
        string objectName = gameObject.name;
        objectName = objectName.Remove(objectName.Length - 1);
        objectName = objectName.Replace("Bedrijf (", string.Empty);
        // Any other name format makes int.Parse throw.
        companyNumber = int.Parse(objectName);
    }

    /// <summary>
    /// Checks all companies, when company id is the same as the number given by  CompanyParent script, call the following:
    /// save data to playerprefs.
    /// </summary>
    public void companySave()
    {
        // Needs dataLoader with a CompanyLoader whose arrays are at least as long as bedrijfsID.
        for (int x = 0; x < dataLoader.GetComponent<CompanyLoader>().bedrijfsID.Length; x++)
        {
            // A duplicate id writes again, so the last match wins; no match leaves the previous
            // company's keys in place.
            if (companyNumber == dataLoader.GetComponent<CompanyLoader>().bedrijfsID[x])
            {
                //set playerprefs
                PlayerPrefs.SetInt("BedrijfsID", companyNumber);
                PlayerPrefs.SetString("bedrijfsnaam", dataLoader.GetComponent<CompanyLoader>().bedrijfsnaam[x]);
                PlayerPrefs.SetString("Bedrijfsbeschrijving", dataLoader.GetComponent<CompanyLoader>().Bedrijfsbeschrijving[x]);
                PlayerPrefs.SetString("Bedrijfsvraag", dataLoader.GetComponent<CompanyLoader>().Bedrijfsvraag[x]);
                PlayerPrefs.SetString("Bedrijfsantwoord", dataLoader.GetComponent<CompanyLoader>().Bedrijfsantwoord[x]);
                PlayerPrefs.SetString("CorrectAntwoord", dataLoader.GetComponent<CompanyLoader>().CorrectAntwoord[x]);
                // Drives NoScantarget: a stored 0 there sends the player to another scene.
                PlayerPrefs.SetInt("scantarget", dataLoader.GetComponent<CompanyLoader>().scantarget[x]);
            }
        }
    }
}
