/*
 * A one-shot skill object that holds the shooter's normal fire, shows a charge particle at the
 * cannon for one second, then asks the shooter to fire the strike bullet with bonus damage and
 * destroys itself. Start reads both shooter and skillInfo, so SetShooter and SetInfo must run
 * before it. OnDestroy removes the particle and releases the fire hold, including on every early
 * exit.
 */
using UnityEngine;

public class ActiveSkillBash : MonoBehaviour 
{
	private enum State {
		STATE_INIT,
		STATE_READY,
	}

	public GameObject readyParticlePrefab;
	public GameObject strikeBulletPrefab;

	private State state;
	private float time;
	private ObjectState shooter;
	private ObjectState objectState;
	private Transform fire;

	private GameObject readyParticle;
	/// <summary>
	/// Percent of the shooter's damage added to the strike; Start replaces it with skillInfo.value.
	/// </summary>
	public float addDamagePercent = 100.0f;
	private ActiveSkillTable.Item skillInfo;

	void Start () 
	{
		if(shooter != null) {
			// A missing ActiveModelManager, model or turret0 child throws here and ends the skill.
			try {
				this.objectState = this.shooter;
				
				ActiveModelManager amm = this.shooter.GetComponent<ActiveModelManager>();
				Transform turret = amm.model.transform.Find("turret0");
				this.fire = turret.Find("canon");
				
				this.state = State.STATE_INIT;
				this.objectState.isHoldFire = true;
				this.readyParticle = null;

				addDamagePercent = this.skillInfo.value;
			} catch(System.NullReferenceException) {
				Debug.LogError("Strike skill is wrong");
				Destroy(gameObject);
			}

		} else {
			Debug.LogError("Strike skill is must have shooter");
			Destroy(gameObject);
		}
	}
	
	void Update () 
	{
		if(GameMode.instance.isRun && this.objectState)
		{
			if(this.objectState.isAlive) {
				// READY counts from the particle spawn, because INIT resets time to zero.
				this.time += Time.smoothDeltaTime;
				switch(this.state) {
				case State.STATE_INIT:
					this.state = State.STATE_READY;
					this.time = 0.0f;
					this.readyParticle = DummyObject.instance.Spawn(readyParticlePrefab, fire.position, fire.rotation);
					break;
				case State.STATE_READY:
					// Keeps the particle on the cannon as the turret turns.
					this.readyParticle.transform.position = this.fire.position;
					this.readyParticle.transform.rotation = this.fire.rotation;
					if(this.time >= 1.0f)
					{
						BulletInfo info = strikeBulletPrefab.GetComponent<BulletInfo>();
						// Example: damage 40 at 150 percent gives 60; fractions are truncated. The
						// value is written on the prefab's BulletInfo before the prefab is passed
						// to Fire.
						info.addDamage = (int)(this.objectState.status.damage * (addDamagePercent / 100.0f));

						this.readyParticle.SendMessage("Inactive", SendMessageOptions.DontRequireReceiver);
						// Cleared so OnDestroy does not send Inactive a second time.
						this.readyParticle = null;

						this.shooter.SendMessage("Fire", this.strikeBulletPrefab);
						Destroy(gameObject);
					}
					break;
				}

			} else {
				Destroy(gameObject);
			}
		}
	}

	void SetShooter(ObjectState shooter) {
		this.shooter = shooter;
	}

	void SetInfo(ActiveSkillTable.Item info) {
		this.skillInfo = info;
	}

	void OnDestroy() {
		if(this.readyParticle) {
			this.readyParticle.SendMessage("Inactive", SendMessageOptions.DontRequireReceiver);
		}
		// Start may have failed before objectState was assigned.
		if(this.objectState)
			this.objectState.isHoldFire = false;
	}
}
