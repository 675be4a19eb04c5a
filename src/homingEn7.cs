/*
 * Each frame this searches all followme-tagged objects, turns toward the closest one and advances
 * along its forward axis. The object is destroyed on a trigger contact or when its five-second
 * timer expires.
 */
using System;
using UnityEngine;

[Serializable]
public class homingEn7 : MonoBehaviour
{
	public float Speed;

	public float Turn;

	public virtual void Update()
	{
		Destroy(gameObject, 5f);
		// The tag search runs every frame, so an object tagged later joins the candidates on the
		// next frame and a destroyed one drops out.
		GameObject[] gameobjects = GameObject.FindGameObjectsWithTag("followme");
		GameObject nearest = null;
		float distance = float.PositiveInfinity;
		
		float sqrMagnitude;
		for (int i = 0; i < gameobjects.Length; i++)
		{
			sqrMagnitude = (transform.position - gameobjects[i].transform.position).sqrMagnitude;
			if (sqrMagnitude < distance)
			{
				distance = sqrMagnitude;
				nearest = gameobjects[i];
			}
		}
		if (nearest != null)
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(nearest.transform.position - transform.position), Turn * Time.deltaTime);
		transform.position = transform.position + transform.forward * Speed * Time.deltaTime;
	}

	public virtual void OnTriggerEnter(Collider collision)
	{
		Destroy(gameObject);
	}

	public virtual void Main()
	{
	}
}
