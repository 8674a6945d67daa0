/// <summary>
/// This client's version, and whether the server's current version lets it play.
/// </summary>
public static class GameVersion
{
	public const int MAJOR = 1;
	public const int MINOR = 0;
	public const int BUILD = 0;

	public static string GetVersionString()
	{
		return MAJOR + "." + MINOR + "." + BUILD;
	}

	/// <summary>
	/// The client plays when it is at least the version the server requires.
	/// </summary>
	public static bool isPlayAble(Defined.VersionInfo ver)
	{
		if (MAJOR != ver.major)
			return MAJOR > ver.major;
		if (MINOR != ver.minor)
			return MINOR > ver.minor;
		return BUILD >= ver.build;
	}
}
