/*
 * Shows a run of pictures from pics, from startpic to endpic inclusive, on picboard. The static
 * quedingpic sets that range and a load value before Start reads them. On desktop any left click
 * moves to the next picture. On Android and iPhone only a touch that begins inside NEXT_RECT does.
 * Moving past endpic passes needload to spt_mainmenu.needload and loads the loading scene.
 */
using System;
using UnityEngine;

[Serializable]
public class spt_picmanager : MonoBehaviour
{
	[NonSerialized]
	public static int startpic;

	[NonSerialized]
	public static int endpic;

	public int curpic;

	public Rect NEXT_RECT;

	public Rect SKIP_RECT;

	[NonSerialized]
	public static int needload;

	public Texture2D[] pics;

	public GUITexture picboard;

	public float iphone_w;

	public float iphone_h;

	public Rect rect;

	public spt_picmanager()
	{
		iphone_w = 480f;
		iphone_h = 320f;
	}

	public virtual void Start()
	{
		// Statics keep their values across scene loads, so whatever quedingpic last stored is used
		// here.
		curpic = startpic;
		changepic(curpic);
	}

	public virtual void Update()
	{
		if (Application.platform != RuntimePlatform.Android && Application.platform != RuntimePlatform.IPhonePlayer)
		{
			if (!Input.GetMouseButtonDown(0))
			{
				return;
			}
			curpic++;
			if (curpic <= endpic)
			{
				changepic(curpic);
				return;
			}
			spt_mainmenu.needload = needload;
			Application.LoadLevel("loading");
			return;
		}
		else
		{
			if (iPhoneInput.touchCount <= 0)
			{
				return;
			}
			Vector2 temppos = iPhoneInput.GetTouch(0).position;
			iPhoneTouchPhase phase = iPhoneInput.GetTouch(0).phase;
			if (!this.IsInRect(temppos, NEXT_RECT) || phase != iPhoneTouchPhase.Began)
			{
				return;
			}
			curpic++;
			if (curpic <= endpic)
			{
				changepic(curpic);
				return;
			}
			spt_mainmenu.needload = needload;
			Application.LoadLevel("loading");
			return;
		}
	}

	/// <summary>
	/// Both ends are used directly as indexes into pics, so endpic must be below pics.Length.
	/// </summary>
	public static void quedingpic(int tempstart, int tempend, int tempload)
	{
		startpic = tempstart;
		endpic = tempend;
		needload = tempload;
	}

	public virtual void changepic(int picnum)
	{
		picboard.texture = pics[picnum];
	}

	public virtual bool IsInRect(Vector2 temppos, Rect temprect)
	{
		// Scales a rect laid out for 480x320 to the real screen. On 960x640, x 400 becomes 800.
		// Touch y is flipped so that the rect is measured from the top.
		rect.x = temprect.x * (Screen.width / iphone_w);
		rect.y = temprect.y * (Screen.height / iphone_h);
		rect.width = temprect.width * (Screen.width / iphone_w);
		rect.height = temprect.height * (Screen.height / iphone_h);
		return rect.Contains(new Vector2(temppos.x, Screen.height - temppos.y));
	}

	public virtual void Main()
	{
	}
}
