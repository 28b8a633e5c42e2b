using UnityEngine;

public class disableOnenabl : MonoBehaviour
{

    #region properties

    /// <summary>
    /// The disable object. disables all children and itself on start.
    /// </summary>
    public GameObject disableObject;
    #endregion

    /// <summary>
    /// when the gameObject is enabled, make disableObject inactive (all children + this own gameobject will become inactive)
    /// </summary>
    private void OnEnable()
    {
        // Throws if disableObject is unassigned; if it is this own object, it switches itself off
        // straight away.
        disableObject.SetActive(false);
    }
}
