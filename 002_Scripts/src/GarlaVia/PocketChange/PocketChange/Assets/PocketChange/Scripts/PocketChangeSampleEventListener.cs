using UnityEngine;

/// <summary>
/// A sample event listener script for PocketChange events, showing a single use case. More complex behavior can be built up from these events.
/// </summary>
public class PocketChangeSampleEventListener : MonoBehaviour
{	
	/// <summary>
	/// Register this listener's methods to listen for PocketChange events.
	/// </summary>
	private void OnEnable()
	{
		// The handler's events are static, so this listener needs no reference to the handler
		// object. Each enable adds exactly one subscription.
		PocketChangeAndroidEventHandler.onCurrencyUpdateEvent += onCurrencyUpdateEvent;
		PocketChangeAndroidEventHandler.onConnectionFailureEvent += onConnectionFailureEvent;
	}
	
	/// <summary>
	/// Unregister this listener's methods to avoid PocketChange events after its lifecycle has ended.
	/// </summary>
	private void OnDisable()
	{
		// Removing the subscriptions keeps the static events from holding this object and calling
		// it after it is disabled or destroyed.
		PocketChangeAndroidEventHandler.onCurrencyUpdateEvent -= onCurrencyUpdateEvent;
		PocketChangeAndroidEventHandler.onConnectionFailureEvent -= onConnectionFailureEvent;
	}
	
	/// <summary>
	/// Write a message to the Unity logs when PocketChange's currency updates.
	/// </summary>
	private void onCurrencyUpdateEvent()
	{
		Debug.Log("onCurrencyUpdateEvent");
	}
	
	/// <summary>
	/// Write a message to the Unity logs when an error has occurred connecting with PocketChange.
	/// </summary>
	private void onConnectionFailureEvent()
	{
		Debug.Log("onConnectionFailureEvent");
	}
}
