/*
 * Spawns a goliath 5 units ahead of the skill object and drives it through three states. It
 * searches for an enemy, sends it running at that enemy, returns to searching if the target dies,
 * and stops once it touches something or activeTime runs out. The skill object and the goliath are
 * both destroyed 3 s after stopping. Start reads skillInfo, so SetInfo must come first.
 */
using UnityEngine;

public class ActiveSkillGoliath : MonoBehaviour 
{
	private enum State {
		STATE_READY,
		STATE_RUN,
		STATE_DEAD,
	}

	private GoliathManager goliath;
	public GameObject goliathPrefab;
	
	private State state;
	public float activeTime = 10.0f;
	
	private ObjectState target;
	public float targetSearchRange = 100.0f;

	private float time;
	
	private int alliance;
	private ObjectState shooter;
	private ActiveSkillTable.Item skillInfo;

	private float nextSearchTime;
	
	private float destroyTime;

	private float cSpeed;
	
	void Start () 
	{
		GameObject go = Instantiate(goliathPrefab) as GameObject;
		
		goliath = go.GetComponent<GoliathManager>();

		goliath.SendMessage("SetDamage", skillInfo.value);
		goliath.transform.position = transform.position + transform.forward * 5f;
		goliath.transform.rotation = transform.rotation;
	}
	
	void Update () {
		if(GameMode.instance.isRun)
		{
			time += Time.smoothDeltaTime;
			
			// The timeout is checked before the switch, so expiry overrides any state in the same
			// frame.
			if(state != State.STATE_DEAD) {
				if(time >= activeTime) {
					state = State.STATE_DEAD;
					OnDead();
				}
			}
			
			switch(state) {
			case State.STATE_READY:
				GoliathReady();
				break;
			case State.STATE_RUN:
				GoliathRun();
				break;
			case State.STATE_DEAD:
				GoliathDead();
				break;
			}		
		}
	}
	
	void GoliathReady() {
		if(nextSearchTime <= time)
		{			
			SearchTarget();
			if(target == null) {
				// With no target found, the next search is 0.5 s later.
				nextSearchTime = time + 0.5f;
			} else {
				state = State.STATE_RUN;
				OnRun();
			}
		}
	}
	
	void GoliathRun() {
		if(target.isDead) {
			state = State.STATE_READY;
			OnReady();
		} else if(goliath.isTouched) {
			OnDead();
			state = State.STATE_DEAD;
		}
	}
	
	void GoliathDead()
	{
		if(time >= destroyTime) {
			GameObject.Destroy(gameObject);
			GameObject.Destroy(goliath.gameObject);
		}
	}
	
	void OnReady() {
		target = null;
		// Setting nextSearchTime to now makes the next Update search at once.
		nextSearchTime = time;
		goliath.Reset();
	}
	
	void OnRun() {
		goliath.Run(target.gameObject, shooter);
	}
	
	void OnDead() {
		this.destroyTime = time + 3.0f;
		goliath.Reset();
	}
	
	void SearchTarget() {
		// The shooter's current target takes priority over nearby enemies.
		if(shooter.target != null) {
			target = shooter.target;
		} else {
			Collider[] colliders = Physics.OverlapSphere(goliath.transform.position, targetSearchRange, Shared.activeMask);
			foreach(Collider collider in colliders) {
				if(collider.tag == Shared.body) {
					// Takes the first body-tagged collider, in OverlapSphere order, whose parent
					// carries an ObjectState from another alliance.
					ObjectState state = collider.transform.parent.GetComponent<ObjectState>();
					if(state != null && state.alliance != this.alliance) {
						target = state;
						break;
					}
				}
			}
		}
	}

	void SetAlliance(int alliance) {
		this.alliance = alliance;
	}

	void SetShooter(ObjectState shooter) {
		this.shooter = shooter;
	}

	void SetInfo(ActiveSkillTable.Item info) {
		this.skillInfo = info;
	}
}
