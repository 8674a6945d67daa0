namespace Defined
{
	/// <summary>
	/// The player's location: language and store prices.
	/// </summary>
	public enum LoactionType
	{
		KOREA,
		TAIPEI,
		LATINO_AMERICA,
	}
}
