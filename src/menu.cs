/*
 * Shows a terrain menu. Each button spawns a copy of a prefab that is destroyed after three
 * seconds, loads scene index 1 to 6 additively, then enables the aircraft selector on the camera
 * and disables this menu. Awake starts with the menu on and the selector off.
 */
using System;
using UnityEngine;

[Serializable]
public class menu : MonoBehaviour
{
	public Transform Camera;

	public Transform prefab;

	public virtual void Awake()
	{
		// The camera must carry both components; otherwise GetComponent returns null and these
		// lines throw.
		Camera.GetComponent<selectaircraft>().enabled = false;
		Camera.GetComponent<menu>().enabled = true;
	}

	public virtual void OnGUI()
	{
		GUI.Box(new Rect(10f, 0f, 200f, Screen.height), "Select Terrain");
		if (GUI.Button(new Rect(10f, 50f, 200f, 50f), "Grassy Hills"))
		{
			// Instantiate returns the clone, so the three-second Destroy removes the copy and
			// leaves the prefab asset untouched.
			Destroy(Instantiate(prefab.gameObject), 3f);
			// Additive loading keeps this camera and menu alive alongside the terrain scene. The
			// index must exist in the build settings.
			Application.LoadLevelAdditive(1);
			Camera.GetComponent<selectaircraft>().enabled = true;
			// Disabling this component stops OnGUI, so the buttons disappear after a single
			// choice.
			Camera.GetComponent<menu>().enabled = false;
		}
		if (GUI.Button(new Rect(10f, 110f, 200f, 50f), "Ocean Islands"))
		{
			Destroy(Instantiate(prefab.gameObject), 3f);
			Application.LoadLevelAdditive(2);
			Camera.GetComponent<selectaircraft>().enabled = true;
			Camera.GetComponent<menu>().enabled = false;
		}
		if (GUI.Button(new Rect(10f, 170f, 200f, 50f), "Valley Ranges"))
		{
			Destroy(Instantiate(prefab.gameObject), 3f);
			Application.LoadLevelAdditive(3);
			Camera.GetComponent<selectaircraft>().enabled = true;
			Camera.GetComponent<menu>().enabled = false;
		}
		if (GUI.Button(new Rect(10f, 230f, 200f, 50f), "Snowy Mountains"))
		{
			Destroy(Instantiate(prefab.gameObject), 3f);
			Application.LoadLevelAdditive(4);
			Camera.GetComponent<selectaircraft>().enabled = true;
			Camera.GetComponent<menu>().enabled = false;
		}
		if (GUI.Button(new Rect(10f, 290f, 200f, 50f), "Desert Dunes"))
		{
			Destroy(Instantiate(prefab.gameObject), 3f);
			Application.LoadLevelAdditive(5);
			Camera.GetComponent<selectaircraft>().enabled = true;
			Camera.GetComponent<menu>().enabled = false;
		}
		if (GUI.Button(new Rect(10f, 350f, 200f, 50f), "Mountain Ranges"))
		{
			Destroy(Instantiate(prefab.gameObject), 3f);
			Application.LoadLevelAdditive(6);
			Camera.GetComponent<selectaircraft>().enabled = true;
			Camera.GetComponent<menu>().enabled = false;
		}
	}

	public virtual void Main()
	{
	}
}
