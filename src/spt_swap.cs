/*
 * Shows onpic or offpic on this object's GUITexture, depending on whether a stored setting equals
 * 1. swaptype 1 to 4 picks the sound, music, intro or swapcontrol key.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spt_swap : MonoBehaviour
{
	public int swaptype;

	public Texture2D onpic;

	public Texture2D offpic;

	public spt_swap()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// The setting is read only when this is called, so the picture does not follow later changes
	/// by itself.
	/// </summary>
	public virtual void knowmyzhuangtai()
	{
		// Any other swaptype leaves setting 0 and so shows offpic.
		int setting = 0;
		if (swaptype == 1)
		{
			setting = PlayerPrefs.GetInt("enablesound");
		}
		else
		{
			if (swaptype == 2)
			{
				setting = PlayerPrefs.GetInt("enablemusic");
			}
			else
			{
				if (swaptype == 3)
				{
					setting = PlayerPrefs.GetInt("enableintro");
				}
				else
				{
					if (swaptype == 4)
					{
						setting = PlayerPrefs.GetInt("swapcontrol");
					}
				}
			}
		}
		// Any value but 1, including a missing key read as 0, shows offpic.
		if (setting == 1)
		{
			guiTexture.texture = onpic;
		}
		else
		{
			guiTexture.texture = offpic;
		}
	}

	public virtual void Main()
	{
	}
}
