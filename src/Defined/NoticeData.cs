using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The notice pages shown after login.
	/// </summary>
	public class NoticeData
	{
		public List<NoticeInfo> infos = new List<NoticeInfo>();
	}
}
