using UnityEngine;

public class PocketChangeAndroid
{
	private static bool initialized = false;
	private static AndroidJavaObject plugin;
	
	/// <summary>
	/// Runs once, on first use of any member, so even IsInitialized fetches the Java plugin
	/// instance before Init is called.
	/// </summary>
	static PocketChangeAndroid () 
	{	
		using (AndroidJavaClass jc = new AndroidJavaClass("com.pocketchange.android.unity.Plugin"))
		{
			plugin = jc.CallStatic<AndroidJavaObject>("instance");
		}	
	}
	
	// --- PocketChange Android control methods ---
	
	/// <summary>
	/// Initializes PocketChange with your application's id. This method must be called before any others.
	/// </summary>
	public static void Init(string appId, bool testMode)
	{
		// Later calls return early, so only one handler object is ever created and their appId and
		// testMode are ignored.
		if(initialized) return;
		
		// Create a GameObject to serve as a listener for Android event callbacks from PocketChange
		GameObject androidEventHandler = new GameObject("PocketChangeAndroidEventHandler");
		// Keeping the handler across scene loads means callbacks still have a receiver after the
		// scene that called Init is unloaded.
		Object.DontDestroyOnLoad(androidEventHandler.AddComponent("PocketChangeAndroidEventHandler"));
		
		plugin.Call("init", appId, testMode);
		
		// Set only after the Java init call returns, so if that call throws, a later Init runs
		// again.
		initialized = true;
	}
	
	/// <summary>
	/// Returns if PocketChange has been initialized.
	/// </summary>
	public static bool IsInitialized()
	{ 
		return initialized; 
	}
	
	// --- Method mapping to PocketChange's Android API ---
	
	/// <summary>
	/// Displays the PocketChange token counter at the specified margins.
	/// </summary>
	/// <param name="leftMargin">
	/// Distance between the left edge of the token counter and the left edge of the screen (in pixels).
	/// </param>
	/// <param name="topMargin">
	/// Distance between the top edge of the token counter and the top edge of the screen (in pixels).
	/// </param>
	public static void DisplayTokenCounter(int leftMargin, int topMargin)
	{
		plugin.Call("displayTokenCounter", leftMargin, topMargin);
	}
	
	/// <summary>
	/// Removes the PocketChange token counter (if present).
	/// </summary>
	public static void RemoveTokenCounter()
	{
		plugin.Call("removeTokenCounter");
	}
	
	/// <summary>
	/// Check with the user to take a PocketChange turn.
	/// </summary>
	/// <returns>
	/// True if the turn succeeds, false otherwise.
	/// </returns>
	public static bool TakeTurn()
	{
		return plugin.Call<bool>("takeTurn");
	}
	
	/// <summary>
	/// Allow the user to purchase tokens with their currency.
	/// </summary>
	public static void PurchaseTokens()
	{
		plugin.Call("purchaseTokens");	
	}
}
