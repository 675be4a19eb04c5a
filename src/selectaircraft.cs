/*
 * Holds references to a camera and five aircraft transforms. The menu enables this component after
 * a terrain is chosen.
 */
using System;
using UnityEngine;

[Serializable]
public class selectaircraft : MonoBehaviour
{
	public Transform Camera;

	public Transform boeing;

	public Transform dc3;

	public Transform jetfighter;

	public Transform hercules;

	public Transform falcon;

	public virtual void Main()
	{
	}
}
