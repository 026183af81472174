/*
 * Runs the in-game tutorial: trigger zones call its Enable and Disable methods, which slow or
 * restore time through TimeCon, toggle the Pulse touch markers and pick a hint object to slide.
 * Update moves that object toward newTutPos (y -2 shown, y -5 hidden), clears everything on death,
 * starts the right marker once the left one is shrinking, and times each hint. After 15 seconds of
 * boosting in a level above 0, getBoostTut is raised, letting boost zones show the boost hint.
 */
using UnityEngine;

public class TutorialCon : MonoBehaviour {
	
	public bool tutorial = true;

	public bool gyroTut;
	public bool touchTut;

	public bool getBoostTut;
	public bool boostTut;
	public bool pointTut;
	public bool fuelTut;

	public bool completedCon;
	public bool completedPoint;
	public bool completedFuel;


	public GameObject collectPoint;
	public GameObject boostFuel;
	public GameObject boost;

	public GameObject curTutObject;
	public Vector3 newTutPos;

	GyroControls gyroCon;
	TouchControls touchCon;
	TimeCon timeCon;
	Propulsion prop;
	StateMachine state;

	LevelLoader levelLoader;

	Pulse pulseR;
	Pulse pulseL;

	Settings settings;


	/// <summary>
	/// Seconds of boosting before getBoostTut is raised; reset to 15 whenever boosting stops or the
	/// boost hint closes.
	/// </summary>
	float boostTimeTut = 15.0f;

	/// <summary>
	/// How long each hint stays up; refilled to 2 after it closes.
	/// </summary>
	float boostShow = 2.0f;
	float fuelShow = 1.0f;
	float pointShow = 1.0f;


	// Use this for initialization
	void Start () 
	{
		GameObject controls = GameObject.Find ("Controls");
		gyroCon = controls.GetComponent<GyroControls> ();
		touchCon = controls.GetComponent<TouchControls> ();

		settings = GameObject.Find ("Settings").GetComponent<Settings> ();


		timeCon = GameObject.Find ("TimeCon").GetComponent<TimeCon> ();

		pulseR = GameObject.Find ("TouchR").GetComponent<Pulse> ();
		pulseL = GameObject.Find ("TouchL").GetComponent<Pulse> ();

		GameObject rocketCon = GameObject.Find ("RocketControl");
		state = rocketCon.GetComponent<StateMachine> ();
		prop = rocketCon.GetComponent<Propulsion> ();

		levelLoader = GameObject.Find ("LevelLoader").GetComponent<LevelLoader> ();

		pulseL.pulse = true;

		// If both control schemes are enabled, only the gyro tutorial is flagged.
		if (gyroCon.enabled == true) 
		{
			gyroTut = true;
		} 
		else if (touchCon.enabled == true) 
		{
			touchTut = true;
		}

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(tutorial == true)
		{
			if(state.dead == true)
			{
				DisableAll();
			}

			if(completedCon == false)
			{
				// This is the target Pulse.ScaleDown sets, so the right marker starts once the
				// left one first shrinks, putting the two out of phase.
				float scale = pulseL.minScale - 0.025f;

				if(pulseR.pulse == false && pulseL.setScale.x == scale)
				{
					pulseR.enabled = true;
					pulseR.pulse = true;
				}
			}

			if(curTutObject != null)
			{
				Vector3 curPos = curTutObject.transform.position;
				
				// Only one object slides at a time; assigning curTutObject elsewhere takes over
				// the slide. Only y is checked, and within 0.01 it snaps and is released.
				curTutObject.transform.position = Vector3.Lerp(curPos, newTutPos, Time.deltaTime / 0.1f);
				
				float posDif = curPos.y - newTutPos.y;
				
				if(posDif < 0.0f)
					posDif = -posDif;
				
				if(posDif < 0.01f)
				{
					curTutObject.transform.position = newTutPos;
					curTutObject = null;
				}
			}
		}

		if (prop.boostSpeed > 0.0f && state.dead == false && levelLoader.LevelPlay == true && prop.disableBoost == false && levelLoader.CurrentLevel > 0) 
		{
			// boost timer

			if(getBoostTut == false)
			{
				// Time.deltaTime is scaled, so at quarter speed these countdowns run four times
				// slower in real time; Clamp01 caps a frame's step at 1.
				boostTimeTut -= Mathf.Clamp01(Time.deltaTime / 1.0f);
			}

			if(boostTimeTut < 0.0f && getBoostTut == false)
			{
				getBoostTut = true;
			}



			if(boostTut == true)
			{
				boostShow -= Mathf.Clamp01(Time.deltaTime / 1.0f);

				if(boostShow < 0.0f)
				{
					boostShow = 2.0f;
					DisableBoostTutorial();
				}

			}



		}
		else
		{
			// Any pause in boosting, death, a stopped level or level 0 resets both timers and
			// closes an open boost hint.
			boostTimeTut = 15.0f;
			boostShow = 2.0f;

			if(boostTut == true)
			{
				DisableBoostTutorial();
			}
		}



		if(fuelTut == true)
		{
			fuelShow -= Mathf.Clamp01(Time.deltaTime / 1.0f);
			
			if(fuelShow < 0.0f)
			{
				fuelShow = 2.0f;
				DisableFuelTutorial();
			}
		}


		if(pointTut == true)
		{
			pointShow -= Mathf.Clamp01(Time.deltaTime / 1.0f);
			
			if(pointShow < 0.0f)
			{
				pointShow = 2.0f;
				DisablePointTutorial();
			}
		}




	}


