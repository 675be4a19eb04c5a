/*
 * Each frame, turns this object toward the nearest object tagged "target" and moves it forward at
 * Speed. It destroys itself on any trigger contact.
 */
using UnityEngine;

[System.Serializable]
public class homing8 : MonoBehaviour {
	public float Speed;
	public float Turn;

	public void Update () {
		// Asks for this object to be destroyed five seconds after the call.
		Destroy(this.gameObject, 5);
		GameObject[] gameobjects = GameObject.FindGameObjectsWithTag("target");
		GameObject closest = null;
		float distance = Mathf.Infinity;

		foreach (GameObject target in gameobjects) {
			Vector3 diff = this.transform.position - target.transform.position;
			// Squared distance ranks targets the same way as distance but needs no square root.
			// With no tagged objects, closest stays null and the object only moves forward.
			float cur = diff.sqrMagnitude;
			if (cur < distance) {
				closest = target;
				distance = cur;
			}
		}

		// Turns by the fraction Turn*deltaTime. For example, Turn 2 at 60 fps turns about 3% of
		// the remaining angle each frame.
		if (closest != null)
			this.transform.rotation = Quaternion.Slerp(this.transform.rotation, Quaternion.LookRotation(closest.transform.position - this.transform.position), Turn * Time.deltaTime);
		this.transform.position = this.transform.position + (this.transform.forward * Speed * Time.deltaTime);
	}
	public void OnTriggerEnter(Collider collision) {
	Destroy(this.gameObject);
	}
}
