/*
 * Checks the menus: the main menu's animation, loading bar and quit key, the person picker, the
 * level picker's locks and arrows, and which scene each exit leads to. Tests load a scene by name
 * through Host.Load and read Host.scene and Host.quit after sending commands.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MainMenuTurnsTheCarFillsTheBarAndQuitsOnEscape()
	{
		Host.Load("MainMenuScene");
		Do("wait 2");
		Assert.Equal(60, Find("Car").transform.localEulerAngles.z, 1);
		// The bar is half full after 2 s and full after 5 s, checked to three decimals.
		Assert.Equal(0.5, Find("LoadingBar").GetComponent<Image>().fillAmount, 3);
		Do("wait 3");
		Assert.Equal(1, Find("LoadingBar").GetComponent<Image>().fillAmount);
		Do("key escape");
		Assert.True(Host.quit);
	}

	[Fact]
	public void ManSelectionShowsOnePersonAtATimeAndTheLevelShowsTheChosenOne()
	{
		Host.Load("ManSelection");
		Do("wait 0.1");
		Assert.False(Shown("Backward"));
		Do("tap Forward", "tap Forward");
		Assert.Equal(new[] { "Person3" }, new[] { "Person1", "Person2", "Person3" }.Where(Shown));
		Assert.False(Shown("Forward"));
		Do("tap Backward");
		Assert.Equal(new[] { "Person2" }, new[] { "Person1", "Person2", "Person3" }.Where(Shown));
		Assert.True(Shown("Forward") && Shown("Backward"));
		// Two Forward taps and one Backward tap give three clicks.
		Assert.Equal(3, Find("HudCamera").GetComponent<AudioSource>().played.Count(c => c.name == "click"));
		Do("tap Select", "tap Select", "wait 0.1");
		Assert.Equal("Levels", Host.scene);
		// The second person picked here appears as Man2 in the level, though Play resets the
		// person id to 0.
		Assert.Equal(new[] { "Man2" }, new[] { "Man1", "Man2", "Man3" }.Where(Shown));
	}

	[Theory]
	[InlineData("ManSelection", "tap Back", "MainMenuScene")]
	[InlineData("LevelSelection", "tap Back", "ManSelection")]
	[InlineData("LevelSelection", "key escape", "MainMenuScene")]
	public void MenusLeaveThroughTheirButtonsAndKeys(string scene, string command, string next)
	{
		Host.Load(scene);
		Do(command, "wait 0.1");
		Assert.Equal(next, Host.scene);
		Assert.False(Host.quit);
	}

	[Fact]
	public void LevelPickerLocksLevelsNotYetUnlockedAndLoadsTheChosenOne()
	{
		Host.Load("LevelSelection");
		Do("wait 0.1");
		Assert.Equal("LEVEL 1", Text("LevelNumber"));
		Assert.Equal("Level1", Find("LevelImage").GetComponent<SpriteRenderer>().sprite.name);
		Assert.False(Shown("Lock") || Shown("ArrowLeft"));
		Do("tap ArrowRight");
		Assert.Equal("LEVEL 2", Text("LevelNumber"));
		Assert.True(Shown("Lock"));
		// Selecting a locked level makes Run throw an ArgumentException instead of returning text,
		// so Do is not used.
		Assert.Throws<ArgumentException>(() => Program.Run("tap Select"));
		Do("tap ArrowLeft");
		Assert.False(Shown("Lock"));
		// Sending OnMouseUp straight to the button, with no wait, lets the test see Loading before
		// the next wait moves to Levels.
		Find("Select").SendMessage("OnMouseUp");
		Assert.True(Shown("Loading"));
		Do("wait 0.1");
		Assert.Equal("Levels", Host.scene);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedLevel"));
		Assert.True(Shown("Objective1"));
	}

	[Fact]
	public void LevelPickerOpensOnTheHighestUnlockedLevelAndHidesTheArrowsAtTheEnds()
	{
		PlayerPrefs.SetInt("UnlockedLevels", 10);
		Host.Load("LevelSelection");
		Do("wait 0.1");
		Assert.Equal("LEVEL 10", Text("LevelNumber"));
		Assert.False(Shown("ArrowRight"));
		// Nine left taps go from level 10 down to level 1.
		for (int i = 0; i < 9; i++)
			Do("tap ArrowLeft");
		Assert.Equal("LEVEL 1", Text("LevelNumber"));
		Assert.False(Shown("ArrowLeft"));
		Assert.True(Shown("ArrowRight") && Shown("Select"));
	}
}
