using UnityEngine;

/// <summary>
/// A tank's team flag HUD.
/// </summary>
public class UIInterfaceHudInfo : MonoBehaviour
{
	public UISprite teamFlag;
}
