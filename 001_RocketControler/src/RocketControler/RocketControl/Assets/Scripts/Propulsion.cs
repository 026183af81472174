using UnityEngine;

public class Propulsion : MonoBehaviour 
{
	public float boostSpeed;
	public bool disableBoost;
}
