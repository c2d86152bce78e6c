/*
 * Draws an options screen with sound and music toggle buttons and a RETURN button that loads the
 * mainmenu scene. Each setting is kept in PlayerPrefs as 1 for on and 0 for off and mirrored in a
 * bool that sets the button label.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class spt_option : MonoBehaviour
{
	public string str_sound_stat;

	public string str_music_stat;

	public bool sound_bol;

	public bool music_bol;

	public spt_option()
	{
	}

	public virtual void Update()
	{
		// This only raises the flags; a stored 0 leaves them as they are, so switching off depends
		// on the button handlers clearing the field and the key together.
		if (PlayerPrefs.GetInt("enablesound") == 1)
		{
			sound_bol = true;
		}
		if (PlayerPrefs.GetInt("enablemusic") == 1)
		{
			music_bol = true;
		}
	}

	public virtual void OnGUI()
	{
		if (sound_bol)
		{
			str_sound_stat = "ON";
		}
		else
		{
			str_sound_stat = "OFF";
		}
		if (music_bol)
		{
			str_music_stat = "ON";
		}
		else
		{
			str_music_stat = "OFF";
		}
		// Each press flips the flag and writes the matching 1 or 0, so the label changes on the
		// next GUI pass.
		if (GUI.Button(new Rect(140f, 40f, 200f, 50f), RuntimeServices.op_Addition("SOUND: ", str_sound_stat)))
		{
			if (sound_bol)
			{
				sound_bol = false;
				PlayerPrefs.SetInt("enablesound", 0);
			}
			else
			{
				sound_bol = true;
				PlayerPrefs.SetInt("enablesound", 1);
			}
		}
		if (GUI.Button(new Rect(140f, 100f, 200f, 50f), RuntimeServices.op_Addition("MUSIC: ", str_music_stat)))
		{
			if (music_bol)
			{
				music_bol = false;
				PlayerPrefs.SetInt("enablemusic", 0);
			}
			else
			{
				music_bol = true;
				PlayerPrefs.SetInt("enablemusic", 1);
			}
		}
		if (GUI.Button(new Rect(140f, 220f, 200f, 50f), "RETURN"))
		{
			Application.LoadLevel("mainmenu");
		}
	}

	public virtual void Main()
	{
	}
}
