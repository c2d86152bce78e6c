using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Shows onpic when the setting chosen by swaptype (1 sound, 2 music, 3 intro, 4 swapcontrol) is 1,
/// otherwise offpic.
/// </summary>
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

	public virtual void knowmyzhuangtai()
	{
		// Any other swaptype leaves num 0 and so shows offpic.
		int num = default(int);
		if (swaptype == 1)
		{
			num = PlayerPrefs.GetInt("enablesound");
		}
		else
		{
			if (swaptype == 2)
			{
				num = PlayerPrefs.GetInt("enablemusic");
			}
			else
			{
				if (swaptype == 3)
				{
					num = PlayerPrefs.GetInt("enableintro");
				}
				else
				{
					if (swaptype == 4)
					{
						num = PlayerPrefs.GetInt("swapcontrol");
					}
				}
			}
		}
		if (num == 1)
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
