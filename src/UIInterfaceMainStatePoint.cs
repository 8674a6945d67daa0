using UnityEngine;

/// <summary>
/// One score row of the status bar: a team or a player with its points.
/// </summary>
public class UIInterfaceMainStatePoint : MonoBehaviour
{
	public UIWidget widget;
	public UISprite rank;
	public UISprite sprite;
	public new UILabel name;
	public UILabel point;
}
