using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// A date and hour as the server sends it.
	/// </summary>
	public class PnTimeInfo
	{
		public int year;
		public int month;
		public int day;
		public int hour;
	}
}
