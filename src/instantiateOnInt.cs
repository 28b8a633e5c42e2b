using UnityEngine;

/// <summary>
/// Instantiates a gameObject from an array. the int is saved in the playerprefs
/// </summary>
public class instantiateOnInt : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The playerprefs int string. playerprefs key for the int
    /// </summary>
    public string playerprefsIntString;

    /// <summary>
    /// The enable on int. int to compare the playerprefsInt key to
    /// </summary>
    public int enableOnInt;

    /// <summary>
    /// The prefab objects. array of gameObjects, id is dependent on the value of the playerprefsInt key
    /// </summary>
    public GameObject[] prefabObjects;
    #endregion

    /// <summary>
    /// Checks the value of playerprefsInt key, then spawns the gameObject associated with it from the Prefab. The gameObject gets parented to the gameObject this script is on.
    /// </summary>
    private void Awake()
    {
        // Asks Unity to free unreferenced assets before the prefab is spawned.
        Resources.UnloadUnusedAssets();

        //reads the playerprefs int
        enableOnInt = PlayerPrefs.GetInt(playerprefsIntString);

        //if there is a prefab for the playerprefs int, spawn prefab
        if (prefabObjects[enableOnInt] != null)
        {
            var spawnedObject = Instantiate(prefabObjects[enableOnInt]);
            // Setting parent this way keeps the world position of the spawned object.
            spawnedObject.transform.parent = transform;
        }
    }
}
