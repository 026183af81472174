using UnityEngine;

/// <summary>
/// Makes a marker pulse by lerping its scale toward a target placed just past minScale or maxScale;
/// when the scale crosses a bound it is clamped there and the target flips, so it swings between
/// 0.05 and 0.3. With pulse off it shrinks to zero and disables itself.
/// </summary>
public class Pulse : MonoBehaviour 
{
	public int pulseNum;

	public bool pulse = true;

	public float pulseSpeed = 0.2f;

	public float minScale = 0.05f;
	public float maxScale = 0.3f;

	/// <summary>
	/// 0.35 is above maxScale, so the first swing grows.
	/// </summary>
	public Vector3 setScale = new Vector3(0.35f, 0.35f, 0.35f);

	private void LateUpdate () 
	{
		if(pulse == true)
		{
			// scale up
			
			Vector3 startScale = transform.localScale;  // start scale
			
			transform.localScale = Vector3.Lerp(startScale, setScale, Time.deltaTime / pulseSpeed);


			if(transform.localScale.x < minScale)
			{
				// Counts each return to the small end.
				pulseNum++;

				// reset after back at start
				transform.localScale = new Vector3(minScale, minScale, minScale);

				// scale new size speed
				ScaleUp();
			}
		
			if(transform.localScale.x > maxScale)
			{
				transform.localScale = new Vector3(maxScale, maxScale, maxScale);

				//scale new size speed
				ScaleDown();
			}
		}
		else if(pulse == false)
		{
			Vector3 fromScale = transform.localScale;  // start scale

			transform.localScale = Vector3.Slerp(fromScale, Vector3.zero, Time.deltaTime / pulseSpeed);


			if(transform.localScale.x < 0.01f)
			{
				pulseNum = 0;
				transform.localScale = Vector3.zero;
				// The script turns itself off, so pulse must be set and enabled again to restart
				// it.
				enabled = false;
			}
		}


	}

	/// <summary>
	/// Hides the marker instantly instead of shrinking it.
	/// </summary>
	public void Default()
	{
		enabled = false;
		pulse = false;
		transform.localScale = Vector3.zero;
	}


	private void ScaleDown()
	{
		// 0.025 below minScale so the lerp actually crosses the bound; TutorialCon watches for
		// this exact value.
		float scale = minScale - 0.025f;
		setScale = new Vector3(scale, scale, scale);
	}

	private void ScaleUp()
	{

		float scale = maxScale + 0.025f;
		setScale = new Vector3(scale, scale, scale);


	}



}
