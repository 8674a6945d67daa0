namespace Defined
{
	/// <summary>
	/// Where or how a tank was hit.
	/// </summary>
	public enum HitType
	{
		FRONT,
		SIDE,
		BACK,
		TICK,
		RAM,
	}
}
