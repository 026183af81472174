using UnityEngine;

public enum LimbType {Head, Torso, LArm, RArm, LLeg, RLeg} // body parts

public class Limbs : MonoBehaviour 
{
	public BodyPart[] BodyParts; // one for each LimbType

	[System.Serializable]
	public class BodyPart
	{
		public GameObject bodyPart;
	}
}
