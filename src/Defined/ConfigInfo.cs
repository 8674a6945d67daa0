/*
 * Sent as the last member of XMLDataSet. CustomMarshaler writes these floats and ints in
 * declaration order, so adding or moving a field shifts every value read after it.
 */
using System;
using System.Collections.Generic;

namespace Defined
{
	/// <summary>
	/// Game settings of the data set.
	/// </summary>
	public class ConfigInfo
	{
		public float controlDiffHorizontal;
		public float controlDiffVertical;
		public float camInitDistance;
		public float camInitElevationAngle;
		public float camInitTraverseAngle;
		public float camInitLookAtDistance;
		public int ingameAPCRewardCopperChance;
		public int ingameAPCRewardIronChance;
		public float minFireTime;
		public int maxLoadingImage;
		public int maxLoadingLabel;
	}
}
