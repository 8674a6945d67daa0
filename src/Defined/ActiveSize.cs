namespace Defined
{
	/// <summary>
	/// Size class of a tank.
	/// </summary>
	public enum ActiveSize
	{
		SMALL,
		MEDIUM,
		LARGE,
	}
}
