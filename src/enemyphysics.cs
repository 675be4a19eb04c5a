/*
 * Moves a body with constant forces each FixedUpdate and rotates it every frame by set rates.
 * While flyStraight is set, the climb, decend and turn flags nudge those rates by fixed steps per
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyphysics : MonoBehaviour
{
	public float up;
	public float side;
	public float forward;
	public float rotupdown;
	public float rot2;
	public float rot3;
	public bool flyStraight;
	public bool climb;
	public bool decend;
	public bool turnRight;
	public bool turnLeft;
	
	public void  FixedUpdate()
	{
		rigidbody.AddRelativeForce(side, 0, forward);
		rigidbody.AddForce(0, up, 0);
	}
	
	public void  Update()
	{
		transform.Rotate(rotupdown, rot2, rot3);
		
		if (flyStraight == true) {
			up = 11;
			forward = 200;
			if (climb == true)
				rotupdown -= 0.01f;
			// Without climb, the pitch rate eases toward 0 each frame, even while decend adds
			// 0.01.
			if (climb == false)
				rotupdown = Mathf.Lerp(rotupdown, 0, Time.deltaTime * 0.1f);
			if (decend == true)
				rotupdown += 0.01f;
			if (turnRight == true) {
				rot2 += 0.03f;
				rot3 -= 0.02f;
			}
			if (turnLeft == true) {
				rot2 -= 0.03f;
				rot3 += 0.02f;
			}
		}
	}
	
}
