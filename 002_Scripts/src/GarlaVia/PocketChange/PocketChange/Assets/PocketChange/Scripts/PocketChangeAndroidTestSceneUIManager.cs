/*
 * Draws a test panel on every OnGUI pass. It shows the current level at the top right and two
 * columns of buttons that call the PocketChangeAndroid wrapper directly or load the next level.
 * Each column restarts at y 80 and stacks buttons down by button height plus 10.
 */
using UnityEngine;

/// Manages the UI for the PocketChange test scene.
public class PocketChangeAndroidTestSceneUIManager : MonoBehaviour 
{
	void OnGUI()
	{
		const int originalPaddingX = 5;
		const int originalPaddingY = 80;
		
		// Half-size buttons are used only when both dimensions are under 800, so an 800x480 screen
		// keeps 180x80 buttons.
		bool isLowResolutionPhone = (Screen.width < 800 && Screen.height < 800);
		float buttonWidth = (isLowResolutionPhone) ? 90 : 180;
		float buttonHeight = (isLowResolutionPhone) ? 40 : 80;
		float stackedButtonsPaddingY = buttonHeight + 10;
	
		GUI.Label(new Rect(Screen.width - 90, 0, 90, 70), "Level [" + Application.loadedLevel + "]");
		
		// === Left column ===
		
		float paddingX = originalPaddingX;
		float paddingY = originalPaddingY;
		
		if (GUI.Button(new Rect(paddingX, paddingY, buttonWidth, buttonHeight), "Show Token Counter"))
		{
			PocketChangeAndroid.DisplayTokenCounter(0, 0);
		}

		// The += inside the Rect moves paddingY before this button is drawn, so with large buttons
		// it sits at y 170.
		if (GUI.Button(new Rect(paddingX, paddingY += stackedButtonsPaddingY, buttonWidth, buttonHeight), "Remove Token Counter"))
		{
			PocketChangeAndroid.RemoveTokenCounter();
		}

		if(GUI.Button(new Rect(paddingX, paddingY += stackedButtonsPaddingY, buttonWidth, buttonHeight), "Take Turn"))
		{
			if(PocketChangeAndroid.TakeTurn()) Debug.Log("Turn taken");			
		}

		// === Right column ===
		
		paddingX = buttonWidth + 2 * originalPaddingX;
		paddingY = originalPaddingY;		
		
		if(GUI.Button(new Rect(paddingX, paddingY, buttonWidth, buttonHeight), "Purchase Tokens"))
		{
			PocketChangeAndroid.PurchaseTokens();
		}

		if (GUI.Button(new Rect(paddingX, paddingY += stackedButtonsPaddingY, buttonWidth, buttonHeight), "Next Level"))
		{
			// The modulo wraps the last level back to level 0.
			Application.LoadLevel((Application.loadedLevel + 1) % Application.levelCount);
		}
	}
}
