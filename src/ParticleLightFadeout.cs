/*
 * Holds the light's intensity for stayTime, then fades it linearly to zero over fadeTime, pausing
 * with the game.
 */
using UnityEngine;

public class ParticleLightFadeout : MonoBehaviour 
{
	public float stayTime;
	public float fadeTime;

	private float intensity;
	private float time;

	void Start () 
	{
		this.intensity = light.intensity;
		this.time = 0.0f;
	}
	
	void Update () 
	{
		if(GameMode.instance == null || GameMode.instance.isRun) {
			this.time += Time.smoothDeltaTime;
			// Lerp clamps t, so a negative t before stayTime keeps full intensity; with stay 0.5
			// and fade 1, time 1 gives half.
			this.light.intensity = Mathf.Lerp(this.intensity, 0, (this.time - this.stayTime) / this.fadeTime);
		}
	}
}
