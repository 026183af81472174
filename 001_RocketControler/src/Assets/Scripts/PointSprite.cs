/*
 * Animates a sprite sheet by stepping the material's texture offset every 0.05 seconds in an
 * endless coroutine.
 */
using UnityEngine;
using System.Collections;

public class PointSprite : MonoBehaviour 
{
	public Material point;

	private void Awake () 
	{
		point.mainTextureOffset = new Vector2(-1.0f, 0.75f);
	}

	private IEnumerator Start () 
	{
		while (true) 
		{
			Vector2 offset = point.mainTextureOffset;

			offset.x += 0.25f;

			if (offset.y <= 0.0f && offset.x >= -0.25f) 
			{
				offset.x = -0.25f;
				offset.y = 0.0f;
			}

			// Past x = -0.25 the row wraps: x goes back to -1 and y drops 0.25, and reaching y 0
			// restarts at 0.75, so three rows of four frames cycle.
			if (offset.x > -0.25f) 
			{
				offset.x = -1.0f;
				offset.y -= 0.25f;

				if (offset.y <= 0.0f) {
					offset.x = -1.0f;
					offset.y = 0.75f;
				}
			}

			point.mainTextureOffset = offset;

			yield return new WaitForSeconds(0.05f);

		}

	}
}
