/*
 * Turns off automatic rotation to all four screen orientations when the object starts. It also
 * keeps a timer that counts up each frame and goes back to 0 once it passes half a second.
 */
using System;
using UnityEngine;

[Serializable]
public class spt_rotate : MonoBehaviour
{
	public float rolatejiange;

	public spt_rotate()
	{
	}

	public virtual void Start()
	{
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToLandscapeLeft = false;
	}

	public virtual void Update()
	{
		rolatejiange += Time.deltaTime;
		if (!(rolatejiange <= 0.5f))
		{
			rolatejiange = 0f;
		}
	}

	public virtual void Main()
	{
	}
}
