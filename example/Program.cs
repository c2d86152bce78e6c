/*
 * Runs a text-driven loop over the UnityEngine scene: Main feeds each input line to Run, which
 * turns a verb and its numbers into input state, a scene load or frames, then answers with Print's
 * dump of the screen. Load empties Engine.scene, builds the named scene's objects with their field
 * values and runs one frame. Frame advances Engine by the fixed frameTime, then loads any level a
 * script asked for through Application.LoadLevel. Input.click and iPhoneInput.touches are set
 * before a frame and cleared by Engine.Frame after it, so each input lasts one frame.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scenes, runs frames on typed commands and prints the screen.
/// </summary>
public static class Program
{
	/// <summary>
	/// Seconds per frame; wait 1 runs 20 frames.
	/// </summary>
	public const float frameTime = 0.05f;

	public static string scene;

	static void Main()
	{
		string line;
		// Stops at the end of input, when ReadLine returns null.
		while ((line = Console.ReadLine()) != null)
		{
			Console.Write(Run(line));
		}
	}

	/// <summary>
	/// Carries out one command and returns the screen.
	/// </summary>
	public static string Run(string command)
	{
		// Empty entries are dropped, so extra spaces add no words and an empty line gives no verb,
		// which falls to the default frame.
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		// Words that are not numbers become 0, so load title gives numbers of {0}.
		float[] numbers = words.Skip(1).Select(w => float.TryParse(w, out float n) ? n : 0f).ToArray();
		switch (verb)
		{
			case "load":
				Load(words[1]);
				break;
			case "wait":
				// The frame count is seconds over frameTime, rounded: wait 0.45 runs 9 frames. A
				// level loaded midway runs the remaining frames.
				for (int i = 0; i < Math.Round(numbers[0] / frameTime); i++)
				{
					Frame();
				}
				break;
			case "click":
				// Cleared by Engine.Frame after this frame, so a click counts for one frame only.
				Input.click = new Vector2(numbers[0], numbers[1]);
				Frame();
				break;
			case "touch":
				iPhoneInput.touches = new[] { new iPhoneTouch { position = new Vector2(numbers[0], numbers[1]), phase = iPhoneTouchPhase.Began } };
				Frame();
				break;
			case "platform":
				// Any other word, such as desktop, selects LinuxPlayer.
				Application.platform = words[1] == "android" ? RuntimePlatform.Android : words[1] == "iphone" ? RuntimePlatform.IPhonePlayer : RuntimePlatform.LinuxPlayer;
				break;
			case "screen":
				Screen.width = (int)numbers[0];
				Screen.height = (int)numbers[1];
				break;
			case "send":
				Engine.Send(words[1]);
				Frame();
				break;
			case "shake":
				// shake and queue only set state and run no frame; the next command's frame uses
				// it.
				spt_titlebg.screenshake = numbers[0];
				break;
			case "queue":
				spt_picmanager.quedingpic((int)numbers[0], (int)numbers[1], (int)numbers[2]);
				break;
			default:
				Frame();
				break;
		}
		// Printed even when no frame ran, so GUI.drawn still shows the last frame's draws.
		return Print();
	}

	/// <summary>
	/// One frame; a level that a script asked for is loaded after it.
	/// </summary>
	public static void Frame()
	{
		Engine.Frame(frameTime);
		// Checked after the whole frame so the scene list is not swapped while behaviours run;
		// Load clears the request.
		if (Engine.levelAsked != null)
		{
			Load(Engine.levelAsked);
		}
	}

	/// <summary>
	/// Builds the scene with the values that its scene file would hold, then runs its first frame.
	/// </summary>
	public static void Load(string name)
	{
		scene = name;
		Engine.scene.Clear();
		// Cleared before the closing Frame call below, or a request left by the old scene would
		// make that Frame call Load again, and so on without end.
		Engine.levelAsked = null;
		// Any other name, such as loading, leaves an empty scene that still gets its frame.
		switch (name)
		{
			case "title":
				Add<spt_title>("title", false);
				Add<spt_titlebg>("background", true);
				spt_titlesp logo = Add<spt_titlesp>("logo", true);
				logo.baoliutime = 1f;
				logo.imtheonlyone = true;
				logo.tagetpos = new Rect(0.5f, 0.75f, 0.8f, 0.4f);
				logo.transform.position = new Vector3(0.1f, 0.5f, 0f);
				spt_titlesp flash = Add<spt_titlesp>("flash", true);
				// color is a struct field, not a property, so its alpha can be set in place.
				flash.guiTexture.color.a = 1f;
				flash.baoliutime = 1f;
				flash.xiaoshispeed = 1f;
				Add<spt_tapcontinue>("tapcontinue", true);
				Add<spt_rotate>("rotate", false);
				break;
			case "mainmenu":
				// The text components are in place before the first frame runs Start.
				Add<spt_totalkill>("totalkill", false).gameObject.AddComponent<GUIText>();
				Add<spt_moneyearn>("moneyearn", false).gameObject.AddComponent<GUIText>();
				Add<spt_moneyspent>("moneyspent", false).gameObject.AddComponent<GUIText>();
				Add<spt_record>("normalrecord", false).gameObject.AddComponent<GUIText>();
				spt_record hard = Add<spt_record>("hardrecord", false);
				hard.hardmode = true;
				hard.gameObject.AddComponent<GUIText>();
				string[] settings = { "sound", "music", "intro", "swapcontrol" };
				for (int i = 0; i < settings.Length; i++)
				{
					spt_swap swap = Add<spt_swap>(settings[i], true);
					// swaptype runs 1 to 4 in the order of settings. The textures are named on and
					// off so Print and the tests can tell which one is shown.
					swap.swaptype = i + 1;
					swap.onpic = new Texture2D { name = "on" };
					swap.offpic = new Texture2D { name = "off" };
				}
				break;
			case "options":
				Add<spt_option>("option", false);
				break;
			case "stats":
				spt_playerstat stat = Add<spt_playerstat>("playerstat", false);
				// Index 0 is empty so gun numbers 1 to 7 index the names; gunexp has the same
				// eight slots.
				stat.gunname = new[] { "", "pistol", "revolver", "shotgun", "smg", "rifle", "sniper", "minigun" };
				stat.gunexp = new int[8];
				break;
			case "story":
				spt_picmanager pics = Add<spt_picmanager>("picmanager", false);
				pics.pics = Enumerable.Range(0, 5).Select(i => new Texture2D { name = "pic" + i }).ToArray();
				pics.picboard = new GameObject("picboard").AddComponent<GUITexture>();
				pics.NEXT_RECT = new Rect(380f, 260f, 100f, 60f);
				Add<spt_tapcontinue>("tapcontinue", true);
				break;
			case "game":
				Add<spt_perkicon>("perkicon", true);
				break;
		}
		// This first frame runs Start on every new behaviour.
		Frame();
	}

	/// <summary>
	/// The new GameObject joins Engine.scene when it is built; a texture is named after its object
	/// so Print can show it.
	/// </summary>
	static T Add<T>(string name, bool withTexture) where T : MonoBehaviour, new()
	{
		GameObject gameObject = new GameObject(name);
		if (withTexture)
		{
			gameObject.AddComponent<GUITexture>().texture = new Texture2D { name = name };
		}
		return gameObject.AddComponent<T>();
	}

	/// <summary>
	/// The screen: the scene's name, what GUI drew in the last frame, then each live, active object.
	/// </summary>
	public static string Print()
	{
		// needload is added only for the loading scene.
		string screen = "scene " + scene + (scene == "loading" ? ", needload " + spt_mainmenu.needload : "") + "\n";
		foreach (string drawn in GUI.drawn)
		{
			screen += "  " + drawn + "\n";
		}
		// Inactive objects are skipped; destroyed ones are already out of Engine.scene.
		foreach (GameObject gameObject in Engine.scene.Where(o => o.active))
		{
			GUIText text = gameObject.GetComponent<GUIText>();
			GUITexture texture = gameObject.GetComponent<GUITexture>();
			screen += "  " + gameObject.name + (text != null ? " text \"" + text.text + "\"" : "");
			if (texture != null)
			{
				// texture may be unset, and then its name prints empty.
				screen += " texture " + texture.texture?.name + " alpha " + texture.color.a + " inset.y " + texture.pixelInset.y;
			}
			screen += " position " + gameObject.transform.position + " scale " + gameObject.transform.localScale + "\n";
		}
		return screen;
	}
}
