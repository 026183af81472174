using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The rocket game's scripts in the example's scene, before its first frame.
public class RocketTests
{
	private readonly TutorialCon tutorial;
	private readonly Collider torso;

	public RocketTests()
	{
		Application.LoadLevel(0);
		Time.timeScale = 1f;
		Time.fixedDeltaTime = 0.02f;
		Host.RocketScene();
		tutorial = Host.Get<TutorialCon>("Tutorial");
		torso = Host.Get<Collider>("Torso");
	}

	private void Boosting(int level)
	{
		Host.Get<Propulsion>("RocketControl").boostSpeed = 1f;
		Host.Get<LevelLoader>("LevelLoader").LevelPlay = true;
		Host.Get<LevelLoader>("LevelLoader").CurrentLevel = level;
	}

	[Fact]
	public void TimeConEasesToItsTargetSnapsAndCancels()
	{
		TimeCon time = Host.Get<TimeCon>("TimeCon");
		time.QuarterSpeed();
		Engine.Step(0.02f);
		Assert.InRange(Time.timeScale, 0.3f, 0.99f);
		Host.Run(5f);
		Assert.Equal(0.25f, Time.timeScale);
		Assert.Equal(0.005f, Time.fixedDeltaTime);
		Assert.False(time.timeModify);

		time.HalfSpeed();
		Host.Run(5f);
		Assert.Equal(0.5f, Time.timeScale);
		time.QuarterSpeed();
		Engine.Step(0.02f);
		time.CancelTimeMod();
		Engine.Step(0.02f);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0.02f, Time.fixedDeltaTime);
	}

	[Fact]
	public void PointSpriteStepsAcrossTheSheetRowByRowAndStartsOver()
	{
		Material point = Host.Get<PointSprite>("Point").point;
		Engine.Step(0.05f);
		Assert.Equal(new Vector2(-0.75f, 0.75f), point.mainTextureOffset);
		for (int i = 0; i < 3; i++) Engine.Step(0.05f);
		Assert.Equal(new Vector2(-1f, 0.5f), point.mainTextureOffset);
		for (int i = 0; i < 8; i++) Engine.Step(0.05f);
		Assert.Equal(new Vector2(-1f, 0.75f), point.mainTextureOffset);
	}

	[Fact]
	public void PulseSwingsBetweenItsScalesCountingEachPulse()
	{
		Pulse left = Host.Get<Pulse>("TouchL");
		Host.Run(3f);
		Assert.True(left.pulseNum >= 2);
		Assert.InRange(left.transform.localScale.x, left.minScale, left.maxScale);
	}

	[Fact]
	public void PulseOffShrinksToNothingAndDisablesItself()
	{
		Pulse left = Host.Get<Pulse>("TouchL"), right = Host.Get<Pulse>("TouchR");
		Host.Run(2f);
		left.pulse = false;
		Host.Run(1f);
		Assert.Equal(0, left.pulseNum);
		Assert.Equal(Vector3.zero, left.transform.localScale);
		Assert.False(left.enabled);

		right.Default();
		Assert.False(right.enabled);
		Assert.Equal(Vector3.zero, right.transform.localScale);
	}

	[Fact]
	public void RotateTurnsOnEveryFixedStep()
	{
		Transform rotator = Host.Get<Rotate>("Rotator").transform;
		Engine.Step(0.02f);
		float z = rotator.eulerAngles.z;
		Host.Run(0.06f);
		Assert.Equal(z + 15f, rotator.eulerAngles.z);
	}

	[Fact]
	public void TutorialStartsTheGyroTutorialAndPulsesAndShowsTheBoostTutorial()
	{
		Host.Run(1f);
		Assert.True(tutorial.gyroTut);
		Assert.False(tutorial.touchTut);
		Assert.True(Host.Get<Pulse>("TouchL").pulse);
		Assert.True(Host.Get<Pulse>("TouchR").pulse);

		Boosting(1);
		tutorial.EnableBoostTutorial();
		Host.Run(3f);
		Assert.True(tutorial.boostTut);
		Assert.InRange(Time.timeScale, 0.25f, 0.3f);
		Assert.Equal(-2f, tutorial.boost.transform.position.y);
		Host.Run(8f);
		Assert.False(tutorial.boostTut);
		Assert.Equal(-5f, tutorial.boost.transform.position.y);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TutorialPicksTheTouchTutorialWhenTheGyroIsOff()
	{
		Host.Get<GyroControls>("Controls").enabled = false;
		Host.Get<TouchControls>("Controls").enabled = true;
		Engine.Step(0.02f);
		Assert.False(tutorial.gyroTut);
		Assert.True(tutorial.touchTut);
	}

	[Fact]
	public void PointAndFuelTutorialsEndAfterTheirShowTimeOnce()
	{
		Engine.Step(0.02f);
		tutorial.EnablePointTutorial();
		tutorial.EnableFuelTutorial();
		Host.Run(1f);
		Assert.True(tutorial.pointTut);
		Assert.True(tutorial.fuelTut);
		Assert.True(Time.timeScale < 0.5f);
		Host.Run(5f);
		Assert.False(tutorial.pointTut);
		Assert.False(tutorial.fuelTut);
		Assert.True(tutorial.completedPoint && tutorial.completedFuel);

		tutorial.EnablePointTutorial();
		tutorial.EnableFuelTutorial();
		Assert.False(tutorial.pointTut || tutorial.fuelTut);
	}

	[Fact]
	public void BoostTimerSetsGetBoostTutOnlyWhileBoostingInAPlayedLevelAboveZero()
	{
		Boosting(0);
		Host.Run(16f);
		Assert.False(tutorial.getBoostTut);

		Boosting(1);
		Host.Get<LevelLoader>("LevelLoader").LevelPlay = false;
		Host.Run(16f);
		Assert.False(tutorial.getBoostTut);

		Host.Get<LevelLoader>("LevelLoader").LevelPlay = true;
		Host.Run(14f);
		Assert.False(tutorial.getBoostTut);
		Host.Run(2f);
		Assert.True(tutorial.getBoostTut);
	}

	[Fact]
	public void DeadRocketEndsEveryTutorialAndCancelsSlowMotion()
	{
		Boosting(1);
		Engine.Step(0.02f);
		tutorial.EnableBoostTutorial();
		tutorial.EnablePointTutorial();
		tutorial.EnableFuelTutorial();
		Host.Run(0.5f);
		Host.Get<StateMachine>("RocketControl").dead = true;
		Engine.Step(0.02f);
		Assert.False(tutorial.boostTut || tutorial.pointTut || tutorial.fuelTut);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Host.Get<TimeCon>("TimeCon").timeModify);
	}

	[Fact]
	public void TorsoInTheZonesEnablesThenDisablesTheTutorial()
	{
		Engine.Step(0.02f);
		GameObject.Find("TutorialZone").SendMessage("OnTriggerEnter", torso);
		Assert.True(tutorial.pointTut);
		GameObject.Find("TutorialEnd").SendMessage("OnTriggerEnter", torso);
		Assert.False(tutorial.pointTut);
		Assert.True(tutorial.completedPoint);
	}

	[Fact]
	public void ZonesIgnoreOtherCollidersAndTheBoostZoneWaitsForGetBoostTut()
	{
		Boosting(1);
		Engine.Step(0.02f);
		GameObject zone = GameObject.Find("TutorialZone");
		GameObject rock = new GameObject("Rock");
		zone.SendMessage("OnTriggerEnter", rock.AddComponent<Collider>());
		Assert.False(tutorial.pointTut);

		zone.GetComponent<EnableTutorial>().pointTut = false;
		zone.GetComponent<EnableTutorial>().boostTut = true;
		zone.SendMessage("OnTriggerEnter", torso);
		Assert.False(tutorial.boostTut);
		tutorial.getBoostTut = true;
		zone.SendMessage("OnTriggerEnter", torso);
		Assert.True(tutorial.boostTut);
	}
}
