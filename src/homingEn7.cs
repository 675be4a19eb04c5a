using System;
using UnityEngine;

/// <summary>
/// Each frame it turns toward the nearest "followme" object by Turn per second of Slerp and moves
/// forward at Speed.
/// </summary>
[Serializable]
public class homingEn7 : MonoBehaviour
{
	public float Speed;

	public float Turn;

	public virtual void Update()
	{
		// Called every frame, so the pending destroy is rescheduled each time; the object does not
		// last past this call's timer.
		Destroy(gameObject, 5f);
		GameObject[] array = GameObject.FindGameObjectsWithTag("followme");
		GameObject nearest = null;
		float num = float.PositiveInfinity;
		
		float sqrMagnitude;
		for (int i = 0; i < array.Length; i++)
		{
			sqrMagnitude = (transform.position - array[i].transform.position).sqrMagnitude;
			// Strict less-than, so on equal distances the first object found stays the nearest.
			if (!(sqrMagnitude >= num))
			{
				num = sqrMagnitude;
				nearest = array[i];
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
