namespace Defined
{
	/// <summary>
	/// Card backgrounds; the lower-cased name is the sprite suffix.
	/// </summary>
	public enum CardBgType
	{
		NORMAL,
		RARE,
		UNIQUE,
	}
}
