using UnityEngine;

[System.Serializable]
public class particle : MonoBehaviour 
{
	public virtual void Awake()
	{
	((ParticleEmitter)GetComponent(typeof(ParticleEmitter))).emit = true;
	}
	
	public virtual void Update()
	{
	((ParticleAnimator)GetComponent(typeof(ParticleAnimator))).damping = jetcontrol.vSliderValue * 0.001f;
	jetcontrol control = (jetcontrol)GetComponent(typeof(jetcontrol));
	}
	
}
