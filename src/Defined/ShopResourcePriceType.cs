namespace Defined
{
	/// <summary>
	/// What a shop item is paid with.
	/// </summary>
	public enum ShopResourcePriceType
	{
		GEM,
		MONEY,
	}
}
