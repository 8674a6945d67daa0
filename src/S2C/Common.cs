/*
 * Declares the numeric RMI identifiers for one set of remote calls as constants of the library's
 * RmiID type, and gathers them into one static array. A sender writes such an ID at the head of a
 * message and a receiver switches on it to pick the handler. So an ID's value, not its name, is
 * what crosses the network, and both ends must agree on every number.
 */
using Nettention.Proud;

namespace S2C
{
	// Common part of proxy and stub.
	class Common
	{
		/// <summary>
		/// Values run consecutively from 1001 to 1078, one per call, giving 78 IDs. Each value is
		/// distinct, and reusing one would make two calls impossible to tell apart for a receiver
		/// that switches on the ID.
		/// </summary>
		public const RmiID VersionReq = (RmiID)1001;
		public const RmiID JoinResult = (RmiID)1002;
		public const RmiID LoginResult = (RmiID)1003;
		public const RmiID UserInfo = (RmiID)1004;
		public const RmiID UserInfoFail = (RmiID)1005;
		public const RmiID Matching = (RmiID)1006;
		public const RmiID CancelMatching = (RmiID)1007;
		public const RmiID RoomInfo = (RmiID)1008;
		public const RmiID RoomAIInfo = (RmiID)1009;
		public const RmiID ChangeRoomInfo = (RmiID)1010;
		public const RmiID ChangeRoomMap = (RmiID)1011;
		public const RmiID ChangeRoomAIRank = (RmiID)1012;
		public const RmiID RoomMemberInfo = (RmiID)1013;
		public const RmiID RoomMemberSkill = (RmiID)1014;
		public const RmiID SetIdentifier = (RmiID)1015;
		public const RmiID LeaveRoom = (RmiID)1016;
		public const RmiID Ready = (RmiID)1017;
		public const RmiID CancelReady = (RmiID)1018;
		public const RmiID StartMatch = (RmiID)1019;
		public const RmiID LoadComplete = (RmiID)1020;
		public const RmiID PlayMatch = (RmiID)1021;
		public const RmiID Dead = (RmiID)1022;
		public const RmiID AIDead = (RmiID)1023;
		public const RmiID Regen = (RmiID)1024;
		public const RmiID ResultMatch = (RmiID)1025;
		public const RmiID IngameBroadcastMessage = (RmiID)1026;
		public const RmiID DailyReward = (RmiID)1027;
		public const RmiID UpdateOil = (RmiID)1028;
		public const RmiID UpdateOilMax = (RmiID)1029;
		public const RmiID UpdateGold = (RmiID)1030;
		public const RmiID UpdateRank = (RmiID)1031;
		public const RmiID UpdateCash = (RmiID)1032;
		public const RmiID UpdateTankRank = (RmiID)1033;
		public const RmiID UpdateNickname = (RmiID)1034;
		public const RmiID UpdateTankCommand = (RmiID)1035;
		public const RmiID UpdateMetal = (RmiID)1036;
		public const RmiID UpdateMap = (RmiID)1037;
		public const RmiID UpdateFriendInfo = (RmiID)1038;
		public const RmiID CancelTankCommand = (RmiID)1039;
		public const RmiID CreateCard = (RmiID)1040;
		public const RmiID CancelCreateCard = (RmiID)1041;
		public const RmiID UpdateTankCrewChange = (RmiID)1042;
		public const RmiID CancelTankCrewChange = (RmiID)1043;
		public const RmiID AchieveComplete = (RmiID)1044;
		public const RmiID UpdateBuyShopResource = (RmiID)1045;
		public const RmiID CancelBuyShopResource = (RmiID)1046;
		public const RmiID FailedTankPartReinforce = (RmiID)1047;
		public const RmiID SuccessSellCard = (RmiID)1048;
		public const RmiID CancelSellCard = (RmiID)1049;
		public const RmiID UpdateNoticeData = (RmiID)1050;
		public const RmiID SuccessBuyStarterKit = (RmiID)1051;
		public const RmiID CancelBuyStarterKit = (RmiID)1052;
		/// <summary>
		/// Changing any of these numbers changes the wire format. A peer built with the old value
		/// would read the message as a different call or as an unknown one.
		/// </summary>
		public const RmiID UpdateAIPlayer = (RmiID)1053;
		public const RmiID UpdateAIIdentifier = (RmiID)1054;
		public const RmiID UpdateAIInfo = (RmiID)1055;
		public const RmiID UpdateWaveInfo = (RmiID)1056;
		public const RmiID ResultVerify = (RmiID)1057;
		public const RmiID UpdateRankingData = (RmiID)1058;
		public const RmiID UpdateRankingUser = (RmiID)1059;
		public const RmiID UpdateRankingFriends = (RmiID)1060;
		public const RmiID NotifyMemberLeave = (RmiID)1061;
		public const RmiID UpdateMailbox = (RmiID)1062;
		public const RmiID UpdateSearchID = (RmiID)1063;
		public const RmiID UpdateAddFriend = (RmiID)1064;
		public const RmiID UpdateRemoveFriend = (RmiID)1065;
		public const RmiID UpdateRankingOtherPlayer = (RmiID)1066;
		public const RmiID UpdateSetNewPassword = (RmiID)1067;
		public const RmiID UpdateMailCount = (RmiID)1068;
		public const RmiID UpdatePremiumService = (RmiID)1069;
		public const RmiID UpdateMyFriendOnServer = (RmiID)1070;
		public const RmiID UpdateResultDuplicateLogin = (RmiID)1071;
		public const RmiID UpdateTutorialReward = (RmiID)1072;
		public const RmiID SendInviteMessage = (RmiID)1073;
		public const RmiID UpdateInviteRoomInfo = (RmiID)1074;
		/// <summary>
		/// The name is used as it stands. Only the number 1075 travels in messages, so renaming the
		/// constant alone leaves the protocol unchanged.
		/// </summary>
		public const RmiID FaildJoinInivteRoom = (RmiID)1075;
		public const RmiID UpdateProductBuys = (RmiID)1076;
		public const RmiID UpdateRecodeData = (RmiID)1077;
		/// <summary>
		/// Last ID of the range. Adding a call here also needs an entry at the end of RmiIDList
		/// below, because that array is written out by hand and not derived from the constants.
		/// </summary>
		public const RmiID UpdateRaidTimeLimit = (RmiID)1078;


