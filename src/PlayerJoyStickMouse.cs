/*
 * Provides a joystick for the on-foot character that reads touches on iPhone and Android and the
 * left mouse button elsewhere. On touch platforms the grab is recomputed each frame from touches
 * that hit the GUITexture. There the first hit's position and fingerId are kept, and an Ended
 * phase on that finger lets go. On other platforms, a mouse press on the texture grabs and button
 * up releases. While held, the stick offset sets speed and clip, the player turns by the sideways
 * offset and moves along its facing.
 */
using UnityEngine;

public class PlayerJoyStickMouse : MonoBehaviour {
	
	public Transform player;
	public Transform MainCamera;
	public GameObject Pivot;
	public bool isMovingBackWard;

	
	private float speed = 1f;
	public float playerSpeed = 0.5f;
	public float maxJoyDelta = 0.05f;
	
	private Vector3 joystickOrigionalpos;
	private Vector3 joyDelta;	
	private Transform joyTrans;
	private bool isJoyStickTouched;
	private bool isonetimeonly;
	
	private float distanceSpeed;
	private string[] AnimationClipsIdle;
	private string[] AnimationClipsWalk;	
	private int animIndex = 3;
	private Vector3 TouchPosition;
	private CharacterController controller;
	int fingerId;
	
	
	AudioScript mAudioScript;
	
	
	// Use this for initialization
	void Start () {
		Pivot=GameObject.FindWithTag("Pivot");
		joyTrans = transform;
		joystickOrigionalpos = transform.position;
		AnimationClipsIdle=new string[] {"Idle","Idle","Idle","Idle","Idle","Idle"};
		AnimationClipsWalk=new string[] {"Walk","Walk","Run"};
		mAudioScript = GameObject.Find ("HudCamera").GetComponent<AudioScript>();
	}
	
	// Update is called once per frame
	void Update () {
		player=GameObject.FindWithTag("Person").transform;
		controller=player.GetComponent<CharacterController>();
		
		if(Application.platform == RuntimePlatform.IPhonePlayer||Application.platform == RuntimePlatform.Android)
		{
			// Cleared every frame, so the stick counts as held only while some touch hits the
			// texture this frame.
			isJoyStickTouched = false;
			for(int i = 0; i < Input.touchCount; i++)
			{
				if(guiTexture!=null)
				{
					// The !isJoyStickTouched check keeps the first hitting touch when several
					// fingers land on the texture.
					if(guiTexture.HitTest(Input.GetTouch(i).position) && ! isJoyStickTouched)
					{
						TouchPosition = Input.GetTouch(i).position ;
						isJoyStickTouched = true;
						fingerId = Input.GetTouch(i).fingerId;
					}
				}
				// An Ended touch with the stored fingerId releases the stick in the same pass,
				// even if it was matched as a hit just above.
				if(Input.GetTouch(i).phase == TouchPhase.Ended)
				{
					if(Input.GetTouch(i).fingerId == fingerId)
					{
							isJoyStickTouched = false;
							joyTrans.position = joystickOrigionalpos;
							fingerId = -1;
							runIdleAnim();
					}
				}
			}
		}else{
			if(Input.GetMouseButtonDown(0))
			{
				if(guiTexture!=null)
				{
					if(guiTexture.HitTest(Input.mousePosition))
					{
						isJoyStickTouched = true;
						
			// This sits inside the mouse-down hit, so the yaw alignment to the camera runs only on
			// desktop, and button up clears isonetimeonly for the next press.
			if(isJoyStickTouched && !isonetimeonly)
			{
				isonetimeonly = true;
				player.transform.localEulerAngles=new Vector3(0,MainCamera.transform.localEulerAngles.y,0);
				MainCamera.transform.localEulerAngles=new Vector3(0,player.transform.localEulerAngles.y,0);
				MainCamera.GetComponent<SmoothFollowOld>().angle_offsetX = 0;
			}
						
					}
				}
			}
			else if(Input.GetMouseButtonUp(0))
			{
					isJoyStickTouched = false;
					isonetimeonly=false;
					joyTrans.position = joystickOrigionalpos;
					runIdleAnim();
			}
			
		}
		
		if(isJoyStickTouched)
		{
			joyTrans.position = moveJoyStick();
			movePlayerWithRotation();
			
		}
		
		
		
	}
	
	private Vector3 moveJoyStick()
	{
		// Desktop uses the live mouse position, while touch platforms replace it with the
		// TouchPosition stored in Update.
		float joyPosX=Input.mousePosition.x/Screen.width;
		float joyPosy=Input.mousePosition.y/Screen.height;
		
		
		if(Application.platform == RuntimePlatform.IPhonePlayer||Application.platform == RuntimePlatform.Android)
		{
			joyPosX=TouchPosition.x/Screen.width;
			joyPosy=TouchPosition.y/Screen.height;
		}
		
		
		Vector3 pos = Vector3.ClampMagnitude(new Vector3(joyPosX-joystickOrigionalpos.x,joyPosy-joystickOrigionalpos.y,0),maxJoyDelta) + joystickOrigionalpos;
		joyDelta=new Vector3(-1f*(pos.y-joystickOrigionalpos.y),0,pos.x-joystickOrigionalpos.x);
		
		distanceSpeed=Vector3.Distance(pos,joystickOrigionalpos);
		
		
		if(joyTrans.position.y<0.11)
		{
			isMovingBackWard=true;
		}
		else
		{
			isMovingBackWard=false;
		}
		
		if(distanceSpeed<0.04 || isMovingBackWard==true)
		{
			// The speeds here are 0.5, 1.5 and 3; when moving backward the clip still comes from
			// this branch, but the move ignores speed.
			speed=0.5f;
			runWalkAnim(1);
			mAudioScript.playMusic(6);
		}
		else if(distanceSpeed>=0.04 && distanceSpeed<=0.07)
		{
			speed=1.5f;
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
	{
		if(!StaticVariables.isHorseAnimatingJumporRearUp)
		{
			player.animation.Play(AnimationClipsIdle[animIndex]);		
			animIndex++;
			// The idle index cycles 3, 4, 5, 1, 2, so entry 0 is never used after Start.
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
			// Backward moves against the facing at a fixed 10 units per second. Otherwise the
			// player moves forward at playerSpeed × speed, for example 0.5 × 1.5 = 0.75 units per
			// second. The sideways offset only turns the player.
			if(isMovingBackWard==true)
			{
				controller.Move(player.TransformDirection(Vector3.forward*Time.deltaTime*10*(-1)));
			}
			else
			{
				controller.Move(player.TransformDirection(Vector3.forward*Time.deltaTime*playerSpeed*speed));
			}
			
			
		}
	}
}
