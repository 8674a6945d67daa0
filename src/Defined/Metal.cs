namespace Defined
{
	/// <summary>
	/// The metals.
	/// </summary>
	public enum Metal
	{
		NONE,
		COPPER,
		IRON,
		ALUMINIUM,
		TITANIUM,
	}
}
