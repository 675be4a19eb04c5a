/*
 * Flies a player aircraft. A GUI throttle slider sets a target that speed eases toward, and speed
 * drives forward translation, upward force and engine pitch, while two touch joysticks steer.
 * Collisions matched by object name switch modes: runway contact enables ground steering, leaving
 * the runway adds drag and arms the touchdown sound, and hitting the terrain or water object
 * spawns effects, detaches the camera and removes the model and touch pads. Awake zeroes the
 * static speed and throttle, which as statics would otherwise keep values from an earlier
 * instance.
 */
using System;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(CharacterController))]
public class jetcontrol : MonoBehaviour
{
	public AudioClip DiamondSound;

	public AudioClip touchdown;

	public static int money;

	public Transform explosion;

	public Transform spawnpoint;

	public Transform pieces;

	public AudioClip explosionsound;

	public Transform planedown;

	public Transform prefabtext;

	public Transform touchpads;

	public string terrainname;

	public string watername;

	public Transform explosionwater;

	public static float airplaneangley;

	public static float rotationx;

	public static float rotationy;

	public static float rotationz;

	public float positionx;

	/// <summary>
	/// This is the only static position copy, so it is the only one readable without an instance
	/// reference.
	/// </summary>
	public static float positiony;

	public float positionz;

	public float rotateback;

	public bool displaybrake;

	public static float speed;

	public float uplift;

	/// <summary>
	/// Bank-driven yaw factor, clamped to [-1, 1] and snapped to 0 within 0.01. Its absolute value
	/// is stored in rightleftsoftabs.
	/// </summary>
	public float rightleftsoft;

	public float rightleftsoftabs;

	public float divesalto;

	/// <summary>
	/// Pitch-based damping of roll input: rotationx/200 while pitch is below 90, otherwise 0.
	/// </summary>
	public float diveblocker;

	public Joystick moveTouchPad;

	public Joystick rotateTouchPad;

	public string @string;

	public string string2;

	public float turningSpeed;

	public float climbSpeed;

	public string stabilizer;

	public float value;

	/// <summary>
	/// Throttle target from the GUI slider, in the range 0 to 15.
	/// </summary>
	public static float vSliderValue;

	public float dropSlider;

	public bool checkifonrunway;

	public string runway;

	public float gravity;

	public bool allowTakeoff;

	public float grav;

	public bool getclimbrate;

	public GUIStyle style;

	public bool checktouchaudio;

	/// <summary>
	/// Selects ground steering. It is set by runway contact and cleared once takeoff is allowed or
	/// contact ends.
	/// </summary>
	private bool touchedrunway;

	/// <summary>
	/// Set after a crash. It hides the throttle GUI and stops a second crash from being processed.
	/// </summary>
	private bool gotoGUI;

	public float fanrotation;

	
	/// <summary>
	/// Sets the names compared against collision objects, plus defaults for value and gravity.
	/// Inspector-serialized values replace these defaults.
	/// </summary>
	public jetcontrol()
	{
		terrainname = "MOBILETR4";
		watername = "water";
		value = 0.011f;
		runway = "Runway";
		gravity = 150f;
	}

	
	static jetcontrol()
	{
	}

	public virtual void Awake()
	{
		checktouchaudio = false;
		speed = 0;
		vSliderValue = 0;
	}

	public virtual void OnGUI()
	{
		if (!gotoGUI)
		{
			GUI.Label(new Rect(10f, 10f, 100f, 20f), "Throttle:");
			GUI.skin.verticalSliderThumb = style;
			// The top value is 15 and the bottom value is 0, so dragging up raises the throttle.
			vSliderValue = GUI.VerticalSlider(new Rect(15f, Screen.height - 340, 200f, 150f), vSliderValue, 15f, 0f);
			GUI.Label(new Rect(80f, 10f, 100f, 20f), speed.ToString());
		}
	}

