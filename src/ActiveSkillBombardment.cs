/*
 * Runs an airstrike along the skill object's facing. A bomber model eases in over 0.5 s, then its
 * ground track moves forward for activeTime while bombs fall every 0.2 s. It then eases out over
 * 0.5 s and the skill object is destroyed. bomberPosition is the track that Update advances and
 * UpdateBomberPosition turns into the drawn position. The alliance, shooter and skill value set by
 * message are passed on to each bomb.
 */
using UnityEngine;

public class ActiveSkillBombardment : MonoBehaviour 
{
	private enum State {
		STATE_INIT,
		STATE_ACTIVE,
		STATE_INACTIVE,
	}

	public GameObject bomberPrefab;
	public GameObject bombPrefab;

	public float speed = 6.0f;
	public float activeTime = 3.0f;
	public float range = 3.0f;

	private State state;

	private Transform bomber;
	private Vector3 bomberPosition;

	private float time;

	private int alliance;
	private int bombCount;
	private ObjectState shooter;
	private ActiveSkillTable.Item skillInfo;

	void Start () {
		GameObject bomber = Instantiate(this.bomberPrefab) as GameObject;
		this.bomber = bomber.transform;
		this.bomber.position = transform.position;
		this.bomber.rotation = transform.rotation * Quaternion.Euler(90, 0, 0);
		// Parented so the bomber is destroyed together with the skill object.
		this.bomber.parent = transform;
		
		this.time = 0.0f;
		this.state = State.STATE_INIT;
		this.bombCount = 0;
		
		// The track starts range units ahead of the skill object.
		this.bomberPosition = transform.position + this.transform.rotation * Vector3.forward * this.range;
		
		UpdateBomberPosition();
	}

	void Update () {
		if(GameMode.instance.isRun)
		{
			time += Time.smoothDeltaTime;
			
			switch(state) {
			case State.STATE_INIT:
				if(time >= 0.5f) {
					state = State.STATE_ACTIVE;
					time = 0.0f;
				}
				break;
			case State.STATE_ACTIVE:
				// The speed factor ramps from 0.5 to 2 over activeTime; with activeTime 3, at time
				// 1.5 it is 1.25.
				float powTime = Mathf.Lerp(0.5f, 2, Mathf.Clamp01(time / activeTime));
				this.bomberPosition += transform.rotation * Vector3.forward * speed * powTime * Time.smoothDeltaTime;
				// bc counts whole 0.2 s steps since activation, for example time 0.65 gives 3. The
				// loop adds every missed bomb when one frame spans several steps.
				int bc = (int)(time / 0.2f);
				if(bc > this.bombCount) {
					for(int i = this.bombCount; i < bc; ++ i) AddBomb();
					this.bombCount = bc;
				}
				
				if(time >= activeTime) {
					state = State.STATE_INACTIVE;
					time = 0.0f;
				}
				break;
			case State.STATE_INACTIVE:
				if(time >= 0.5f) {
					Destroy(gameObject);
					time = 0.0f;
				}
				break;
			}
			UpdateBomberPosition();
		}
	}

	void UpdateBomberPosition() {
		if(bomber != null) {
			Vector3 pos = bomberPosition;
			switch(state) {
			case State.STATE_INIT:
				// Entry: the bomber moves from 30 units behind the track onto it, easing out along
				// a sine curve.
				pos = Vector3.Lerp(bomberPosition - transform.rotation * Vector3.forward * 30, 
				                   bomberPosition, 
				                   Mathf.Sin(Mathf.PI * 0.5f * Mathf.Clamp01(time / 0.5f)));
				break;
			case State.STATE_ACTIVE:
				break;
			case State.STATE_INACTIVE:
				// Exit: the bomber moves 30 units on past the track, easing in along a cosine
				// curve.
				pos = Vector3.Lerp(bomberPosition, 
				                   bomberPosition + transform.rotation * Vector3.forward * 30, 
				                   1 - Mathf.Cos(Mathf.PI * 0.5f * Mathf.Clamp01(time / 0.5f)));
				break;
			}
			
			// The y of bomberPosition is ignored; the bomber flies 5 units above the active
			// terrain.
			float yp = Terrain.activeTerrain.SampleHeight(pos) + 5f;
			bomber.position = new Vector3(pos.x, yp, pos.z);
		}
	}

	void SetAlliance(int alliance) {
		this.alliance = alliance;
	}

	void SetShooter(ObjectState shooter) {
		this.shooter = shooter;
	}

	void SetInfo(ActiveSkillTable.Item info) {
		skillInfo = info;
	}

	void AddBomb() {
		// A random point in a square of half-width range around the track.
		Vector3 bombPosition = this.bomberPosition + new Vector3(Random.Range(-this.range, this.range), 0, Random.Range(-this.range, this.range));
		
		RaycastHit hit;
		// Cast down from 10 units above. When no ground is hit, the bomb is skipped but still
		// counts toward bombCount.
		if(Physics.Raycast(bombPosition + new Vector3(0, 10, 0), -Vector3.up, out hit, Mathf.Infinity, Shared.groundMask)) {
			bombPosition.y = hit.point.y;
			GameObject bomb = Instantiate(this.bombPrefab, bombPosition, Quaternion.identity) as GameObject;
			bomb.SendMessage("SetAlliance", this.alliance);
			bomb.SendMessage("SetShooter", this.shooter);
			bomb.SendMessage("SetDamage", skillInfo.value);
		}
	}
}
