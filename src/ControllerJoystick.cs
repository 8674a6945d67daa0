/*
 * Turns on-screen pad input into movement, fire, skill and targeting actions on the player's
 * state. Start shows either the stick or the button layout from the saved pad type, and the press
 * and release handlers adjust the movement axes. FindTarget picks the nearest enemy and swaps the
 * highlight messages between the old and new targets.
 */
using UnityEngine;

public class ControllerJoystick : MonoBehaviour
{
	enum PadType
	{
		JT_BUTTON = 1,
		JT_STICK  = 2,
	}
	public GameObject uiFire = null;
	public GameObject uiSkillA = null;
	public GameObject uiSkillB = null;
	public GameObject stick = null;
	public GameObject button = null;
	public Camera uiCamera = null;

	PadType padType;

	void Start ()
	{
		switch(SaveData.instance.info.option.padType)
		{
		case (int)PadType.JT_BUTTON : NGUITools.SetActive(stick, false); NGUITools.SetActive(button, true); padType = PadType.JT_BUTTON; break;
		case (int)PadType.JT_STICK : NGUITools.SetActive(stick, true); NGUITools.SetActive(button, false); padType = PadType.JT_STICK; break;
		}

	}

	void Update ()
	{	
		// Nothing runs without a living player.
		if( Player.instance == null || Player.instance.state.isDead)
		{
			return;
		}

		ObjectState me = Player.instance.state;
		ObjectState target = null ;

		if (target != null)
		{
			if (me == target)
			{
				if (me.target)
				{
					me.target.BroadcastMessage("Default");
				}
				me.target = null;
			}
			else if(me.target != target)
			{
				if (me.target)
				{
					me.target.BroadcastMessage("Default");
				} 
				me.target = target;
				me.target.BroadcastMessage("Target");
			}
		}
	}

	bool FindPlayerNearTarget (out ObjectState targetObject)
	{
		bool result = false;
		ObjectState me = Player.instance.state;
		ObjectState target = null;
		float minDistance = float.PositiveInfinity;
		
		// The sphere starts 5 units below the player and sweeps 10 units up, so enemies somewhat
		// above or below are caught within 1.5 times the turret range.
		RaycastHit[] hitTargets = Physics.SphereCastAll(me.transform.position - Vector3.up * 5.0f, me.status.turretRange * 1.5f, Vector3.up, 10.0f, Shared.activeMask);
		
		for ( int i = 0; i < hitTargets.Length; ++i)
		{
			ObjectState other = hitTargets[i].transform.GetComponent<ObjectState>();
			
			// The current target is skipped, so repeated calls move to the next nearest enemy:
			// with the target at 10 and others at 15 and 30, the one at 15 is chosen.
			if (other && other.alliance != me.alliance && other.isAlive && me.target != other)
			{
				float distance = (other.transform.position - me.transform.position).magnitude;
				if (minDistance > distance)
				{
					result = true;
					target = other;
					minDistance = distance;
				}
			}
		}

		targetObject = target;
		
		return result;
	}

	/// <summary>
	/// Each press is undone by its release, so the axes return to zero once every button is up;
	/// overlapping presses add, so Up held with UpLeft gives a vertical value of 2.
	/// </summary>
	public void UpPress ()
	{
		Player.instance.state.moveVertical += 1;
	}
	
	public void UpRelease ()
	{
		Player.instance.state.moveVertical -= 1;
	}

	public void DownPress ()
	{
		Player.instance.state.moveVertical -= 1;
	}
	
	public void DownRelease ()
	{
		Player.instance.state.moveVertical += 1;
	}

	public void LeftPress ()
	{
		Player.instance.state.moveHorizontal -= 1;
	}
	
	public void LeftRelease ()
	{
		Player.instance.state.moveHorizontal += 1;
	}

	public void RightPress ()
	{
		Player.instance.state.moveHorizontal += 1;
	}
	
	public void RightRelease ()
	{
		Player.instance.state.moveHorizontal -= 1;
	}

	/// <summary>
	/// Diagonal buttons move both axes at once, and their releases reverse both.
	/// </summary>
	public void UpLeftPress ()
	{
		Player.instance.state.moveVertical += 1;
		Player.instance.state.moveHorizontal -= 1;
	}
	
	public void UpLeftRelease ()
	{
		Player.instance.state.moveVertical -= 1;
		Player.instance.state.moveHorizontal += 1;
	}

	public void UpRightPress ()
	{
		Player.instance.state.moveVertical += 1;
		Player.instance.state.moveHorizontal += 1;
	}
	
	public void UpRightRelease ()
	{
		Player.instance.state.moveVertical -= 1;
		Player.instance.state.moveHorizontal -= 1;
	}

	public void DownLeftPress ()
	{
		Player.instance.state.moveVertical -= 1;
		Player.instance.state.moveHorizontal -= 1;
	}
	
	public void DownLeftRelease ()
	{
		Player.instance.state.moveVertical += 1;
		Player.instance.state.moveHorizontal += 1;
	}

	public void DownRightPress ()
	{
		Player.instance.state.moveVertical -= 1;
		Player.instance.state.moveHorizontal += 1;
	}
	
	public void DownRightRelease ()
	{
		Player.instance.state.moveVertical += 1;
		Player.instance.state.moveHorizontal -= 1;
	}

	public void FirePress ()
	{		
		Player.instance.state.isFire = true;

		// Firing is still switched on without a target; the player only gets a white notice.
		if(Player.instance.state.target == null)
		{
			GameMode.instance.ui.output.Add(StringTable.instance.GetString("noTarget"), Color.white, 0.2f);
		}
	}
	
	public void FireRelease ()
	{
		Player.instance.state.isFire = false;		
	}
	
	public void Erect ()
	{
		// DontRequireReceiver keeps the call silent when no component handles StandErect.
		Player.instance.SendMessage("StandErect", SendMessageOptions.DontRequireReceiver);
	}

	public void FindTarget ()
	{
		ObjectState target;
		ObjectState me = Player.instance.state;

		if (FindPlayerNearTarget(out target) && me.target != target)
		{
			if (me.target)
			{
				// The message names match ChangeMaterial's Default and Target, which restore the
				// old target's material and highlight the new one.
				me.target.BroadcastMessage("Default");
			}
			me.target = target;
			me.target.BroadcastMessage("Target");
		}
	}

	public void Skill ()
	{
		// The server is told first, then the player's object receives the selected skill.
		Server.instance.ActiveSkill ();
		Player.instance.state.gameObject.SendMessage("ActiveSkill", ServerData.instance.selectSkill);
	}
}
