namespace Defined
{
	/// <summary>
	/// Tank ranks, A the first.
	/// </summary>
	public enum TankRank
	{
		A,
		B,
		C,
		D,
		E,
		F,
		G,
	}
}
