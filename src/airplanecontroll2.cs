/*
 * Flies a touch-steered plane with four fans. OnGUI writes a throttle slider into vSliderValue,
 * Update eases speed toward it, sets the engine pitch and sinks the plane at low speed off the
 * runway, and FixedUpdate moves it forward. Touching the runway sets touchedrunway and
 * checkifonrunway and leaving it clears them, while terrain or water triggers a one-time crash.
 * Upward force and the switch to flight steering both come from FixedUpdate once speed passes 4 on
 * the runway. Update steers in a ground block while touchedrunway holds, or else in a flight block
 * once allowTakeoff is set.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof (CharacterController))]
public class airplanecontroll2 : MonoBehaviour 
{
	public AudioClip DiamondSound;
	public AudioClip touchdown;
	public static int money ;
	public Transform pieces; 
	public Transform explosion;
	public Transform spawnpoint;
	public Transform explosionwater;
	public AudioClip explosionsound;
	public Transform planedown;
	public Transform prefabtext;
	public Transform touchpads;
	public string terrainname = "MOBILETR4";
	public string watername = "water";
	/// <summary>
	/// Set by the first terrain or water hit. It removes the throttle GUI and blocks repeated crash
	/// effects.
	/// </summary>
	private bool gotoGUI;
	
	//GameObject:
	public static float airplaneangley;
	
	public static float rotationx;
	public static float rotationy;
	public static float rotationz;
	public float positionx;
	public static float positiony;
	public float positionz;
	
	public float rotateback;
	
	
	public bool displaybrake;
		
	//PlaneIterations
	public static float speed;
	public float uplift;
	public float rightleftsoft;
	public float rightleftsoftabs;
	public float divesalto;
	public float diveblocker;
	

	public Joystick moveTouchPad;
	public Joystick rotateTouchPad;
	public string @string;
	public string string2;
	public float turningSpeed;
	public float climbSpeed;
	public string stabilizer;
	public float value = 0.011f;
	public float vSliderValue ;
	public float dropSlider; 
	
	
	//Speedrate
	public bool checkifonrunway;
	public string runway = "Runway";
	public float gravity = 150;
	public bool allowTakeoff;
	public float grav;
	
	public bool getclimbrate;
	public GUIStyle style;
	
	public bool checktouchaudio;
	private bool touchedrunway;

	public Transform fan1;
	public Transform fan2;
	public Transform fan3;
	public Transform fan4;
	
	public float fanrotation;


	public virtual void Awake()
	{
		checktouchaudio = false;
		// speed is static and shared across instances, so it starts from 0 here. With
		// checktouchaudio false, the first runway contact is silent.
		speed = 0;
	}
	
	public virtual void OnGUI()
	{
		
		if(!gotoGUI)
		{
			GUI.Label(new Rect(10,10,100,20), "Throttle:");
		    GUI.skin.verticalSliderThumb = style;
			// The top of the slider is 6 and the bottom is 0. Update treats the value as a target
			// for speed.
			vSliderValue = GUI.VerticalSlider(new Rect(15,Screen.height - 340,200,150),vSliderValue, 6.0f, 0.0f);
	
		    GUI.Label(new Rect(80,10,100,20), speed.ToString());
		}
	}

	public virtual void OnCollisionEnter( Collision collision ) 
	{
	if(collision.gameObject.name == runway)
		{
		    if(checktouchaudio == true)
			{
			AudioSource.PlayClipAtPoint(touchdown, transform.position);
			}
		displaybrake = true;
		checkifonrunway = true;
	    touchedrunway = true;
		}
	if(collision.gameObject.name == terrainname && !gotoGUI)
		{
			gotoGUI = true;
		    Instantiate(explosion, spawnpoint.transform.position, transform.rotation);//Explode
			Instantiate(pieces, spawnpoint.transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint(explosionsound, transform.position, 1f);
			// The camera is detached first so that it survives the destruction of planedown and
			// touchpads. The plane object remains.
			transform.Find("Main Camera").parent = null;
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}
		
		if(collision.gameObject.name == watername && !gotoGUI)
		{
			gotoGUI = true;
		    Instantiate(explosionwater, spawnpoint.transform.position, transform.rotation);//Explode
			AudioSource.PlayClipAtPoint(explosionsound, transform.position, 1f);
			transform.Find("Main Camera").parent = null;
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}
	}
	
	public virtual void OnCollisionExit( Collision collision ) 
	{
	if(collision.gameObject.name == runway)
		{
		// Leaving the runway sets the drag to 60 and arms the touchdown sound for later contacts.
		gameObject.rigidbody.drag = 60f;
        checkifonrunway = false;
		displaybrake = false;
		touchedrunway = false;
		checktouchaudio = true;
		}
	}
	

	
	public virtual void FixedUpdate() 
	{
	
	// The forward step happens per physics tick and is not scaled by time. At 50 ticks per second,
	// speed 6 covers 1.5 units per second.
	transform.Translate (0,0,speed/200);
	
	//DIFFERENTIALS:
	if(speed > 4 && checkifonrunway)
	{
	allowTakeoff = true;
	touchedrunway = false;
	// t = 20 is clamped to 1, so the force equals speed. It is applied only on the runway above
	// speed 4, and stops once leaving the runway clears checkifonrunway.
	rigidbody.AddRelativeForce (0, Mathf.Lerp(0,speed,20), 0);
	}
	}
	
	public virtual void Update()
	{
		


	    // At 60 frames per second the easing factor is about 0.0017, so the first step from 0
	    // toward 6 is about 0.01.
	    speed = Mathf.Lerp(speed,vSliderValue,Time.deltaTime*0.1f);
		// Pitch is speed/5, which is at most 1.2 because speed eases toward a slider value of at
		// most 6, so the guard at 2 is not reached by throttle alone.
		if(audio.pitch < 2f)
		audio.pitch = speed/5;
		
		
	// grav is 10 at rest and turns negative above speed 1.72. The sink stops past about 1.74, so
	// the 3.5 limit never decides; in that narrow band the negative grav lifts the plane.
	grav = 10 - speed*5.8f;
	
	
	
	if(grav > -0.12f && speed <= 3.5f && checkifonrunway == false)
	transform.Translate (Vector3.down*Time.deltaTime*grav);
	
	
	//AIRPLANE STATS:
	airplaneangley = transform.eulerAngles.y;
	
	rotationx = transform.eulerAngles.x;
	rotationy = transform.eulerAngles.y;
	// Roll is read in the range 0..360, which is why the tests below compare against 90, 180 and
	// 270 rather than negative values.
	rotationz = transform.eulerAngles.z;
	positionx = transform.position.x;
	positiony = transform.position.y;
	positionz = transform.position.z;
	
	// t is so small that fanrotation stays close to speed, so each fan turns at about speed*400
	// degrees per second.
	fanrotation = Mathf.Lerp(speed,vSliderValue,Time.deltaTime*0.0001f);
	fan1.Rotate(0,0,Time.deltaTime*fanrotation*400);
	fan2.Rotate(0,0,Time.deltaTime*fanrotation*400);
	fan3.Rotate(0,0,Time.deltaTime*fanrotation*400);
	fan4.Rotate(0,0,Time.deltaTime*fanrotation*400);
	
	/////////SOFT TOUCH ON RUNWAY://///////////////
	
	if(touchedrunway)
	{
		if(rotateTouchPad.position.y < 0)
		transform.Rotate(0,-speed*Time.deltaTime*1.2f,0);
		if(rotateTouchPad.position.y > 0)
		transform.Rotate(0,speed*Time.deltaTime*1.2f,0);
		// With the pad inputs forced to 0, the roll term and the pad-driven branches below do
		// nothing on the ground. Only yaw, decay and levelling remain.
		moveTouchPad.position.x = 0;
		rotateTouchPad.position.x = 0;
		moveTouchPad.position.y = 0;
		if(speed>0) transform.Rotate (0, Time.deltaTime*18*rightleftsoft, 0, Space.World);
		if(speed>0) transform.Rotate (0,0, Time.deltaTime*18*(1 - rightleftsoftabs - diveblocker)*rotateTouchPad.position.x*-1);	
		
		// Roll 30 with pad x negative gives -0.66. Roll 330 with pad x positive gives 7.92 - 7.26
		// = 0.66, which is the mirror value.
		if(rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90)
		rightleftsoft = ((rotationz*2.2f)/100)*-1;
		if(rotateTouchPad.position.x > 0 && rotationz > 270)
		rightleftsoft = 7.92f - ((rotationz*2.2f)/100);

		
		// A centred pad decays rightleftsoft by 40% of itself per second. It is then clamped to ±1
		// and zeroed within ±0.01.
		if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0)
		rightleftsoft = rightleftsoft - (0.4f*Time.deltaTime*rightleftsoft);
		
		if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0)
		rightleftsoft = rightleftsoft + (0.4f*Time.deltaTime*-rightleftsoft);
		
		if(rightleftsoft >= 1)
		rightleftsoft = 1;
		
		if(rightleftsoft <= -1)
		rightleftsoft = -1;
		
		
		if(rightleftsoft < 0.01f && rightleftsoft > -0.01f)
		rightleftsoft = 0;
		
		rightleftsoftabs = Mathf.Abs(rightleftsoft);
		
		
		if(rotationx < 90)
		divesalto = rotationx/10;
		
		if(rotationx > 90)
		divesalto = rotationx/-10;	
		
		// For example, pitch 60 gives 0.3, and a pitch of 90 or more gives 0.
		if(rotationx < 90)
		diveblocker = rotationx/200;	
		else
		diveblocker = 0;		

		if(rotationz < 180 && rotateTouchPad.position.x > 0)
		transform.Rotate (0,0, rightleftsoft*Time.deltaTime*18);
		
		if(rotationz > 180 && rotateTouchPad.position.x < 0)
		transform.Rotate (0,0, rightleftsoft*Time.deltaTime*18);
		
		// A centred pad levels the roll at rightleftsoftabs*18 degrees per second, but leaves
		// rolls between 135 and 225 untouched.
		if(rotateTouchPad.position.x == 0)
		{
			if(rotationz < 135)
			transform.Rotate (0,0, rightleftsoftabs*Time.deltaTime*-18);	
	
			if(rotationz > 225)
			transform.Rotate (0,0, rightleftsoftabs*Time.deltaTime*18);		
		}
	}	

	
	//PLANE STEERING:
	if(allowTakeoff && !touchedrunway)
	{
	// These two branches rotate identically: 8 degrees of pitch per second per unit of the move
	// pad's y.
	if(moveTouchPad.position.y <= 0)
	transform.Rotate (moveTouchPad.position.y*Time.deltaTime*8,0,0);
	
	if(moveTouchPad.position.y > 0)
	transform.Rotate (moveTouchPad.position.y*Time.deltaTime*8,0,0);
	
	if(speed>0) transform.Rotate (0, Time.deltaTime*18*rightleftsoft, 0, Space.World);
	// The factor uses values from the previous frame, since they are recomputed below.
	// rightleftsoft -0.4 at pitch 20 leaves 1 - 0.4 - 0.1 = 0.5 of full roll.
	if(speed>0) transform.Rotate (0,0, Time.deltaTime*18*(1 - rightleftsoftabs - diveblocker)*rotateTouchPad.position.x*-1);
	
	if(rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90)
	rightleftsoft = ((rotationz*2.2f)/100)*-1;
	if(rotateTouchPad.position.x > 0 && rotationz > 270)
	rightleftsoft = 7.92f - ((rotationz*2.2f)/100);
	
	if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0)
	rightleftsoft = rightleftsoft - (0.4f*Time.deltaTime*rightleftsoft);
	
	if(rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0)
	rightleftsoft = rightleftsoft + (0.4f*Time.deltaTime*-rightleftsoft);
	
	if(rightleftsoft >= 1)
	rightleftsoft = 1;
	
	if(rightleftsoft <= -1)
	rightleftsoft = -1;
	
	
	if(rightleftsoft < 0.01f && rightleftsoft > -0.01f)
	rightleftsoft = 0;
	
	rightleftsoftabs = Mathf.Abs(rightleftsoft);
	
	
	if(rotationx < 90)
	divesalto = rotationx/10;
	
	if(rotationx > 90)
	divesalto = rotationx/-10;	
	
	if(rotationx < 90)
	diveblocker = rotationx/200;	
	else
	diveblocker = 0;		
	
	
	if(rotationz < 180 && rotateTouchPad.position.x > 0)
	transform.Rotate (0,0, rightleftsoft*Time.deltaTime*18);
	
	if(rotationz > 180 && rotateTouchPad.position.x < 0)
	transform.Rotate (0,0, rightleftsoft*Time.deltaTime*18);
	
	if(rotateTouchPad.position.x == 0)
	{
		if(rotationz < 135)
		transform.Rotate (0,0, rightleftsoftabs*Time.deltaTime*-18);	

		if(rotationz > 225)
		transform.Rotate (0,0, rightleftsoftabs*Time.deltaTime*18);		
	}
	}

	}

}
