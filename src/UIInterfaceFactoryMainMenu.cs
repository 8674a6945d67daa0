/*
 * Highlights each button whose type matches the chosen menu and resets all the others; buttons
 * that share a type all highlight.
 */
using UnityEngine;

public class UIInterfaceFactoryMainMenu : MonoBehaviour
{
	public UIInterfaceFactoryMainMenuButton[] menus;
	public UISprite exclam;

	public void SelectMenu( FactoryMenuType menuType )
	{
		foreach( UIInterfaceFactoryMainMenuButton menu in this.menus )
		{
			// 선택 될메뉴가 아니면 선택 해제
			if( menu.type == menuType )
				menu.Selected ();
			else
				menu.Unselected ();
		}
	}
}
