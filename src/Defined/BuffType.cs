namespace Defined
{
	/// <summary>
	/// What a buff changes.
	/// </summary>
	public enum BuffType
	{
		SIGHT,
	}
}