	public virtual void OnCollisionEnter(Collision collision)
	{
		// Detection matches on GameObject name, so the runway object must be named exactly as the
		// runway field says.
		if (collision.gameObject.name == runway)
		{
			if (checktouchaudio)
			{
				AudioSource.PlayClipAtPoint(touchdown, transform.position);
			}
			displaybrake = true;
			checkifonrunway = true;
			touchedrunway = true;
		}
		// The !gotoGUI check makes the crash sequence run only once, even if several contacts
		// arrive.
		if (collision.gameObject.name == terrainname && !gotoGUI)
		{
			gotoGUI = true;
			Instantiate(explosion, spawnpoint.transform.position, transform.rotation);
			Instantiate(pieces, spawnpoint.transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint(explosionsound, transform.position);
			// Requires a direct child named Main Camera; otherwise Find returns null and this line
			// throws. Unparenting keeps the camera in the scene after the crash.
			transform.Find("Main Camera").parent = null;
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}
		if (collision.gameObject.name == watername && !gotoGUI)
		{
			gotoGUI = true;
			Instantiate(explosionwater, spawnpoint.transform.position, transform.rotation);
			AudioSource.PlayClipAtPoint(explosionsound, transform.position);
			transform.Find("Main Camera").parent = null;
			Destroy(planedown.gameObject);
			Destroy(touchpads.gameObject);
		}
	}

	public virtual void OnCollisionExit(Collision collision)
	{
		if (collision.gameObject.name == runway)
		{
			// Leaving the runway sets heavy drag and arms the touchdown sound for the next runway
			// contact.
			rigidbody.drag = 60;
			checkifonrunway = false;
			displaybrake = false;
			touchedrunway = false;
			checktouchaudio = true;
		}
	}

	public virtual void FixedUpdate()
	{
		// Lerp clamps t=20 to 1, so this pushes along local y with a force equal to speed.
		rigidbody.AddRelativeForce(0f, Mathf.Lerp(0f, speed, 20f), 0f);
	}

	public virtual void Update()
	{
		// Moves speed/30 units along local z each frame; for example, speed 15 gives 0.5 units per
		// frame.
		transform.Translate(0f, 0f, speed / 30f);
		// Exceeding speed 4 on the runway switches from ground steering to flight steering.
		if (speed > 4f && checkifonrunway)
		{
			allowTakeoff = true;
			touchedrunway = false;
		}
		// Speed closes 0.1*deltaTime of the gap to the throttle each frame, about 0.17% per frame
		// at 60 fps.
		speed = Mathf.Lerp(speed, vSliderValue, Time.deltaTime * 0.1f);
		audio.pitch = speed / 10f;
		// For example, speed 1 gives 4.2. Extra sinking applies only while grav > -0.12, which
		// means speed below about 1.74, and only off the runway.
		grav = 10f - speed * 5.8f;
		if (grav > -0.12f && speed <= 3.5f && !checkifonrunway)
		{
			transform.Translate(Vector3.down * Time.deltaTime * grav);
		}
		// Euler angles here range from 0 to 360, and the steering below compares against these
		// copies.
		airplaneangley = transform.eulerAngles.y;
		rotationx = transform.eulerAngles.x;
		rotationy = transform.eulerAngles.y;
		rotationz = transform.eulerAngles.z;
		positionx = transform.position.x;
		positiony = transform.position.y;
		positionz = transform.position.z;
		// Ground handling: the rotate pad's y yaws the plane at speed*1.2 degrees per second, and
		// the pad axes are then zeroed each frame.
		if (touchedrunway)
		{
			if (rotateTouchPad.position.y < 0f)
			{
				transform.Rotate(0f, -speed * Time.deltaTime * 1.2f, 0f);
			}
			if (rotateTouchPad.position.y > 0f)
			{
				transform.Rotate(0f, speed * Time.deltaTime * 1.2f, 0f);
			}
			moveTouchPad.position.x = 0f;
			rotateTouchPad.position.x = 0f;
			moveTouchPad.position.y = 0f;
			if (speed > 0f)
			{
				transform.Rotate(0f, Time.deltaTime * 18f * rightleftsoft, 0f);
			}
			if (speed > 0f)
			{
				// Because rotateTouchPad x was just zeroed, this roll is zero, and only the x == 0
				// branches below act in this block.
				transform.Rotate(0f, 0f, Time.deltaTime * 18f * (1f - rightleftsoftabs - diveblocker) * rotateTouchPad.position.x * -1f);
			}
			if (rotateTouchPad.position.x < 0f && rotationz > 0f && rotationz < 90f)
			{
				// Left input while banked between 0 and 90 degrees; for example, rotationz 45
				// gives -0.99.
				rightleftsoft = rotationz * 2.2f / 100f * -1f;
			}
			if (rotateTouchPad.position.x > 0f && rotationz > 270f)
			{
				// Right input past 270 degrees; for example, rotationz 300 gives 1.32, which is
				// clamped to 1 below, and rotationz 360 gives 0.
				rightleftsoft = 7.92f - rotationz * 2.2f / 100f;
			}
			if (rotateTouchPad.position.x == 0f && rightleftsoft != 0f && rightleftsoft > 0f)
			{
				// With no input, the value decays toward 0 by 40% of itself per second; the next
				// branch mirrors this for negative values.
				rightleftsoft -= 0.4f * Time.deltaTime * rightleftsoft;
			}
			if (rotateTouchPad.position.x == 0f && rightleftsoft != 0f && rightleftsoft < 0f)
			{
				rightleftsoft += 0.4f * Time.deltaTime * -rightleftsoft;
			}
			if (rightleftsoft > 1f)
			{
				rightleftsoft = 1f;
			}
			if (rightleftsoft < -1f)
			{
				rightleftsoft = -1f;
			}
			if (rightleftsoft > -0.01f && rightleftsoft < 0.01f)
			{
				rightleftsoft = 0f;
			}
			rightleftsoftabs = Mathf.Abs(rightleftsoft);
			if (rotationx < 90f)
			{
				divesalto = rotationx / 10f;
			}
			if (rotationx > 90f)
			{
				divesalto = rotationx / -10f;
			}
			if (rotationx < 90f)
			{
				// For example, pitch 20 gives 0.1. Because these factors are set after the roll
				// that uses them, that roll uses the previous frame's values.
				diveblocker = rotationx / 200f;
			}
			else
			{
				diveblocker = 0f;
			}
			if (rotationz < 180f && rotateTouchPad.position.x > 0f)
			{
				transform.Rotate(0f, 0f, rightleftsoft * Time.deltaTime * 18f);
			}
			if (rotationz > 180f && rotateTouchPad.position.x < 0f)
			{
				transform.Rotate(0f, 0f, rightleftsoft * Time.deltaTime * 18f);
			}
			// With no roll input the plane levels: below 135 degrees it rolls negative, above 225
			// it rolls positive, and between them it does nothing.
			if (rotateTouchPad.position.x == 0f)
			{
				if (rotationz < 135f)
				{
					transform.Rotate(0f, 0f, rightleftsoftabs * Time.deltaTime * -18f);
				}
				if (rotationz > 225f)
				{
					transform.Rotate(0f, 0f, rightleftsoftabs * Time.deltaTime * 18f);
				}
			}
		}
		// Flight handling repeats the ground logic with higher rates and adds pitch from the move
		// pad.
		if (allowTakeoff && !touchedrunway)
		{
			// Pitches by the move pad's y at 20 degrees per second per unit of input.
			if (moveTouchPad.position.y <= 0f)
			{
				transform.Rotate(moveTouchPad.position.y * Time.deltaTime * 20f, 0f, 0f);
			}
			if (moveTouchPad.position.y > 0f)
			{
				transform.Rotate(moveTouchPad.position.y * Time.deltaTime * 20f, 0f, 0f);
			}
			if (speed > 0f)
			{
				transform.Rotate(0f, Time.deltaTime * 40f * rightleftsoft, 0f);
			}
			if (speed > 0f)
			{
				// For example, rightleftsoftabs 0.5 and diveblocker 0.1 scale the roll input by
				// 0.4.
				transform.Rotate(0f, 0f, Time.deltaTime * 40f * (1f - rightleftsoftabs - diveblocker) * rotateTouchPad.position.x * -1f);
			}
			if (rotateTouchPad.position.x < 0f && rotationz > 0f && rotationz < 90f)
			{
				rightleftsoft = rotationz * 2.2f / 100f * -1f;
			}
			if (rotateTouchPad.position.x > 0f && rotationz > 270f)
			{
				rightleftsoft = 7.92f - rotationz * 2.2f / 100f;
			}
			if (rotateTouchPad.position.x == 0f && rightleftsoft != 0f && rightleftsoft > 0f)
			{
				rightleftsoft -= 0.4f * Time.deltaTime * rightleftsoft;
			}
			if (rotateTouchPad.position.x == 0f && rightleftsoft != 0f && rightleftsoft < 0f)
			{
				rightleftsoft += 0.4f * Time.deltaTime * -rightleftsoft;
			}
			if (rightleftsoft > 1f)
			{
				rightleftsoft = 1f;
			}
			if (rightleftsoft < -1f)
			{
				rightleftsoft = -1f;
			}
			if (rightleftsoft > -0.01f && rightleftsoft < 0.01f)
			{
				rightleftsoft = 0f;
			}
			rightleftsoftabs = Mathf.Abs(rightleftsoft);
			if (rotationx < 90f)
			{
				divesalto = rotationx / 10f;
			}
			if (rotationx > 90f)
			{
				divesalto = rotationx / -10f;
			}
			if (rotationx < 90f)
			{
				diveblocker = rotationx / 200f;
			}
			else
			{
				diveblocker = 0f;
			}
			if (rotationz < 180f && rotateTouchPad.position.x > 0f)
			{
				transform.Rotate(0f, 0f, rightleftsoft * Time.deltaTime * 40f);
			}
			if (rotationz > 180f && rotateTouchPad.position.x < 0f)
			{
				transform.Rotate(0f, 0f, rightleftsoft * Time.deltaTime * 40f);
			}
			// Self-levelling in flight runs at 23 instead of 18.
			if (rotateTouchPad.position.x == 0f)
			{
				if (rotationz < 135f)
				{
					transform.Rotate(0f, 0f, rightleftsoftabs * Time.deltaTime * -23f);
				}
				if (rotationz > 225f)
				{
					transform.Rotate(0f, 0f, rightleftsoftabs * Time.deltaTime * 23f);
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
