/*
 * Shakes this GUITexture up and down while the static screenshake is positive. The offset sign
 * flips every frame and the amount shrinks by 5 per second, and the offset goes back to 0
 * afterwards.
 */
using System;
using UnityEngine;

[Serializable]
public class spt_titlebg : MonoBehaviour
{
	[NonSerialized]
	public static float screenshake;

	public int shakedir;

	public spt_titlebg()
	{
		shakedir = 10;
	}

	public virtual void Start()
	{
		screenshake = 0f;
	}

	public virtual void Update()
	{
		if (!(screenshake <= 0f))
		{
			shakedir *= -1;
			Rect pixelInset = guiTexture.pixelInset;
			// With screenshake 2, inset y alternates between -20 and 20 while decaying.
			pixelInset.y = screenshake * shakedir;
			guiTexture.pixelInset = pixelInset;
			screenshake -= Time.deltaTime * 5f;
			return;
		}
		Rect pixelInset2 = guiTexture.pixelInset;
		pixelInset2.y = 0f;
		guiTexture.pixelInset = pixelInset2;
	}

	public virtual void Main()
	{
	}
}
