/*
 * When a collider tagged "missile" enters this trigger, destroys that collider's parent object.
 */
using UnityEngine;

[System.Serializable]
public class destroyEnemyMissile : MonoBehaviour 
{
	
	public virtual void OnTriggerEnter( Collider collision ) 
	{
	if(collision.gameObject.tag == "missile" )
	UnityEngine.Object.Destroy(collision.transform.parent.gameObject);
	}
}
