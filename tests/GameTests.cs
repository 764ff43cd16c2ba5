/*
 * Plays the game through Game.Step as a player would, then checks the returned description or the
 * objects, save files and log lines left behind. xUnit builds a new GameTests for each test, so
 * every test gets a fresh temporary save folder and a freshly started menu. EngineHost, Time and
 * Application are static, so the tests cannot run side by side. Level tests reach a level through
 * Hunt.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One engine per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the game as the example does, in a save folder of its own, and plays input lines.
public class GameTests
{
	/// <summary>
	/// Passing this same path to Game.Start again, as some tests do, restarts the game on the files
	/// already saved here.
	/// </summary>
	readonly string dir = Directory.CreateTempSubdirectory("hunt").FullName;

	public GameTests() { Game.Start(dir); }

	string Read(string file) { return File.ReadAllText(Path.Combine(dir, file)).Trim(); }

	void Write(string file, string text) { File.WriteAllText(Path.Combine(dir, file), text); }

	static bool Active(string name) { return EngineHost.Objects.Any(o => o.name == name && o.activeSelf); }

	/// <summary>
	/// ToList makes every line run, but only the last description is returned.
	/// </summary>
	static string Play(params string[] lines) { return lines.Select(Game.Step).ToList().Last(); }

	/// <summary>
	/// The load asked for by startgame happens at the end of that click's frame, and Step's still
	/// frame then starts the level, so the returned text already shows it.
	/// </summary>
	static string Hunt(string level = "bootcamp") { return Play("click setlevelname " + level, "click startgame"); }

	// Menu

	[Fact]
	public void MenuButtonsShowTheirPanelAndBackBringsTheMainMenu()
	{
		foreach (var (button, panel) in new[] { ("startbtn1", "startmenuback"), ("optionbtn", "optionmenuback"), ("helpbtn", "helpmenuback"), ("creditsmenu", "creditsmenuback"), ("quitsmenu", "quit") })
		{
			Play("click " + button);
			Assert.True(Active(panel) && !Active("mainmenu") && !Active("mainmenuback"), button);
			Play("click bckbtn");
			Assert.True(!Active(panel) && Active("mainmenu") && Active("mainmenuback"), button);
		}
	}

	[Fact]
	public void LevelChoiceShowsThePreviewAndStartsThatLevel()
	{
		Play("click setlevelname sincity");
		Assert.True(Active("sincity") && Active("gohuntbtn"));
		Play("click setlevelname home");
		Assert.True(Active("home") && !Active("sincity"));
		Assert.StartsWith("level 3 ", Play("click startgame"));
	}

	[Fact]
	public void AnUnknownLevelNameChangesNothingAndStartsNothing()
	{
		Play("click setlevelname bootcamp", "click setlevelname moon");
		Assert.True(Active("bootcamp") && Active("gohuntbtn"));
		Assert.StartsWith("level 0 ", Play("click startgame"));
	}

	[Fact]
	public void ExitQuits()
	{
		Play("click Exit");
		Assert.True(EngineHost.Quit);
	}

	// Settings

	[Fact]
	public void MissingSettingsFilesGetTheirDefaults()
	{
		Assert.Equal(new[] { "1", "0.5", "0.5", "0.05", "0" }, new[] { "grafix", "sfx", "bgvol", "touchsensereader", "camreader" }.Select(Read));
	}

	[Fact]
	public void SettingsFilesThatExistAreKept()
	{
		Write("sfx", "0.8");
		Game.Start(dir);
		Assert.Equal("0.8", Read("sfx"));
	}

	[Fact]
	public void StoredSettingsGoOntoTheControlsAndQuality()
	{
		Write("grafix", "3");
		Write("sfx", "0.25");
		Write("camreader", "2");
		// The files are written after the constructor has started the menu, so this expects the
		// controls to pick them up on a later frame; a stored camreader of 2 counts as on.
		Assert.EndsWith("gfx 3 sfx 0.25 bg 0.5 touch 0.05 cam True | quality 3", Play("wait 0"));
	}

	[Fact]
	public void SettingsTextThatDoesNotParse()
	{
		Write("grafix", "high");
		Write("sfx", "loud");
		// Both unreadable values fall back to their defaults, and the grafix file is rewritten
		// with its default.
		Assert.Contains("gfx 1 sfx 0.5 ", Play("wait 0"));
		Assert.Equal("1", Read("grafix"));
	}

	[Fact]
	public void SavedSettingsSurviveARestart()
	{
		Play("slide gfxslider 2.7", "slide sfxslider 0.8", "slide touchsenseslider 0.2", "slide camtoggle 1");
		Assert.Equal(new[] { "3", "0.8", "0.2", "1" }, new[] { "grafix", "sfx", "touchsensereader", "camreader" }.Select(Read));
		Game.Start(dir);
		Assert.EndsWith("gfx 3 sfx 0.8 bg 0.5 touch 0.2 cam True | quality 3", Game.Describe());
	}

	[Fact]
	public void MusicVolumeFollowsItsSlider()
	{
		Assert.Contains("sounds: music 0.3 |", Play("slide bgsfxslider 0.3"));
	}

	[Fact]
	public void EffectsStartAtTheStoredVolume()
	{
		Play("slide sfxslider 0.7");
		Assert.Contains("sounds: effects 0.7 |", Hunt());
	}

	[Fact]
	public void WithoutAnEffectsFileTheDefaultIsWrittenAndNothingPlays()
	{
		File.Delete(Path.Combine(dir, "sfx"));
		// Nothing plays, so the sounds list is empty and two spaces stand before the bar.
		Assert.Contains("sounds:  |", Hunt());
		Assert.Equal("0.5", Read("sfx"));
	}

	[Theory]
	[InlineData("1", true)]
	[InlineData("0", false)]
	[InlineData("on", true)]
	public void ActionCameraIsShownUnlessTheStoredValueIsZero(string stored, bool shown)
	{
		Write("camreader", stored);
		Hunt();
		Assert.Equal(shown, Active("actioncam"));
	}

	[Fact]
	public void GuitestLogsTheRoundedSliderValueWhenItChanges()
	{
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		// Touch takes pixels from the bottom left, so on the 600-pixel screen all three points lie
		// 40 pixels from the top in GUI coordinates; the first two round to the same value, so
		// they give one log line.
		Play("touch 450 560", "touch 460 560", "touch 150 560");
		Assert.Equal(new[] { "Log: 3", "Log: 0" }, log.ToString().Split('\n').Where(l => l.StartsWith("Log:")));
	}

	// Level

	[Fact]
	public void AimTurnsByTheDragTimesTheStoredSensitivityVerticalInverted()
	{
		Play("slide touchsenseslider 0.1");
		Hunt();
		// The Moved touch carries a delta of 100 by 40 pixels; at 0.1 that is 10 degrees about the
		// vertical axis and 4 of pitch, printed pitch first.
		Assert.Contains("aim 4 10 ", Play("drag touchAim 100 40"));
	}

	[Fact]
	public void AnUnreadableSensitivityIsRewrittenAsADefaultThatParses()
	{
		Write("touchsensereader", "0.05f");
		Hunt();
		Assert.Equal("0.05", Read("touchsensereader"));
		// 100 pixels at 0.05 give 5 degrees, so the rewritten default is also the one in use.
		Assert.Contains("aim 0 5 ", Play("drag touchAim 100 0"));
		Assert.Contains("touch 0.05 ", Play("tap Pause", "tap mainmenu"));
	}

	[Fact]
	public void ZoomTogglesTheScopeAndZoomInOrOutChangesItsView()
	{
		Hunt();
		// The scope opens at 30, each zoomIn narrows it by 5, each zoomOut widens it by 5, and
		// closing the scope gives 60 again.
		Assert.Contains("fov 30 ", Play("tap touchZoom"));
		Assert.Contains("fov 25 ", Play("tap zoomIn"));
		Assert.Contains("fov 35 ", Play("tap zoomOut", "tap zoomOut"));
		Assert.Contains("fov 60 ", Play("tap touchZoom"));
	}

	[Fact]
	public void TheShootControlFiresABulletThatReachesTheAnimal()
	{
		Hunt();
		// The ray straight ahead meets the deer's unit sphere 20 m away, and 40 damage takes 100
		// health to 60.
		Assert.Contains("deer: health 60 ", Play("tap touchShoot"));
		Assert.False(Active("bullet"));
	}

	[Fact]
	public void SwitchGunBringsOutTheNextGunUnzoomed()
	{
		Hunt();
		Assert.Contains("fov 60 ", Play("tap touchZoom", "tap GunChange"));
		Assert.True(Active("shotgun") && !Active("rifle"));
	}

	[Fact]
	public void PauseStopsTimeAndItsButtonsContinueRestartOrLeave()
	{
		Hunt();
		Assert.Contains("time 0 ", Play("tap Pause"));
		Assert.True(Active("pauseoverlay") && !Active("canvas"));
		Assert.Contains("time 1 ", Play("tap contiunue"));
		Assert.True(!Active("pauseoverlay") && Active("canvas"));
		Assert.Contains("deer: health 60 ", Play("tap touchShoot"));
		Assert.Matches("^level 1 \\| time 1 .*deer: health 100 ", Play("tap Pause", "tap restart"));
		Assert.StartsWith("level 0 | time 1 ", Play("tap Pause", "tap mainmenu"));
	}

	[Fact]
	public void WonOrLostButtonsGoOnRestartOrLeave()
	{
		Hunt("sincity");
		Assert.StartsWith("level 3 ", Play("won", "tap contiunuenext"));
		Assert.Matches("^level 3 .*deer: health 100 ", Play("tap touchShoot", "loss", "tap restartagain"));
		Assert.StartsWith("level 0 ", Play("loss", "tap mainmenuagain"));
	}

	[Fact]
	public void FromSceneThreeNextGoesToFourWhateverTheLevelField()
	{
		Hunt("home");
		// The level field is set after the level has started.
		Game.Find<FPSInputController>().level = 1;
		Assert.StartsWith("level 4 ", Play("won", "tap contiunuenext"));
	}

	[Fact]
	public void OnScreenArePlayControlsPauseButtonsOrWonLostButtons()
	{
		Assert.Contains("drawn: touchAim touchShoot touchZoom Pause GunChange zoomIn zoomOut |", Hunt());
		Assert.Contains("drawn: contiunue restart mainmenu |", Play("tap Pause"));
		Assert.Contains("drawn: restartagain mainmenuagain |", Play("loss"));
		Assert.Contains("drawn: contiunuenext restartagain mainmenuagain |", Play("won"));
	}

	[Fact]
	public void ABodyHitTakesDamageStopsAndTheBodyGoesAfterThreeSeconds()
	{
		Hunt();
		string hit = Play("tap touchShoot");
		Assert.Contains(" hitsound 1 ", hit);
		Assert.EndsWith("deer: health 60 speed 0 Getting_Hypershot", hit);
		// Destroy timers count scaled time, so the 5 seconds waited while paused add nothing; the
		// test relies on the taps' own 0.02-second frames adding less than the last tenth of a
		// second.
		Assert.Contains("deer: health", Play("tap Pause", "wait 5", "tap contiunue", "wait 2.9"));
		Assert.EndsWith("deer: gone", Play("wait 0.1"));
	}

	[Fact]
	public void AHitOnAnAnimalWithoutStatusOnlyPlaysTheSound()
	{
		Hunt();
		// The Status goes at the end of the next frame, before the bullet's first Update, so the
		// hit finds no Status: health prints as a dash and the deer stays.
		UnityEngine.Object.Destroy(Game.Find<Status>());
		Assert.Contains(" hitsound 1 ", Play("tap touchShoot"));
		Assert.EndsWith("deer: health - speed 3.5", Play("wait 5"));
	}
}
