using UnityEngine;

/// <summary>
/// PocketChange player control script, a subclass of PocketChangeAndroidControl with custom behavior for games with multiple 
/// scenes. Place this script on a parent object of your entire application to initialize PocketChange once at the beginning of 
/// gameplay, allowing the PocketChange token counter to show on multiple scenes.
/// </summary>
public class PocketChangeAndroidPlayerControl : PocketChangeAndroidControl 
{
	/// <summary>
	/// Initializes PocketChange and keeps this object alive across scene loads.
	/// </summary>
	protected new void Awake()
	{
		// Because this method hides the base one with new, the base Awake is called explicitly so
		// Init still runs.
		base.Awake();
		// This keeps the whole GameObject alive across scenes; the empty OnDisable below keeps the
		// counter visible.
		DontDestroyOnLoad(this);
	}
	
	/// <summary>
	/// Stub methods, because this script persists throughout the game.
	/// </summary>
	protected new void OnDisable(){}
}
