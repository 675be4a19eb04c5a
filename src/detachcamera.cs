/*
 * Unparents this object when it collides with the object named by terrainname or watername, so it
 * no longer moves with its former parent.
 */
using UnityEngine;

[System.Serializable]
public class detachcamera : MonoBehaviour 
{
public string terrainname = "MOBILETR4";
public string watername = "water";
	
	public virtual void OnCollisionEnter( Collision collision ) 
	{
	if(collision.gameObject.name == terrainname)
		{
			transform.parent = null;
			print("here");
		}
		if(collision.gameObject.name == watername)
		{
			transform.parent = null;
		}
	}
}
