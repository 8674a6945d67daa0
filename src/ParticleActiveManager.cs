/*
 * Lets an effect stop emitting on demand and remove itself once no particles remain. Inactive can
 * also be reached by name through SendMessage. Update then checks each frame until everything on
 * the object and its direct children has died out.
 */
using UnityEngine;

public class ParticleActiveManager : MonoBehaviour 
{
	protected bool particleActive = true;
	
	protected void Inactive() {
		particleActive = false;
		if(particleEmitter != null) particleEmitter.emit = false;
		if(particleSystem != null) particleSystem.Stop();
		
		// Covers direct children only, not deeper descendants.
		for(int i = 0; i < transform.childCount; ++ i) {
			Transform child = transform.GetChild(i);
			if(child.particleEmitter != null) child.particleEmitter.emit = false;
			if(child.particleSystem != null) child.particleSystem.Stop();
		}
	}
	
	/// <summary>
	/// An object that has no emitters or systems counts as destroyable at once.
	/// </summary>
	protected bool IsDestoryable() {
		if(particleEmitter != null && particleEmitter.particleCount > 0) return false;
		if(particleSystem != null && particleSystem.particleCount > 0) return false;

		for(int i = 0; i < transform.childCount; ++ i) {
			Transform child = transform.GetChild(i);
			if(child.particleEmitter != null && child.particleEmitter.particleCount > 0) return false;
			if(child.particleSystem != null && child.particleSystem.particleCount > 0) return false;
		}
		
		return true;
	}

	void Update () 
	{
		// With no GameMode the check always runs; while the game is paused it waits.
		if(GameMode.instance == null || GameMode.instance.isRun) {
			if(!particleActive) {
				if(IsDestoryable()) {
					Destroy(gameObject, 0.0f);
				}
			}
		}
	}
}
