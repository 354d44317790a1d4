/*
 * Provides a touch joystick for the on-foot character. A finger that lands on this object's
 * GUITexture is tracked by fingerId. The stick then follows it in normalized screen space, within
 * maxJoyDelta of its rest position. That offset turns and moves the Person-tagged
 * CharacterController and picks one of three speeds with its clip and sound. Releasing resets the
 * stick and plays an idle clip.
 */
using UnityEngine;

public class PlayerJoyStick : MonoBehaviour {

	public Transform player;
	public Transform MainCamera;
	public GameObject Pivot;
	
	private float speed = 1;
	public float playerSpeed = 0.5f;
	public float maxJoyDelta = 0.05f;
	private bool isonetimeonly;
	private CharacterController controller;
	private bool isMovingBackWard;
	
	private Vector3 joystickOrigionalpos;
	private Vector3 joyDelta;	
	private Transform joyTrans;
	private bool isJoyStickTouched;
	private float distanceSpeed;
	private int touchToWatch = -1;
	private int fingerToWatch = -1;
	private string[] AnimationClipsIdle;
	private string[] AnimationClipsWalk;	
	private int animIndex = 3;
	
	AudioScript mAudioScript;


	// Use this for initialization
	void Start () {
		joyTrans = transform;
		joystickOrigionalpos = transform.position;
		AnimationClipsIdle=new string[] {"Idle","Idle","Idle","Idle","Idle","Idle"};
		AnimationClipsWalk=new string[] {"Walk","Walk","Run"};
		mAudioScript = GameObject.Find ("HudCamera").GetComponent<AudioScript>();
	}
	
	// Update is called once per frame
	void Update () {
		// The Person-tagged object is looked up every frame, so whichever object holds that tag at
		// the time is the one driven.
		player=GameObject.FindWithTag("Person").transform;
		controller=player.gameObject.GetComponent<CharacterController>();
		
		if(isJoyStickTouched && !isonetimeonly)
		{
			isonetimeonly = true;
			// On the first frame of a grab, the player's yaw is set from the camera, that yaw is
			// copied back and angle_offsetX is zeroed. isonetimeonly keeps this to once per grab
			// until release clears it.
			player.transform.localEulerAngles=new Vector3(0,MainCamera.transform.localEulerAngles.y,0);
			MainCamera.transform.localEulerAngles=new Vector3(0,player.transform.localEulerAngles.y,0);
			MainCamera.GetComponent<SmoothFollowOld>().angle_offsetX = 0;
		}
		
		
		if(!StaticVariables.game_Pause)
		{
			// A lifted earlier finger shifts the slots, so the grabbing finger's slot is found
			// again by its fingerId, and none is left once that finger lifts.
			if(isJoyStickTouched)
			{
				touchToWatch = -1;
				for(int i = 0; i < Input.touchCount; i++)
					if(Input.GetTouch(i).fingerId == fingerToWatch)
						touchToWatch = i;
			}
			if(Input.touchCount>0 && !isJoyStickTouched)
			{
				for(int i = 0; i < Input.touchCount; i++)
				{
					if(guiTexture!=null)
					{
						if(guiTexture.HitTest(Input.GetTouch(i).position))
						{
							isJoyStickTouched = true;
							touchToWatch = i;
							fingerToWatch = Input.GetTouch(i).fingerId;
							break;
						}
					}
				}
			}
			else if(touchToWatch < 0 && isJoyStickTouched)
			{
				isJoyStickTouched = false;
				isonetimeonly=false;
				joyTrans.position = joystickOrigionalpos;
				touchToWatch = -1;
				runIdleAnim();
			}	
			
			
		if(isJoyStickTouched && Input.touchCount > 0)
		{
			// Screen.width/1 is the full width, so any on-screen touch 0 takes the move branch.
			// This test reads touch 0 rather than touchToWatch.
			if(Input.GetTouch(0).position.x<Screen.width/1)
			{
			joyTrans.position = moveJoyStick();
			movePlayerWithRotation();
			}
			else if(Input.GetTouch(0).position.x>=Screen.width/1)
			{
				isJoyStickTouched=false;
				joyTrans.position = joystickOrigionalpos;
				runIdleAnim();
			}
		}
		}

	
	}
	
	private Vector3 moveJoyStick()
	{
		float joyPosX=Input.GetTouch(touchToWatch).position.x/Screen.width;
		float joyPosy=Input.GetTouch(touchToWatch).position.y/Screen.height;
		// Example: rest at (0.1, 0.1) and touch at (0.2, 0.1) give an offset of (0.1, 0), which is
		// clamped to length 0.05, so pos is (0.15, 0.1).
		Vector3 pos = Vector3.ClampMagnitude(new Vector3(joyPosX-joystickOrigionalpos.x,joyPosy-joystickOrigionalpos.y,0),maxJoyDelta) + joystickOrigionalpos;
		// Stick up maps to negative x and stick right maps to z; movePlayerWithRotation turns by z
		// and moves by both.
		joyDelta=new Vector3(-1f*(pos.y-joystickOrigionalpos.y),0,pos.x-joystickOrigionalpos.x);

		distanceSpeed=Vector3.Distance(pos,joystickOrigionalpos);
		// joyTrans still holds last frame's position here, because the caller assigns pos only
		// after this returns; below 0.11 it counts as backward and forces the slowest speed.
		if(joyTrans.position.y<0.11)
		{
			isMovingBackWard=true;
		}
		else
		{
			isMovingBackWard=false;
		}
		
		// Offsets under 0.04 walk at speed 1, offsets from 0.04 to 0.07 use clip 0 at speed 2, and
		// offsets above 0.07 run at 3. With maxJoyDelta at its default of 0.05, the clamp keeps
		// the offset at or below 0.05, so the run band needs a larger value.
		if(distanceSpeed<0.04 || isMovingBackWard==true)
		{
			speed=1;
			runWalkAnim(1);
			mAudioScript.playMusic(6);
		}
		else if(distanceSpeed>=0.04 && distanceSpeed<=0.07)
		{
			speed=2;
			runWalkAnim(0);
			mAudioScript.playMusic(6);
		}
		else if(distanceSpeed>0.07)
		{
			speed=3;
			runWalkAnim(2);
			mAudioScript.playMusic(7);
		}

		return pos;
		

	}
	
	public void runIdleAnim()
	{	if(!StaticVariables.isHorseAnimatingJumporRearUp)
		{
			player.animation.Play(AnimationClipsIdle[animIndex]);		
			animIndex++;
			// Indexes cycle 3, 4, 5, 1, 2, 3 and so on, so index 0 is never revisited after Start.
			if(animIndex>5)
				animIndex=1;
		}
		
	}
	
	public void runWalkAnim(int animIndexX)
	{	 
		if(!StaticVariables.isHorseAnimatingJumporRearUp)
		{
			player.animation.Play(AnimationClipsWalk[animIndexX]);	
		}
	}
	
	public void movePlayerWithRotation()
	{
		if(StaticVariables.isStandAnimRunning==false)
		{
			player.Rotate(player.up * joyDelta.z * speed * 10);
			// The rotation is in degrees per frame, for example a 0.05 sideways offset at speed 2
			// gives 1 degree. The move cancels the signs so stick up goes forward and stick right
			// goes right, scaled by deltaTime.
			controller.Move((player.forward*joyDelta.x-player.right*joyDelta.z)* playerSpeed * Time.deltaTime *(-1) * speed * 15);
		}
	}

}
