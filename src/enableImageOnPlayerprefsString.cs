using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This script enables an image if the player has a completed theme in the playerprefs
/// </summary>
public class enableImageOnPlayerprefsString : MonoBehaviour
{
    #region properties

    /// <summary>
    /// The image number. id of the image
    /// </summary>
    public int imageNumber;

    /// <summary>
    /// The playerprefs string prefix. key name before the image number
    /// </summary>
    public string playerprefsStringPrefix;
    #endregion

    /// <summary>
    /// if the gameObject with this script gets enabled
    /// </summary>
    void OnEnable()
    {
        // The parent name must parse as an integer, else int.Parse throws.
        imageNumber = int.Parse(gameObject.transform.parent.name);

        //if  playerprefs is not equal to 'empty' do next statement
        if (PlayerPrefs.GetString(playerprefsStringPrefix + imageNumber) != string.Empty)
        {
            //else if playerprefs is equal to '1' enable gameObject
            if (PlayerPrefs.GetString(playerprefsStringPrefix + imageNumber) == "1")
            {
                gameObject.GetComponent<Image>().enabled = true;
            }
                
            //if not disable gameObject
            else
            {
                gameObject.GetComponent<Image>().enabled = false;
            }
        }
    }
}
