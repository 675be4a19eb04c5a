/*
 * Sets cull distances for layers 28 to 31 from the four inspector values, once in Start. Every
 * other layer keeps 0, which Unity treats as the camera's far clip plane.
 */
using System;
using UnityEngine;

[Serializable]
public class T4MCamera : MonoBehaviour
{

	public float BackgroundMaxDistance = 1000;
	public float FarMaxDistance = 500;		
	public float MiddleMaxDistance = 300;
	public float CloseMaxDistance = 100;	
	
	private float[] distances = new float[32];
	
	// Use this for initialization
	public void Start ()
	{
		distances[28] = CloseMaxDistance;
		distances[29] = MiddleMaxDistance;
		distances[30] = FarMaxDistance;
		distances[31] = BackgroundMaxDistance;
		
		camera.layerCullDistances = distances;
	
	}
	
}
