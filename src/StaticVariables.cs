using UnityEngine;

/// <summary>
/// State shared between the scripts and scenes. The menus set LevelCounter (1-based) and PersonId;
/// reset starts a level afresh, on foot with the person camera.
/// </summary>
public class StaticVariables {

	public static int LevelCounter = 1;
	public static int PersonId;
	public static int Checkpoint;
	public static int CheckpointCounter;
	public static bool LevelSuccess;
	public static bool CameraTargetPerson = true;
	public static bool CameraTargetCar;
	public static bool ToiletBool;
	public static bool fadingHave;
	public static bool ObjectiveTrue;
	public static bool game_Pause;
	public static bool isHorseAnimatingJumporRearUp;
	public static bool isStandAnimRunning;

	public static void reset () {
		Checkpoint = 0;
		CheckpointCounter = 0;
		LevelSuccess = false;
		CameraTargetPerson = true;
		CameraTargetCar = false;
		ToiletBool = false;
		fadingHave = false;
		ObjectiveTrue = false;
		game_Pause = false;
		isHorseAnimatingJumporRearUp = false;
		isStandAnimRunning = false;
	}
}
