/*
 * Fades this GUITexture's alpha up by 0.5 per second until it reaches half opacity, and clamps any
 * overshoot to exactly 0.5.
 */
using System;
using UnityEngine;

[Serializable]
public class spt_perkicon : MonoBehaviour
{
	public spt_perkicon()
	{
	}

	public virtual void Update()
	{
		if (!(guiTexture.color.a >= 0.5f))
		{
			Color color = guiTexture.color;
			color.a += Time.deltaTime / 2f;
			guiTexture.color = color;
			if (!(guiTexture.color.a <= 0.5f))
			{
				Color c = guiTexture.color;
				c.a = 0.5f;
				guiTexture.color = c;
			}
		}
	}

	public virtual void Main()
	{
	}
}
