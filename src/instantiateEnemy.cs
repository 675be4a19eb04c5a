/*
 * Declares a component whose Update and Main bodies are empty.
 */
using System;
using UnityEngine;

[Serializable]
public class instantiateEnemy : MonoBehaviour
{
	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
