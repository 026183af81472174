// The start: does the host's part that Unity does for the game's scripts (the objects that they find by name, with
// their inspector values, the frames, the clicks and the messages) and prints what the scripts change.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	private static int callsShown;

	// The rocket game's scene.
	public static void RocketScene()
	{
		GameObject rocket = new GameObject("RocketControl");
		Limbs limbs = rocket.AddComponent<Limbs>();
		limbs.BodyParts = new Limbs.BodyPart[6];
		for (int i = 0; i < limbs.BodyParts.Length; i++)
		{
			limbs.BodyParts[i] = new Limbs.BodyPart { bodyPart = new GameObject(((LimbType)i).ToString()) };
		}
		limbs.BodyParts[(int)LimbType.Torso].bodyPart.AddComponent<Collider>();
		rocket.AddComponent<StateMachine>();
		rocket.AddComponent<Propulsion>();

		GameObject controls = new GameObject("Controls");
		controls.AddComponent<GyroControls>();
		controls.AddComponent<TouchControls>().enabled = false;
		new GameObject("Settings").AddComponent<Settings>();
		new GameObject("TimeCon").AddComponent<TimeCon>();
		new GameObject("TouchL").AddComponent<Pulse>();
		new GameObject("TouchR").AddComponent<Pulse>().pulse = false;
		new GameObject("LevelLoader").AddComponent<LevelLoader>();

		TutorialCon tutorial = new GameObject("Tutorial").AddComponent<TutorialCon>();
		tutorial.boost = TutorialObject("Boost");
		tutorial.collectPoint = TutorialObject("CollectPoint");
		tutorial.boostFuel = TutorialObject("BoostFuel");
		new GameObject("TutorialZone").AddComponent<EnableTutorial>().pointTut = true;
		new GameObject("TutorialEnd").AddComponent<DisableTutorial>().disablePoint = true;

		new GameObject("Point").AddComponent<PointSprite>().point = new Material();
		new GameObject("Rotator").AddComponent<Rotate>();
	}

	private static GameObject TutorialObject(string name)
	{
		GameObject shown = new GameObject(name);
		shown.transform.position = new Vector3(0.0f, -5.0f, -65.0f);
		return shown;
	}

	// The PocketChange test scene, with the player control that outlives it.
	public static void PocketChangeScene()
	{
		new GameObject("PocketChange").AddComponent<PocketChangeAndroidPlayerControl>();
		new GameObject("SceneControl").AddComponent<PocketChangeAndroidControl>();
		new GameObject("TestSceneUI").AddComponent<PocketChangeAndroidTestSceneUIManager>();
		new GameObject("EventListener").AddComponent<PocketChangeSampleEventListener>();
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	// Frames of 0.02 s for these seconds.
	public static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Round(seconds / 0.02f); frame++)
		{
			Engine.Step(0.02f);
		}
	}

	// Clicks the middle of the button with this text where the last frame drew it.
	public static void Click(string text)
	{
		Rect button = GUI.Drawn.Last(d => d.text == text).rect;
		Engine.Step(0.02f, new Vector2(button.x + button.width / 2, button.y + button.height / 2));
	}

	private static void Show(string what)
	{
		Console.WriteLine(what);
		foreach (string call in AndroidJavaObject.Calls.Skip(callsShown))
		{
			Console.WriteLine("  plugin: " + call);
		}
		callsShown = AndroidJavaObject.Calls.Count;
	}

	public static void Main()
	{
		Screen.width = 480;
		Screen.height = 800;
		Application.levelCount = 2;
		RocketScene();
		PocketChangeScene();
		Run(2f);
		Show("PocketChange started:");

		TutorialCon tutorial = Get<TutorialCon>("Tutorial");
		Pulse left = Get<Pulse>("TouchL"), right = Get<Pulse>("TouchR");
		Vector2 offset = Get<PointSprite>("Point").point.mainTextureOffset;
		Show($"tutorial: gyroTut {tutorial.gyroTut}, touchTut {tutorial.touchTut}; pulses L {left.pulse} x{left.pulseNum} scale {left.transform.localScale.x:0.000}, R {right.pulse}");
		Show($"point sprite offset ({offset.x}, {offset.y}); rotator z {Get<Rotate>("Rotator").transform.eulerAngles.z}");

		Collider torso = Get<Collider>("Torso");
		GameObject.Find("TutorialZone").SendMessage("OnTriggerEnter", torso);
		Run(2f);
		Show($"torso in the point zone: pointTut {tutorial.pointTut}, time scale {Time.timeScale}, fixed step {Time.fixedDeltaTime}, CollectPoint y {tutorial.collectPoint.transform.position.y}");
		GameObject.Find("TutorialEnd").SendMessage("OnTriggerEnter", torso);
		Run(3f);
		Show($"torso in the end zone: pointTut {tutorial.pointTut}, completedPoint {tutorial.completedPoint}, time scale {Time.timeScale}");

		Get<Propulsion>("RocketControl").boostSpeed = 1f;
		Get<LevelLoader>("LevelLoader").LevelPlay = true;
		Get<LevelLoader>("LevelLoader").CurrentLevel = 1;
		Run(16f);
		EnableTutorial zone = Get<EnableTutorial>("TutorialZone");
		zone.pointTut = false;
		zone.boostTut = true;
		zone.gameObject.SendMessage("OnTriggerEnter", torso);
		Run(1f);
		Show($"16 s of boosting, then the boost zone: getBoostTut {tutorial.getBoostTut}, boostTut {tutorial.boostTut}, time scale {Time.timeScale}");
		Get<StateMachine>("RocketControl").dead = true;
		Engine.Step(0.02f);
		Show($"dead rocket: boostTut {tutorial.boostTut}, time scale {Time.timeScale}");
		Get<StateMachine>("RocketControl").dead = false;
		Get<TimeCon>("TimeCon").HalfSpeed();
		Run(4f);
		Show($"half speed: time scale {Time.timeScale}");

		GameObject player = GameObject.Find("PocketChange");
		player.SendMessage("OnApplicationPause", true);
		player.SendMessage("OnApplicationFocus", true);
		Show("paused, then focused:");
		GameObject handler = GameObject.Find("PocketChangeAndroidEventHandler");
		handler.SendMessage("onCurrencyUpdate");
		handler.SendMessage("onConnectionFailure");
		Engine.Step(0.02f);
		Show("test scene: " + string.Join(", ", GUI.Drawn.Select(d => $"{d.text} at ({d.rect.x}, {d.rect.y})")));
		foreach (string button in new[] { "Show Token Counter", "Remove Token Counter", "Take Turn", "Purchase Tokens", "Next Level" })
		{
			Click(button);
			Show("clicked " + button + ":");
		}
		Show($"level {Application.loadedLevel}; player control kept: {GameObject.Find("PocketChange") != null}, scene control dropped: {GameObject.Find("SceneControl") == null}");
	}
}
