using System.Linq;
using UnityEngine;
using Xunit;

// The PocketChange plugin's scripts. As on a phone, the plugin's state lasts the whole run: each test reads only the calls
// made after its own start.
public class PocketChangeTests
{
	public PocketChangeTests()
	{
		Application.LoadLevel(0);
		Screen.width = 480;
		Screen.height = 800;
		Application.levelCount = 2;
		Debug.Lines.Clear();
		PocketChangeAndroid.Init("YOUR_APP_ID", false);
	}

	private static string[] CallsSince(int count)
	{
		return AndroidJavaObject.Calls.Skip(count).ToArray();
	}

	[Fact]
	public void InitCallsThePluginOnceAndKeepsItsHandlerAcrossLevels()
	{
		PocketChangeAndroid.Init("ANOTHER_APP_ID", true);
		Assert.True(PocketChangeAndroid.IsInitialized());
		Assert.Single(AndroidJavaObject.Calls, call => call.StartsWith("init("));
		Application.LoadLevel(1);
		Assert.NotNull(GameObject.Find("PocketChangeAndroidEventHandler").GetComponent<PocketChangeAndroidEventHandler>());

		int count = AndroidJavaObject.Calls.Count;
		PocketChangeAndroid.DisplayTokenCounter(10, 20);
		PocketChangeAndroid.RemoveTokenCounter();
		Assert.False(PocketChangeAndroid.TakeTurn());
		PocketChangeAndroid.PurchaseTokens();
		Assert.Equal(new[] { "displayTokenCounter(10, 20)", "removeTokenCounter()", "takeTurn()", "purchaseTokens()" }, CallsSince(count));
	}

	[Fact]
	public void ControlShowsTheCounterBottomRightAndRemovesIt()
	{
		Screen.width = 1000;
		Screen.height = 2000;
		PocketChangeAndroidControl control = new GameObject("SceneControl").AddComponent<PocketChangeAndroidControl>();
		int count = AndroidJavaObject.Calls.Count;
		Engine.Step(0.02f);
		Assert.True(PocketChangeAndroid.IsInitialized());
		control.enabled = false;
		control.enabled = true;
		control.gameObject.SendMessage("OnApplicationPause", true);
		control.gameObject.SendMessage("OnApplicationPause", false);
		control.gameObject.SendMessage("OnApplicationFocus", false);
		control.gameObject.SendMessage("OnApplicationFocus", true);
		Assert.Equal(new[] { "displayTokenCounter(750, 1700)", "removeTokenCounter()", "displayTokenCounter(750, 1700)",
			"removeTokenCounter()", "displayTokenCounter(750, 1700)" }, CallsSince(count));
	}

	[Fact]
	public void LevelLoadRemovesTheSceneCounterWhileThePlayerControlKeepsIt()
	{
		GameObject player = new GameObject("Player");
		PocketChangeAndroidPlayerControl control = player.AddComponent<PocketChangeAndroidPlayerControl>();
		new GameObject("SceneControl").AddComponent<PocketChangeAndroidControl>();
		Engine.Step(0.02f);
		int count = AndroidJavaObject.Calls.Count;
		Application.LoadLevel(1);
		Assert.Same(player, GameObject.Find("Player"));
		Assert.Null(GameObject.Find("SceneControl"));
		control.enabled = false;
		Assert.Equal(new[] { "removeTokenCounter()" }, CallsSince(count));
	}

	[Fact]
	public void PluginEventsReachTheListenerOnlyWhileItIsEnabled()
	{
		Host.PocketChangeScene();
		Engine.Step(0.02f);
		GameObject handler = GameObject.Find("PocketChangeAndroidEventHandler");
		handler.SendMessage("onCurrencyUpdate");
		handler.SendMessage("onConnectionFailure");
		Assert.Equal(new[] { "onCurrencyUpdateEvent", "onConnectionFailureEvent" }, Debug.Lines);

		Host.Get<PocketChangeSampleEventListener>("EventListener").enabled = false;
		handler.SendMessage("onCurrencyUpdate");
		handler.SendMessage("onConnectionFailure");
		Assert.Equal(2, Debug.Lines.Count);
	}

	[Fact]
	public void TestSceneButtonsCallThePluginAndNextLevelWraps()
	{
		Application.LoadLevel(1);
		Host.PocketChangeScene();
		Engine.Step(0.02f);
		Assert.Contains(GUI.Drawn, d => d.text == "Level [1]");
		int count = AndroidJavaObject.Calls.Count;
		Host.Click("Show Token Counter");
		Host.Click("Remove Token Counter");
		Host.Click("Purchase Tokens");
		Host.Click("Take Turn");
		Assert.Equal(new[] { "displayTokenCounter(0, 0)", "removeTokenCounter()", "purchaseTokens()", "takeTurn()" }, CallsSince(count));
		Assert.Empty(Debug.Lines);

		AndroidJavaObject.Answers["takeTurn"] = true;
		Host.Click("Take Turn");
		AndroidJavaObject.Answers.Remove("takeTurn");
		Assert.Equal(new[] { "Turn taken" }, Debug.Lines);

		Host.Click("Next Level");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TestSceneButtonsAreHalfSizeOnALowResolutionScreen()
	{
		new GameObject("TestSceneUI").AddComponent<PocketChangeAndroidTestSceneUIManager>();
		Screen.width = 480;
		Screen.height = 320;
		Engine.Step(0.02f);
		Assert.Contains(GUI.Drawn, d => d.text == "Purchase Tokens" && d.rect.Equals(new Rect(100, 80, 90, 40)));
		Screen.height = 800;
		Engine.Step(0.02f);
		Assert.Contains(GUI.Drawn, d => d.text == "Purchase Tokens" && d.rect.Equals(new Rect(190, 80, 180, 80)));
	}
}
