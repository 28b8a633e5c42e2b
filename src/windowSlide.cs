using UnityEngine;

/// <summary>
/// A window that slides into view when it is out of view, and out of view when it is in.
/// </summary>
public class windowSlide : MonoBehaviour
{
    /// <summary>
    /// The window slide change. shows the window if it is hidden, hides it if it is shown
    /// </summary>
    public void windowSlideChange()
    {
        gameObject.SetActive(!gameObject.activeSelf);
    }
}
