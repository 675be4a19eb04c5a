/*
 * Enables the particle emitter on Awake, then each frame sets the animator's damping to
 * jetcontrol.vSliderValue*0.001; for example, 6 gives 0.006.
 */
using UnityEngine;

[System.Serializable]
public class particle : MonoBehaviour 
{
	public virtual void Awake()
	{
	GetComponent<ParticleEmitter>().emit = true;
	}
	
	public virtual void Update()
	{
	GetComponent<ParticleAnimator>().damping = jetcontrol.vSliderValue * 0.001f;
	}
	
}
