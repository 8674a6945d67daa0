namespace Defined
{
	/// <summary>
	/// What an achievement gives.
	/// </summary>
	public enum AchieveRewardType
	{
		AR_GP,
		AR_OIL,
		AR_UNLOCK_RANK,
		AR_TANK,
		AR_GEM,
		AR_COPPER,
		AR_IRON,
	}
}
