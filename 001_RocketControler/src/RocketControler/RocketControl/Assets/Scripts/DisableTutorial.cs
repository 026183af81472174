/*
 * Trigger zone that closes a tutorial hint when the rocket's torso enters it; if several flags are
 * set, only the first in boost, point, fuel order acts.
 */
using UnityEngine;

public class DisableTutorial : MonoBehaviour 
{
	public bool disableBoost;
	public bool disablePoint;
	public bool disableFuel;

	Limbs limbs;
	TutorialCon tutCon;

	private void Awake() 
	{
		limbs = GameObject.Find("RocketControl").GetComponent<Limbs>(); // ref bodyparts
		tutCon = GameObject.Find("Tutorial").GetComponent<TutorialCon>();
	}
	
	private void OnTriggerEnter(Collider info)
	{
		// Only the torso counts, so other limbs passing through do nothing.
		if (info.gameObject == limbs.BodyParts[(int)LimbType.Torso].bodyPart) 
		{
			if(disableBoost)
			{
				tutCon.DisableBoostTutorial();
			}
			else if(disablePoint)
			{
				tutCon.DisablePointTutorial();
			}
			else if(disableFuel)
			{
				tutCon.DisableFuelTutorial();
			}


		}

	}
}	
