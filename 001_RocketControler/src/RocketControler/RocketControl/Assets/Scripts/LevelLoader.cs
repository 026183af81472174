using UnityEngine;

public class LevelLoader : MonoBehaviour 
{
	public bool LevelPlay;
	public int CurrentLevel;
}
