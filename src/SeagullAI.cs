/*
 * Flies a bird around a randomly picked waypoint loop until it is damaged. Start chooses the path
 * and speed and counts the bird in Core.BirdOnScene. While alive, LateUpdate steers it toward the
 * current waypoint, and dead or not it may play a random clip, throttled by the shared Core.heat.
 * ApplyDamage makes it fall and destroys it after two seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class SeagullAI : MonoBehaviour
{
	Transform[] waypoints;
	int currentWaypoint = 0;
	public float rotateSpeed = 5;
	public float moveSpeed = 1;
	public float magnitudeMax = 10;
	public bool dead=false;
	public GameObject anim;
	
	public AudioClip[] sounds = new AudioClip[0];
	public float soundFrequency = 1;
	
	public void  Start ()
	{
		int Length = Core.waypointList.length;

		waypoints = (Transform[])Core.waypointList[UnityEngine.Random.Range(0, Length)];
		// The integer overload of Random.Range excludes the upper bound, so speed is a whole
		// number from 10 to 19.
		moveSpeed = UnityEngine.Random.Range(10, 20);
		Core.BirdOnScene++;
	}
	
	public void  LateUpdate()
	{
		if (!dead)
		{
			// The distance is measured before this frame's move, so the waypoint switch below uses
			// the pre-move position.
			Vector3 relativePos = transform.InverseTransformPoint(
												new Vector3(waypoints[currentWaypoint].position.x,
														waypoints[currentWaypoint].position.y, 
														waypoints[currentWaypoint].position.z)
												);
			
			Quaternion rotation = Quaternion.LookRotation(new Vector3(waypoints[currentWaypoint].position.x, 
																	waypoints[currentWaypoint].position.y,
																	waypoints[currentWaypoint].position.z)
																	- transform.position);
			
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
			
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			transform.position += forward * moveSpeed * Time.deltaTime;
			
			// Advances once the target is within magnitudeMax units in local space, wrapping to the
			// first waypoint after the last.
			if (relativePos.magnitude < magnitudeMax)
			{
				currentWaypoint++;
				if (currentWaypoint >= waypoints.Length) {
					currentWaypoint = 0;
				}
			}
		}
		// The threshold is a random value raised to the number of frames per play. With
		// soundFrequency 1 and 0.02 s frames the exponent is 50, so heat must be tiny for a clip
		// to play, and each play adds 0.1 to heat.
		if (Core.heat < Mathf.Pow(UnityEngine.Random.value, 1/soundFrequency/Time.deltaTime))
		{
			AudioSource.PlayClipAtPoint(sounds[UnityEngine.Random.Range(0, sounds.Length)], transform.position, 0.9f);
			Core.heat += 1/soundFrequency/10;
		}
	}
	
	public void ApplyDamage()
	{
		if (dead)
			return;
		dead = true;
		rigidbody.useGravity = true;
		Vector3 velocity = rigidbody.velocity;
		velocity.y = -10;
		rigidbody.velocity = velocity;
		
		anim.animation.Stop();
		Destroy(gameObject, 2);
		// Decrements the count raised in Start; a bird already dead returns above, so once per bird.
		Core.BirdOnScene--;
	}
}
