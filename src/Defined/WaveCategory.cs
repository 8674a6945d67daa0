namespace Defined
{
	/// <summary>
	/// Kinds of wave groups.
	/// </summary>
	public enum WaveCategory
	{
		WC_COMMON,
		WC_BOSS,
		WC_TRUCK,
	}
}
