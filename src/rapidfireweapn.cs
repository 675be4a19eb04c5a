/*
 * Holds a fire sound, a sequence counter, and eight missile and eight missile-jet transform slots
 * for the inspector. Only Awake has a body.
 */
using System;
using UnityEngine;

[Serializable]
public class rapidfireweapn : MonoBehaviour
{
	public AudioClip firesound;

	/// <summary>
	/// Reset to 1 in Awake, overriding any inspector value.
	/// </summary>
	public float sequence;

	public Transform missile1;

	public Transform missile2;

	public Transform missile3;

	public Transform missile4;

	public Transform missile5;

	public Transform missile6;

	public Transform missile7;

	public Transform missile8;

	public Transform missilejet1;

	public Transform missilejet2;

	public Transform missilejet3;

	public Transform missilejet4;

	public Transform missilejet5;

	public Transform missilejet6;

	public Transform missilejet7;

	public Transform missilejet8;

	public virtual void Awake()
	{
		sequence = 1;
	}

	public virtual void Main()
	{
	}
}
