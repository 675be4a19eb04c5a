/*
 * Each frame, copies whether the Enemy renderer is visible to any camera into a static flag shared
 * by all instances.
 */
using System;
using UnityEngine;

[Serializable]
public class playersee : MonoBehaviour
{
	public static bool playerVisible;

	public Transform Enemy;

	public virtual void Update()
	{
		if (Enemy.renderer.isVisible)
		{
			playerVisible = true;
		}
		else
		{
			playerVisible = false;
		}
	}

	public virtual void Main()
	{
	}
}
