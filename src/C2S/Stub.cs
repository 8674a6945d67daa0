/*
 * Dispatches client-to-server remote calls that arrive through ProudNet. ProcessReceivedMessage
 * reads an RmiID from each received message, picks the matching case, unmarshals that call's
 * arguments in a fixed order and invokes the public delegate field for the call. Every delegate
 * field starts as a lambda returning false, so until other code assigns a real handler, an
 * arriving call only raises the core's not-implemented warning. Each case can also report the call
 * and its arguments through NotifyCallFromStub. When profiling is on, each case brackets the
 * handler with before and after summaries that carry the elapsed milliseconds. An unreadable or
 * unknown ID rewinds the read position and returns false; a recognized ID returns true.
 */
using System;
using Nettention.Proud;

namespace C2S
{
	/// <summary>
	/// Client to server stub implementation. 
	/// </summary>
	internal class Stub : Nettention.Proud.RmiStub
    {
		// Definition of RMI name
		const string RmiName_VersionAsk = "VersionAsk";
		/// <summary>
		/// Holds the same text as RmiName_VersionAsk and names the first call in this set, whose ID
		/// is 2001.
		/// </summary>
		const string RmiName_First = "VersionAsk";
		/// <summary>
		/// Name reported with ID 2002 to the post-read check, the call log, both profiling
		/// summaries and the not-implemented warning.
		/// </summary>
		const string RmiName_Login = "Login";
		/// <summary>
		/// Name reported with ID 2003; that call carries no arguments, so its log text is always
		/// empty.
		/// </summary>
		const string RmiName_CheckDuplicateLogin = "CheckDuplicateLogin";
		/// <summary>
		/// Name reported with ID 2004, whose single int argument is logged as its decimal text
		/// followed by a comma.
		/// </summary>
		const string RmiName_CreateCard = "CreateCard";
		/// <summary>
		/// Name reported with ID 2005, the only call here that reads two ints followed by a bool.
		/// </summary>
		const string RmiName_RequestMatch = "RequestMatch";
		/// <summary>
		/// Name reported with ID 2006, an argument-less call.
		/// </summary>
		const string RmiName_CancelMatch = "CancelMatch";
		/// <summary>
		/// Name reported with ID 2007, an argument-less call.
		/// </summary>
		const string RmiName_RequestReady = "RequestReady";
		/// <summary>
		/// Name reported with ID 2008, an argument-less call.
		/// </summary>
		const string RmiName_CancelReady = "CancelReady";
		/// <summary>
		/// Name reported with ID 2009, an argument-less call.
		/// </summary>
		const string RmiName_LeaveRoom = "LeaveRoom";
		/// <summary>
		/// Name reported with ID 2010, an argument-less call.
		/// </summary>
		const string RmiName_RequestLoadComplete = "RequestLoadComplete";
		/// <summary>
		/// Name reported with ID 2011, whose one int argument is named killer.
		/// </summary>
		const string RmiName_RequestDead = "RequestDead";
		/// <summary>
		/// Name reported with ID 2012, whose one int argument is named type.
		/// </summary>
		const string RmiName_RequestTankRepair = "RequestTankRepair";
		/// <summary>
		/// Name reported with ID 2013, whose one int argument is named type.
		/// </summary>
		const string RmiName_RequestTankPurchase = "RequestTankPurchase";
		/// <summary>
		/// Name reported with ID 2014, read as tankType, partType, then isGem.
		/// </summary>
		const string RmiName_RequestTankReinforce = "RequestTankReinforce";
		/// <summary>
		/// Name reported with ID 2015, read as a Guid followed by an int.
		/// </summary>
		const string RmiName_RequestTankCrewChange = "RequestTankCrewChange";
		/// <summary>
		/// Name reported with ID 2016, one int argument.
		/// </summary>
		const string RmiName_RequestChangeRoomMap = "RequestChangeRoomMap";
		/// <summary>
		/// Name reported with ID 2017, one int argument.
		/// </summary>
		const string RmiName_RequestChangeRoomAIRank = "RequestChangeRoomAIRank";
		/// <summary>
		/// Name reported with ID 2018, read as two strings followed by an int.
		/// </summary>
		const string RmiName_RequestPurchaseVerification = "RequestPurchaseVerification";
		/// <summary>
		/// Name reported with ID 2019, read as an int followed by a string.
		/// </summary>
		const string RmiName_RequestBuyShopResource = "RequestBuyShopResource";
		/// <summary>
		/// Name reported with ID 2020, one Guid argument.
		/// </summary>
		const string RmiName_RequestSellCard = "RequestSellCard";
		/// <summary>
		/// Name reported with ID 2021, one string argument.
		/// </summary>
		const string RmiName_RequestChangeNickname = "RequestChangeNickname";
		/// <summary>
		/// Name reported with ID 2022, an argument-less call.
		/// </summary>
		const string RmiName_RequestAutoStart = "RequestAutoStart";
		/// <summary>
		/// Name reported with ID 2023, one int argument.
		/// </summary>
		const string RmiName_SelectSkill = "SelectSkill";
		/// <summary>
		/// Name reported with ID 2024, an argument-less call.
		/// </summary>
		const string RmiName_ApplicationPause = "ApplicationPause";
		/// <summary>
		/// Name reported with ID 2025, one int argument.
		/// </summary>
		const string RmiName_RequestBanPlayer = "RequestBanPlayer";
		/// <summary>
		/// Name reported with ID 2026, an argument-less call.
		/// </summary>
		const string RmiName_RequestNoticeData = "RequestNoticeData";
		/// <summary>
		/// Name reported with ID 2027, read as an int followed by a string, the same layout as ID
		/// 2019.
		/// </summary>
		const string RmiName_RequestBuyPackage = "RequestBuyPackage";
		/// <summary>
		/// Name reported with ID 2028, two ints.
		/// </summary>
		const string RmiName_RequestGetRewardItem = "RequestGetRewardItem";
		/// <summary>
		/// Name reported with ID 2029, one int slot argument.
		/// </summary>
		const string RmiName_RequestAddAI = "RequestAddAI";
		/// <summary>
		/// Name reported with ID 2030, one int slot argument.
		/// </summary>
		const string RmiName_RequestInviteFriend = "RequestInviteFriend";
		/// <summary>
		/// Name reported with ID 2031, one int slot argument, the same layout as ID 2029.
		/// </summary>
		const string RmiName_RequestDeleteAI = "RequestDeleteAI";
		/// <summary>
		/// Name reported with ID 2032, three ints.
		/// </summary>
		const string RmiName_RequestAIDead = "RequestAIDead";
		/// <summary>
		/// Name reported with ID 2033, one int argument.
		/// </summary>
		const string RmiName_RequestRanking = "RequestRanking";
		/// <summary>
		/// Name reported with ID 2034, an argument-less call.
		/// </summary>
		const string RmiName_RequestMemberLeave = "RequestMemberLeave";
		/// <summary>
		/// Name reported with ID 2035, one int argument.
		/// </summary>
		const string RmiName_RequestUserMail = "RequestUserMail";
		/// <summary>
		/// Name reported with ID 2036, one int argument.
		/// </summary>
		const string RmiName_ModeCommand = "ModeCommand";
		/// <summary>
		/// Name reported with ID 2037, one Guid argument.
		/// </summary>
		const string RmiName_RequestSelectMailItem = "RequestSelectMailItem";
		/// <summary>
		/// Name reported with ID 2038, one string argument.
		/// </summary>
		const string RmiName_RequestSearchID = "RequestSearchID";
		/// <summary>
		/// Name reported with ID 2039, read as a string followed by an int.
		/// </summary>
		const string RmiName_RequestAddFriend = "RequestAddFriend";
		/// <summary>
		/// Name reported with ID 2040, one string argument.
		/// </summary>
		const string RmiName_RequestRemoveFriend = "RequestRemoveFriend";
		/// <summary>
		/// Name reported with ID 2041; its single string argument is logged only as ***.
		/// </summary>
		const string RmiName_RequestSetNewPassword = "RequestSetNewPassword";
		/// <summary>
		/// Name reported with ID 2042, an argument-less call.
		/// </summary>
		const string RmiName_RequestMyFriendOnServer = "RequestMyFriendOnServer";
		/// <summary>
		/// Name reported with ID 2043, one int argument.
		/// </summary>
		const string RmiName_ClearTutorial = "ClearTutorial";
		/// <summary>
		/// Name reported with ID 2044, read as a byte followed by a bool.
		/// </summary>
		const string RmiName_NotifyStageGenInfo = "NotifyStageGenInfo";
		/// <summary>
		/// Name reported with ID 2045, an argument-less call.
		/// </summary>
		const string RmiName_RequestUpdateFriendInfo = "RequestUpdateFriendInfo";
		/// <summary>
		/// Name reported with ID 2046, one Guid argument.
		/// </summary>
		const string RmiName_RequestPlayerInvite = "RequestPlayerInvite";
		/// <summary>
		/// Name reported with ID 2047, two ints.
		/// </summary>
		const string RmiName_AcceptInvite = "AcceptInvite";
		/// <summary>
		/// Name reported with ID 2048, an argument-less call.
		/// </summary>
		const string RmiName_RequestInviteRoomInfo = "RequestInviteRoomInfo";
		/// <summary>
		/// Name reported with ID 2049, an argument-less call; the spelling must match the delegate
		/// field it labels.
		/// </summary>
		const string RmiName_ReqeustCompleteRewardVideo = "ReqeustCompleteRewardVideo";
		/// <summary>
		/// Name reported with ID 2050, the call with the most arguments here: five strings.
		/// </summary>
		const string RmiName_RequestBillingDebug = "RequestBillingDebug";

