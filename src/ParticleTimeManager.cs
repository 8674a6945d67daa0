/*
 * Lets an effect emit for time seconds, then inactivates it and destroys it after its particles
 * die. Reset restores the starting duration.
 */
using UnityEngine;

public class ParticleTimeManager : ParticleActiveManager 
{
    public float time = 1.0f;

	private float oTime;
	
	void Start () 
	{
		oTime = time;
	}
	
	void Update () 
	{
		if(GameMode.instance == null || GameMode.instance.isRun)
		{
			time -= Time.smoothDeltaTime;
			if(time <= 0 && particleActive) {
				Inactive();
			}
			
			if(!particleActive) {
				if(IsDestoryable()) {
					Destroy(gameObject, 0.0f);
				}
			}
		}
	}
	
	void Reset() {
		time = oTime;
	}
}
