/*
 * Shows the muzzle flash only during the frame recorded in m_LastFrameShot, then hides it and
 * disables this component.
 */
using System;
using UnityEngine;

[Serializable]
public class ShootFx : MonoBehaviour
{
	public Renderer muzzleFlash;
	public int m_LastFrameShot = -1;
	
	public void  LateUpdate ()
	{
		if (m_LastFrameShot == Time.frameCount)
			muzzleFlash.enabled = true;
		else
		{
			muzzleFlash.enabled = false;
			this.enabled = false;
		}
	}
}
