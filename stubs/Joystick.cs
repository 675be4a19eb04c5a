// Stand-in for the mobile standard asset's touch pad (it can't be had here): the scripts read and
// write position, and the host sets it as a touch would.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	/// <summary>The touch's offset from the pad's centre, -1 to 1 on each axis.</summary>
	public Vector2 position;
}
