namespace Defined
{
	/// <summary>
	/// Changes to the AI slots of a room.
	/// </summary>
	public enum AICommand
	{
		AC_CREATE,
		AC_DELETE,
	}
}
