using System;
using UnityEngine;

[Serializable]
public class Core : MonoBehaviour
{
	// One Transform[] route per child of this object, its children being the waypoints in order.
	public static UnityScript.Lang.Array waypointList;
	public static int BirdOnScene = 0;
	public static float heat = 0;
	
	public void  Awake ()
	{
		waypointList = new UnityScript.Lang.Array();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform route = transform.GetChild(i);
			Transform[] waypoints = new Transform[route.childCount];
			for (int j = 0; j < route.childCount; j++)
				waypoints[j] = route.GetChild(j);
			waypointList.Add(waypoints);
		}
	}
	
	// Cools the heat that the cries raise back toward 0, so the cries it holds back come again.
	public void  Update ()
	{
		heat = Mathf.Lerp(heat, 0, Time.deltaTime);
	}
}
