/*
 * Eases Time.timeScale toward setTime while timeModify is set, keeping it within 0.25 to 1, and
 * keeps the physics step in proportion to it.
 */
using UnityEngine;

public class TimeCon : MonoBehaviour 
{
	public bool timeModify;
	public float setTime;

	private float maxTime = 1.0f;
	private float minTime = 0.25f;

	// Update is called once per frame
	void Update () 
	{
		if(timeModify == true)
		{
			float curTime = Time.timeScale;


			// Each frame covers deltaTime / 0.25 of the remaining gap, so the ease takes roughly a
			// quarter second of scaled time.
			curTime = Mathf.Lerp(curTime, setTime, Time.deltaTime / 0.25f);

			float difTime = curTime - setTime;


			if (curTime > maxTime) 
			{
				curTime = maxTime;
			}
					
			if (curTime < minTime) 
			{
				curTime = minTime;
			}

			if(difTime < 0.0f)
			{
				difTime = -difTime;
			}
			
			// The gap is measured before clamping; once it is under 0.025 the scale snaps to
			// setTime and easing stops.
			if(difTime < 0.025f) 
			{
				curTime = setTime;
				timeModify = false;
			}


			Time.timeScale = curTime;

			// 0.02 at full speed, 0.005 at quarter speed.
			Time.fixedDeltaTime = curTime * 0.02f;
		}

	}


	public void QuarterSpeed()
	{
		setTime = 0.25f;
		timeModify = true;
	}
	
	public void HalfSpeed()
	{
		setTime = 0.5f;
		timeModify = true;
	}
	
	public void FullSpeed()
	{
		setTime = 1.0f;
		timeModify = true;
	}

	/// <summary>
	/// Resets at once, with no easing.
	/// </summary>
	public void CancelTimeMod()
	{
		setTime = 1.0f;
		timeModify = false;
		Time.timeScale = 1.0f;

		Time.fixedDeltaTime = Time.timeScale * 0.02f;
	}


}
