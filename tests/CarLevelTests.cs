/*
 * Plays the car levels through the command interface and checks what the scene shows, where arrows
 * and the follow camera point, the saved unlock count and the time scale. Each test opens a level
 * with Play.Level, which first unlocks levels up to that number, then sends commands through Do,
 * which fails on any output. Because Play's constructor resets static input, saved settings and
 * time scale, tests don't inherit each other's state.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CarLevelTests : Play
{
	[Fact]
	public void DrivingIntoTheFinishEndsTheLevel()
	{
		Level(2);
		Do("wait 0.1");
		Assert.True(LooksAt("ArrowCar", "Toilet"));
		Assert.Equal(4, CameraDistance());
		Do("trigger Toilet Car");
		Assert.False(Shown("Toilet"));
		// The success flag is set on the same command as the trigger, but the car only turns
		// kinematic between 0.1 s and 0.4 s after it.
		Assert.True(StaticVariables.LevelSuccess);
		Assert.False(Find("Car").GetComponent<AudioSource>().enabled);
		Assert.False(Find("Car").GetComponent<Rigidbody>().isKinematic);
		Do("wait 0.3");
		Assert.True(Find("Car").GetComponent<Rigidbody>().isKinematic);
		Do("wait 2.8");
		Assert.True(Shown("ToiletImage"));
		Do("wait 2");
		Assert.True(Shown("ObjSuccess"));
	}

	[Fact]
	public void WalkToTheCarDriveToTheToiletAndBackToTheOffice()
	{
		Level(5);
		Do("wait 3.1");
		// Where(Shown) keeps only the names found in the scene, so this asserts that the car
		// marker is shown and the toilet marker is not.
		Assert.Equal(new[] { "CarFlash" }, new[] { "CarFlash", "ToiletFlash" }.Where(Shown));
		Assert.True(LooksAt("ArrowMan", "CarFlash"));
		Assert.Equal(1.5f, CameraDistance());
		string time = Text("TimeText");
		Do("trigger CarFlash Man1");
		Assert.Equal("Idle", Playing("Man1"));
		Assert.True(Shown("CarControl") && !Shown("ManControl"));
		Do("wait 3.1");
		Assert.Equal(time, Text("TimeText"));
		Assert.False(Shown("Man1"));
		Assert.Equal("Pivot", Find("Car").transform.GetChild(0).tag);
		// The precision argument rounds both sides to three decimals, so the camera must sit three
		// units from the car's first child, the Pivot.
		Assert.Equal(3, Vector3.Distance(Find("Main Camera").transform.position, Find("Car").transform.GetChild(0).position), 3);
		Assert.Equal(new[] { "ToiletFlash" }, new[] { "CarFlash", "ToiletFlash" }.Where(Shown));
		Assert.True(LooksAt("ArrowCar", "ToiletFlash"));
		Assert.True(Find("Car").GetComponent<AudioSource>().enabled);
		Do("trigger ToiletFlash Car", "wait 3.1");
		Assert.True(Shown("ToiletImage") && Shown("Office"));
		// Run is called directly because Do would fail on this non-empty reply; a second entry
		// into the same trigger is refused.
		Assert.Equal("no trigger: a collider is off\n", Program.Run("trigger ToiletFlash Car"));
		Do("wait 3");
		Assert.False(Shown("ToiletImage"));
		Do("trigger Office Car", "wait 5.1");
		Assert.True(Shown("ObjSuccess"));
		// Finishing level 5 raises the unlocked count from the 5 that Level(5) saved to 6.
		Assert.Equal(6, PlayerPrefs.GetInt("UnlockedLevels"));
	}

	[Theory]
	[InlineData(6, 4)]
	[InlineData(8, 7)]
	public void DrivingToTheToiletThenToTheOffice(int level, float distance)
	{
		Level(level);
		Do("wait 3.1");
		Assert.True(LooksAt("ArrowCar", "Toilet"));
		Do("trigger Toilet Car", "wait 3.1");
		Assert.True(Shown("ToiletImage") && Shown("Office"));
		Assert.False(Shown("Toilet"));
		Assert.True(LooksAt("ArrowCar", "Office"));
		Assert.Equal(distance, CameraDistance());
		Do("wait 3");
		Assert.False(Shown("ToiletImage"));
		Do("trigger Office Car", "wait 5.1");
		Assert.True(Shown("ObjSuccess"));
	}

	[Fact]
	public void WalkingToTheToiletThenToTheOfficeCountsThePersonOnce()
	{
		Level(7);
		Do("wait 3.1");
		Assert.True(LooksAt("ArrowMan", "Toilet"));
		// The drag in between makes Man1 walk, and the second entry into the toilet still leads to
		// a single success.
		Do("trigger Toilet Man1", "mouse down 120 72", "mouse move 120 84", "trigger Toilet Man1");
		Assert.Equal("Walk", Playing("Man1"));
		Do("mouse up 120 84", "wait 3.1");
		Assert.True(Shown("ToiletImage") && Shown("Office"));
		Assert.True(LooksAt("ArrowMan", "Office"));
		Do("trigger Office Man1", "wait 5.1");
		Assert.True(Shown("ObjSuccess"));
	}

	[Fact]
	public void Level10WalksTheWaypointsThenTheCarDrivesToTheFinish()
	{
		Level(10);
		Do("wait 1");
		Assert.True(Shown("SideCamera") && !Shown("Main Camera") && !Shown("ManControl"));
		Transform walker = Find("Walker").transform;
		Assert.Equal(0, walker.position.x);
		Assert.InRange(walker.position.z, -4, 0);
		Do("wait 5");
		Assert.Equal(5, walker.position.z);
		Assert.InRange(walker.position.x, 1, 4);
		Do("wait 3");
		Assert.Equal("Idle", Playing("Walker"));
		// Precision 1 allows the walker's final heading to differ from 90 degrees only in the
		// second decimal.
		Assert.Equal(90, walker.localEulerAngles.y, 1);
		Assert.Equal(0.5, Alpha(), 1);
		Assert.False(Shown("Toilet"));
		Do("wait 1.5");
		Assert.True(Shown("Main Camera") && Shown("ManControl") && Shown("Toilet") && Shown("Arrow"));
		Assert.False(Shown("SideCamera") || Shown("Walker"));
		Do("trigger Toilet Man1", "wait 3.1");
		Assert.False(Shown("Man1"));
		Assert.Equal("Pivot", Find("Car").transform.GetChild(0).tag);
		Do("trigger Finish Car", "wait 3.1");
		Assert.True(Shown("ToiletImage"));
		Do("wait 2");
		Assert.True(Shown("ObjSuccess"));
		// Finishing level 10 leaves the count at 10, the value Level(10) saved.
		Assert.Equal(10, PlayerPrefs.GetInt("UnlockedLevels"));
	}

	[Fact]
	public void HittingThePedestrianSlowsTimeAndFails()
	{
		Level(2);
		Do("collide Car Pedestrian", "wait 0.1");
		Assert.Equal(0.3f, Time.timeScale);
		Assert.True(Shown("ObjFail"));
		Do("tap MainMenu");
		Assert.Equal("MainMenuScene", Host.scene);
	}

	[Fact]
	public void PoliceCarAgentStopsForOneAndAHalfSeconds()
	{
		Level(1);
		Do("call PoliceCar PoliceCarAgentSuspension");
		NavMeshAgent agent = Find("PoliceCar").GetComponent<NavMeshAgent>();
		Assert.Equal("False 0 0", agent.enabled + " " + agent.speed + " " + agent.acceleration);
		Do("wait 1.4");
		Assert.False(agent.enabled);
		Do("wait 0.2");
		// At 1.4 s the agent is still off and at 1.6 s it is back, which brackets the 1.5 s stop.
		Assert.Equal("True 10 10", agent.enabled + " " + agent.speed + " " + agent.acceleration);
	}

	[Fact]
	public void FTakesAScreenshotAtFourTimesTheScreen()
	{
		Level(1);
		Do("key f");
		// The screen is 800x480 and the capture size is 4, so the logged size is 3200x1920.
		Assert.Equal(new[] { "Screen Shot", "screenshot Screenshot.png at 3200x1920 (not drawn)" }, log.Skip(log.Count - 2));
	}
}
