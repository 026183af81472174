using UnityEngine;

/// <summary>
/// PocketChange control script. Attach this script as a parent object of your scene controller to initialize PocketChange and make PocketChange API calls. 
/// </summary>
public class PocketChangeAndroidControl : MonoBehaviour 
{
	// The testMode flag is a boolean variable you can override in PocketChange.Init to enable PocketChange's test mode for sample data generation, and is false by default.
	// Sample Data will be generated for your app when a user interacts with PocketChange (viewing the token counter, using methods in the plugin, etc). 
	
	private const string APP_ID = "YOUR_APP_ID";
	/// <summary>
	/// Read only in Awake; after the first Init the value has no effect.
	/// </summary>
	private const bool ENABLE_TEST_MODE = false;
	
#region Monobehaviour lifecycle events	
	
	/// <summary>
	/// Initializes PocketChange with the application id.
	/// </summary>
	protected void Awake()
	{
		// Awake runs before OnEnable, so Init always precedes the first DisplayTokenCounter call
		// from this component.
		PocketChangeAndroid.Init(APP_ID, ENABLE_TEST_MODE);
	}
	
	/// <summary>
	/// Activate the PocketChange token counter. 
	/// </summary>
	private void OnEnable()
	{
		DisplayTokenCounter();
	}
	
	/// <summary>
	/// Remove the PocketChange token counter.
	/// </summary>
	protected void OnDisable()
	{
		PocketChangeAndroid.RemoveTokenCounter();
	}
	
	/// <summary>
	/// This event is sent when your Activity loses focus and does not have any activities in the Activity back stack.
	/// </summary>
	/// <param name="paused">
	/// If the application has been paused.
	/// </param>
	private void OnApplicationPause(bool paused)
	{
		// Paired with OnApplicationFocus: the counter is removed on pause and shown again on
		// focus, and only once Init has run.
		if(paused && PocketChangeAndroid.IsInitialized())
		{	
			PocketChangeAndroid.RemoveTokenCounter();	
		}		
	}
	
	/// <summary>
	/// This event is sent when your Activity returns to the front of the activity back stack and begins receiving focus from the user.
	/// </summary>
	/// <param name="focused">
	/// If the application has gained focus.
	/// </param>
	private void OnApplicationFocus(bool focused)
	{
		if(focused && PocketChangeAndroid.IsInitialized())
		{	
			DisplayTokenCounter();	
		}		
	}

#endregion
	
#region Utility methods

	/// <summary>
	/// Positions the token counter to the bottom right of the screen
	/// </summary>
	public void DisplayTokenCounter()
	{
		// The counter size is never sent; it only sets the margins. On a 1280x720 screen: width
		// 320, height 108, left margin 960, top margin 612.
		float width = Screen.width * 0.25f;
		float height = Screen.height * 0.15f;
		float x = Screen.width - width;
		float y = Screen.height - height;
		// The casts truncate the fractional pixels.
		PocketChangeAndroid.DisplayTokenCounter((int)x, (int)y);
	}
	
#endregion
}
