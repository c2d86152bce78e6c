using System;
using UnityEngine;

/// <summary>
/// Fades the GUITexture alpha up at 0.5 per second and holds it at 0.5.
/// </summary>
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
			float num = guiTexture.color.a + Time.deltaTime / 2f;
			Color color = guiTexture.color;
			float num2 = color.a = num;
			Color color3 = guiTexture.color = color;
			// Clamps an overshoot, e.g. alpha 0.49 plus a 0.02 step gives 0.51, set back to 0.5.
			if (!(guiTexture.color.a <= 0.5f))
			{
				float num3 = 0.5f;
				Color c = guiTexture.color;
				float num4 = c.a = num3;
				Color color5 = guiTexture.color = c;
			}
		}
	}

	public virtual void Main()
	{
	}
}
