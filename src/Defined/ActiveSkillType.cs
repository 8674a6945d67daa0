namespace Defined
{
	/// <summary>
	/// The active skills.
	/// </summary>
	public enum ActiveSkillType
	{
		BASH,
		BOMBARDMENT,
		GOLIATH,
	}
}
