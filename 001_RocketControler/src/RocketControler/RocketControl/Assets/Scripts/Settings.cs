using UnityEngine;

public class Settings : MonoBehaviour 
{
}
