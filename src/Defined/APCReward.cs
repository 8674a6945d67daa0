namespace Defined
{
	/// <summary>
	/// What a destroyed APC gives.
	/// </summary>
	public enum APCReward
	{
		AR_METAL_RANDOM,
		AR_GOLD,
	}
}
