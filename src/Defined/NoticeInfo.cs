using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// One notice page; lines are separated by [endl].
	/// </summary>
	public class NoticeInfo
	{
		public string text;
	}
}
