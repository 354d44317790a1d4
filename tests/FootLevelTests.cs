/*
 * Plays the walking levels: the objective panel and countdown, the mouse and touch joysticks,
 * using the toilet, unlocking and failing on time. Levels are opened either through Play.Level or
 * by loading the picker after setting UnlockedLevels, which sets where the picker starts. Timings
 * are checked against the text clock and the fade's alpha after set waits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FootLevelTests : Play
{
	[Fact]
	public void LevelStartsWithItsObjectiveAndPersonAndCountsDownOnlyWithoutPanelsOrPause()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 1);
		Host.Load("LevelSelection");
		Do("wait 0.1", "tap Select", "wait 2");
		Assert.Equal(new[] { 1 }, Enumerable.Range(1, 10).Where(n => Shown("Objective" + n)));
		Assert.Equal(new[] { "Man1" }, new[] { "Man1", "Man2", "Man3" }.Where(Shown));
		// The objective sentence is split across two text objects, so they are joined with a space
		// before comparing.
		Assert.Equal("Find and Use Toilet in 3 minutes", Text("ObjText") + " " + Text("ObjText2"));
		Assert.Equal("03:00", Text("TimeText"));
		Do("tap ObjOk", "wait 1.1");
		Assert.False(Shown("Obj"));
		Assert.Equal("02:58", Text("TimeText"));
		Do("tap PauseButton");
		Assert.Equal(0, Time.timeScale);
		// Pausing sets the time scale to 0, under which waits advance no time; restoring it to 1
		// shows the clock holds at 02:58 because of the pause panel and not just frozen time.
		Time.timeScale = 1;
		Do("wait 2");
		Assert.Equal("02:58", Text("TimeText"));
		Do("tap PauseOk", "wait 1");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("02:57", Text("TimeText"));
	}

	[Fact]
	public void MouseJoystickWalksAndRunsByTheDragsLengthBacksBelowTheLineAndStopsOnRelease()
	{
		Level(1);
		Transform man = Find("Man1").transform;
		AudioSource sound = Find("HudCamera").GetComponent<AudioSource>();
		// Each drag starts at y 72 and ends 12, 24, 48 and -60 pixels away; the man's z change
		// over one second gives the band.
		string[] bands = new[] { 84, 96, 120, 12 }.Select(y =>
		{
			Do("mouse down 120 72", "mouse move 120 " + y, "wait 0.1");
			float z = man.position.z;
			Do("wait 1");
			string band = Playing("Man1") + " " + sound.clip.name + " " + (man.position.z - z).ToString("0.00");
			Do("mouse up 120 " + y);
			return band;
		}).ToArray();
		// A short drag walks 0.25 units a second, a longer one 0.75, a still longer one runs at
		// 1.5, and a drag below the start walks backwards.
		Assert.Equal(new[] { "Walk music6 0.25", "Walk music6 0.75", "Run music7 1.50", "Walk music6 -10.00" }, bands);
		Assert.Equal(6, sound.played.Count);
		Assert.Equal("Idle", Playing("Man1"));
		Assert.Equal(0.15f, Find("JoyStickMouse").transform.position.y);
		Do("mouse down 120 72", "mouse move 180 84", "wait 0.5", "mouse up 180 84");
		Assert.InRange(man.localEulerAngles.y, 10, 90);
		Vector3 behind = Find("Pivot").transform.position - Find("Main Camera").transform.position;
		Assert.Equal(4, behind.magnitude, 3);
		// Dividing by the checked length of 4 gives a unit vector, so the camera must sit straight
		// behind the man along his facing.
		Assert.True(Vector3.Distance(man.forward, behind / 4) < 0.001f);
	}

	[Theory]
	[InlineData("WindowsPlayer", 680)]
	[InlineData("Android", 120)]
	public void FingerOnAJoystickWalksAndLiftingItStops(string platform, int x)
	{
		Do("platform " + platform);
		Level(1);
		Transform man = Find("Man1").transform;
		Do("touch down " + x + " 72", "touch move " + x + " 100", "touch move " + x + " 130", "wait 1");
		Assert.Equal("Run", Playing("Man1"));
		Assert.InRange(man.position.z, 1, 3);
		Do("touch up " + x + " 130");
		float z = man.position.z;
		Do("wait 1");
		Assert.Equal(z, man.position.z);
		Assert.Equal("Idle", Playing("Man1"));
	}

	[Fact]
	public void SecondFingerKeepsTheJoystickWhenTheFirstLifts()
	{
		Level(1);
		Transform man = Find("Man1").transform;
		// The trailing number is the finger id: finger 0 touches elsewhere, finger 1 holds the
		// joystick, and lifting finger 0 must not stop the run.
		Do("touch down 400 300 0", "touch down 680 72 1", "touch move 680 130 1", "touch up 400 300 0", "wait 1");
		Assert.Equal("Run", Playing("Man1"));
		Assert.InRange(man.position.z, 1, 3);
		Do("touch up 680 130 1");
		Assert.Equal("Idle", Playing("Man1"));
	}

	[Fact]
	public void UsingTheToiletFadesShowsItUnlocksTheNextLevelAndSucceeds()
	{
		Level(1);
		Do("wait 1", "trigger Toilet Man1", "wait 1.5");
		// Precision 1 means the fade is about half way at 1.5 s into the wait after the trigger.
		Assert.Equal(0.5, Alpha(), 1);
		Assert.False(Shown("ToiletImage"));
		Do("wait 1.6");
		Assert.True(Shown("ToiletImage"));
		Assert.Equal("music12", Find("HudCamera").GetComponent<AudioSource>().clip.name);
		Assert.Equal(2, PlayerPrefs.GetInt("UnlockedLevels"));
		Do("wait 1.5");
		Assert.Equal(0.5, Alpha(), 1);
		Assert.False(Shown("ObjSuccess"));
		Do("wait 0.5");
		Assert.True(Shown("ObjSuccess"));
		Assert.Equal("02:58", Text("TimeText"));
		Do("tap Home");
		Assert.Equal("MainMenuScene", Host.scene);
	}

	[Fact]
	public void ReplayingAnEarlierLevelKeepsWhatIsUnlockedAndNextGoesToTheCharacters()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 3);
		Host.Load("LevelSelection");
		// The picker opens on level 3, so two left taps select level 1; 5.1 s covers the fade, the
		// toilet image and the success panel.
		Do("wait 0.1", "tap ArrowLeft", "tap ArrowLeft", "tap Select", "wait 0.1", "tap ObjOk", "trigger Toilet Man1", "wait 5.1");
		Assert.Equal(3, PlayerPrefs.GetInt("UnlockedLevels"));
		Do("tap Next");
		Assert.Equal("ManSelection", Host.scene);
	}

	[Fact]
	public void TimeOutShowsTheFailScreenAndRetryRestartsTheSameLevel()
	{
		Level(3);
		// 180 s is the full three minutes shown as 03:00.
		Do("wait 180");
		Assert.Equal("00:00", Text("TimeText"));
		Assert.True(Shown("ObjFail"));
		Do("tap Retry", "wait 0.1");
		Assert.Equal("Levels", Host.scene);
		Assert.True(Shown("Objective3") && Shown("Obj"));
		Assert.Equal("03:00", Text("TimeText"));
		Assert.False(Shown("ObjFail"));
	}
}
