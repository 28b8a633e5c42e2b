using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The replace image on playerprefs int. Changes image on pre-determined gameobject with available sprites.
/// </summary>
public class replaceImageOnPlayerprefsInt : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The image sprite.
    /// available sprites to chose from
    /// </summary>
    public Sprite[] imageSprite;

    /// <summary>
    /// The playerprefs int.
    /// to determine what image to chose from the available images
    /// </summary>
    public int playerprefsInt;

    /// <summary>
    /// The playerprefs int string.
    /// keyname of playerprefs
    /// </summary>
    public string playerprefsIntString;

    /// <summary>
    /// The check int. (not in use atm)
    /// </summary>
    public bool checkInt;

    /// <summary>
    /// The read int. open playerprefs
    /// </summary>
    public bool readInt = true;
    #endregion

    /// <summary>
    /// case readInt is true, 
    /// checks playerprefs key+value, then determines image from imageSprite[]
    /// 
    /// case checkInt is true, 
    /// if gameObject amount = playerprefs value, display image
    /// </summary>
    private void Awake()
    {
        //is default setting
        if (readInt)
        {
            // The stored int indexes imageSprite directly; a missing key gives 0, a value past the
            // array length throws.
            playerprefsInt = PlayerPrefs.GetInt(playerprefsIntString);

            gameObject.GetComponent<Image>().sprite = imageSprite[playerprefsInt];
        }

        //can be used when there are numbers in playerprefs. for example: if playerprefs is 1 then image is removed on gameObject 0
        else if (checkInt)
        {
            // The parent name must parse as an integer; it is both the key suffix and the sprite
            // index.
            playerprefsInt = int.Parse(transform.parent.name);

            if (PlayerPrefs.GetString(playerprefsIntString + playerprefsInt) == "1")
            {
                gameObject.GetComponent<Image>().sprite = imageSprite[playerprefsInt];
            }
            else
            {
                // Without the "1" flag the Image is hidden rather than given a sprite.
                gameObject.GetComponent<Image>().enabled = false;
            }
        }
    }
}