		/// <summary>
		/// Delegate type for C2S.VersionAsk.
		/// </summary>
		public delegate bool VersionAskDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.VersionAsk.
		/// </summary>
		public VersionAskDelegate VersionAsk = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default handler for ID 2001; returning false makes ProcessReceivedMessage call
			// ShowNotImplementedRmiWarning until a real handler is assigned to VersionAsk.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.Login.
		/// </summary>
		public delegate bool LoginDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string id,
			string pwd,
			int mode);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.Login.
		/// </summary>
		public LoginDelegate Login = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string id,
			string pwd,
			int mode
		) => {
			// Default for ID 2002; a replacement receives id, pwd and mode exactly as read, with
			// pwd unmasked, and should return true to suppress the not-implemented warning.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.CheckDuplicateLogin.
		/// </summary>
		public delegate bool CheckDuplicateLoginDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.CheckDuplicateLogin.
		/// </summary>
		public CheckDuplicateLoginDelegate CheckDuplicateLogin = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2003; the false result is the only signal that no handler is set,
			// since the stub ignores the return value otherwise.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.CreateCard.
		/// </summary>
		public delegate bool CreateCardDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.CreateCard.
		/// </summary>
		public CreateCardDelegate CreateCard = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type
		) => {
			// Default for ID 2004; the type argument is passed through without any range check in
			// this stub.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestMatch.
		/// </summary>
		public delegate bool RequestMatchDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int tanktype,
			int matchtype,
			bool isCreateRoom);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestMatch.
		/// </summary>
		public RequestMatchDelegate RequestMatch = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int tanktype,
			int matchtype,
			bool isCreateRoom
		) => {
			// Default for ID 2005; a replacement receives tanktype, matchtype and isCreateRoom in
			// the order they were read.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.CancelMatch.
		/// </summary>
		public delegate bool CancelMatchDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.CancelMatch.
		/// </summary>
		public CancelMatchDelegate CancelMatch = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2006; returning false only triggers the warning and does not make
			// ProcessReceivedMessage return false.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestReady.
		/// </summary>
		public delegate bool RequestReadyDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestReady.
		/// </summary>
		public RequestReadyDelegate RequestReady = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2007; replace it by assigning a lambda or method with the same
			// signature to RequestReady.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.CancelReady.
		/// </summary>
		public delegate bool CancelReadyDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.CancelReady.
		/// </summary>
		public CancelReadyDelegate CancelReady = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2008; the result is also measured by profiling, so the warning path
			// is timed too.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.LeaveRoom.
		/// </summary>
		public delegate bool LeaveRoomDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.LeaveRoom.
		/// </summary>
		public LeaveRoomDelegate LeaveRoom = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2009; a replacement can read rmiContext.relayed to tell whether the
			// call arrived relayed.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestLoadComplete.
		/// </summary>
		public delegate bool RequestLoadCompleteDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestLoadComplete.
		/// </summary>
		public RequestLoadCompleteDelegate RequestLoadComplete = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2010; no arguments besides the host and context reach the handler.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestDead.
		/// </summary>
		public delegate bool RequestDeadDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int killer);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestDead.
		/// </summary>
		public RequestDeadDelegate RequestDead = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int killer
		) => {
			// Default for ID 2011; killer arrives as read from the message, with no check in this
			// stub.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestTankRepair.
		/// </summary>
		public delegate bool RequestTankRepairDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestTankRepair.
		/// </summary>
		public RequestTankRepairDelegate RequestTankRepair = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type
		) => {
			// Default for ID 2012; type is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestTankPurchase.
		/// </summary>
		public delegate bool RequestTankPurchaseDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestTankPurchase.
		/// </summary>
		public RequestTankPurchaseDelegate RequestTankPurchase = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type
		) => {
			// Default for ID 2013; type is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestTankReinforce.
		/// </summary>
		public delegate bool RequestTankReinforceDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int tankType,
			int partType,
			bool isGem);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestTankReinforce.
		/// </summary>
		public RequestTankReinforceDelegate RequestTankReinforce = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int tankType,
			int partType,
			bool isGem
		) => {
			// Default for ID 2014; a replacement receives tankType, partType and isGem in read
			// order.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestTankCrewChange.
		/// </summary>
		public delegate bool RequestTankCrewChangeDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid crewID,
			int tankType);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestTankCrewChange.
		/// </summary>
		public RequestTankCrewChangeDelegate RequestTankCrewChange = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid crewID,
			int tankType
		) => {
			// Default for ID 2015; crewID is read as a Guid before tankType.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestChangeRoomMap.
		/// </summary>
		public delegate bool RequestChangeRoomMapDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int mapIndex);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestChangeRoomMap.
		/// </summary>
		public RequestChangeRoomMapDelegate RequestChangeRoomMap = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int mapIndex
		) => {
			// Default for ID 2016; mapIndex is forwarded without bounds checking here.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestChangeRoomAIRank.
		/// </summary>
		public delegate bool RequestChangeRoomAIRankDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiRank);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestChangeRoomAIRank.
		/// </summary>
		public RequestChangeRoomAIRankDelegate RequestChangeRoomAIRank = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiRank
		) => {
			// Default for ID 2017; aiRank is forwarded without bounds checking here.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestPurchaseVerification.
		/// </summary>
		public delegate bool RequestPurchaseVerificationDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string purchaseData,
			string signature,
			int indexPublicKey);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestPurchaseVerification.
		/// </summary>
		public RequestPurchaseVerificationDelegate RequestPurchaseVerification = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string purchaseData,
			string signature,
			int indexPublicKey
		) => {
			// Default for ID 2018; a replacement receives purchaseData, signature and
			// indexPublicKey as read.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestBuyShopResource.
		/// </summary>
		public delegate bool RequestBuyShopResourceDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int shopIndex,
			string orderId);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestBuyShopResource.
		/// </summary>
		public RequestBuyShopResourceDelegate RequestBuyShopResource = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int shopIndex,
			string orderId
		) => {
			// Default for ID 2019; shopIndex comes before orderId in the message.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestSellCard.
		/// </summary>
		public delegate bool RequestSellCardDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid cID);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestSellCard.
		/// </summary>
		public RequestSellCardDelegate RequestSellCard = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid cID
		) => {
			// Default for ID 2020; cID is a Guid read straight from the message.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestChangeNickname.
		/// </summary>
		public delegate bool RequestChangeNicknameDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string nickname);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestChangeNickname.
		/// </summary>
		public RequestChangeNicknameDelegate RequestChangeNickname = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string nickname
		) => {
			// Default for ID 2021; nickname is passed exactly as read, without trimming or
			// validation here.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestAutoStart.
		/// </summary>
		public delegate bool RequestAutoStartDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestAutoStart.
		/// </summary>
		public RequestAutoStartDelegate RequestAutoStart = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2022; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.SelectSkill.
		/// </summary>
		public delegate bool SelectSkillDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int skill);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.SelectSkill.
		/// </summary>
		public SelectSkillDelegate SelectSkill = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int skill
		) => {
			// Default for ID 2023; skill is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.ApplicationPause.
		/// </summary>
		public delegate bool ApplicationPauseDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.ApplicationPause.
		/// </summary>
		public ApplicationPauseDelegate ApplicationPause = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2024; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestBanPlayer.
		/// </summary>
		public delegate bool RequestBanPlayerDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int banID);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestBanPlayer.
		/// </summary>
		public RequestBanPlayerDelegate RequestBanPlayer = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int banID
		) => {
			// Default for ID 2025; banID is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestNoticeData.
		/// </summary>
		public delegate bool RequestNoticeDataDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestNoticeData.
		/// </summary>
		public RequestNoticeDataDelegate RequestNoticeData = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2026; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestBuyPackage.
		/// </summary>
		public delegate bool RequestBuyPackageDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int productIndex,
			string orderId);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestBuyPackage.
		/// </summary>
		public RequestBuyPackageDelegate RequestBuyPackage = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int productIndex,
			string orderId
		) => {
			// Default for ID 2027; productIndex comes before orderId, the same layout as ID 2019.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestGetRewardItem.
		/// </summary>
		public delegate bool RequestGetRewardItemDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type,
			int value);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestGetRewardItem.
		/// </summary>
		public RequestGetRewardItemDelegate RequestGetRewardItem = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type,
			int value
		) => {
			// Default for ID 2028; type comes before value.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestAddAI.
		/// </summary>
		public delegate bool RequestAddAIDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiSlot);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestAddAI.
		/// </summary>
		public RequestAddAIDelegate RequestAddAI = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiSlot
		) => {
			// Default for ID 2029; aiSlot is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestInviteFriend.
		/// </summary>
		public delegate bool RequestInviteFriendDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int slot);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestInviteFriend.
		/// </summary>
		public RequestInviteFriendDelegate RequestInviteFriend = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int slot
		) => {
			// Default for ID 2030; slot is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestDeleteAI.
		/// </summary>
		public delegate bool RequestDeleteAIDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiSlot);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestDeleteAI.
		/// </summary>
		public RequestDeleteAIDelegate RequestDeleteAI = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiSlot
		) => {
			// Default for ID 2031; aiSlot is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestAIDead.
		/// </summary>
		public delegate bool RequestAIDeadDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiSlot,
			int killer,
			int tankIndex);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestAIDead.
		/// </summary>
		public RequestAIDeadDelegate RequestAIDead = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int aiSlot,
			int killer,
			int tankIndex
		) => {
			// Default for ID 2032; a replacement receives aiSlot, killer and tankIndex in read
			// order.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestRanking.
		/// </summary>
		public delegate bool RequestRankingDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int index);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestRanking.
		/// </summary>
		public RequestRankingDelegate RequestRanking = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int index
		) => {
			// Default for ID 2033; index is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestMemberLeave.
		/// </summary>
		public delegate bool RequestMemberLeaveDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestMemberLeave.
		/// </summary>
		public RequestMemberLeaveDelegate RequestMemberLeave = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2034; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestUserMail.
		/// </summary>
		public delegate bool RequestUserMailDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int mode);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestUserMail.
		/// </summary>
		public RequestUserMailDelegate RequestUserMail = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int mode
		) => {
			// Default for ID 2035; mode is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.ModeCommand.
		/// </summary>
		public delegate bool ModeCommandDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int cmd);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.ModeCommand.
		/// </summary>
		public ModeCommandDelegate ModeCommand = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int cmd
		) => {
			// Default for ID 2036; cmd is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestSelectMailItem.
		/// </summary>
		public delegate bool RequestSelectMailItemDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid mid); 
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestSelectMailItem.
		/// </summary>
		public RequestSelectMailItemDelegate RequestSelectMailItem = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid mid
		) => {
			// Default for ID 2037; mid is a Guid read straight from the message.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestSearchID.
		/// </summary>
		public delegate bool RequestSearchIDDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string searchID);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestSearchID.
		/// </summary>
		public RequestSearchIDDelegate RequestSearchID = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string searchID
		) => {
			// Default for ID 2038; searchID is passed exactly as read.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestAddFriend.
		/// </summary>
		public delegate bool RequestAddFriendDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string nickname,
			int type);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestAddFriend.
		/// </summary>
		public RequestAddFriendDelegate RequestAddFriend = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string nickname,
			int type
		) => {
			// Default for ID 2039; nickname comes before type.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestRemoveFriend.
		/// </summary>
		public delegate bool RequestRemoveFriendDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string nickname); 
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestRemoveFriend.
		/// </summary>
		public RequestRemoveFriendDelegate RequestRemoveFriend = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string nickname
		) => {
			// Default for ID 2040; nickname is passed exactly as read.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestSetNewPassword.
		/// </summary>
		public delegate bool RequestSetNewPasswordDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string password);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestSetNewPassword.
		/// </summary>
		public RequestSetNewPasswordDelegate RequestSetNewPassword = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string password
		) => {
			// Default for ID 2041; password reaches the handler in full even though the log masks
			// it.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestMyFriendOnServer.
		/// </summary>
		public delegate bool RequestMyFriendOnServerDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestMyFriendOnServer.
		/// </summary>
		public RequestMyFriendOnServerDelegate RequestMyFriendOnServer = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2042; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.ClearTutorial.
		/// </summary>
		public delegate bool ClearTutorialDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.ClearTutorial.
		/// </summary>
		public ClearTutorialDelegate ClearTutorial = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int type
		) => {
			// Default for ID 2043; type is forwarded unchanged.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.NotifyStageGenInfo.
		/// </summary>
		public delegate bool NotifyStageGenInfoDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			byte index,
			bool isUseble);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.NotifyStageGenInfo.
		/// </summary>
		public NotifyStageGenInfoDelegate NotifyStageGenInfo = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			byte index,
			bool isUseble
		) => {
			// Default for ID 2044; index is a byte, so it can only be 0 to 255.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestUpdateFriendInfo.
		/// </summary>
		public delegate bool RequestUpdateFriendInfoDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestUpdateFriendInfo.
		/// </summary>
		public RequestUpdateFriendInfoDelegate RequestUpdateFriendInfo = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2045; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestPlayerInvite.
		/// </summary>
		public delegate bool RequestPlayerInviteDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid fID); 
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestPlayerInvite.
		/// </summary>
		public RequestPlayerInviteDelegate RequestPlayerInvite = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			System.Guid fID
		) => {
			// Default for ID 2046; fID is a Guid read straight from the message.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.AcceptInvite.
		/// </summary>
		public delegate bool AcceptInviteDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int roomID,
			int tankType);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.AcceptInvite.
		/// </summary>
		public AcceptInviteDelegate AcceptInvite = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			int roomID,
			int tankType
		) => {
			// Default for ID 2047; roomID comes before tankType.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestInviteRoomInfo.
		/// </summary>
		public delegate bool RequestInviteRoomInfoDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestInviteRoomInfo.
		/// </summary>
		public RequestInviteRoomInfoDelegate RequestInviteRoomInfo = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2048; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.ReqeustCompleteRewardVideo.
		/// </summary>
		public delegate bool ReqeustCompleteRewardVideoDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.ReqeustCompleteRewardVideo.
		/// </summary>
		public ReqeustCompleteRewardVideoDelegate ReqeustCompleteRewardVideo = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext
		) => {
			// Default for ID 2049; an argument-less call.
			return false; 
		};

		/// <summary>
		/// Delegate type for C2S.RequestBillingDebug.
		/// </summary>
		public delegate bool RequestBillingDebugDelegate(
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string fileName,
			string functionName,
			string functionLocation,
			string time,
			string data);
	
		/// <summary>
		/// This variable should be set to a valid function pointer for remote to be able to invoke C2S.RequestBillingDebug.
		/// </summary>
		public RequestBillingDebugDelegate RequestBillingDebug = (
			Nettention.Proud.HostID remote, 
			Nettention.Proud.RmiContext rmiContext,
			string fileName,
			string functionName,
			string functionLocation,
			string time,
			string data
		) => {
			// Default for ID 2050; a replacement receives the five strings in the order fileName,
			// functionName, functionLocation, time, data.
			return false; 
		};

		/// <summary>
		/// Perform RMI to the rpc function call with the received message if the RMI id belongs to this stub. 
		/// You will not need to use this function. 
		/// </summary>
		public override bool ProcessReceivedMessage(Nettention.Proud.ReceivedMessage pa,object hostTag)
		{ 	
			// remote is taken once and reused for the handler call and both profiling summaries;
			// each case also copies pa.RemoteHostID into rmiContext.sentFrom, so both carry the
			// same host.
			Nettention.Proud.HostID remote = pa.RemoteHostID; 
			// A host ID of zero only triggers the base class warning; processing continues, and
			// the call is still dispatched with remote equal to 0.
			if( remote == Nettention.Proud.HostID.HostID_None)
				base.ShowUnknownHostIDWarning(remote);
			
			// Every case reads its arguments from this one message, and each Read advances its
			// shared read position.
			Nettention.Proud.Message msg = pa.ReadOnlyMessage;
			// Saves the read position before the ID is consumed; both rejection paths restore it,
			// so a message this stub does not handle is left positioned at its ID, as on entry.
			int readOffset = msg.ReadOffset;
			Nettention.Proud.RmiID rmiID = Nettention.Proud.RmiID.RmiID_None;
			// If no ID can be read, the stub rewinds and returns false before any context is built
			// or any handler is touched.
			if(!msg.Read(out rmiID)) 
			{
				msg.ReadOffset = readOffset;
				return false;
			}

			// IDs 2001 to 2050 map one-to-one to the delegate fields in declaration order; any
			// other value falls to the default branch.
			switch(rmiID)
			{
				// ID 2001 carries no arguments. Every case follows the same shape: build a
				// context, read the arguments, post-check the message, optionally log, optionally
				// open a profiling summary, take a start time, call the delegate, warn on false,
				// and optionally close the summary with the elapsed time.
				case (Nettention.Proud.RmiID)2001:
					{
						// A new context is built for each call, so a handler that keeps or changes
						// it cannot affect later calls; relayed and hostTag come from the received
						// message and the caller's hostTag argument.
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// Runs after all arguments are read and before logging and the handler;
						// with no arguments here, the core gets the message right after its ID.
						core.PostCheckReadMessage(msg, RmiName_VersionAsk);
						
						// With no arguments the log text stays empty, but NotifyCallFromStub still
						// receives the ID and name, so argument-less calls are logged too.
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2001, RmiName_VersionAsk, strLog);
						} 

						// Profiling is independent of call logging; either, both or neither may be
						// on for a given call.
						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2001;
							bf.rmiName = RmiName_VersionAsk; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						// This holds the start timestamp in milliseconds. It is
						// taken after BeforeRmiInvocation, so the before-hook's own time is not
						// counted.
						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The delegate runs synchronously on the thread running
						// ProcessReceivedMessage. There is no try/catch, so an exception from it
						// leaves this method before the warning and the after-summary.
						bool __ret = VersionAsk(
									remote, 
									rmiContext);
						
						// A false result only produces a warning; the case still completes, and
						// the method returns true because the ID was recognized. The default
						// lambdas return false, so an unassigned handler always lands here.
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_VersionAsk);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2001;
							af.rmiName = RmiName_VersionAsk; 
							af.hostID = remote;
							af.hostTag = hostTag;
							// Elapsed time is end minus start: a start of 5000 ms and an end of
							// 5012 ms gives 12. The end is read after the not-implemented warning,
							// so that warning's cost is included.
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					// Leads to the final return true; only the default branch and an unreadable ID
					// return false.
					break;
				// ID 2002 carries three arguments, read as a string id, a string pwd and an int
				// mode.
				case (Nettention.Proud.RmiID)2002:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The reads must follow the sender's write order, because the message is
						// consumed front to back; swapping two reads would hand each value to the
						// wrong parameter.
						string id; 
						Nettention.Proud.Marshaler.Read(msg, out id); 
						string pwd; 
						Nettention.Proud.Marshaler.Read(msg, out pwd); 
						int mode; 
						Nettention.Proud.Marshaler.Read(msg, out mode); 
						
						// Checked only after all three reads, so the core sees the read position
						// after mode.
						core.PostCheckReadMessage(msg, RmiName_Login);
						
						if(enableNotifyCallFromStub)
						{
							// The password is left out of the log: for id "abc" and mode 1 the
							// text becomes "abc,***,1,", each field followed by a comma.
							string strLog = string.Empty;
							strLog += id.ToString() + ",";
							strLog += "***,";
							strLog += mode.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2002, RmiName_Login, strLog);
						} 

						if(enableStubProfiling)
						{
							// The before-summary names the call by both numeric ID and name, and
							// ties it to the sending host and its tag.
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2002;
							bf.rmiName = RmiName_Login; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// pwd is passed to the handler unmasked; only the log text hides it.
						bool __ret = Login(
									remote, 
									rmiContext, 
									id, 
									pwd, 
									mode);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_Login);
						
						if(enableStubProfiling)
						{
							// The after-summary repeats the identifying fields of the
							// before-summary and adds the elapsed time, so a pair can be matched
							// by ID, name and host.
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2002;
							af.rmiName = RmiName_Login; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2003 carries no arguments, so the message is post-checked right after its ID.
				case (Nettention.Proud.RmiID)2003:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// With nothing to read, the check sees the position immediately after the
						// RmiID.
						core.PostCheckReadMessage(msg, RmiName_CheckDuplicateLogin);
						
						if(enableNotifyCallFromStub)
						{
							// The log text is empty; only the ID and name identify the call.
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2003, RmiName_CheckDuplicateLogin, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2003;
							bf.rmiName = RmiName_CheckDuplicateLogin; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// Only the host and context reach the handler; anything it needs about the
						// sender must come from them.
						bool __ret = CheckDuplicateLogin(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_CheckDuplicateLogin);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2003;
							af.rmiName = RmiName_CheckDuplicateLogin; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2004 carries a single int named type.
				case (Nettention.Proud.RmiID)2004:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The one int is read directly after the ID.
						int type; 
						Nettention.Proud.Marshaler.Read(msg, out type); 
						
						core.PostCheckReadMessage(msg, RmiName_CreateCard);
						
						if(enableNotifyCallFromStub)
						{
							// The log text is the value plus a comma: type 7 gives "7,".
							string strLog = string.Empty;
							strLog += type.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2004, RmiName_CreateCard, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2004;
							bf.rmiName = RmiName_CreateCard; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// type is passed exactly as read, without validation in this stub.
						bool __ret = CreateCard(
									remote, 
									rmiContext, 
									type);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_CreateCard);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2004;
							af.rmiName = RmiName_CreateCard; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2005 carries tanktype and matchtype as ints, then isCreateRoom as a bool.
				case (Nettention.Proud.RmiID)2005:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The two ints must be read before the bool to match the sender's layout.
						int tanktype; 
						Nettention.Proud.Marshaler.Read(msg, out tanktype); 
						int matchtype; 
						Nettention.Proud.Marshaler.Read(msg, out matchtype); 
						bool isCreateRoom; 
						Nettention.Proud.Marshaler.Read(msg, out isCreateRoom); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestMatch);
						
						if(enableNotifyCallFromStub)
						{
							// bool.ToString yields "True" or "False": tanktype 3, matchtype 1 and
							// isCreateRoom true log as "3,1,True,".
							string strLog = string.Empty;
							strLog += tanktype.ToString() + ",";
							strLog += matchtype.ToString() + ",";
							strLog += isCreateRoom.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2005, RmiName_RequestMatch, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2005;
							bf.rmiName = RmiName_RequestMatch; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The arguments reach the handler in the same order they were read.
						bool __ret = RequestMatch(
									remote, 
									rmiContext, 
									tanktype, 
									matchtype, 
									isCreateRoom);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestMatch);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2005;
							af.rmiName = RmiName_RequestMatch; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2006 carries no arguments.
				case (Nettention.Proud.RmiID)2006:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The message is checked right after its ID, since nothing else is read.
						core.PostCheckReadMessage(msg, RmiName_CancelMatch);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2006, RmiName_CancelMatch, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2006;
							bf.rmiName = RmiName_CancelMatch; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = CancelMatch(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_CancelMatch);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2006;
							af.rmiName = RmiName_CancelMatch; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2007 carries no arguments; it follows the same steps as ID 2006.
				case (Nettention.Proud.RmiID)2007:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_RequestReady);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2007, RmiName_RequestReady, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2007;
							bf.rmiName = RmiName_RequestReady; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context; returning false triggers
						// the not-implemented warning.
						bool __ret = RequestReady(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestReady);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2007;
							af.rmiName = RmiName_RequestReady; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2008 carries no arguments.
				case (Nettention.Proud.RmiID)2008:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_CancelReady);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2008, RmiName_CancelReady, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2008;
							bf.rmiName = RmiName_CancelReady; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = CancelReady(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_CancelReady);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2008;
							af.rmiName = RmiName_CancelReady; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2009 carries no arguments.
				case (Nettention.Proud.RmiID)2009:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_LeaveRoom);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2009, RmiName_LeaveRoom, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2009;
							bf.rmiName = RmiName_LeaveRoom; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = LeaveRoom(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_LeaveRoom);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2009;
							af.rmiName = RmiName_LeaveRoom; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2010 carries no arguments.
				case (Nettention.Proud.RmiID)2010:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_RequestLoadComplete);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2010, RmiName_RequestLoadComplete, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2010;
							bf.rmiName = RmiName_RequestLoadComplete; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context; its duration is measured
						// when profiling is on.
						bool __ret = RequestLoadComplete(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestLoadComplete);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2010;
							af.rmiName = RmiName_RequestLoadComplete; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2011 carries one int named killer.
				case (Nettention.Proud.RmiID)2011:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int killer; 
						Nettention.Proud.Marshaler.Read(msg, out killer); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestDead);
						
						if(enableNotifyCallFromStub)
						{
							// killer 4 logs as "4,".
							string strLog = string.Empty;
							strLog += killer.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2011, RmiName_RequestDead, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2011;
							bf.rmiName = RmiName_RequestDead; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// killer is forwarded exactly as read.
						bool __ret = RequestDead(
									remote, 
									rmiContext, 
									killer);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestDead);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2011;
							af.rmiName = RmiName_RequestDead; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2012 carries one int named type, the same layout as ID 2004.
				case (Nettention.Proud.RmiID)2012:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int type; 
						Nettention.Proud.Marshaler.Read(msg, out type); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestTankRepair);
						
						if(enableNotifyCallFromStub)
						{
							// type 2 logs as "2,".
							string strLog = string.Empty;
							strLog += type.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2012, RmiName_RequestTankRepair, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2012;
							bf.rmiName = RmiName_RequestTankRepair; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// type is forwarded exactly as read.
						bool __ret = RequestTankRepair(
									remote, 
									rmiContext, 
									type);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestTankRepair);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2012;
							af.rmiName = RmiName_RequestTankRepair; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2013 carries one int named type.
				case (Nettention.Proud.RmiID)2013:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int type; 
						Nettention.Proud.Marshaler.Read(msg, out type); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestTankPurchase);
						
						if(enableNotifyCallFromStub)
						{
							// type 5 logs as "5,".
							string strLog = string.Empty;
							strLog += type.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2013, RmiName_RequestTankPurchase, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2013;
							bf.rmiName = RmiName_RequestTankPurchase; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// type is forwarded exactly as read.
						bool __ret = RequestTankPurchase(
									remote, 
									rmiContext, 
									type);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestTankPurchase);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2013;
							af.rmiName = RmiName_RequestTankPurchase; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2014 carries tankType and partType as ints, then isGem as a bool.
				case (Nettention.Proud.RmiID)2014:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The read order is tankType, partType, isGem, and it must match the
						// sender's write order.
						int tankType; 
						Nettention.Proud.Marshaler.Read(msg, out tankType); 
						int partType; 
						Nettention.Proud.Marshaler.Read(msg, out partType); 
						bool isGem; 
						Nettention.Proud.Marshaler.Read(msg, out isGem); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestTankReinforce);
						
						if(enableNotifyCallFromStub)
						{
							// tankType 1, partType 3 and isGem false log as "1,3,False,".
							string strLog = string.Empty;
							strLog += tankType.ToString() + ",";
							strLog += partType.ToString() + ",";
							strLog += isGem.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2014, RmiName_RequestTankReinforce, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2014;
							bf.rmiName = RmiName_RequestTankReinforce; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The three arguments reach the handler in read order.
						bool __ret = RequestTankReinforce(
									remote, 
									rmiContext, 
									tankType, 
									partType, 
									isGem);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestTankReinforce);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2014;
							af.rmiName = RmiName_RequestTankReinforce; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2015 carries a Guid crewID followed by an int tankType.
				case (Nettention.Proud.RmiID)2015:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The Guid is read first; the int after it is only correct if the sender
						// wrote them in this order.
						System.Guid crewID; 
						Nettention.Proud.Marshaler.Read(msg, out crewID); 
						int tankType; 
						Nettention.Proud.Marshaler.Read(msg, out tankType); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestTankCrewChange);
						
						if(enableNotifyCallFromStub)
						{
							// Guid.ToString gives the hyphenated 36-character form, followed by
							// the tankType text: "xxxxxxxx-xxxx-xxxx-xxxx-xxxxxxxxxxxx,2,".
							string strLog = string.Empty;
							strLog += crewID.ToString() + ",";
							strLog += tankType.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2015, RmiName_RequestTankCrewChange, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2015;
							bf.rmiName = RmiName_RequestTankCrewChange; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// crewID and tankType are forwarded in read order.
						bool __ret = RequestTankCrewChange(
									remote, 
									rmiContext, 
									crewID, 
									tankType);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestTankCrewChange);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2015;
							af.rmiName = RmiName_RequestTankCrewChange; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2016 carries one int named mapIndex.
				case (Nettention.Proud.RmiID)2016:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int mapIndex; 
						Nettention.Proud.Marshaler.Read(msg, out mapIndex); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestChangeRoomMap);
						
						if(enableNotifyCallFromStub)
						{
							// mapIndex 0 logs as "0,".
							string strLog = string.Empty;
							strLog += mapIndex.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2016, RmiName_RequestChangeRoomMap, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2016;
							bf.rmiName = RmiName_RequestChangeRoomMap; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// mapIndex is forwarded without bounds checking in this stub.
						bool __ret = RequestChangeRoomMap(
									remote, 
									rmiContext, 
									mapIndex);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestChangeRoomMap);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2016;
							af.rmiName = RmiName_RequestChangeRoomMap; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2017 carries one int named aiRank.
				case (Nettention.Proud.RmiID)2017:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int aiRank; 
						Nettention.Proud.Marshaler.Read(msg, out aiRank); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestChangeRoomAIRank);
						
						if(enableNotifyCallFromStub)
						{
							// aiRank 2 logs as "2,".
							string strLog = string.Empty;
							strLog += aiRank.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2017, RmiName_RequestChangeRoomAIRank, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2017;
							bf.rmiName = RmiName_RequestChangeRoomAIRank; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// aiRank is forwarded without bounds checking in this stub.
						bool __ret = RequestChangeRoomAIRank(
									remote, 
									rmiContext, 
									aiRank);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestChangeRoomAIRank);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2017;
							af.rmiName = RmiName_RequestChangeRoomAIRank; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2018 carries two strings, purchaseData and signature, then an int
				// indexPublicKey.
				case (Nettention.Proud.RmiID)2018:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// Both strings are read before the int, matching the sender's layout.
						string purchaseData; 
						Nettention.Proud.Marshaler.Read(msg, out purchaseData); 
						string signature; 
						Nettention.Proud.Marshaler.Read(msg, out signature); 
						int indexPublicKey; 
						Nettention.Proud.Marshaler.Read(msg, out indexPublicKey); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestPurchaseVerification);
						
						if(enableNotifyCallFromStub)
						{
							// The log joins all three values, each followed by a comma, so a comma
							// inside either string cannot be told apart from a field separator in
							// the log text.
							string strLog = string.Empty;
							strLog += purchaseData.ToString() + ",";
							strLog += signature.ToString() + ",";
							strLog += indexPublicKey.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2018, RmiName_RequestPurchaseVerification, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2018;
							bf.rmiName = RmiName_RequestPurchaseVerification; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// All three values are forwarded unchanged; this stub performs no
						// verification of its own.
						bool __ret = RequestPurchaseVerification(
									remote, 
									rmiContext, 
									purchaseData, 
									signature, 
									indexPublicKey);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestPurchaseVerification);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2018;
							af.rmiName = RmiName_RequestPurchaseVerification; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2019 carries an int shopIndex followed by a string orderId.
				case (Nettention.Proud.RmiID)2019:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The int is read before the string.
						int shopIndex; 
						Nettention.Proud.Marshaler.Read(msg, out shopIndex); 
						string orderId; 
						Nettention.Proud.Marshaler.Read(msg, out orderId); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestBuyShopResource);
						
						if(enableNotifyCallFromStub)
						{
							// shopIndex 10 with orderId "A1" logs as "10,A1,".
							string strLog = string.Empty;
							strLog += shopIndex.ToString() + ",";
							strLog += orderId.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2019, RmiName_RequestBuyShopResource, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2019;
							bf.rmiName = RmiName_RequestBuyShopResource; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// shopIndex and orderId are forwarded in read order.
						bool __ret = RequestBuyShopResource(
									remote, 
									rmiContext, 
									shopIndex, 
									orderId);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestBuyShopResource);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2019;
							af.rmiName = RmiName_RequestBuyShopResource; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2020 carries one Guid named cID.
				case (Nettention.Proud.RmiID)2020:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single Guid follows the ID.
						System.Guid cID; 
						Nettention.Proud.Marshaler.Read(msg, out cID); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestSellCard);
						
						if(enableNotifyCallFromStub)
						{
							// The log holds the Guid's hyphenated text followed by a comma.
							string strLog = string.Empty;
							strLog += cID.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2020, RmiName_RequestSellCard, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2020;
							bf.rmiName = RmiName_RequestSellCard; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// cID is forwarded exactly as read.
						bool __ret = RequestSellCard(
									remote, 
									rmiContext, 
									cID);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestSellCard);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2020;
							af.rmiName = RmiName_RequestSellCard; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2021 carries one string named nickname.
				case (Nettention.Proud.RmiID)2021:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single string follows the ID.
						string nickname; 
						Nettention.Proud.Marshaler.Read(msg, out nickname); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestChangeNickname);
						
						if(enableNotifyCallFromStub)
						{
							// The nickname is logged as read, followed by a comma.
							string strLog = string.Empty;
							strLog += nickname.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2021, RmiName_RequestChangeNickname, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2021;
							bf.rmiName = RmiName_RequestChangeNickname; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// nickname is forwarded without trimming or validation here.
						bool __ret = RequestChangeNickname(
									remote, 
									rmiContext, 
									nickname);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestChangeNickname);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2021;
							af.rmiName = RmiName_RequestChangeNickname; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2022 carries no arguments.
				case (Nettention.Proud.RmiID)2022:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The message is checked right after its ID.
						core.PostCheckReadMessage(msg, RmiName_RequestAutoStart);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2022, RmiName_RequestAutoStart, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2022;
							bf.rmiName = RmiName_RequestAutoStart; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = RequestAutoStart(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestAutoStart);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2022;
							af.rmiName = RmiName_RequestAutoStart; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2023 carries one int named skill.
				case (Nettention.Proud.RmiID)2023:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int skill; 
						Nettention.Proud.Marshaler.Read(msg, out skill); 
						
						core.PostCheckReadMessage(msg, RmiName_SelectSkill);
						
						if(enableNotifyCallFromStub)
						{
							// skill 6 logs as "6,".
							string strLog = string.Empty;
							strLog += skill.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2023, RmiName_SelectSkill, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2023;
							bf.rmiName = RmiName_SelectSkill; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// skill is forwarded exactly as read.
						bool __ret = SelectSkill(
									remote, 
									rmiContext, 
									skill);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_SelectSkill);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2023;
							af.rmiName = RmiName_SelectSkill; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2024 carries no arguments.
				case (Nettention.Proud.RmiID)2024:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The message is checked right after its ID.
						core.PostCheckReadMessage(msg, RmiName_ApplicationPause);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2024, RmiName_ApplicationPause, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2024;
							bf.rmiName = RmiName_ApplicationPause; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = ApplicationPause(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_ApplicationPause);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2024;
							af.rmiName = RmiName_ApplicationPause; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2025 carries one int named banID.
				case (Nettention.Proud.RmiID)2025:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int banID; 
						Nettention.Proud.Marshaler.Read(msg, out banID); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestBanPlayer);
						
						if(enableNotifyCallFromStub)
						{
							// banID 12 logs as "12,".
							string strLog = string.Empty;
							strLog += banID.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2025, RmiName_RequestBanPlayer, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2025;
							bf.rmiName = RmiName_RequestBanPlayer; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// banID is forwarded exactly as read.
						bool __ret = RequestBanPlayer(
									remote, 
									rmiContext, 
									banID);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestBanPlayer);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2025;
							af.rmiName = RmiName_RequestBanPlayer; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2026 carries no arguments.
				case (Nettention.Proud.RmiID)2026:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_RequestNoticeData);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2026, RmiName_RequestNoticeData, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2026;
							bf.rmiName = RmiName_RequestNoticeData; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = RequestNoticeData(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestNoticeData);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2026;
							af.rmiName = RmiName_RequestNoticeData; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2027 carries an int productIndex followed by a string orderId, the same
				// layout as ID 2019.
				case (Nettention.Proud.RmiID)2027:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The int is read before the string.
						int productIndex; 
						Nettention.Proud.Marshaler.Read(msg, out productIndex); 
						string orderId; 
						Nettention.Proud.Marshaler.Read(msg, out orderId); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestBuyPackage);
						
						if(enableNotifyCallFromStub)
						{
							// productIndex 3 with orderId "B2" logs as "3,B2,".
							string strLog = string.Empty;
							strLog += productIndex.ToString() + ",";
							strLog += orderId.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2027, RmiName_RequestBuyPackage, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2027;
							bf.rmiName = RmiName_RequestBuyPackage; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// productIndex and orderId are forwarded in read order.
						bool __ret = RequestBuyPackage(
									remote, 
									rmiContext, 
									productIndex, 
									orderId);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestBuyPackage);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2027;
							af.rmiName = RmiName_RequestBuyPackage; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2028 carries two ints, type then value.
				case (Nettention.Proud.RmiID)2028:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// type is read before value; swapping them on either side would swap their
						// meaning without any error.
						int type; 
						Nettention.Proud.Marshaler.Read(msg, out type); 
						int value; 
						Nettention.Proud.Marshaler.Read(msg, out value); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestGetRewardItem);
						
						if(enableNotifyCallFromStub)
						{
							// type 1 and value 500 log as "1,500,".
							string strLog = string.Empty;
							strLog += type.ToString() + ",";
							strLog += value.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2028, RmiName_RequestGetRewardItem, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2028;
							bf.rmiName = RmiName_RequestGetRewardItem; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// type and value are forwarded in read order.
						bool __ret = RequestGetRewardItem(
									remote, 
									rmiContext, 
									type, 
									value);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestGetRewardItem);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2028;
							af.rmiName = RmiName_RequestGetRewardItem; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2029 carries one int named aiSlot.
				case (Nettention.Proud.RmiID)2029:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int aiSlot; 
						Nettention.Proud.Marshaler.Read(msg, out aiSlot); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestAddAI);
						
						if(enableNotifyCallFromStub)
						{
							// aiSlot 2 logs as "2,".
							string strLog = string.Empty;
							strLog += aiSlot.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2029, RmiName_RequestAddAI, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2029;
							bf.rmiName = RmiName_RequestAddAI; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// aiSlot is forwarded without bounds checking in this stub.
						bool __ret = RequestAddAI(
									remote, 
									rmiContext, 
									aiSlot);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestAddAI);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2029;
							af.rmiName = RmiName_RequestAddAI; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2030 carries one int named slot.
				case (Nettention.Proud.RmiID)2030:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int slot; 
						Nettention.Proud.Marshaler.Read(msg, out slot); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestInviteFriend);
						
						if(enableNotifyCallFromStub)
						{
							// slot 1 logs as "1,".
							string strLog = string.Empty;
							strLog += slot.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2030, RmiName_RequestInviteFriend, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2030;
							bf.rmiName = RmiName_RequestInviteFriend; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// slot is forwarded exactly as read.
						bool __ret = RequestInviteFriend(
									remote, 
									rmiContext, 
									slot);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestInviteFriend);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2030;
							af.rmiName = RmiName_RequestInviteFriend; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2031 carries one int named aiSlot, the same layout as ID 2029.
				case (Nettention.Proud.RmiID)2031:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int aiSlot; 
						Nettention.Proud.Marshaler.Read(msg, out aiSlot); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestDeleteAI);
						
						if(enableNotifyCallFromStub)
						{
							// aiSlot 3 logs as "3,".
							string strLog = string.Empty;
							strLog += aiSlot.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2031, RmiName_RequestDeleteAI, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2031;
							bf.rmiName = RmiName_RequestDeleteAI; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// aiSlot is forwarded exactly as read.
						bool __ret = RequestDeleteAI(
									remote, 
									rmiContext, 
									aiSlot);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestDeleteAI);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2031;
							af.rmiName = RmiName_RequestDeleteAI; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2032 carries three ints: aiSlot, killer and tankIndex.
				case (Nettention.Proud.RmiID)2032:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The three ints are read in the order aiSlot, killer, tankIndex; all are
						// the same type, so a wrong order would go unnoticed.
						int aiSlot; 
						Nettention.Proud.Marshaler.Read(msg, out aiSlot); 
						int killer; 
						Nettention.Proud.Marshaler.Read(msg, out killer); 
						int tankIndex; 
						Nettention.Proud.Marshaler.Read(msg, out tankIndex); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestAIDead);
						
						if(enableNotifyCallFromStub)
						{
							// aiSlot 1, killer 7 and tankIndex 4 log as "1,7,4,".
							string strLog = string.Empty;
							strLog += aiSlot.ToString() + ",";
							strLog += killer.ToString() + ",";
							strLog += tankIndex.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2032, RmiName_RequestAIDead, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2032;
							bf.rmiName = RmiName_RequestAIDead; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The three values reach the handler in read order.
						bool __ret = RequestAIDead(
									remote, 
									rmiContext, 
									aiSlot, 
									killer, 
									tankIndex);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestAIDead);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2032;
							af.rmiName = RmiName_RequestAIDead; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2033 carries one int named index.
				case (Nettention.Proud.RmiID)2033:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int index; 
						Nettention.Proud.Marshaler.Read(msg, out index); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestRanking);
						
						if(enableNotifyCallFromStub)
						{
							// index 0 logs as "0,".
							string strLog = string.Empty;
							strLog += index.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2033, RmiName_RequestRanking, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2033;
							bf.rmiName = RmiName_RequestRanking; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// index is forwarded exactly as read.
						bool __ret = RequestRanking(
									remote, 
									rmiContext, 
									index);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestRanking);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2033;
							af.rmiName = RmiName_RequestRanking; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2034 carries no arguments.
				case (Nettention.Proud.RmiID)2034:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_RequestMemberLeave);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2034, RmiName_RequestMemberLeave, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2034;
							bf.rmiName = RmiName_RequestMemberLeave; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = RequestMemberLeave(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestMemberLeave);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2034;
							af.rmiName = RmiName_RequestMemberLeave; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2035 carries one int named mode.
				case (Nettention.Proud.RmiID)2035:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int mode; 
						Nettention.Proud.Marshaler.Read(msg, out mode); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestUserMail);
						
						if(enableNotifyCallFromStub)
						{
							// mode 1 logs as "1,".
							string strLog = string.Empty;
							strLog += mode.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2035, RmiName_RequestUserMail, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2035;
							bf.rmiName = RmiName_RequestUserMail; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// mode is forwarded exactly as read.
						bool __ret = RequestUserMail(
									remote, 
									rmiContext, 
									mode);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestUserMail);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2035;
							af.rmiName = RmiName_RequestUserMail; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2036 carries one int named cmd.
				case (Nettention.Proud.RmiID)2036:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int cmd; 
						Nettention.Proud.Marshaler.Read(msg, out cmd); 
						
						core.PostCheckReadMessage(msg, RmiName_ModeCommand);
						
						if(enableNotifyCallFromStub)
						{
							// cmd 9 logs as "9,".
							string strLog = string.Empty;
							strLog += cmd.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2036, RmiName_ModeCommand, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2036;
							bf.rmiName = RmiName_ModeCommand; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// cmd is forwarded exactly as read.
						bool __ret = ModeCommand(
									remote, 
									rmiContext, 
									cmd);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_ModeCommand);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2036;
							af.rmiName = RmiName_ModeCommand; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2037 carries one Guid named mid.
				case (Nettention.Proud.RmiID)2037:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single Guid follows the ID.
						System.Guid mid; 
						Nettention.Proud.Marshaler.Read(msg, out mid); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestSelectMailItem);
						
						if(enableNotifyCallFromStub)
						{
							// The log holds the Guid's hyphenated text followed by a comma.
							string strLog = string.Empty;
							strLog += mid.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2037, RmiName_RequestSelectMailItem, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2037;
							bf.rmiName = RmiName_RequestSelectMailItem; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// mid is forwarded exactly as read.
						bool __ret = RequestSelectMailItem(
									remote, 
									rmiContext, 
									mid);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestSelectMailItem);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2037;
							af.rmiName = RmiName_RequestSelectMailItem; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2038 carries one string named searchID.
				case (Nettention.Proud.RmiID)2038:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single string follows the ID.
						string searchID; 
						Nettention.Proud.Marshaler.Read(msg, out searchID); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestSearchID);
						
						if(enableNotifyCallFromStub)
						{
							// The searched text is logged as read, followed by a comma.
							string strLog = string.Empty;
							strLog += searchID.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2038, RmiName_RequestSearchID, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2038;
							bf.rmiName = RmiName_RequestSearchID; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// searchID is forwarded without trimming or validation here.
						bool __ret = RequestSearchID(
									remote, 
									rmiContext, 
									searchID);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestSearchID);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2038;
							af.rmiName = RmiName_RequestSearchID; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2039 carries a string nickname followed by an int type.
				case (Nettention.Proud.RmiID)2039:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The string is read before the int.
						string nickname; 
						Nettention.Proud.Marshaler.Read(msg, out nickname); 
						int type; 
						Nettention.Proud.Marshaler.Read(msg, out type); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestAddFriend);
						
						if(enableNotifyCallFromStub)
						{
							// A nickname "tank1" with type 0 logs as "tank1,0,".
							string strLog = string.Empty;
							strLog += nickname.ToString() + ",";
							strLog += type.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2039, RmiName_RequestAddFriend, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2039;
							bf.rmiName = RmiName_RequestAddFriend; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// nickname and type are forwarded in read order.
						bool __ret = RequestAddFriend(
									remote, 
									rmiContext, 
									nickname, 
									type);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestAddFriend);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2039;
							af.rmiName = RmiName_RequestAddFriend; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2040 carries one string named nickname.
				case (Nettention.Proud.RmiID)2040:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single string follows the ID.
						string nickname; 
						Nettention.Proud.Marshaler.Read(msg, out nickname); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestRemoveFriend);
						
						if(enableNotifyCallFromStub)
						{
							// The nickname is logged as read, followed by a comma.
							string strLog = string.Empty;
							strLog += nickname.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2040, RmiName_RequestRemoveFriend, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2040;
							bf.rmiName = RmiName_RequestRemoveFriend; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// nickname is forwarded exactly as read.
						bool __ret = RequestRemoveFriend(
									remote, 
									rmiContext, 
									nickname);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestRemoveFriend);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2040;
							af.rmiName = RmiName_RequestRemoveFriend; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2041 carries one string named password.
				case (Nettention.Proud.RmiID)2041:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single string follows the ID.
						string password; 
						Nettention.Proud.Marshaler.Read(msg, out password); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestSetNewPassword);
						
						if(enableNotifyCallFromStub)
						{
							// Like pwd in ID 2002, the value is replaced in the log, so the log
							// text is always "***," whatever was sent.
							string strLog = string.Empty;
							strLog += "***,";
							NotifyCallFromStub((Nettention.Proud.RmiID)2041, RmiName_RequestSetNewPassword, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2041;
							bf.rmiName = RmiName_RequestSetNewPassword; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler still receives the full password as read.
						bool __ret = RequestSetNewPassword(
									remote, 
									rmiContext, 
									password);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestSetNewPassword);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2041;
							af.rmiName = RmiName_RequestSetNewPassword; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2042 carries no arguments.
				case (Nettention.Proud.RmiID)2042:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_RequestMyFriendOnServer);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2042, RmiName_RequestMyFriendOnServer, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2042;
							bf.rmiName = RmiName_RequestMyFriendOnServer; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = RequestMyFriendOnServer(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestMyFriendOnServer);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2042;
							af.rmiName = RmiName_RequestMyFriendOnServer; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2043 carries one int named type.
				case (Nettention.Proud.RmiID)2043:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single int follows the ID.
						int type; 
						Nettention.Proud.Marshaler.Read(msg, out type); 
						
						core.PostCheckReadMessage(msg, RmiName_ClearTutorial);
						
						if(enableNotifyCallFromStub)
						{
							// type 2 logs as "2,".
							string strLog = string.Empty;
							strLog += type.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2043, RmiName_ClearTutorial, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2043;
							bf.rmiName = RmiName_ClearTutorial; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// type is forwarded exactly as read.
						bool __ret = ClearTutorial(
									remote, 
									rmiContext, 
									type);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_ClearTutorial);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2043;
							af.rmiName = RmiName_ClearTutorial; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2044 carries a byte index followed by a bool isUseble; it is the only call
				// here with a byte argument.
				case (Nettention.Proud.RmiID)2044:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The byte is read before the bool, so index can only be 0 to 255.
						byte index; 
						Nettention.Proud.Marshaler.Read(msg, out index); 
						bool isUseble; 
						Nettention.Proud.Marshaler.Read(msg, out isUseble); 
						
						core.PostCheckReadMessage(msg, RmiName_NotifyStageGenInfo);
						
						if(enableNotifyCallFromStub)
						{
							// index 5 with isUseble true logs as "5,True,".
							string strLog = string.Empty;
							strLog += index.ToString() + ",";
							strLog += isUseble.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2044, RmiName_NotifyStageGenInfo, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2044;
							bf.rmiName = RmiName_NotifyStageGenInfo; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// index and isUseble are forwarded in read order.
						bool __ret = NotifyStageGenInfo(
									remote, 
									rmiContext, 
									index, 
									isUseble);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_NotifyStageGenInfo);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2044;
							af.rmiName = RmiName_NotifyStageGenInfo; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2045 carries no arguments.
				case (Nettention.Proud.RmiID)2045:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_RequestUpdateFriendInfo);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2045, RmiName_RequestUpdateFriendInfo, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2045;
							bf.rmiName = RmiName_RequestUpdateFriendInfo; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = RequestUpdateFriendInfo(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestUpdateFriendInfo);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2045;
							af.rmiName = RmiName_RequestUpdateFriendInfo; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2046 carries one Guid named fID.
				case (Nettention.Proud.RmiID)2046:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// A single Guid follows the ID.
						System.Guid fID; 
						Nettention.Proud.Marshaler.Read(msg, out fID); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestPlayerInvite);
						
						if(enableNotifyCallFromStub)
						{
							// The log holds the Guid's hyphenated text followed by a comma.
							string strLog = string.Empty;
							strLog += fID.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2046, RmiName_RequestPlayerInvite, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2046;
							bf.rmiName = RmiName_RequestPlayerInvite; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// fID is forwarded exactly as read.
						bool __ret = RequestPlayerInvite(
									remote, 
									rmiContext, 
									fID);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestPlayerInvite);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2046;
							af.rmiName = RmiName_RequestPlayerInvite; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2047 carries two ints, roomID then tankType.
				case (Nettention.Proud.RmiID)2047:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// roomID is read before tankType; both are ints, so a swapped order on
						// either side would go unnoticed.
						int roomID; 
						Nettention.Proud.Marshaler.Read(msg, out roomID); 
						int tankType; 
						Nettention.Proud.Marshaler.Read(msg, out tankType); 
						
						core.PostCheckReadMessage(msg, RmiName_AcceptInvite);
						
						if(enableNotifyCallFromStub)
						{
							// roomID 101 with tankType 2 logs as "101,2,".
							string strLog = string.Empty;
							strLog += roomID.ToString() + ",";
							strLog += tankType.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2047, RmiName_AcceptInvite, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2047;
							bf.rmiName = RmiName_AcceptInvite; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// roomID and tankType are forwarded in read order.
						bool __ret = AcceptInvite(
									remote, 
									rmiContext, 
									roomID, 
									tankType);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_AcceptInvite);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2047;
							af.rmiName = RmiName_AcceptInvite; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2048 carries no arguments.
				case (Nettention.Proud.RmiID)2048:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_RequestInviteRoomInfo);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2048, RmiName_RequestInviteRoomInfo, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2048;
							bf.rmiName = RmiName_RequestInviteRoomInfo; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = RequestInviteRoomInfo(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestInviteRoomInfo);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2048;
							af.rmiName = RmiName_RequestInviteRoomInfo; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2049 carries no arguments; the case and its name constant use the same
				// spelling as the delegate field.
				case (Nettention.Proud.RmiID)2049:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						core.PostCheckReadMessage(msg, RmiName_ReqeustCompleteRewardVideo);
						
						if(enableNotifyCallFromStub)
						{
							string strLog = string.Empty;
							NotifyCallFromStub((Nettention.Proud.RmiID)2049, RmiName_ReqeustCompleteRewardVideo, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2049;
							bf.rmiName = RmiName_ReqeustCompleteRewardVideo; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// The handler receives only the host and context.
						bool __ret = ReqeustCompleteRewardVideo(
									remote, 
									rmiContext);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_ReqeustCompleteRewardVideo);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2049;
							af.rmiName = RmiName_ReqeustCompleteRewardVideo; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// ID 2050 carries five strings: fileName, functionName, functionLocation, time and
				// data.
				case (Nettention.Proud.RmiID)2050:
					{
						Nettention.Proud.RmiContext rmiContext = new Nettention.Proud.RmiContext();
						rmiContext.sentFrom = pa.RemoteHostID;
						rmiContext.relayed = pa.IsRelayed;
						rmiContext.hostTag = hostTag;
						
						// The five reads must follow the sender's order; all are strings, so a
						// mismatch would only show as values landing in the wrong parameters.
						string fileName; 
						Nettention.Proud.Marshaler.Read(msg, out fileName); 
						string functionName; 
						Nettention.Proud.Marshaler.Read(msg, out functionName); 
						string functionLocation; 
						Nettention.Proud.Marshaler.Read(msg, out functionLocation); 
						string time; 
						Nettention.Proud.Marshaler.Read(msg, out time); 
						string data; 
						Nettention.Proud.Marshaler.Read(msg, out data); 
						
						core.PostCheckReadMessage(msg, RmiName_RequestBillingDebug);
						
						if(enableNotifyCallFromStub)
						{
							// The five values are concatenated in read order, each followed by a
							// comma, so a value that itself contains a comma blurs the field
							// boundaries in the log text.
							string strLog = string.Empty;
							strLog += fileName.ToString() + ",";
							strLog += functionName.ToString() + ",";
							strLog += functionLocation.ToString() + ",";
							strLog += time.ToString() + ",";
							strLog += data.ToString() + ",";
							NotifyCallFromStub((Nettention.Proud.RmiID)2050, RmiName_RequestBillingDebug, strLog);
						} 

						if(enableStubProfiling)
						{
							BeforeRmiSummary bf = new Nettention.Proud.BeforeRmiSummary();
							
							bf.rmiID = (Nettention.Proud.RmiID)2050;
							bf.rmiName = RmiName_RequestBillingDebug; 
							bf.hostID = remote;
							bf.hostTag = hostTag;
							BeforeRmiInvocation(bf);
						}

						long startTimeMs = PreciseCurrentTime.GetTimeMs();
						
						// All five strings are forwarded unchanged in read order.
						bool __ret = RequestBillingDebug(
									remote, 
									rmiContext, 
									fileName, 
									functionName, 
									functionLocation, 
									time, 
									data);
						
						if ( ! __ret )
							core.ShowNotImplementedRmiWarning(RmiName_RequestBillingDebug);
						
						if(enableStubProfiling)
						{
							AfterRmiSummary af = new Nettention.Proud.AfterRmiSummary();
							
							af.rmiID = (Nettention.Proud.RmiID)2050;
							af.rmiName = RmiName_RequestBillingDebug; 
							af.hostID = remote;
							af.hostTag = hostTag;
							af.elapsedTime = PreciseCurrentTime.GetTimeMs() - startTimeMs;
							AfterRmiInvocation(af);
						}
					}
					break;
				// Any ID outside 2001 to 2050 is not handled by this stub.
				default:
					// Rewinds to the position saved before the ID was read, so the message is left
					// exactly as it arrived.
					msg.ReadOffset = readOffset;
					return false;
			}
			// Reached after any recognized case, including one whose handler returned false.
			return true;
		} 

		/// <summary>
		/// Reports the ID list held in Common.RmiIDList, not a list built from the switch; the two
		/// must stay in agreement when calls are added or removed.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList { get { return Common.RmiIDList; } }
    }
}
