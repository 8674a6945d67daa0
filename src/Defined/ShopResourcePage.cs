namespace Defined
{
	/// <summary>
	/// What a shop item sells.
	/// </summary>
	public enum ShopResourcePage
	{
		GEM,
		GOLD,
		OIL,
		COPPER,
		IRON,
		ALUMINIUM,
		TITANIUM,
	}
}
