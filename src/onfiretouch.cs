/*
 * Declares inspector fields for an enemy, a fire sound, eight missiles and eight missile jets. Its
 * only method sets sequence to 1 on Awake.
 */
using UnityEngine;

[System.Serializable]
public class onfiretouch : MonoBehaviour 
{

public Transform Enemy;
public AudioClip firesound;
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
	// This overrides any sequence value set in the inspector.
	sequence = 1;
	}
}
