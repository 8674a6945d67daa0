/*
 * Turns each client request into a ProudNet message and hands it to the base class's RmiSend,
 * aimed at one host or at a list of hosts. Every request comes as a pair of methods with the same
 * payload: the single-host form puts its target into a one-element array, and the array form
 * passes the caller's array straight through. Each call builds a new Message, writes the request's
 * numeric RmiID first, then writes each argument in parameter order. It then passes the matching
 * name constant and the same ID to RmiSend. The receiver must read fields back in exactly this
 * order, so the sequence of Marshaler.Write calls is the wire format. No state is kept between
 * calls, and the bool from RmiSend is returned unchanged.
 */
namespace C2S
{
	using System;
	using UnityEngine;
	using Nettention.Proud;
	
	// proxy
	internal class Proxy : RmiProxy
	{
		/// <summary>
		/// Each name constant goes to RmiSend as a separate argument next to its numeric ID, and it
		/// is never written into the Message. Changing a constant's text therefore leaves the
		/// payload bytes unchanged, while changing an ID changes what the receiver sees.
		/// </summary>
		private const string RmiName_VersionAsk = "VersionAsk";
		private const string RmiName_First = "VersionAsk";
		private const string RmiName_Login = "Login";
		private const string RmiName_CheckDuplicateLogin = "CheckDuplicateLogin";
		private const string RmiName_CreateCard = "CreateCard";
		private const string RmiName_RequestMatch = "RequestMatch";
		private const string RmiName_CancelMatch = "CancelMatch";
		private const string RmiName_RequestReady = "RequestReady";
		private const string RmiName_CancelReady = "CancelReady";
		private const string RmiName_LeaveRoom = "LeaveRoom";
		private const string RmiName_RequestLoadComplete = "RequestLoadComplete";
		private const string RmiName_RequestDead = "RequestDead";
		private const string RmiName_RequestTankRepair = "RequestTankRepair";
		private const string RmiName_RequestTankPurchase = "RequestTankPurchase";
		private const string RmiName_RequestTankReinforce = "RequestTankReinforce";
		private const string RmiName_RequestTankCrewChange = "RequestTankCrewChange";
		private const string RmiName_RequestChangeRoomMap = "RequestChangeRoomMap";
		private const string RmiName_RequestChangeRoomAIRank = "RequestChangeRoomAIRank";
		private const string RmiName_RequestPurchaseVerification = "RequestPurchaseVerification";
		private const string RmiName_RequestBuyShopResource = "RequestBuyShopResource";
		private const string RmiName_RequestSellCard = "RequestSellCard";
		private const string RmiName_RequestChangeNickname = "RequestChangeNickname";
		private const string RmiName_RequestAutoStart = "RequestAutoStart";
		private const string RmiName_SelectSkill = "SelectSkill";
		private const string RmiName_ApplicationPause = "ApplicationPause";
		private const string RmiName_RequestBanPlayer = "RequestBanPlayer";
		private const string RmiName_RequestNoticeData = "RequestNoticeData";
		private const string RmiName_RequestBuyPackage = "RequestBuyPackage";
		private const string RmiName_RequestGetRewardItem = "RequestGetRewardItem";
		private const string RmiName_RequestAddAI = "RequestAddAI";
		private const string RmiName_RequestInviteFriend = "RequestInviteFriend";
		private const string RmiName_RequestDeleteAI = "RequestDeleteAI";
		private const string RmiName_RequestAIDead = "RequestAIDead";
		private const string RmiName_RequestRanking = "RequestRanking";
		private const string RmiName_RequestMemberLeave = "RequestMemberLeave";
		private const string RmiName_RequestUserMail = "RequestUserMail";
		private const string RmiName_ModeCommand = "ModeCommand";
		private const string RmiName_RequestSelectMailItem = "RequestSelectMailItem";
		private const string RmiName_RequestSearchID = "RequestSearchID";
		private const string RmiName_RequestAddFriend = "RequestAddFriend";
		private const string RmiName_RequestRemoveFriend = "RequestRemoveFriend";
		private const string RmiName_RequestSetNewPassword = "RequestSetNewPassword";
		private const string RmiName_RequestMyFriendOnServer = "RequestMyFriendOnServer";
		private const string RmiName_ClearTutorial = "ClearTutorial";
		private const string RmiName_NotifyStageGenInfo = "NotifyStageGenInfo";
		private const string RmiName_RequestUpdateFriendInfo = "RequestUpdateFriendInfo";
		private const string RmiName_RequestPlayerInvite = "RequestPlayerInvite";
		private const string RmiName_AcceptInvite = "AcceptInvite";
		private const string RmiName_RequestInviteRoomInfo = "RequestInviteRoomInfo";
		private const string RmiName_ReqeustCompleteRewardVideo = "ReqeustCompleteRewardVideo";
		private const string RmiName_RequestBillingDebug = "RequestBillingDebug";
		/// <summary>
		/// Carries no arguments, so the payload is just ID 2001. The rmiContext is passed through
		/// untouched in every method here, so the caller chooses the send options for each call.
		/// </summary>
		public bool VersionAsk(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			// The ID is always the first thing written, ahead of any argument. The same number is
			// given again as the last argument of RmiSend, and the two must stay equal or the
			// label and the payload would describe different requests.
			RmiID __rmiID = (RmiID)2001;
			msg.Write(__rmiID);
			// For remote = H this builds the array [H], so a single target goes through the same
			// array-taking RmiSend as a broadcast.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_VersionAsk, (RmiID)2001);
		} // VersionAsk()
		/// <summary>
		/// Sends one message built once to every host in the caller's array. The array is not
		/// copied or checked here, so its length and contents alone decide who receives it.
		/// </summary>
		public bool VersionAsk(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2001;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_VersionAsk, (RmiID)2001);
		} // VersionAsk()
		/// <summary>
		/// Writes ID 2002, then id, pwd and mode. For example, Login(h, ctx, "a", "b", 1) produces
		/// 2002, "a", "b", 1 in that order. Swapping the two string writes would still compile, but
		/// the receiver would then read the password as the id.
		/// </summary>
		public bool Login(HostID remote, RmiContext rmiContext, string id, string pwd, int mode)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2002;
			msg.Write(__rmiID);
			Marshaler.Write(msg, id);
			Marshaler.Write(msg, pwd);
			// The int mode goes last, after both strings, so the receiver reads the two strings
			// before the int.
			Marshaler.Write(msg, mode);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_Login, (RmiID)2002);
		} // Login()
		/// <summary>
		/// Builds the same payload as the single-host Login, field for field, and differs only in
		/// where it is sent.
		/// </summary>
		public bool Login(HostID[] remotes, RmiContext rmiContext, string id, string pwd, int mode)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2002;
			msg.Write(__rmiID);
			Marshaler.Write(msg, id);
			Marshaler.Write(msg, pwd);
			Marshaler.Write(msg, mode);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_Login, (RmiID)2002);
		} // Login()
		/// <summary>
		/// Payload is ID 2003 alone. Apart from its number, it has the same shape as VersionAsk.
		/// </summary>
		public bool CheckDuplicateLogin(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2003;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CheckDuplicateLogin, (RmiID)2003);
		} // CheckDuplicateLogin()
		public bool CheckDuplicateLogin(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2003;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CheckDuplicateLogin, (RmiID)2003);
		} // CheckDuplicateLogin()
		/// <summary>
		/// Writes one int after ID 2004. The value is not checked here, so any int, zero and
		/// negatives included, is sent as is.
		/// </summary>
		public bool CreateCard(HostID remote, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2004;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CreateCard, (RmiID)2004);
		} // CreateCard()
		public bool CreateCard(HostID[] remotes, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2004;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CreateCard, (RmiID)2004);
		} // CreateCard()
		/// <summary>
		/// Field order is tanktype, matchtype, isCreateRoom. Both leading fields are ints, so
		/// passing them in swapped positions still compiles and only the receiver could notice.
		/// </summary>
		public bool RequestMatch(HostID remote, RmiContext rmiContext, int tanktype, int matchtype, bool isCreateRoom)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2005;
			msg.Write(__rmiID);
			Marshaler.Write(msg, tanktype);
			Marshaler.Write(msg, matchtype);
			// The bool closes the payload. Any new field would have to go where the receiver
			// expects it, not just at the end.
			Marshaler.Write(msg, isCreateRoom);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestMatch, (RmiID)2005);
		} // RequestMatch()
		public bool RequestMatch(HostID[] remotes, RmiContext rmiContext, int tanktype, int matchtype, bool isCreateRoom)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2005;
			msg.Write(__rmiID);
			Marshaler.Write(msg, tanktype);
			Marshaler.Write(msg, matchtype);
			Marshaler.Write(msg, isCreateRoom);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestMatch, (RmiID)2005);
		} // RequestMatch()
		/// <summary>
		/// Like the other argument-free requests below (ready, cancel-ready, leave-room,
		/// load-complete), this one sends only its ID, here 2006. The receiver tells them apart by
		/// that number alone.
		/// </summary>
		public bool CancelMatch(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2006;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CancelMatch, (RmiID)2006);
		} // CancelMatch()
		public bool CancelMatch(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2006;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CancelMatch, (RmiID)2006);
		} // CancelMatch()
		/// <summary>
		/// Payload is ID 2007 only. Calling it twice sends two identical messages, because nothing
		/// here remembers an earlier call.
		/// </summary>
		public bool RequestReady(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2007;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestReady, (RmiID)2007);
		} // RequestReady()
		public bool RequestReady(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2007;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestReady, (RmiID)2007);
		} // RequestReady()
		/// <summary>
		/// Payload is ID 2008 only. Sending it does not depend on an earlier RequestReady having
		/// been sent.
		/// </summary>
		public bool CancelReady(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2008;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CancelReady, (RmiID)2008);
		} // CancelReady()
		public bool CancelReady(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2008;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_CancelReady, (RmiID)2008);
		} // CancelReady()
		/// <summary>
		/// Payload is ID 2009 only, built the same way as the other argument-free requests.
		/// </summary>
		public bool LeaveRoom(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2009;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_LeaveRoom, (RmiID)2009);
		} // LeaveRoom()
		public bool LeaveRoom(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2009;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_LeaveRoom, (RmiID)2009);
		} // LeaveRoom()
		/// <summary>
		/// Payload is ID 2010 only. Its two overloads differ solely in how the recipient array is
		/// formed.
		/// </summary>
		public bool RequestLoadComplete(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2010;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestLoadComplete, (RmiID)2010);
		} // RequestLoadComplete()
		public bool RequestLoadComplete(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2010;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestLoadComplete, (RmiID)2010);
		} // RequestLoadComplete()
		/// <summary>
		/// Writes ID 2011 followed by the single int killer, unchanged.
		/// </summary>
		public bool RequestDead(HostID remote, RmiContext rmiContext, int killer)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2011;
			msg.Write(__rmiID);
			Marshaler.Write(msg, killer);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestDead, (RmiID)2011);
		} // RequestDead()
		public bool RequestDead(HostID[] remotes, RmiContext rmiContext, int killer)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2011;
			msg.Write(__rmiID);
			Marshaler.Write(msg, killer);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestDead, (RmiID)2011);
		} // RequestDead()
		/// <summary>
		/// Sends one int type after ID 2012. RequestTankPurchase has the same payload shape with ID
		/// 2013, so the receiver can only tell a repair from a purchase by the ID.
		/// </summary>
		public bool RequestTankRepair(HostID remote, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2012;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankRepair, (RmiID)2012);
		} // RequestTankRepair()
		public bool RequestTankRepair(HostID[] remotes, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2012;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankRepair, (RmiID)2012);
		} // RequestTankRepair()
		/// <summary>
		/// One int after ID 2013. If the ID were copied from the repair method by mistake, the
		/// message would be read as a repair with no error raised here.
		/// </summary>
		public bool RequestTankPurchase(HostID remote, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2013;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankPurchase, (RmiID)2013);
		} // RequestTankPurchase()
		public bool RequestTankPurchase(HostID[] remotes, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2013;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankPurchase, (RmiID)2013);
		} // RequestTankPurchase()
		/// <summary>
		/// Order is tankType, partType, then the bool isGem. For example, (3, 1, true) is written
		/// as 2014, 3, 1, true.
		/// </summary>
		public bool RequestTankReinforce(HostID remote, RmiContext rmiContext, int tankType, int partType, bool isGem)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2014;
			msg.Write(__rmiID);
			Marshaler.Write(msg, tankType);
			Marshaler.Write(msg, partType);
			Marshaler.Write(msg, isGem);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankReinforce, (RmiID)2014);
		} // RequestTankReinforce()
		public bool RequestTankReinforce(HostID[] remotes, RmiContext rmiContext, int tankType, int partType, bool isGem)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2014;
			msg.Write(__rmiID);
			Marshaler.Write(msg, tankType);
			Marshaler.Write(msg, partType);
			Marshaler.Write(msg, isGem);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankReinforce, (RmiID)2014);
		} // RequestTankReinforce()
		/// <summary>
		/// Mixes types: the Guid crewID comes before the int tankType. A receiver reading the int
		/// first would take bytes from the Guid, so this order is part of the contract.
		/// </summary>
		public bool RequestTankCrewChange(HostID remote, RmiContext rmiContext, Guid crewID, int tankType)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2015;
			msg.Write(__rmiID);
			Marshaler.Write(msg, crewID);
			Marshaler.Write(msg, tankType);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankCrewChange, (RmiID)2015);
		} // RequestTankCrewChange()
		public bool RequestTankCrewChange(HostID[] remotes, RmiContext rmiContext, Guid crewID, int tankType)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2015;
			msg.Write(__rmiID);
			Marshaler.Write(msg, crewID);
			Marshaler.Write(msg, tankType);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestTankCrewChange, (RmiID)2015);
		} // RequestTankCrewChange()
		/// <summary>
		/// Sends the map index as a plain int after ID 2016, with no range check on this side.
		/// </summary>
		public bool RequestChangeRoomMap(HostID remote, RmiContext rmiContext, int mapIndex)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2016;
			msg.Write(__rmiID);
			Marshaler.Write(msg, mapIndex);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestChangeRoomMap, (RmiID)2016);
		} // RequestChangeRoomMap()
		public bool RequestChangeRoomMap(HostID[] remotes, RmiContext rmiContext, int mapIndex)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2016;
			msg.Write(__rmiID);
			Marshaler.Write(msg, mapIndex);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestChangeRoomMap, (RmiID)2016);
		} // RequestChangeRoomMap()
		/// <summary>
		/// Same shape as the map change, one int after its own ID 2017. The two differ only in that
		/// number.
		/// </summary>
		public bool RequestChangeRoomAIRank(HostID remote, RmiContext rmiContext, int aiRank)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2017;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiRank);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestChangeRoomAIRank, (RmiID)2017);
		} // RequestChangeRoomAIRank()
		public bool RequestChangeRoomAIRank(HostID[] remotes, RmiContext rmiContext, int aiRank)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2017;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiRank);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestChangeRoomAIRank, (RmiID)2017);
		} // RequestChangeRoomAIRank()
		/// <summary>
		/// Writes purchaseData, then signature, then the int indexPublicKey after ID 2018. Both
		/// strings are passed as they are, with no parsing or checking on this side.
		/// </summary>
		public bool RequestPurchaseVerification(HostID remote, RmiContext rmiContext, string purchaseData, string signature, int indexPublicKey)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2018;
			msg.Write(__rmiID);
			Marshaler.Write(msg, purchaseData);
			Marshaler.Write(msg, signature);
			Marshaler.Write(msg, indexPublicKey);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestPurchaseVerification, (RmiID)2018);
		} // RequestPurchaseVerification()
		public bool RequestPurchaseVerification(HostID[] remotes, RmiContext rmiContext, string purchaseData, string signature, int indexPublicKey)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2018;
			msg.Write(__rmiID);
			Marshaler.Write(msg, purchaseData);
			Marshaler.Write(msg, signature);
			Marshaler.Write(msg, indexPublicKey);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestPurchaseVerification, (RmiID)2018);
		} // RequestPurchaseVerification()
		/// <summary>
		/// An int shopIndex followed by a string orderId. RequestBuyPackage uses the same
		/// int-then-string layout under ID 2027.
		/// </summary>
		public bool RequestBuyShopResource(HostID remote, RmiContext rmiContext, int shopIndex, string orderId)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2019;
			msg.Write(__rmiID);
			Marshaler.Write(msg, shopIndex);
			Marshaler.Write(msg, orderId);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBuyShopResource, (RmiID)2019);
		} // RequestBuyShopResource()
		public bool RequestBuyShopResource(HostID[] remotes, RmiContext rmiContext, int shopIndex, string orderId)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2019;
			msg.Write(__rmiID);
			Marshaler.Write(msg, shopIndex);
			Marshaler.Write(msg, orderId);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBuyShopResource, (RmiID)2019);
		} // RequestBuyShopResource()
		/// <summary>
		/// Identifies the card only by the Guid written after ID 2020.
		/// </summary>
		public bool RequestSellCard(HostID remote, RmiContext rmiContext, Guid cID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2020;
			msg.Write(__rmiID);
			Marshaler.Write(msg, cID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSellCard, (RmiID)2020);
		} // RequestSellCard()
		public bool RequestSellCard(HostID[] remotes, RmiContext rmiContext, Guid cID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2020;
			msg.Write(__rmiID);
			Marshaler.Write(msg, cID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSellCard, (RmiID)2020);
		} // RequestSellCard()
		/// <summary>
		/// The nickname string is sent as given. Any length or content rules are not applied in
		/// this method.
		/// </summary>
		public bool RequestChangeNickname(HostID remote, RmiContext rmiContext, string nickname)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2021;
			msg.Write(__rmiID);
			Marshaler.Write(msg, nickname);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestChangeNickname, (RmiID)2021);
		} // RequestChangeNickname()
		public bool RequestChangeNickname(HostID[] remotes, RmiContext rmiContext, string nickname)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2021;
			msg.Write(__rmiID);
			Marshaler.Write(msg, nickname);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestChangeNickname, (RmiID)2021);
		} // RequestChangeNickname()
		/// <summary>
		/// Payload is ID 2022 only.
		/// </summary>
		public bool RequestAutoStart(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2022;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAutoStart, (RmiID)2022);
		} // RequestAutoStart()
		public bool RequestAutoStart(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2022;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAutoStart, (RmiID)2022);
		} // RequestAutoStart()
		/// <summary>
		/// Writes the chosen skill as one int after ID 2023.
		/// </summary>
		public bool SelectSkill(HostID remote, RmiContext rmiContext, int skill)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2023;
			msg.Write(__rmiID);
			Marshaler.Write(msg, skill);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_SelectSkill, (RmiID)2023);
		} // SelectSkill()
		public bool SelectSkill(HostID[] remotes, RmiContext rmiContext, int skill)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2023;
			msg.Write(__rmiID);
			Marshaler.Write(msg, skill);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_SelectSkill, (RmiID)2023);
		} // SelectSkill()
		/// <summary>
		/// Sends ID 2024 with no arguments, so the message reports only that the call happened.
		/// </summary>
		public bool ApplicationPause(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2024;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ApplicationPause, (RmiID)2024);
		} // ApplicationPause()
		public bool ApplicationPause(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2024;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ApplicationPause, (RmiID)2024);
		} // ApplicationPause()
		/// <summary>
		/// One int banID after ID 2025, written without any check.
		/// </summary>
		public bool RequestBanPlayer(HostID remote, RmiContext rmiContext, int banID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2025;
			msg.Write(__rmiID);
			Marshaler.Write(msg, banID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBanPlayer, (RmiID)2025);
		} // RequestBanPlayer()
		public bool RequestBanPlayer(HostID[] remotes, RmiContext rmiContext, int banID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2025;
			msg.Write(__rmiID);
			Marshaler.Write(msg, banID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBanPlayer, (RmiID)2025);
		} // RequestBanPlayer()
		/// <summary>
		/// Payload is ID 2026 only. Whatever comes back is handled outside this class, since these
		/// methods only send.
		/// </summary>
		public bool RequestNoticeData(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2026;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestNoticeData, (RmiID)2026);
		} // RequestNoticeData()
		public bool RequestNoticeData(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2026;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestNoticeData, (RmiID)2026);
		} // RequestNoticeData()
		/// <summary>
		/// Field order is productIndex (int), then orderId (string), under ID 2027. This mirrors
		/// RequestBuyShopResource but carries a different ID.
		/// </summary>
		public bool RequestBuyPackage(HostID remote, RmiContext rmiContext, int productIndex, string orderId)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2027;
			msg.Write(__rmiID);
			Marshaler.Write(msg, productIndex);
			Marshaler.Write(msg, orderId);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBuyPackage, (RmiID)2027);
		} // RequestBuyPackage()
		public bool RequestBuyPackage(HostID[] remotes, RmiContext rmiContext, int productIndex, string orderId)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2027;
			msg.Write(__rmiID);
			Marshaler.Write(msg, productIndex);
			Marshaler.Write(msg, orderId);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBuyPackage, (RmiID)2027);
		} // RequestBuyPackage()
		/// <summary>
		/// Two ints, type then value. For example, (2, 50) is written as 2028, 2, 50, and swapping
		/// them would not be caught by the compiler.
		/// </summary>
		public bool RequestGetRewardItem(HostID remote, RmiContext rmiContext, int type, int value)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2028;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			Marshaler.Write(msg, value);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestGetRewardItem, (RmiID)2028);
		} // RequestGetRewardItem()
		public bool RequestGetRewardItem(HostID[] remotes, RmiContext rmiContext, int type, int value)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2028;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			Marshaler.Write(msg, value);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestGetRewardItem, (RmiID)2028);
		} // RequestGetRewardItem()
		/// <summary>
		/// Sends the slot number after ID 2029. RequestDeleteAI sends the same single int under ID
		/// 2031, so only the ID separates adding from removing.
		/// </summary>
		public bool RequestAddAI(HostID remote, RmiContext rmiContext, int aiSlot)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2029;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiSlot);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAddAI, (RmiID)2029);
		} // RequestAddAI()
		public bool RequestAddAI(HostID[] remotes, RmiContext rmiContext, int aiSlot)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2029;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiSlot);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAddAI, (RmiID)2029);
		} // RequestAddAI()
		/// <summary>
		/// One int slot after ID 2030. It has the same shape as the AI slot requests around it.
		/// </summary>
		public bool RequestInviteFriend(HostID remote, RmiContext rmiContext, int slot)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2030;
			msg.Write(__rmiID);
			Marshaler.Write(msg, slot);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestInviteFriend, (RmiID)2030);
		} // RequestInviteFriend()
		public bool RequestInviteFriend(HostID[] remotes, RmiContext rmiContext, int slot)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2030;
			msg.Write(__rmiID);
			Marshaler.Write(msg, slot);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestInviteFriend, (RmiID)2030);
		} // RequestInviteFriend()
		/// <summary>
		/// Same one-int layout as RequestAddAI, but ID 2031 marks it as a delete.
		/// </summary>
		public bool RequestDeleteAI(HostID remote, RmiContext rmiContext, int aiSlot)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2031;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiSlot);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestDeleteAI, (RmiID)2031);
		} // RequestDeleteAI()
		public bool RequestDeleteAI(HostID[] remotes, RmiContext rmiContext, int aiSlot)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2031;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiSlot);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestDeleteAI, (RmiID)2031);
		} // RequestDeleteAI()
		/// <summary>
		/// Three ints in the order aiSlot, killer, tankIndex. For example, (1, 4, 7) is written as
		/// 2032, 1, 4, 7. Because all three are ints, a reordering would compile and go unnoticed
		/// here.
		/// </summary>
		public bool RequestAIDead(HostID remote, RmiContext rmiContext, int aiSlot, int killer, int tankIndex)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2032;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiSlot);
			Marshaler.Write(msg, killer);
			Marshaler.Write(msg, tankIndex);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAIDead, (RmiID)2032);
		} // RequestAIDead()
		public bool RequestAIDead(HostID[] remotes, RmiContext rmiContext, int aiSlot, int killer, int tankIndex)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2032;
			msg.Write(__rmiID);
			Marshaler.Write(msg, aiSlot);
			Marshaler.Write(msg, killer);
			Marshaler.Write(msg, tankIndex);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAIDead, (RmiID)2032);
		} // RequestAIDead()
		/// <summary>
		/// Writes one int index after ID 2033, unchecked.
		/// </summary>
		public bool RequestRanking(HostID remote, RmiContext rmiContext, int index)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2033;
			msg.Write(__rmiID);
			Marshaler.Write(msg, index);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestRanking, (RmiID)2033);
		} // RequestRanking()
		public bool RequestRanking(HostID[] remotes, RmiContext rmiContext, int index)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2033;
			msg.Write(__rmiID);
			Marshaler.Write(msg, index);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestRanking, (RmiID)2033);
		} // RequestRanking()
		/// <summary>
		/// Payload is ID 2034 only.
		/// </summary>
		public bool RequestMemberLeave(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2034;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestMemberLeave, (RmiID)2034);
		} // RequestMemberLeave()
		public bool RequestMemberLeave(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2034;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestMemberLeave, (RmiID)2034);
		} // RequestMemberLeave()
		/// <summary>
		/// Sends an int mode after ID 2035, without interpreting it.
		/// </summary>
		public bool RequestUserMail(HostID remote, RmiContext rmiContext, int mode)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2035;
			msg.Write(__rmiID);
			Marshaler.Write(msg, mode);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestUserMail, (RmiID)2035);
		} // RequestUserMail()
		public bool RequestUserMail(HostID[] remotes, RmiContext rmiContext, int mode)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2035;
			msg.Write(__rmiID);
			Marshaler.Write(msg, mode);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestUserMail, (RmiID)2035);
		} // RequestUserMail()
		/// <summary>
		/// One int cmd after ID 2036. The value is not validated on this side.
		/// </summary>
		public bool ModeCommand(HostID remote, RmiContext rmiContext, int cmd)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2036;
			msg.Write(__rmiID);
			Marshaler.Write(msg, cmd);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ModeCommand, (RmiID)2036);
		} // ModeCommand()
		public bool ModeCommand(HostID[] remotes, RmiContext rmiContext, int cmd)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2036;
			msg.Write(__rmiID);
			Marshaler.Write(msg, cmd);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ModeCommand, (RmiID)2036);
		} // ModeCommand()
		/// <summary>
		/// Picks the mail item by the Guid written after ID 2037.
		/// </summary>
		public bool RequestSelectMailItem(HostID remote, RmiContext rmiContext, Guid mid)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2037;
			msg.Write(__rmiID);
			Marshaler.Write(msg, mid);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSelectMailItem, (RmiID)2037);
		} // RequestSelectMailItem()
		public bool RequestSelectMailItem(HostID[] remotes, RmiContext rmiContext, Guid mid)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2037;
			msg.Write(__rmiID);
			Marshaler.Write(msg, mid);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSelectMailItem, (RmiID)2037);
		} // RequestSelectMailItem()
		/// <summary>
		/// Sends the search string after ID 2038 without trimming or changing it.
		/// </summary>
		public bool RequestSearchID(HostID remote, RmiContext rmiContext, string searchID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2038;
			msg.Write(__rmiID);
			Marshaler.Write(msg, searchID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSearchID, (RmiID)2038);
		} // RequestSearchID()
		public bool RequestSearchID(HostID[] remotes, RmiContext rmiContext, string searchID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2038;
			msg.Write(__rmiID);
			Marshaler.Write(msg, searchID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSearchID, (RmiID)2038);
		} // RequestSearchID()
		/// <summary>
		/// Writes nickname (string) and then type (int). RequestRemoveFriend sends the nickname
		/// alone, so the two payloads differ in length as well as in ID.
		/// </summary>
		public bool RequestAddFriend(HostID remote, RmiContext rmiContext, string nickname, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2039;
			msg.Write(__rmiID);
			Marshaler.Write(msg, nickname);
			Marshaler.Write(msg, type);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAddFriend, (RmiID)2039);
		} // RequestAddFriend()
		public bool RequestAddFriend(HostID[] remotes, RmiContext rmiContext, string nickname, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2039;
			msg.Write(__rmiID);
			Marshaler.Write(msg, nickname);
			Marshaler.Write(msg, type);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestAddFriend, (RmiID)2039);
		} // RequestAddFriend()
		/// <summary>
		/// Only the nickname follows ID 2040, and there is no type field as there is when adding.
		/// </summary>
		public bool RequestRemoveFriend(HostID remote, RmiContext rmiContext, string nickname)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2040;
			msg.Write(__rmiID);
			Marshaler.Write(msg, nickname);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestRemoveFriend, (RmiID)2040);
		} // RequestRemoveFriend()
		public bool RequestRemoveFriend(HostID[] remotes, RmiContext rmiContext, string nickname)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2040;
			msg.Write(__rmiID);
			Marshaler.Write(msg, nickname);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestRemoveFriend, (RmiID)2040);
		} // RequestRemoveFriend()
		/// <summary>
		/// The new password string goes into the message exactly as passed, after ID 2041.
		/// </summary>
		public bool RequestSetNewPassword(HostID remote, RmiContext rmiContext, string password)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2041;
			msg.Write(__rmiID);
			Marshaler.Write(msg, password);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSetNewPassword, (RmiID)2041);
		} // RequestSetNewPassword()
		public bool RequestSetNewPassword(HostID[] remotes, RmiContext rmiContext, string password)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2041;
			msg.Write(__rmiID);
			Marshaler.Write(msg, password);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestSetNewPassword, (RmiID)2041);
		} // RequestSetNewPassword()
		/// <summary>
		/// Payload is ID 2042 only.
		/// </summary>
		public bool RequestMyFriendOnServer(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2042;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestMyFriendOnServer, (RmiID)2042);
		} // RequestMyFriendOnServer()
		public bool RequestMyFriendOnServer(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2042;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestMyFriendOnServer, (RmiID)2042);
		} // RequestMyFriendOnServer()
		/// <summary>
		/// One int type after ID 2043, which has the same shape as CreateCard but a different ID.
		/// </summary>
		public bool ClearTutorial(HostID remote, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2043;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ClearTutorial, (RmiID)2043);
		} // ClearTutorial()
		public bool ClearTutorial(HostID[] remotes, RmiContext rmiContext, int type)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2043;
			msg.Write(__rmiID);
			Marshaler.Write(msg, type);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ClearTutorial, (RmiID)2043);
		} // ClearTutorial()
		/// <summary>
		/// The index is a byte, so only 0 to 255 can be sent. A caller narrowing an int with an
		/// unchecked cast keeps just the low 8 bits; for example, 300 becomes 44. The bool isUseble
		/// follows the index.
		/// </summary>
		public bool NotifyStageGenInfo(HostID remote, RmiContext rmiContext, byte index, bool isUseble)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2044;
			msg.Write(__rmiID);
			Marshaler.Write(msg, index);
			Marshaler.Write(msg, isUseble);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_NotifyStageGenInfo, (RmiID)2044);
		} // NotifyStageGenInfo()
		public bool NotifyStageGenInfo(HostID[] remotes, RmiContext rmiContext, byte index, bool isUseble)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2044;
			msg.Write(__rmiID);
			Marshaler.Write(msg, index);
			Marshaler.Write(msg, isUseble);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_NotifyStageGenInfo, (RmiID)2044);
		} // NotifyStageGenInfo()
		/// <summary>
		/// Payload is ID 2045 only.
		/// </summary>
		public bool RequestUpdateFriendInfo(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2045;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestUpdateFriendInfo, (RmiID)2045);
		} // RequestUpdateFriendInfo()
		public bool RequestUpdateFriendInfo(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2045;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestUpdateFriendInfo, (RmiID)2045);
		} // RequestUpdateFriendInfo()
		/// <summary>
		/// Names the invited player by the Guid fID after ID 2046.
		/// </summary>
		public bool RequestPlayerInvite(HostID remote, RmiContext rmiContext, Guid fID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2046;
			msg.Write(__rmiID);
			Marshaler.Write(msg, fID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestPlayerInvite, (RmiID)2046);
		} // RequestPlayerInvite()
		public bool RequestPlayerInvite(HostID[] remotes, RmiContext rmiContext, Guid fID)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2046;
			msg.Write(__rmiID);
			Marshaler.Write(msg, fID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestPlayerInvite, (RmiID)2046);
		} // RequestPlayerInvite()
		/// <summary>
		/// Order is roomID, then tankType, both ints. For example, (12, 3) is written as 2047, 12,
		/// 3.
		/// </summary>
		public bool AcceptInvite(HostID remote, RmiContext rmiContext, int roomID, int tankType)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2047;
			msg.Write(__rmiID);
			Marshaler.Write(msg, roomID);
			Marshaler.Write(msg, tankType);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_AcceptInvite, (RmiID)2047);
		} // AcceptInvite()
		public bool AcceptInvite(HostID[] remotes, RmiContext rmiContext, int roomID, int tankType)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2047;
			msg.Write(__rmiID);
			Marshaler.Write(msg, roomID);
			Marshaler.Write(msg, tankType);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_AcceptInvite, (RmiID)2047);
		} // AcceptInvite()
		/// <summary>
		/// Payload is ID 2048 only.
		/// </summary>
		public bool RequestInviteRoomInfo(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2048;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestInviteRoomInfo, (RmiID)2048);
		} // RequestInviteRoomInfo()
		public bool RequestInviteRoomInfo(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2048;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestInviteRoomInfo, (RmiID)2048);
		} // RequestInviteRoomInfo()
		/// <summary>
		/// Sends ID 2049 with no arguments. The method name and its constant share the same
		/// spelling, and both are used as they stand.
		/// </summary>
		public bool ReqeustCompleteRewardVideo(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2049;
			msg.Write(__rmiID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ReqeustCompleteRewardVideo, (RmiID)2049);
		} // ReqeustCompleteRewardVideo()
		public bool ReqeustCompleteRewardVideo(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2049;
			msg.Write(__rmiID);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_ReqeustCompleteRewardVideo, (RmiID)2049);
		} // ReqeustCompleteRewardVideo()
		/// <summary>
		/// Five strings in fixed order: fileName, functionName, functionLocation, time, data. Since
		/// all are strings, the types cannot catch a misordering. The time value is sent as text
		/// and never parsed here.
		/// </summary>
		public bool RequestBillingDebug(HostID remote, RmiContext rmiContext, string fileName, string functionName, string functionLocation, string time, string data)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2050;
			msg.Write(__rmiID);
			Marshaler.Write(msg, fileName);
			Marshaler.Write(msg, functionName);
			Marshaler.Write(msg, functionLocation);
			Marshaler.Write(msg, time);
			// Data is the last field. A receiver that reads fewer than five strings would leave
			// this one unread.
			Marshaler.Write(msg, data);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBillingDebug, (RmiID)2050);
		} // RequestBillingDebug()
		/// <summary>
		/// Builds exactly the same five-string payload as the single-host form and sends it to
		/// every host in the array.
		/// </summary>
		public bool RequestBillingDebug(HostID[] remotes, RmiContext rmiContext, string fileName, string functionName, string functionLocation, string time, string data)
		{
			Message msg = new Message();
			RmiID __rmiID = (RmiID)2050;
			msg.Write(__rmiID);
			Marshaler.Write(msg, fileName);
			Marshaler.Write(msg, functionName);
			Marshaler.Write(msg, functionLocation);
			Marshaler.Write(msg, time);
			Marshaler.Write(msg, data);
			return base.RmiSend(remotes, rmiContext, msg, RmiName_RequestBillingDebug, (RmiID)2050);
		} // RequestBillingDebug()
		/// <summary>
		/// Returns Common.RmiIDList directly instead of building a list from the IDs 2001 to 2050
		/// used in this class.
		/// </summary>
		public override RmiID[] GetRmiIDList() { return Common.RmiIDList; }
	} // class Proxy
} // namespace C2S
