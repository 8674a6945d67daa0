using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The game version the server accepts.
	/// </summary>
	public class VersionInfo
	{
		public int major;
		public int minor;
		public int build;
	}
}
