/*
 * Trigger zone that opens a tutorial hint when the rocket's torso enters it, checking flags in
 * order so only one hint opens.
 */
using UnityEngine;

public class EnableTutorial : MonoBehaviour 
{
	public bool firstBoost;
	public bool boostTut;
	public bool pointTut;
	public bool fuelTut;

	Limbs limbs;
	TutorialCon tutCon;

	private void Awake() 
	{
		limbs = GameObject.Find("RocketControl").GetComponent<Limbs>(); // ref bodyparts
		tutCon = GameObject.Find("Tutorial").GetComponent<TutorialCon>();
	}
	
	private void OnTriggerEnter(Collider info)
	{
		if (info.gameObject == limbs.BodyParts[(int)LimbType.Torso].bodyPart) 
		{
			if(firstBoost)
			{
				tutCon.EnableBoostTutorial();
			}
			else if(boostTut && tutCon.getBoostTut == true)
			{
				tutCon.EnableBoostTutorial();
			}	
			else if(pointTut)
			{
				tutCon.EnablePointTutorial();
			}
			else if(fuelTut)
			{
				tutCon.EnableFuelTutorial();
			}

		}
		
	}
}
