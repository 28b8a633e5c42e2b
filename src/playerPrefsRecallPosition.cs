using UnityEngine;

/// <summary>
/// saves the gameobject's position (make sure it has a rectransform) so it can be recalled later
/// </summary>
public class playerPrefsRecallPosition : MonoBehaviour
{
    #region Properties

    /// <summary>
    /// The position x.
    /// </summary>
    public float posX;

    /// <summary>
    /// The position y.
    /// </summary>
    public float posY;
    #endregion

    /// <summary>
    /// if it has a saved x value, change position of the gameobject
    /// </summary>
    private void Awake()
    {
        // Missing keys read as 0.
        posX = PlayerPrefs.GetFloat("posX");
        posY = PlayerPrefs.GetFloat("posY");

        // A saved x of exactly 0 counts as nothing saved, so a position with x 0 is never
        // restored.
        if (PlayerPrefs.GetFloat("posX") != 0)
        {
            GetComponent<RectTransform>().anchoredPosition = new Vector2(posX, posY);
        }
    }


    /// <summary>
    /// save x and y position every frame
    /// </summary>
    private void FixedUpdate()
    {
        // Writes both keys every fixed step; the keys are shared by every object using this
        // script.
        PlayerPrefs.SetFloat("posX", GetComponent<RectTransform>().anchoredPosition.x);
        PlayerPrefs.SetFloat("posY", GetComponent<RectTransform>().anchoredPosition.y);
    }
}
