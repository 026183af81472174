using UnityEngine;

public class StateMachine : MonoBehaviour 
{
	public bool dead;
}
