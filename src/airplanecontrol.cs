/*
 * Flies the player's plane from touch sticks and an on-screen throttle. OnGUI's slider sets
 * vSliderValue. Update eases speed toward it, moves and steers the plane, and publishes its angles
 * in static fields, while FixedUpdate adds an upward force equal to speed. Runway contact gives
 * ground steering until speed passes 4, after which the flight controls take over. Terrain or
 * water contact triggers a one-time crash.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class airplanecontrol : MonoBehaviour
{
	
	public AudioClip DiamondSound;
	public AudioClip touchdown;
	public static int money;
	public Transform explosion;
	public Transform spawnpoint;
	public Transform explosionwater;
	public Transform pieces;
	public AudioClip explosionsound;
	public Transform planedown;
	public Transform prefabtext;
	public Transform touchpads;
	public string terrainname = "MOBILETR4";
	public string watername = "water";
	private bool gotoGUI;
	public static float airplaneangley;
	public static float rotationx;
	public static float rotationy;
	public static float rotationz;
	public float positionx;
	public static float positiony;
	public float positionz;
	public float rotateback;
	public bool displaybrake;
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
	public float vSliderValue;
	public float dropSlider;
	public bool checkifonrunway;
	public string runway = "Runway";
	public float gravity = 150;
	public bool allowTakeoff;
	public float grav;
	public bool getclimbrate;
	public GUIStyle style;
	public bool checktouchaudio;
	private bool touchedrunway;
	
	public void  Awake ()
	{
		checktouchaudio = false;
		speed = 0;
		audio.pitch = 0.4f;
		audio.volume = 0;
	}
	
	public void  OnGUI ()
	{
		if (!gotoGUI) {
			GUI.Label(new Rect(10, 10, 100, 20), "Throttle:");
			
			GUI.skin.verticalSliderThumb = style;
			// The top of the slider is 6 and the bottom is 0, so the throttle target ranges from 0
			// to 6.
			vSliderValue = GUI.VerticalSlider(new Rect(15, Screen.height - 340, 200, 150), vSliderValue, 6.0F, 0);
			
			GUI.Label(new Rect(80, 10, 100, 20), speed.ToString());
			
		}
	}
	
	//brake stuff
	public void  OnCollisionEnter(Collision collision)
	{
		// The touchdown clip plays only once a previous runway exit has set checktouchaudio, so
		// the first contact after Awake is silent.
		if (collision.gameObject.name == runway) {
			
			if (checktouchaudio)
				AudioSource.PlayClipAtPoint(touchdown, transform.position);
			displaybrake = true;
			
			checkifonrunway = true;
			touchedrunway = true;
			
		}
		
		// gotoGUI lets the crash run at most once across terrain and water hits, and it also stops
		// OnGUI drawing the throttle.
		if (collision.gameObject.name == terrainname && !gotoGUI) {
			gotoGUI = true;
			
			
			Instantiate(explosion, spawnpoint.transform.position, transform.rotation);
			
			Instantiate(pieces, spawnpoint.transform.position, transform.rotation);
			
			AudioSource.PlayClipAtPoint(explosionsound, transform.position, 1);
			
			
			
			// Unparents the child camera so it stays at the crash point.
			transform.Find("Main Camera").parent = null;
			
			
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}
		
		
		if (collision.gameObject.name == watername && !gotoGUI) {
			gotoGUI = true;
			
			
			Instantiate(explosionwater, spawnpoint.transform.position, transform.rotation);
			
			
			
			AudioSource.PlayClipAtPoint(explosionsound, transform.position, 1);
			
			
			
			transform.Find("Main Camera").parent = null;
			
			
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}
		
		
		
		
	}
	
	
	
	public void  OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.name == runway) {
			
			// Leaving the runway sets a high linear drag and arms the touchdown sound for the next
			// landing.
			rigidbody.drag = 60;
			
			checkifonrunway = false;
			
			displaybrake = false;
			touchedrunway = false;
			checktouchaudio = true;
		}
		
	}
	
	public void  FixedUpdate()
	{
		// Mathf.Lerp clamps t to 1, so the local upward force is simply speed, e.g. 3 at speed 3.
		rigidbody.AddRelativeForce(0, Mathf.Lerp(0, speed, 20), 0);
		
		
	}
	
	public void  Update()
	{
		transform.Translate(0, 0, speed * Time.deltaTime * 0.9f);

		if (speed > 4) {
			if (checkifonrunway) {
				allowTakeoff = true;
				touchedrunway = false;
			}
		}
		// Each frame closes deltaTime*0.1 of the gap. At 0.02 s per frame, starting from rest with
		// a target of 6, speed is 0.012 after one frame.
		speed = Mathf.Lerp(speed, vSliderValue, Time.deltaTime * 0.1f);
			
			if (audio.pitch < 2.0f)
				audio.pitch = speed / 5;
			
			// Volume climbs 0.01 per frame once pitch exceeds 0.17, that is speed above 0.85, and
			// falls 0.01 per frame otherwise.
			if (audio.pitch > 0.17f)
				audio.volume = audio.volume + 0.01f;
			else
				audio.volume = audio.volume - 0.01f;
		
		
		
		// grav stays above -0.12 only for speed below about 1.745, so the plane sinks only at low
		// speed off the runway. For example, speed 1 gives grav 4.2, a drop of 4.2 units per
		// second.
		grav = 10 - (speed * 5.8f);
		
		if (grav > -0.12f && speed <= 3.5f && checkifonrunway == false) 
			
		{
			
			transform.Translate(Vector3.down * Time.deltaTime * grav);

		}

		
		// Only positiony among the position copies is static; the static fields can be read from
		// any script without a reference to this plane.
		airplaneangley = transform.eulerAngles.y;
		rotationx = transform.eulerAngles.x;
		rotationy = transform.eulerAngles.y;
		rotationz = transform.eulerAngles.z;
		
		positionx = transform.position.x;
		positiony = transform.position.y;
		positionz = transform.position.z;
		
		
		if (touchedrunway) {
			
			
			
			// On the ground the sign of the rotate stick's vertical axis yaws the plane at 1.2
			// times speed degrees per second.
			if (rotateTouchPad.position.y < 0)
				transform.Rotate(0, -speed * Time.deltaTime * 1.2f, 0);
			
			if (rotateTouchPad.position.y > 0)
				transform.Rotate(0, speed * Time.deltaTime * 1.2f, 0);
			
			
			// Zeroing the pad inputs makes the roll code below see a centred stick, so on the
			// runway only the wing-levelling branch acts.
			moveTouchPad.position.x = 0;
			rotateTouchPad.position.x = 0;
			
			moveTouchPad.position.y = 0;
			
			
			// Yaw follows bank: rightleftsoft, kept in [-1, 1], turns the plane about world up at
			// up to 18 degrees per second.
			if (speed > 0)
				transform.Rotate(0, Time.deltaTime * 18 * rightleftsoft, 0, Space.World);
			if (speed > 0)
				transform.Rotate(0, 0, Time.deltaTime * 18 * (1 - rightleftsoftabs - diveblocker) * rotateTouchPad.position.x * -1);
			
			
			// Sets rightleftsoft at 0.022 per degree of roll. For roll in 0..90 the value is
			// negative; above 270 it is 0.022*(360-z). For example, z=30 gives -0.66 and z=330
			// gives 0.66.
			if (rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90)
				rightleftsoft = (rotationz * 2.2f / 100) * -1;
			
			if (rotateTouchPad.position.x > 0 && rotationz > 270)
				rightleftsoft = 7.92f - (rotationz * 2.2f / 100);
			
			
			// With the stick centred, both branches reduce to rightleftsoft -=
			// 0.4*dt*rightleftsoft. This decays the value toward 0 by about a third per second,
			// and the clamp and the snap to 0 inside ±0.01 follow.
			if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0)
				rightleftsoft -= 0.4f * Time.deltaTime * rightleftsoft;
			
			if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0)
				rightleftsoft += 0.4f * Time.deltaTime * -rightleftsoft;
			
			
			if (rightleftsoft > 1)
				rightleftsoft = 1;
			
			if (rightleftsoft < -1)
				rightleftsoft = -1;
			
			
			if (rightleftsoft > -0.01f && rightleftsoft < 0.01f)
				rightleftsoft = 0;
			
			
			rightleftsoftabs = Mathf.Abs(rightleftsoft);
			
			
			
			if (rotationx < 90)
				divesalto = (rotationx / 10);
			
			if (rotationx > 90)
				divesalto = (rotationx / -10);
			
			
			
			
			
			// diveblocker grows with pitch below 90 degrees, e.g. 40 gives 0.2. Together with
			// |rightleftsoft|, it is subtracted from the roll-input factor used above.
			if (rotationx < 90)
				diveblocker = (rotationx / 200);
			else
				diveblocker = 0;
			
			
			
			
			
			
			
			if (rotationz < 180 && rotateTouchPad.position.x > 0 )
				transform.Rotate(0, 0, rightleftsoft * Time.deltaTime * 18);
			
			if (rotationz > 180 && rotateTouchPad.position.x < 0 )
				transform.Rotate(0, 0, rightleftsoft * Time.deltaTime * 18);
			
			
			
			// With the stick centred, roll below 135 turns back toward 0 and roll above 225 toward
			// 360, at |rightleftsoft|*18 degrees per second. Angles in between stay put.
			if (rotateTouchPad.position.x == 0) {
				if (rotationz < 135)
					transform.Rotate(0, 0, rightleftsoftabs * Time.deltaTime * -18);
				
				if (rotationz > 225)
					transform.Rotate(0, 0, rightleftsoftabs * Time.deltaTime * 18);
			}

		}
		
		// Uses the same bank, yaw and levelling rules as the ground block, with pitch added from
		// the move stick.
		if (allowTakeoff && !touchedrunway) {
			
		
			
			
			// Both branches apply the same rotation, pitching by stick y times 3 degrees per
			// second.
			if (moveTouchPad.position.y > 0 )
			 
				transform.Rotate(moveTouchPad.position.y * Time.deltaTime * 3, 0, 0);
			
			if (moveTouchPad.position.y <= 0 )
				transform.Rotate(moveTouchPad.position.y * Time.deltaTime * 3, 0, 0);
			
			
			
			
			
			
			
			if (speed > 0 )
				transform.Rotate(0, Time.deltaTime * 18 * rightleftsoft, 0, Space.World);
			if (speed > 0 )
				transform.Rotate(0, 0, Time.deltaTime * 18 * (1 - rightleftsoftabs - diveblocker) * rotateTouchPad.position.x * -1);
			
			
		
			
			
			if (rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90)
				rightleftsoft = (rotationz * 2.2f / 100) * -1;
			
			if (rotateTouchPad.position.x > 0 && rotationz > 270)
				rightleftsoft = 7.92f - (rotationz * 2.2f / 100);

			
			if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0)
				rightleftsoft -= 0.4f * Time.deltaTime * rightleftsoft;
			
			if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0)
				rightleftsoft += 0.4f * Time.deltaTime * -rightleftsoft;
			
			
			if (rightleftsoft > 1)
				rightleftsoft = 1;
			
			if (rightleftsoft < -1)
				rightleftsoft = -1;
			
			
			if (rightleftsoft > -0.01f && rightleftsoft < 0.01f)
				rightleftsoft = 0;
			
			
			rightleftsoftabs = Mathf.Abs(rightleftsoft);
			
			
			
			if (rotationx < 90)
				divesalto = (rotationx / 10);
			
			if (rotationx > 90)
				divesalto = (rotationx / -10);
			
			
			
			
			
			if (rotationx < 90)
				diveblocker = (rotationx / 200);
			else
				diveblocker = 0;
			
			
			
			
			
			
			
			if (rotationz < 180 && rotateTouchPad.position.x > 0 )
				transform.Rotate(0, 0, rightleftsoft * Time.deltaTime * 18);
			
			if (rotationz > 180 && rotateTouchPad.position.x < 0 )
				transform.Rotate(0, 0, rightleftsoft * Time.deltaTime * 18);
			
			
			
			if (rotateTouchPad.position.x == 0) {
				if (rotationz < 135)
					transform.Rotate(0, 0, rightleftsoftabs * Time.deltaTime * -18);
				
				if (rotationz > 225)
					transform.Rotate(0, 0, rightleftsoftabs * Time.deltaTime * 18);
			}

		}
	}
}
