using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// The match result as the stage's ResultMatch receives it.
	/// </summary>
	public struct ResultMatchInfo
	{
		public MvpInfo mvp;
		public ResultInfo result;
	}
}
