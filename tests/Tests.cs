/*
 * Checks the game scripts end to end. Each test saves values through PlayerPrefs into
 * playerprefs.txt, loads a scene with Program.Load, drives frames with Program.Run commands, then
 * reads GUI.drawn, component fields or Program.scene. The prefs file and the static engine, input,
 * screen and platform state carry over between tests, so each test sets the values it depends on.
 * xUnit runs the tests of one class one at a time, and this shared state needs that.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of ../shared/jobs.md, run through the example's scenes and frames.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Finds the object by name in the loaded scene. For a name that is not there, Find returns
	/// null and this call throws.
	/// </summary>
	static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	[Fact]
	public void KillCountShowsSavedTotalAtStartAndReStart()
	{
		// Saved before the load, so the first frame shows 42; the changed value shows only after
		// ReStart is sent.
		PlayerPrefs.SetInt("totalkill", 42);
		Program.Load("mainmenu");
		Assert.Equal("42", Get<GUIText>("totalkill").text);
		PlayerPrefs.SetInt("totalkill", 43);
		Program.Run("send ReStart");
		Assert.Equal("43", Get<GUIText>("totalkill").text);
	}

	[Fact]
	public void MoneyEarnedShowsSavedValueAndZeroForMissingKey()
	{
		PlayerPrefs.SetInt("totalmoneyearned", 1500);
		Program.Load("mainmenu");
		Assert.Equal("1500", Get<GUIText>("moneyearn").text);
		// Deleting the file drops every key, and GetInt gives 0 for a missing key.
		File.Delete("playerprefs.txt");
		Program.Load("mainmenu");
		Assert.Equal("0", Get<GUIText>("moneyearn").text);
	}

	[Fact]
	public void MoneySpentShowsSavedValue()
	{
		PlayerPrefs.SetInt("totalmoneyspent", 700);
		Program.Load("mainmenu");
		Assert.Equal("700", Get<GUIText>("moneyspent").text);
	}

	[Fact]
	public void RecordShowsHardRecordInHardModeElseNormal()
	{
		// Both objects use spt_record; Load sets hardmode on hardrecord only.
		PlayerPrefs.SetInt("normalrecord", 10);
		PlayerPrefs.SetInt("hardrecord", 20);
		Program.Load("mainmenu");
		Assert.Equal("10", Get<GUIText>("normalrecord").text);
		Assert.Equal("20", Get<GUIText>("hardrecord").text);
	}

	[Fact]
	public void OptionsFlipAndSaveFlagsAndReturnToMainMenu()
	{
		PlayerPrefs.SetInt("enablesound", 0);
		PlayerPrefs.SetInt("enablemusic", 1);
		Program.Load("options");
		Assert.Contains("button (140, 40, 200, 50) SOUND: OFF", GUI.drawn);
		Assert.Contains("button (140, 100, 200, 50) MUSIC: ON", GUI.drawn);
		// (150, 50) falls inside the sound button, whose rect spans x 140 to 340 and y 40 to 90;
		// (150, 110) falls inside the music button.
		Program.Run("click 150 50");
		Program.Run("click 150 110");
		// Button records its text before it reports the click, so the flipped texts are drawn only
		// in this extra frame.
		Program.Run("");
		Assert.Contains("button (140, 40, 200, 50) SOUND: ON", GUI.drawn);
		Assert.Contains("button (140, 100, 200, 50) MUSIC: OFF", GUI.drawn);
		Assert.Contains("enablesound=1", File.ReadAllLines("playerprefs.txt"));
		Assert.Contains("enablemusic=0", File.ReadAllLines("playerprefs.txt"));
		Program.Run("click 150 230");
		Assert.Equal("mainmenu", Program.scene);
	}

	[Fact]
	public void StatisticsShowSavedStatsAndResetZeroesThem()
	{
		// All thirteen keys get 37, then totalkill is raised to 120, so the headshot rate is 37 /
		// 120 = 30.83%.
		string[] keys = { "gunexp1", "gunexp2", "gunexp3", "gunexp4", "gunexp5", "gunexp6", "gunexp7", "totalkill", "totalheadshot", "totalmoneyearned", "totalmoneyspent", "normalrecord", "hardrecord" };
		foreach (string key in keys)
		{
			PlayerPrefs.SetInt(key, 37);
		}
		PlayerPrefs.SetInt("totalkill", 120);
		Program.Load("stats");
		string[] shown = { "(20, 20, 120, 24) pistol", "(170, 20, 120, 24) 37", "(20, 140, 120, 24) minigun", "(170, 140, 120, 24) 37", "(260, 40, 120, 24) totalkills: 120", "(260, 60, 200, 24) headshot rate: 30.83%", "(260, 80, 240, 24) total money earned: 37", "(260, 100, 240, 24) total money spent: 37", "(260, 120, 240, 24) normal record: 37", "(260, 140, 240, 24) hard record: 37" };
		// Keeps the drawn labels that end in one of the expected strings and compares them in
		// order.
		Assert.Equal(shown.Select(s => "label " + s), GUI.drawn.Where(d => shown.Any(d.EndsWith)));
		Program.Run("click 260 270");
		// An extra frame, so the labels are redrawn with the reset values.
		Program.Run("");
		Assert.All(keys, key => Assert.Equal(0, PlayerPrefs.GetInt(key)));
		Assert.Contains("label (170, 140, 120, 24) 0", GUI.drawn);
		Assert.Contains("label (260, 40, 120, 24) totalkills: 0", GUI.drawn);
		Assert.Contains("label (260, 140, 240, 24) hard record: 0", GUI.drawn);
		Program.Run("click 140 270");
		Assert.Equal("mainmenu", Program.scene);
	}

	[Theory]
	[InlineData(5, 0, "headshot rate: 0%")]
	[InlineData(300000, 400000, "headshot rate: 75%")]
	public void HeadshotRateWithNoKillsOrManyHeadshots(int headshots, int kills, string rate)
	{
		// Zero kills must show 0%; 300000 headshots of 400000 kills is 75%.
		PlayerPrefs.SetInt("totalheadshot", headshots);
		PlayerPrefs.SetInt("totalkill", kills);
		Program.Load("stats");
		Assert.Contains("label (260, 60, 200, 24) " + rate, GUI.drawn);
	}

	[Fact]
	public void StoryClicksThroughQueuedPicturesThenLoadsTheLevel()
	{
		// desktop selects LinuxPlayer, where a click advances the story. With queue 1 2 9 the test
		// expects pic1, then pic2, then the loading scene with needload 9.
		Program.Run("platform desktop");
		Program.Run("queue 1 2 9");
		Program.Load("story");
		Assert.Equal("pic1", Get<GUITexture>("picboard").texture.name);
		Program.Run("click 10 10");
		Assert.Equal("pic2", Get<GUITexture>("picboard").texture.name);
		Program.Run("click 10 10");
		Assert.Equal("loading", Program.scene);
		Assert.Equal(9, spt_mainmenu.needload);
	}

	[Fact]
	public void StoryOnMobileAdvancesOnlyOnTouchBeganInsideScaledNextRect()
	{
		// On Android, a click, a touch outside NEXT_RECT and a Moved touch inside it are all
		// expected to leave pic0.
		Program.Run("platform android");
		Program.Run("screen 480 320");
		Program.Run("queue 0 4 1");
		Program.Load("story");
		Program.Run("click 430 290");
		Program.Run("touch 10 10");
		// Set directly because the touch command always uses the Began phase.
		iPhoneInput.touches = new[] { new iPhoneTouch { position = new Vector2(430f, 30f), phase = iPhoneTouchPhase.Moved } };
		Program.Run("");
		Assert.Equal("pic0", Get<GUITexture>("picboard").texture.name);
		// Scaled to 480 by 320, the touch (860, 60) is (430, 30) from the bottom. That is GUI y
		// 320 − 30 = 290, inside NEXT_RECT's 380 to 480 by 260 to 320.
		Program.Run("screen 960 640");
		Program.Run("touch 860 60");
		Assert.Equal("pic1", Get<GUITexture>("picboard").texture.name);
	}

	[Fact]
	public void SettingPicturesShowOnOrOffFromTheirSetting()
	{
		PlayerPrefs.SetInt("enablesound", 1);
		PlayerPrefs.SetInt("enablemusic", 0);
		PlayerPrefs.SetInt("enableintro", 0);
		PlayerPrefs.SetInt("swapcontrol", 1);
		Program.Load("mainmenu");
		// After knowmyzhuangtai the test expects on for settings saved as 1 and off for 0, in
		// swaptype order; swaptype 5 is expected to show off.
		Program.Run("send knowmyzhuangtai");
		string[] settings = { "sound", "music", "intro", "swapcontrol" };
		Assert.Equal(new[] { "on", "off", "off", "on" }, settings.Select(s => Get<GUITexture>(s).texture.name));
		Get<spt_swap>("sound").swaptype = 5;
		Program.Run("send knowmyzhuangtai");
		Assert.Equal("off", Get<GUITexture>("sound").texture.name);
	}

	[Fact]
	public void PerkIconFadesInAtHalfASecondAndHoldsAtHalf()
	{
		Program.Load("game");
		// 0.5 seconds is 10 frames after the load frame; alpha is compared to three decimals.
		Program.Run("wait 0.5");
		Assert.Equal(0.275f, Get<GUITexture>("perkicon").color.a, 3);
		Program.Run("wait 1");
		Assert.Equal(0.5f, Get<GUITexture>("perkicon").color.a);
	}

	[Fact]
	public void TapToContinuePulsesBetweenZeroAndHalfAndGunnimaHidesIt()
	{
		Program.Load("title");
		GUITexture tap = Get<GUITexture>("tapcontinue");
		// The load frame plus 9 frames make 10 steps of 0.05, up to 0.5. The next frame turns down
		// to 0.45, nine more reach 0, and the one after climbs to 0.05.
		Program.Run("wait 0.45");
		Assert.Equal(0.5f, tap.color.a);
		Program.Run("");
		Assert.Equal(0.45f, tap.color.a, 3);
		Program.Run("wait 0.45");
		Assert.Equal(0f, tap.color.a);
		Program.Run("");
		Assert.Equal(0.05f, tap.color.a, 3);
		// gunnima deactivates the object, so Print no longer lists it.
		Program.Run("send gunnima");
		Assert.False(tap.gameObject.active);
	}

	[Fact]
	public void TitleBackgroundShakesThenRests()
	{
		Program.Load("title");
		// shake runs no frame, so the first shaken inset shows after the empty command; 0.2
		// seconds is 4 more frames.
		Program.Run("shake 1");
		Program.Run("");
		Assert.Equal(-10f, Get<GUITexture>("background").pixelInset.y);
		Program.Run("");
		Assert.Equal(7.5f, Get<GUITexture>("background").pixelInset.y, 3);
		Program.Run("wait 0.2");
		Assert.Equal(0f, Get<GUITexture>("background").pixelInset.y);
	}

	[Fact]
	public void TitleSpritesWaitThenLogoEasesAndFlashFadesAway()
	{
		Program.Load("title");
		// 20 frames after the load frame, the flash is expected to have faded to 0.95.
		Program.Run("wait 1");
		Transform logo = Get<Transform>("logo");
		Vector3 position = logo.position;
		Vector3 scale = logo.localScale;
		Assert.Equal(0.95f, Get<GUITexture>("flash").color.a, 3);
		Program.Run("");
		// The one frame is expected to move the logo halfway from where it was to tagetpos (0.5,
		// 0.75), and its scale halfway to (0.8, 0.4).
		Assert.Equal((position.x + 0.5f) / 2, logo.position.x);
		Assert.Equal((position.y + 0.75f) / 2, logo.position.y);
		Assert.Equal((scale.x + 0.8f) / 2, logo.localScale.x);
		Assert.Equal((scale.y + 0.4f) / 2, logo.localScale.y);
		Program.Run("wait 1");
		// A second later the flash object is expected to be destroyed and out of the scene.
		Assert.Null(GameObject.Find("flash"));
	}

	[Fact]
	public void RotationLockTurnsOffAutorotateAndWrapsItsTimer()
	{
		// The autorotate flags are static, so they are set to true again before the load.
		Screen.autorotateToPortrait = Screen.autorotateToPortraitUpsideDown = Screen.autorotateToLandscapeRight = Screen.autorotateToLandscapeLeft = true;
		Program.Load("title");
		Assert.False(Screen.autorotateToPortrait || Screen.autorotateToPortraitUpsideDown || Screen.autorotateToLandscapeRight || Screen.autorotateToLandscapeLeft);
		// The load frame and 8 more make 9 frames, 0.45 seconds; the next frame wraps the timer to
		// 0.
		Program.Run("wait 0.4");
		Assert.Equal(0.45f, Get<spt_rotate>("rotate").rolatejiange, 3);
		Program.Run("");
		Assert.Equal(0f, Get<spt_rotate>("rotate").rolatejiange);
	}

	[Fact]
	public void TitleBehaviourRunsInTheTitleScene()
	{
		// Checks that the title object and its behaviour are still in the scene after a frame.
		Program.Load("title");
		Program.Run("");
		Assert.NotNull(Get<spt_title>("title"));
	}
}
