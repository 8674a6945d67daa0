/*
 * Holds the factory screen's widget references: menu, start button, resource counters, crew slot,
 * invite marker and arm animation. SelectMenu stores the chosen menu type and forwards it to the
 * main menu so its buttons switch. Start hides every object in unusebleUI.
 */
using UnityEngine;

public class UIInterfaceFactoryMain : MonoBehaviour
{
	[System.Serializable]
	public class CrewSlot
	{
		public UIWidget		widget		= null;
		public UISprite		character	= null;
	}

	public UIInterfaceFactoryMainMenu	mainMenu;

	public UIButton					startButton;

	public UIInterfaceFactoryPoint	oil;
	public UIInterfaceFactoryPoint	gp;
	public UIInterfaceFactoryPoint	jem;

	public UIInterfaceFactoryPoint	copper;
	public UIInterfaceFactoryPoint	iron;
	public UIInterfaceFactoryPoint	aluminium;
	public UIInterfaceFactoryPoint	titanium;

	public GameObject[]				unusebleUI;
	public CrewSlot					crew;

	public UISprite					inviteAlram;


	public UIInterfaceRobotArmsAnimation robotArmsAnim;

	public FactoryMenuType menuType { get; set; }

	public void SelectMenu( FactoryMenuType type )
	{
		this.menuType = type;
		this.mainMenu.SelectMenu( type );
	}

	void Start()
	{
		foreach( GameObject obj in this.unusebleUI )
			NGUITools.SetActive( obj, false );
	}
}
