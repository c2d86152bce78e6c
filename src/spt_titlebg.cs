using System;
using UnityEngine;

/// <summary>
/// Bounces the background vertically while screenshake is positive; other scripts set the static to
/// start a shake.
/// </summary>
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
			// Flips sign each frame so the offset alternates, e.g. 2, -2 scaled by 10.
			shakedir *= -1;
			float num = screenshake * shakedir;
			Rect pixelInset = guiTexture.pixelInset;
			float num2 = pixelInset.y = num;
			Rect rect = guiTexture.pixelInset = pixelInset;
			// Decays 5 per second, so a shake of 1 lasts about 0.2 seconds.
			screenshake -= Time.deltaTime * 5f;
			return;
		}
		int num3 = 0;
		Rect pixelInset2 = guiTexture.pixelInset;
		float num4 = pixelInset2.y = num3;
		Rect rect3 = guiTexture.pixelInset = pixelInset2;
	}

	public virtual void Main()
	{
	}
}