		/// <summary>
		/// Lists all 78 IDs declared above, in declaration order. Proxies and stubs in this program
		/// return such a table from GetRmiIDList to report the IDs they use, so an ID left out here
		/// is not reported even though its constant exists. The field is static and not readonly,
		/// so any write to it changes the list for every user.
		/// </summary>
		public static RmiID[] RmiIDList = new RmiID[]{
			VersionReq,
			JoinResult,
			LoginResult,
			UserInfo,
			UserInfoFail,
			Matching,
			CancelMatching,
			RoomInfo,
			RoomAIInfo,
			ChangeRoomInfo,
			ChangeRoomMap,
			ChangeRoomAIRank,
			RoomMemberInfo,
			RoomMemberSkill,
			SetIdentifier,
			LeaveRoom,
			Ready,
			CancelReady,
			StartMatch,
			LoadComplete,
			PlayMatch,
			Dead,
			AIDead,
			Regen,
			ResultMatch,
			IngameBroadcastMessage,
			DailyReward,
			UpdateOil,
			UpdateOilMax,
			UpdateGold,
			UpdateRank,
			UpdateCash,
			UpdateTankRank,
			UpdateNickname,
			UpdateTankCommand,
			UpdateMetal,
			UpdateMap,
			UpdateFriendInfo,
			CancelTankCommand,
			CreateCard,
			CancelCreateCard,
			UpdateTankCrewChange,
			CancelTankCrewChange,
			AchieveComplete,
			UpdateBuyShopResource,
			CancelBuyShopResource,
			FailedTankPartReinforce,
			SuccessSellCard,
			CancelSellCard,
			UpdateNoticeData,
			SuccessBuyStarterKit,
			CancelBuyStarterKit,
			UpdateAIPlayer,
			UpdateAIIdentifier,
			UpdateAIInfo,
			UpdateWaveInfo,
			ResultVerify,
			UpdateRankingData,
			UpdateRankingUser,
			UpdateRankingFriends,
			NotifyMemberLeave,
			UpdateMailbox,
			UpdateSearchID,
			UpdateAddFriend,
			UpdateRemoveFriend,
			UpdateRankingOtherPlayer,
			UpdateSetNewPassword,
			UpdateMailCount,
			UpdatePremiumService,
			UpdateMyFriendOnServer,
			UpdateResultDuplicateLogin,
			UpdateTutorialReward,
			SendInviteMessage,
			UpdateInviteRoomInfo,
			FaildJoinInivteRoom,
			UpdateProductBuys,
			UpdateRecodeData,
			UpdateRaidTimeLimit
		};
	}
}
