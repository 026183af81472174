using UnityEngine;

public class GyroControls : MonoBehaviour 
{
}
