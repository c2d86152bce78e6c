/*
 * Pulses this GUITexture's alpha between 0 and 0.5 at one unit per second, starting from its
 * current alpha and reversing at each bound. gunnima hides the whole object.
 */
using System;
using UnityEngine;

[Serializable]
public class spt_tapcontinue : MonoBehaviour
{
	public float alphaadd;

	public float curalpha;

	public spt_tapcontinue()
	{
	}

	public virtual void Start()
	{
		alphaadd = 1f;
		curalpha = guiTexture.color.a;
	}

	public virtual void Update()
	{
		// Overshoot is clamped before the direction flips: at 0.49 with a 0.02 step, alpha becomes
		// 0.5 and then starts falling.
		curalpha += alphaadd * Time.deltaTime;
		if (!(curalpha <= 0.5f))
		{
			curalpha = 0.5f;
			alphaadd = -1f;
		}
		else if (!(curalpha >= 0f))
		{
			curalpha = 0f;
			alphaadd = 1f;
		}
		Color color = guiTexture.color;
		color.a = curalpha;
		guiTexture.color = color;
	}

	public virtual void gunnima()
	{
		gameObject.active = false;
	}

	public virtual void Main()
	{
	}
}
