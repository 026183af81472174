using UnityEngine;

public class TouchControls : MonoBehaviour 
{
}
