/// <summary>
/// The factory's menu tabs; the scene stores the value on each tab button.
/// </summary>
public enum FactoryMenuType
{
	MAIN,
	TANK,
	LAB,
	CREW,
	SHOP,
	SOCIAL,
	RANKING,
	OPTION,
	LOBBY,
}
