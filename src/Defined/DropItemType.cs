namespace Defined
{
	/// <summary>
	/// Items a destroyed tank can drop.
	/// </summary>
	public enum DropItemType
	{
		NONE,
		HEAL_KEAT,
		SKILL_POINT,
		NOS,
		COPPER,
		IRON,
		GOLD,
		CANDY,
		PUMPKIN,
	}
}
