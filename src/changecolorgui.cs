/*
 * Has only an empty Update, so it does nothing each frame.
 */
using UnityEngine;

[System.Serializable]
public class changecolorgui : MonoBehaviour 
{
	
	public virtual void Update()
	{
	}
}
