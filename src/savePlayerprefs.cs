using UnityEngine;

/// <summary>
/// bad/redundant script. Sends incoming int or float or string to a saveble playerprefs key (no other external playerprefs key can be displayed)
/// rework with if else statement and Load bool to check what type to load(would convert playerprefs to playerprefsstring)
/// upgraded by saveRetrievedTrofeesToPlayerprefs
/// </summary>
public class savePlayerprefs : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The playerprefs string naam.
    /// </summary>
    public string playerprefsStringNaam;

    /// <summary>
    /// The playerprefs int naam.
    /// </summary>
    public string playerprefsIntNaam;

    /// <summary>
    /// The playerprefs float naam.
    /// </summary>
    public string playerprefsFloatNaam;
    #endregion

    /// <summary>
    /// The save playerprefs int. saves the incoming playerprefs int to the set playerprefs key
    /// </summary>
    /// <param name="playerprefsInt">
    /// The playerprefs int.
    /// </param>
    public void savePlayerprefsInt(int playerprefsInt)
    {
        // An empty key name still writes under the empty key.
        PlayerPrefs.SetInt(playerprefsIntNaam, playerprefsInt);
    }

    /// <summary>
    /// The save playerprefs string. saves the incoming playerprefs string to the set playerprefs key
    /// </summary>
    /// <param name="playerprefsString">
    /// The playerprefs string.
    /// </param>
    public void savePlayerprefsString(string playerprefsString)
    {
        // Overwrites any earlier value under the same key.
        PlayerPrefs.SetString(playerprefsStringNaam, playerprefsString);
    }

    /// <summary>
    /// The save playerprefs float. saves the incoming playerprefs float to the set playerprefs key
    /// </summary>
    /// <param name="playerprefsFloat">
    /// The playerprefs float.
    /// </param>
    public void savePlayerprefsFloat(float playerprefsFloat)
    {
        // Floats are kept in their own PlayerPrefs type and must be read back with GetFloat.
        PlayerPrefs.SetFloat(playerprefsFloatNaam, playerprefsFloat);
    }
}
