using System;
using UnityEngine;

/// PocketChange event listener script. Intended to be attached to a dedicated game object in Init(), this script has no use in custom logic. 
public class PocketChangeAndroidEventHandler : MonoBehaviour
{
	/// This event is fired when the available user currency changes.	
	public static event Action onCurrencyUpdateEvent;
	
	/// This event is fired when a connection failure of some variety occurs.	
	public static event Action onConnectionFailureEvent;
	
	/// Calls the event, if valid.
	public void onCurrencyUpdate()
	{
		// Raising an event with no subscribers would throw, so it is skipped.
		if (onCurrencyUpdateEvent != null)
		{
			onCurrencyUpdateEvent();
		}
	}
	
	/// Calls the event, if valid.
	public void onConnectionFailure()
	{
		if (onConnectionFailureEvent != null)
		{
			onConnectionFailureEvent();
		}
	}
}
