/*
 * Flies a player aircraft from a throttle slider and two touch joysticks, and reacts to collisions
 * by name. OnGUI writes the slider value into vSliderValue. Update eases the static speed toward
 * that value, derives engine pitch and a low-speed sink from it, copies the orientation into the
 * static fields, and applies steering in one of two blocks chosen by touchedrunway and
 * allowTakeoff. FixedUpdate pushes the object forward and, on the runway above speed 4, lifts it
 * and sets allowTakeoff. Hitting the terrain or water object sets gotoGUI, spawns an explosion,
 * frees the camera, destroys planedown and touchpads, and hides the throttle.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class falcon : MonoBehaviour {
	public AudioClip DiamondSound;
	public AudioClip touchdown;
	public static int money;
	public Transform explosion;
	public Transform spawnpoint;
	public AudioClip explosionsound;
	public Transform planedown;
	public Transform prefabtext;
	public Transform touchpads;

	public string terrainname = "MOBILETR4";
	public string watername = "water";
	/// <summary>
	/// Set by the first terrain or water hit. It keeps a second crash from running and hides the
	/// throttle GUI.
	/// </summary>
	private bool gotoGUI = false;
	public Transform explosionwater;

	/// <summary>
	/// These static fields are shared by every instance. Update overwrites them with this
	/// transform's euler angles, which fall in 0 to 360.
	/// </summary>
	public static float airplaneangley = 0;
	public static float rotationx = 0;
	public static float rotationy = 0;
	public static float rotationz = 0;
	public float positionx = 0;
	public static float positiony = 0;
	public float positionz = 0;
	public float rotateback = 0;
	public bool displaybrake = false;
	public static float speed = 0;
	public float uplift = 0;
	/// <summary>
	/// Yaw factor taken from the bank angle and clamped to -1..1. rightleftsoftabs holds its
	/// absolute value.
	/// </summary>
	public float rightleftsoft = 0;
	public float rightleftsoftabs = 0;
	public float divesalto = 0;
	/// <summary>
	/// Pitch/200 while the pitch is under 90, else 0. It is subtracted from the roll input scale.
	/// </summary>
	public float diveblocker = 0;

	public Joystick moveTouchPad;
	public Joystick rotateTouchPad;
	public string @string;
	public string string2;

	public float turningSpeed;
	public float climbSpeed;
	public string stabilizer;
	public float value = 0.011f;
	public float vSliderValue = 0.0f;
	public float dropSlider = 0.0f;

	public bool checkifonrunway = false;
	public string runway = "Runway";
	public float gravity = 150;
	public bool allowTakeoff = false;
	public float grav = 0;
	public bool getclimbrate = false;
	public GUIStyle style;
	public bool checktouchaudio = false;
	private bool touchedrunway = false;

	public void Awake() {
	checktouchaudio = false;
	// A static field outlives the object, so speed is zeroed here to stop a previous value
	// carrying over.
	speed = 0;
	}

	public void OnGUI () {
	if (!gotoGUI) {
		GUI.Label (new Rect (10, 10, 100, 20), "Throttle:");
	GUI.skin.verticalSliderThumb = style;
	// The slider runs from 10 at the top to 0 at the bottom, so vSliderValue stays within 0..10.
	vSliderValue = GUI.VerticalSlider (new Rect (15, Screen.height - 340, 200, 150), vSliderValue, 10.0f, 0.0f);
	GUI.Label (new Rect (80, 10, 100, 20), speed.ToString());
	}
	}

	public void OnCollisionEnter(Collision collision) {
	if (collision.gameObject.name == runway)
	{
	// checktouchaudio only becomes true after the first runway exit, so touching the runway at
	// start plays no sound.
	if (checktouchaudio) AudioSource.PlayClipAtPoint(touchdown, transform.position);
	displaybrake = true;
	checkifonrunway = true;
	touchedrunway = true;
	}

	if (collision.gameObject.name == terrainname && !gotoGUI)
	{
	gotoGUI = true;
	Instantiate(explosion, spawnpoint.transform.position, transform.rotation);
	AudioSource.PlayClipAtPoint(explosionsound, transform.position, 1);
	// Unparenting the camera keeps it where it is instead of following this transform after the
	// crash.
	transform.Find("Main Camera").parent = null;
	Destroy(planedown.gameObject);
	Destroy(touchpads.gameObject);
	}

	if (collision.gameObject.name == watername && !gotoGUI)
	{
	gotoGUI = true;
	Instantiate(explosionwater, spawnpoint.transform.position, transform.rotation);
	AudioSource.PlayClipAtPoint(explosionsound, transform.position, 1);
	transform.Find("Main Camera").parent = null;
	Destroy(planedown.gameObject);
	Destroy(touchpads.gameObject);
	}
	}

	public void OnCollisionExit(Collision collision) {
	if (collision.gameObject.name == runway)
	{
	// Leaving the runway sets drag to 60 and clears the runway flags.
	rigidbody.drag = 60.0f;
	checkifonrunway = false;
	displaybrake = false;
	touchedrunway = false;
	checktouchaudio = true;
	}
	}

	public void FixedUpdate() {
	// Moves along local z by speed/200 each physics step. For example, speed 10 gives 0.05 units
	// per step.
	transform.Translate(0, 0, speed / 200);

	// Lerp clamps t to 1, so the upward force equals speed: speed 6 gives 6. allowTakeoff is never
	// cleared in this code once it is set.
	if (speed > 4 && checkifonrunway)
		{
		allowTakeoff = true;
		touchedrunway = false;
		rigidbody.AddRelativeForce (0, (Mathf.Lerp(0.0f, speed, 20.0f)), 0);
		}
	}

	public void Update () {
	// Eases toward the slider value at a rate of deltaTime*0.1. At 60 fps, going from 0 toward 10
	// gives about 0.017 on the first frame.
	speed = Mathf.Lerp (speed, vSliderValue, Time.deltaTime * 0.100f);

	// Pitch is speed/5 and is only updated while it is below 2, which is reached at speed 10.
	if (audio.pitch < 2) audio.pitch = speed / 5;

	// grav > -0.12 needs speed below about 1.745. At speed 1 the plane sinks 4.2 units per second;
	// just under 1.745, grav is slightly negative and it rises slightly.
	grav = 10 - (speed * 5.800f);
	if (grav > -0.12f && speed <= 3.5f && !checkifonrunway) transform.Translate(Vector3.down * Time.deltaTime * grav);

	airplaneangley = transform.eulerAngles.y;
	rotationx = transform.eulerAngles.x;
	rotationy = transform.eulerAngles.y;
	rotationz = transform.eulerAngles.z;
	positionx = transform.position.x;
	positiony = transform.position.y;
	positionz = transform.position.z;

	// Runway steering: the rotate pad's y yaws the plane. The x inputs are zeroed, so the roll
	// code below only levels or decays.
	if (touchedrunway) {
	if (rotateTouchPad.position.y < 0) transform.Rotate(0, -speed * Time.deltaTime * 1.200f, 0);
	if (rotateTouchPad.position.y > 0) transform.Rotate(0, speed * Time.deltaTime * 1.200f, 0);
	moveTouchPad.position.x = 0;
	rotateTouchPad.position.x = 0;
    moveTouchPad.position.y = 0;

	if (speed > 0) transform.Rotate (0, Time.deltaTime * 18 * rightleftsoft, 0, Space.World);
	if (speed > 0) transform.Rotate (0, 0, Time.deltaTime * 18 * (1 - rightleftsoftabs - (diveblocker)) * rotateTouchPad.position.x * -1);
	// Maps bank to yaw. A rotationz of 45 with x < 0 gives -0.99. A rotationz of 315 with x > 0
	// gives 7.92 - 6.93 = 0.99, and 7.92 is 360*2.2/100, so it mirrors the left case.
	if (rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90) rightleftsoft = rotationz * 2.200f / 100 * -1;
	if (rotateTouchPad.position.x > 0 && rotationz > 270) rightleftsoft = 7.920f - rotationz * 2.200f / 100;
	// With no stick input, each frame removes 0.4*deltaTime of the value, and it snaps to 0 inside
	// ±0.01.
	if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0) rightleftsoft += -0.4f *  Time.deltaTime * rightleftsoft;
	if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0) rightleftsoft += 0.4f * Time.deltaTime * -rightleftsoft;
	if (rightleftsoft > 1) rightleftsoft = 1;
	if (rightleftsoft < -1) rightleftsoft = -1;
	if (rightleftsoft < 0.01f && rightleftsoft > -0.01f) rightleftsoft = 0;
	rightleftsoftabs = Mathf.Abs(rightleftsoft);

	// A rotationx of 30 gives divesalto 3 and diveblocker 0.15. A rotationx of 300 gives divesalto
	// -30 and diveblocker 0.
	if (rotationx < 90) divesalto = rotationx / 10;
	if (rotationx > 90) divesalto = rotationx / -10 ;
	if (rotationx < 90) diveblocker = rotationx / 200 ; else diveblocker = 0;

	if (rotationz < 180 && rotateTouchPad.position.x > 0) transform.Rotate (0, 0 , rightleftsoft * Time.deltaTime * 18);
	if (rotationz > 180 && rotateTouchPad.position.x < 0) transform.Rotate (0, 0 , rightleftsoft * Time.deltaTime * 18);
	// With the stick centred, banks below 135 or above 225 roll back toward level at a rate set by
	// rightleftsoftabs.
	if (rotateTouchPad.position.x == 0) {
	if (rotationz < 135) transform.Rotate (0, 0, rightleftsoftabs * Time.deltaTime * -18);
	if (rotationz > 225) transform.Rotate (0, 0, rightleftsoftabs * Time.deltaTime * 18);
	}
	}

	// Airborne steering: the move pad's y pitches at 3 degrees per second per unit. Both branches
	// use the same formula. Yaw and roll then follow the runway block's rules.
	if (allowTakeoff && !touchedrunway)
	{
	if (moveTouchPad.position.y <= 0) transform.Rotate (moveTouchPad.position.y * Time.deltaTime * 3 ,0 , 0);
    if (moveTouchPad.position.y > 0) transform.Rotate (moveTouchPad.position.y * Time.deltaTime * 3 ,0 , 0);
	if (speed > 0) transform.Rotate (0, Time.deltaTime * 18 * rightleftsoft, 0, Space.World);
	if (speed > 0) transform.Rotate (0, 0, Time.deltaTime * 18 * (1 - rightleftsoftabs - (diveblocker)) * rotateTouchPad.position.x * -1);
	if (rotateTouchPad.position.x < 0 && rotationz > 0 && rotationz < 90) rightleftsoft = rotationz * 2.200f / 100 * -1;
	if (rotateTouchPad.position.x > 0 && rotationz > 270) rightleftsoft = 7.920f - rotationz * 2.200f / 100;
	if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft > 0) rightleftsoft += -0.4f *  Time.deltaTime * rightleftsoft;
	if (rotateTouchPad.position.x == 0 && rightleftsoft != 0 && rightleftsoft < 0) rightleftsoft += 0.4f * Time.deltaTime * -rightleftsoft;
	if (rightleftsoft > 1) rightleftsoft = 1;
	if (rightleftsoft < -1) rightleftsoft = -1;
	if (rightleftsoft < 0.01f && rightleftsoft > -0.01f) rightleftsoft = 0;
	rightleftsoftabs = Mathf.Abs(rightleftsoft);

	if (rotationx < 90) divesalto = rotationx / 10;
	if (rotationx > 90) divesalto = rotationx / -10 ;
	if (rotationx < 90) diveblocker = rotationx / 200 ; else diveblocker = 0;

	if (rotationz < 180 && rotateTouchPad.position.x > 0) transform.Rotate (0, 0 , rightleftsoft * Time.deltaTime * 18);
	if (rotationz > 180 && rotateTouchPad.position.x < 0) transform.Rotate (0, 0 , rightleftsoft * Time.deltaTime * 18);
	if (rotateTouchPad.position.x == 0) {
	if (rotationz < 135) transform.Rotate (0, 0, rightleftsoftabs * Time.deltaTime * -18);
	if (rotationz > 225) transform.Rotate (0, 0, rightleftsoftabs * Time.deltaTime * 18);
	}
	}
	}
}
