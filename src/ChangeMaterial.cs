/*
 * Swaps a renderer between per-object copies of shared highlight materials and briefly flashes its
 * color when hit. Awake copies the steer, target and dead materials with this object's texture and
 * color, while the lock material is used as is. The state methods are private and are reached by
 * name through messages. Hit starts a short tint that Update eases out only while the game mode is
 * running.
 */
using UnityEngine;

public class ChangeMaterial : MonoBehaviour
{
	public Material defaultMaterial = null;
	public Material steerMaterial = null;
	public Material targetMaterial = null;
	public Material deadMaterial = null;
	public Material lockMaterial = null;


	Color defaultColor = Color.clear;
	float time = 0.0f;
	enum AnimType
	{
		NONE,
		HIT,
		TICK,
	}
	AnimType animType = AnimType.NONE;
	static Color hitColorFrom = new Color(1.0f, 0.3f, 0.3f);
	static Color hitColorTo = new Color(1.0f, 0.8f, 0.8f);
	static float hitTime = 0.08f;
	static Color tickColorFrom = new Color(1.0f, 0.8f, 0.3f);
	static Color tickColorTo = new Color(1.0f, 0.8f, 0.8f);
	static float tickTime = 0.03f;

	void Awake () 
	{
		// Reading renderer.material gives this renderer its own material instance, so color
		// changes below affect only this object.
		defaultMaterial = renderer.material;
		defaultColor = renderer.material.color;
		lockMaterial = Shared.lockMaterial;

		steerMaterial = new Material(Shared.steerMaterial);
		steerMaterial.mainTexture = defaultMaterial.mainTexture;
		steerMaterial.color = defaultColor;

		targetMaterial = new Material(Shared.targetMaterial);
		targetMaterial.mainTexture = defaultMaterial.mainTexture;
		targetMaterial.color = defaultColor;

		deadMaterial = new Material(Shared.deadMaterial);
		deadMaterial.mainTexture = defaultMaterial.mainTexture;
		deadMaterial.color = defaultColor;
	}
	
	void Update ()
	{
		if(GameMode.instance && GameMode.instance.isRun)
		{
			time += Time.deltaTime;

			switch (animType)
			{
			case AnimType.HIT :
				// Sine easing: at half of hitTime, a is sin(45°), about 0.71, so the tint moves
				// quickly, then settles before snapping back to the default color.
				float a = Mathf.Sin(Mathf.PI * 0.5f * Mathf.Clamp01(time / hitTime));
				renderer.material.color = Color.Lerp(hitColorFrom, hitColorTo, a);
				if (time >= hitTime)
				{
					animType = AnimType.NONE;
					renderer.material.color = defaultColor;
				}
				break;
			case AnimType.TICK :
				a = Mathf.Sin(Mathf.PI * 0.5f * Mathf.Clamp01(time / tickTime));
				renderer.material.color = Color.Lerp(tickColorFrom, tickColorTo, a);
				if (time >= tickTime)
				{
					animType = AnimType.NONE;
					renderer.material.color = defaultColor;
				}
				break;
			default :
				break;
			}
		}
	}

	void Default ()
	{
		// Resets the tint on the outgoing material so it is not left colored; the animation keeps
		// running on the new material until its time ends.
		if (animType != AnimType.NONE)
		{
			renderer.material.color = defaultColor;
		}
		renderer.material = defaultMaterial;
	}
	
	void Dead ()
	{
		if (animType != AnimType.NONE)
		{
			renderer.material.color = defaultColor;
		}
		renderer.material = deadMaterial;
	}

	void Steer ()
	{
		if (animType != AnimType.NONE)
		{
			renderer.material.color = defaultColor;
		}
		renderer.material = steerMaterial;
	}

	void Target ()
	{
		if (animType != AnimType.NONE)
		{
			renderer.material.color = defaultColor;
		}
		renderer.material = targetMaterial;
	}

	void Locked ()
	{
		if (animType != AnimType.NONE)
		{
			renderer.material.color = defaultColor;
		}
		renderer.material = lockMaterial;
	}

	void Hit (Defined.HitType hitType)
	{
		// Tick damage gets a shorter, more orange flash; any other hit type uses the red hit
		// flash.
		if (hitType == Defined.HitType.TICK)
		{
			time = 0.0f;
			animType = AnimType.TICK;
		}
		else
		{
			time = 0.0f;
			animType = AnimType.HIT;
		}
	}

	void DeadWithTimer ( float time  )
	{
		// Invoke calls Dead by name after the given number of seconds.
		Invoke("Dead", time);
	}
}