	public void DisablePulse()
	{
		pulseL.Default();
		pulseR.Default();
	}
	
	/// <summary>
	/// Each active hint is cleared and slid down, but curTutObject holds one object, so the last
	/// Disable call decides which one moves; time is then restored immediately, overriding
	/// FullSpeed's easing.
	/// </summary>
	public void DisableAll()
	{
		if(boostTut == true)
		{
			pulseL.pulse = false;
			pulseR.pulse = false;

			boostTut = false;
			curTutObject = boost;
			newTutPos = new Vector3(0.0f, -5.0f, -65.0f);
			DisableBoostTutorial();
		}
		
		if(fuelTut == true)
		{			
			fuelTut = false;
			curTutObject = collectPoint;
			newTutPos = new Vector3(0.0f, -5.0f, -65.0f);
			DisableFuelTutorial();
		}
		
		if(pointTut == true)
		{			
			pointTut = false;
			curTutObject = boostFuel;
			newTutPos = new Vector3(0.0f, -5.0f, -65.0f);
			DisablePointTutorial();
		}
		
		timeCon.CancelTimeMod();
	}



	/// <summary>
	/// Has no completed check, so the boost hint can reopen.
	/// </summary>
	public void EnableBoostTutorial()
	{
		boostTut = true;
		timeCon.QuarterSpeed();

		pulseR.enabled = true;
		pulseL.enabled = true;
		
		pulseR.pulse = true;
		pulseL.pulse = true;

		curTutObject = boost;
		newTutPos = new Vector3(0.0f, -2.0f, -65.0f);
	}

	public void DisableBoostTutorial()
	{
		timeCon.FullSpeed();

		boostTut = false;
		// Clearing getBoostTut means another 15 seconds of boosting is needed before boost zones
		// open it again.
		getBoostTut = false;
		
		pulseR.pulse = false;
		pulseL.pulse = false;

		curTutObject = boost;
		newTutPos = new Vector3(0.0f, -5.0f, -65.0f);

		boostTimeTut = 15.0f;
		boostShow = 2.0f;
	}

	public void EnablePointTutorial()
	{
		// Shown only once, since DisablePointTutorial sets completedPoint.
		if(completedPoint == false)
		{
			timeCon.QuarterSpeed();

			pointTut = true;
			
			curTutObject = collectPoint;
			newTutPos = new Vector3(0.0f, -2.0f, -65.0f);
		}

	}

	public void DisablePointTutorial()
	{
		timeCon.FullSpeed();

		pointTut = false;
		
		curTutObject = collectPoint;
		newTutPos = new Vector3(0.0f, -5.0f, -65.0f);

		completedPoint = true;
	}

	public void EnableFuelTutorial()
	{
		// Shown only once, since DisableFuelTutorial sets completedFuel.
		if(completedFuel == false)
		{
			timeCon.QuarterSpeed();

			fuelTut = true;
			
			curTutObject = boostFuel;
			newTutPos = new Vector3(0.0f, -2.0f, -65.0f);
		}

	}

	public void DisableFuelTutorial()
	{
		timeCon.FullSpeed();

		fuelTut = false;
		
		curTutObject = boostFuel;
		newTutPos = new Vector3(0.0f, -5.0f, -65.0f);

		completedFuel = true;
	}
}
