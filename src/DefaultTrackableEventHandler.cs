/*
 * Shows or hides everything under this GameObject according to whether a Vuforia target is being
 * tracked. Start finds the TrackableBehaviour on the same object and registers this handler, and
 * OnDestroy unregisters it. In between, Vuforia calls OnTrackableStateChanged, which sends each
 * status change to OnTrackingFound or OnTrackingLost. Those two switch every Renderer, Collider
 * and Canvas among the children on or off, inactive ones included, and subclasses can override
 * them to react differently.
 */
using UnityEngine;
using Vuforia;


/// <summary>
/// A custom handler that implements the ITrackableEventHandler interface.
/// </summary>
public class DefaultTrackableEventHandler : MonoBehaviour,
                                            ITrackableEventHandler
{
    #region PRIVATE_MEMBER_VARIABLES

    /// <summary>
    /// Set in Start. It stays null when the object has no TrackableBehaviour, and then no callbacks
    /// are registered.
    /// </summary>
    protected TrackableBehaviour mTrackableBehaviour;

    #endregion // PRIVATE_MEMBER_VARIABLES



    #region UNTIY_MONOBEHAVIOUR_METHODS

    protected virtual void Start()
    {
        mTrackableBehaviour = GetComponent<TrackableBehaviour>();
        // Unity's bool conversion skips registration when the component is missing.
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.RegisterTrackableEventHandler(this);
        }
    }

    protected virtual void OnDestroy()
    {
        if (mTrackableBehaviour)
        {
            mTrackableBehaviour.UnregisterTrackableEventHandler(this);
        }
    }
    #endregion // UNTIY_MONOBEHAVIOUR_METHODS



    #region PUBLIC_METHODS

    /// <summary>
    /// Implementation of the ITrackableEventHandler function called when the
    /// tracking state changes.
    /// </summary>
    public void OnTrackableStateChanged(
                                    TrackableBehaviour.Status previousStatus,
                                    TrackableBehaviour.Status newStatus)
    {
        // Any of these three statuses counts as visible. Every other status falls through to
        // hiding, so even a change from DETECTED to NO_POSE hides the content.
        if (newStatus == TrackableBehaviour.Status.DETECTED ||
            newStatus == TrackableBehaviour.Status.TRACKED ||
            newStatus == TrackableBehaviour.Status.EXTENDED_TRACKED)
        {
            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " found");
            OnTrackingFound();
        }
        else if (previousStatus == TrackableBehaviour.Status.TRACKED &&
                 newStatus == TrackableBehaviour.Status.NO_POSE)
        {
            Debug.Log("Trackable " + mTrackableBehaviour.TrackableName + " lost");
            OnTrackingLost();
        }
        else
        {
            // Other changes, such as to NOT_FOUND or to a NO_POSE that did not follow TRACKED,
            // hide the content without logging.
            OnTrackingLost();
        }
    }
    #endregion // PUBLIC_METHODS



    #region PRIVATE_METHODS


	protected virtual void OnTrackingFound()
	{
		var rendererComponents = GetComponentsInChildren<Renderer>(true);
		var colliderComponents = GetComponentsInChildren<Collider>(true);
		var canvasComponents = GetComponentsInChildren<Canvas>(true);


		// Enable rendering:
		foreach (var component in rendererComponents)
			component.enabled = true;


		// Enable colliders:
		foreach (var component in colliderComponents)
			component.enabled = true;


		// Enable canvas':
		foreach (var component in canvasComponents)
			component.enabled = true;
	}


	protected virtual void OnTrackingLost()
	{
		var rendererComponents = GetComponentsInChildren<Renderer>(true);
		var colliderComponents = GetComponentsInChildren<Collider>(true);
		var canvasComponents = GetComponentsInChildren<Canvas>(true);


		// Disable rendering:
		foreach (var component in rendererComponents)
			component.enabled = false;


		// Disable colliders:
		foreach (var component in colliderComponents)
			component.enabled = false;


		// Disable canvas':
		foreach (var component in canvasComponents)
			component.enabled = false;
	}

    #endregion // PRIVATE_METHODS
}
