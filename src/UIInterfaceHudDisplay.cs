using UnityEngine;

/// <summary>
/// A tank's name and hp HUD; damage numbers pop up on it.
/// </summary>
public class UIInterfaceHudDisplay : MonoBehaviour
{
	public UILabel userName;
	public UISprite hpBar;
	public UISlider hp;

	// Seconds a damage number stays.
	public float damageTime = 1.0f;

	/// <summary>
	/// Shows the damage as a hit label coloured by the side hit: front white, side yellow, back
	/// red, a tick grey, a ram orange.
	/// </summary>
	public void AddHudDamage(int damage, Defined.HitType type)
	{
		GameObject go = NGUITools.AddChild(gameObject, Shared.hitUILabel);
		UILabel label = go.GetComponentInChildren<UILabel>();
		if (label != null)
		{
			label.text = damage.ToString();
			switch (type)
			{
				case Defined.HitType.FRONT: label.color = Color.white; break;
				case Defined.HitType.SIDE: label.color = Color.yellow; break;
				case Defined.HitType.BACK: label.color = Color.red; break;
				case Defined.HitType.TICK: label.color = Color.gray; break;
				case Defined.HitType.RAM: label.color = new Color(1.0f, 0.5f, 0.0f); break;
			}
		}

		Destroy(go, damageTime);
	}
}
