/*
 * Assigns each request a fixed ProudNet RmiID, numbered consecutively from 2001 to 2050, and
 * gathers all fifty into RmiIDList in declaration order. Because the IDs are compile-time
 * constants, their numbers are copied into the code that uses them, so renumbering one means
 * rebuilding everything that refers to it.
 */
using Nettention.Proud;

namespace C2S
{
	// client to server requests
	class Common
	{
		/// <summary>
		/// Numbering starts at 2001 and rises by one per request. A new request would take the next
		/// number, 2051, so that no two requests share an ID.
		/// </summary>
		public const RmiID VersionAsk = (RmiID)2001;
		public const RmiID Login = (RmiID)2002;
		public const RmiID CheckDuplicateLogin = (RmiID)2003;
		public const RmiID CreateCard = (RmiID)2004;
		public const RmiID RequestMatch = (RmiID)2005;
		public const RmiID CancelMatch = (RmiID)2006;
		public const RmiID RequestReady = (RmiID)2007;
		public const RmiID CancelReady = (RmiID)2008;
		public const RmiID LeaveRoom = (RmiID)2009;
		public const RmiID RequestLoadComplete = (RmiID)2010;
		public const RmiID RequestDead = (RmiID)2011;
		public const RmiID RequestTankRepair = (RmiID)2012;
		public const RmiID RequestTankPurchase = (RmiID)2013;
		public const RmiID RequestTankReinforce = (RmiID)2014;
		public const RmiID RequestTankCrewChange = (RmiID)2015;
		public const RmiID RequestChangeRoomMap = (RmiID)2016;
		public const RmiID RequestChangeRoomAIRank = (RmiID)2017;
		public const RmiID RequestPurchaseVerification = (RmiID)2018;
		public const RmiID RequestBuyShopResource = (RmiID)2019;
		public const RmiID RequestSellCard = (RmiID)2020;
		public const RmiID RequestChangeNickname = (RmiID)2021;
		public const RmiID RequestAutoStart = (RmiID)2022;
		public const RmiID SelectSkill = (RmiID)2023;
		public const RmiID ApplicationPause = (RmiID)2024;
		public const RmiID RequestBanPlayer = (RmiID)2025;
		public const RmiID RequestNoticeData = (RmiID)2026;
		public const RmiID RequestBuyPackage = (RmiID)2027;
		public const RmiID RequestGetRewardItem = (RmiID)2028;
		public const RmiID RequestAddAI = (RmiID)2029;
		public const RmiID RequestInviteFriend = (RmiID)2030;
		public const RmiID RequestDeleteAI = (RmiID)2031;
		public const RmiID RequestAIDead = (RmiID)2032;
		public const RmiID RequestRanking = (RmiID)2033;
		public const RmiID RequestMemberLeave = (RmiID)2034;
		public const RmiID RequestUserMail = (RmiID)2035;
		public const RmiID ModeCommand = (RmiID)2036;
		public const RmiID RequestSelectMailItem = (RmiID)2037;
		public const RmiID RequestSearchID = (RmiID)2038;
		public const RmiID RequestAddFriend = (RmiID)2039;
		public const RmiID RequestRemoveFriend = (RmiID)2040;
		public const RmiID RequestSetNewPassword = (RmiID)2041;
		public const RmiID RequestMyFriendOnServer = (RmiID)2042;
		public const RmiID ClearTutorial = (RmiID)2043;
		public const RmiID NotifyStageGenInfo = (RmiID)2044;
		public const RmiID RequestUpdateFriendInfo = (RmiID)2045;
		public const RmiID RequestPlayerInvite = (RmiID)2046;
		public const RmiID AcceptInvite = (RmiID)2047;
		public const RmiID RequestInviteRoomInfo = (RmiID)2048;
		public const RmiID ReqeustCompleteRewardVideo = (RmiID)2049;
		/// <summary>
		/// This is the last ID in the range, so the constants cover 2001 through 2050 with no gaps.
		/// </summary>
		public const RmiID RequestBillingDebug = (RmiID)2050;

		/// <summary>
		/// Lists all fifty IDs in the same order as the constants, so index i holds 2001 + i. For
		/// example, index 0 is VersionAsk (2001) and index 49 is RequestBillingDebug (2050). The
		/// array is built from the constants by a static initializer before the field is first
		/// read. A constant added above is not included unless it is also appended here.
		/// </summary>
		public static RmiID[] RmiIDList = new RmiID[]
		{
			VersionAsk,
			Login,
			CheckDuplicateLogin,
			CreateCard,
			RequestMatch,
			CancelMatch,
			RequestReady,
			CancelReady,
			LeaveRoom,
			RequestLoadComplete,
			RequestDead,
			RequestTankRepair,
			RequestTankPurchase,
			RequestTankReinforce,
			RequestTankCrewChange,
			RequestChangeRoomMap,
			RequestChangeRoomAIRank,
			RequestPurchaseVerification,
			RequestBuyShopResource,
			RequestSellCard,
			RequestChangeNickname,
			RequestAutoStart,
			SelectSkill,
			ApplicationPause,
			RequestBanPlayer,
			RequestNoticeData,
			RequestBuyPackage,
			RequestGetRewardItem,
			RequestAddAI,
			RequestInviteFriend,
			RequestDeleteAI,
			RequestAIDead,
			RequestRanking,
			RequestMemberLeave,
			RequestUserMail,
			ModeCommand,
			RequestSelectMailItem,
			RequestSearchID,
			RequestAddFriend,
			RequestRemoveFriend,
			RequestSetNewPassword,
			RequestMyFriendOnServer,
			ClearTutorial,
			NotifyStageGenInfo,
			RequestUpdateFriendInfo,
			RequestPlayerInvite,
			AcceptInvite,
			RequestInviteRoomInfo,
			ReqeustCompleteRewardVideo,
			RequestBillingDebug,
		};
	}
}
