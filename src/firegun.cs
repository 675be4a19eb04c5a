/*
 * Draws a button at the bottom right. Each click spawns projectile at instgun's position with this
 * object's rotation and pushes it along world x with a force of 10000.
 */
using UnityEngine;

[System.Serializable]
public class firegun : MonoBehaviour {
	public Transform projectile;
	public Transform instgun;
	public object _missile;
	public void OnGUI () {
		if (GUI.Button(new Rect(Screen.width - 80, Screen.height - 215, 80, 40), "Menu"))
		{
			Transform missile = (Transform)Instantiate(projectile, instgun.transform.position, transform.rotation);
			missile.rigidbody.AddForce (10000,0,0);
		}
	}
}
