/*
 * Turns each server-to-client notice into one ProudNet message and hands it to the RmiProxy base
 * class for delivery. Every notice has two overloads. The single-HostID form wraps its host into a
 * one-element array, and the array form passes its array straight through, so both reach the same
 * RmiSend call with the same bytes. Each body starts with a fixed RmiID, one of 1001 to 1078, then
 * carries the arguments in parameter order: primitives, strings and Guid through
 * Nettention.Proud.Marshaler, Defined types through CustomMarshaler. The receiver reads fields
 * back in that exact order, so the ID, the order and the types form the wire contract. The members
 * declared here are only constants, so every call builds and sends its own fresh message.
 */
namespace S2C {
/// <summary>
/// Internal, so only code in the same assembly can send through it. Deriving from RmiProxy gives it
/// RmiSend and requires the GetRmiIDList override at the bottom of the class.
/// </summary>
internal class Proxy : Nettention.Proud.RmiProxy
{
	/// <summary>
	/// The name goes to RmiSend as a separate argument next to the ID. No method here writes it
	/// into __msg. Every notice has its own RmiName_ constant with the same text as its method
	/// name.
	/// </summary>
	private const string RmiName_VersionReq = "VersionReq";
	/// <summary>
	/// Holds the same text as RmiName_VersionReq, the name of ID 1001, which is the lowest ID this
	/// class sends.
	/// </summary>
	private const string RmiName_First = "VersionReq";
	/// <summary>
	/// Sends VersionReq (ID 1001) to one host. The body is the ID followed by one VersionInfo. The
	/// value RmiSend returns is returned unchanged, so callers see exactly what the base class
	/// reported.
	/// </summary>
	public bool VersionReq(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.VersionInfo ver) 
	{
		// A new Message is created on every call, so nothing written for an earlier notice can
		// leak into this one.
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		// 1001 is this notice's wire ID. It must match the ID the receiving stub dispatches on and
		// the literal passed to RmiSend below. If either one changes alone, the receiver runs the
		// wrong handler or none.
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1001);
		// The ID is written before any argument. The reader takes the first field to choose a
		// handler and then reads the remaining fields in the order they follow.
		__msg.Write(__rmiID);
		// VersionInfo is a Defined type, so it goes through CustomMarshaler rather than the
		// library Marshaler. Its field layout is decided there, and the receiver's matching reader
		// must mirror it.
		CustomMarshaler.Write(__msg, ver);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		// RmiSend only takes an array of hosts, so the single host becomes element 0 of a length-1
		// array. For example, a remote whose HostID value is 7 gives the array {7}.
		__remoteArr[0] = remote;
		// The ID literal here repeats the one written into the body at the top. Any change to one
		// must be made to the other as well.
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_VersionReq, (Nettention.Proud.RmiID)(1001));
	}

	/// <summary>
	/// Array form of VersionReq. It writes the same bytes as the single-host form, and remotes goes
	/// to RmiSend untouched, so one packed message serves every listed host.
	/// </summary>
	public bool VersionReq(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.VersionInfo ver) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1001);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, ver);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_VersionReq, (Nettention.Proud.RmiID)(1001));
	}

	/// <summary>
	/// JoinResult, ID 1002. The body is the ID and then one int, result. What each result value
	/// means is settled by the callers and the client, not by this method.
	/// </summary>
	private const string RmiName_JoinResult = "JoinResult";
	public bool JoinResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1002);
		__msg.Write(__rmiID);
		// Overload resolution on the static type int picks the library's int writer, so passing
		// another numeric type here would change what goes on the wire.
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_JoinResult, (Nettention.Proud.RmiID)(1002));
	}

	/// <summary>
	/// Array form of JoinResult, with the same body. Every host in remotes receives the same result
	/// value.
	/// </summary>
	public bool JoinResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1002);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_JoinResult, (Nettention.Proud.RmiID)(1002));
	}

	/// <summary>
	/// LoginResult, ID 1003. Its layout is the same as JoinResult's, the ID plus one int, so only
	/// the ID tells the two apart at the receiver, and the IDs must stay distinct.
	/// </summary>
	private const string RmiName_LoginResult = "LoginResult";
	public bool LoginResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1003);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_LoginResult, (Nettention.Proud.RmiID)(1003));
	}

	/// <summary>
	/// Array form of LoginResult. It takes the same single int, and the message is built once for
	/// all hosts in remotes.
	/// </summary>
	public bool LoginResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1003);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_LoginResult, (Nettention.Proud.RmiID)(1003));
	}

	/// <summary>
	/// UserInfo, ID 1004. The body is the ID and one ServerData written by CustomMarshaler, so its
	/// size depends entirely on how that marshaler lays out ServerData.
	/// </summary>
	private const string RmiName_UserInfo = "UserInfo";
	public bool UserInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.ServerData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1004);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UserInfo, (Nettention.Proud.RmiID)(1004));
	}

	/// <summary>
	/// Array form of UserInfo. Every listed host gets the same ServerData bytes, since data is
	/// marshaled once before the send.
	/// </summary>
	public bool UserInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.ServerData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1004);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UserInfo, (Nettention.Proud.RmiID)(1004));
	}

	/// <summary>
	/// UserInfoFail, ID 1005, has no arguments. The body is the bare ID, so the arrival of this ID
	/// is the whole signal.
	/// </summary>
	private const string RmiName_UserInfoFail = "UserInfoFail";
	public bool UserInfoFail(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1005);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UserInfoFail, (Nettention.Proud.RmiID)(1005));
	}

	/// <summary>
	/// Array form of UserInfoFail. Like the single-host form, it writes only the ID.
	/// </summary>
	public bool UserInfoFail(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1005);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UserInfoFail, (Nettention.Proud.RmiID)(1005));
	}

	/// <summary>
	/// Matching, ID 1006, carries no arguments. The body is only the ID, which the receiver uses to
	/// tell this notice apart from CancelMatching (1007).
	/// </summary>
	private const string RmiName_Matching = "Matching";
	public bool Matching(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1006);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_Matching, (Nettention.Proud.RmiID)(1006));
	}

	/// <summary>
	/// Array form of Matching, with the same one-field body.
	/// </summary>
	public bool Matching(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1006);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_Matching, (Nettention.Proud.RmiID)(1006));
	}

	/// <summary>
	/// CancelMatching, ID 1007. The body is the ID plus one int, reason, written with the library
	/// Marshaler.
	/// </summary>
	private const string RmiName_CancelMatching = "CancelMatching";
	public bool CancelMatching(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int reason) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1007);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, reason);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelMatching, (Nettention.Proud.RmiID)(1007));
	}

	/// <summary>
	/// Array form of CancelMatching. The one reason value is shared by every listed host.
	/// </summary>
	public bool CancelMatching(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int reason) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1007);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, reason);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelMatching, (Nettention.Proud.RmiID)(1007));
	}

	/// <summary>
	/// RoomInfo, ID 1008, has the widest flat layout in the class. After the ID come roomID,
	/// leaderID, maxPoint, mapIndex, aiRank and mode as six ints, then isInvite as a bool. The six
	/// ints share one type, so reordering these writes would silently shift values at the reader
	/// instead of failing.
	/// </summary>
	private const string RmiName_RoomInfo = "RoomInfo";
	public bool RoomInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int roomID, int leaderID, int maxPoint, int mapIndex, int aiRank, int mode, bool isInvite) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1008);
		__msg.Write(__rmiID);
		// The order of the writes is the order the reader sees. For example, roomID 12 and
		// leaderID 3 arrive as ID, 12, 3, followed by the rest.
		Nettention.Proud.Marshaler.Write(__msg, roomID);
		Nettention.Proud.Marshaler.Write(__msg, leaderID);
		Nettention.Proud.Marshaler.Write(__msg, maxPoint);
		Nettention.Proud.Marshaler.Write(__msg, mapIndex);
		Nettention.Proud.Marshaler.Write(__msg, aiRank);
		Nettention.Proud.Marshaler.Write(__msg, mode);
		// The bool goes last, after all six ints, so the receiver must read it last. Inserting a
		// field before it moves its position.
		Nettention.Proud.Marshaler.Write(__msg, isInvite);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_RoomInfo, (Nettention.Proud.RmiID)(1008));
	}

	/// <summary>
	/// Array form of RoomInfo. It has the same seven fields in the same order, and all hosts in
	/// remotes get the identical room description.
	/// </summary>
	public bool RoomInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int roomID, int leaderID, int maxPoint, int mapIndex, int aiRank, int mode, bool isInvite) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1008);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, roomID);
		Nettention.Proud.Marshaler.Write(__msg, leaderID);
		Nettention.Proud.Marshaler.Write(__msg, maxPoint);
		Nettention.Proud.Marshaler.Write(__msg, mapIndex);
		Nettention.Proud.Marshaler.Write(__msg, aiRank);
		Nettention.Proud.Marshaler.Write(__msg, mode);
		Nettention.Proud.Marshaler.Write(__msg, isInvite);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_RoomInfo, (Nettention.Proud.RmiID)(1008));
	}

	/// <summary>
	/// RoomAIInfo, ID 1009. The body is the ID and one int, aiSlot.
	/// </summary>
	private const string RmiName_RoomAIInfo = "RoomAIInfo";
	public bool RoomAIInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int aiSlot) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1009);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_RoomAIInfo, (Nettention.Proud.RmiID)(1009));
	}

	/// <summary>
	/// Array form of RoomAIInfo, with the same single aiSlot field.
	/// </summary>
	public bool RoomAIInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int aiSlot) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1009);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_RoomAIInfo, (Nettention.Proud.RmiID)(1009));
	}

	/// <summary>
	/// ChangeRoomInfo, ID 1010. The body is the ID, then leaderID, then maxPoint. Unlike RoomInfo
	/// (1008), it carries only these two values.
	/// </summary>
	private const string RmiName_ChangeRoomInfo = "ChangeRoomInfo";
	public bool ChangeRoomInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int leaderID, int maxPoint) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1010);
		__msg.Write(__rmiID);
		// leaderID must be written before maxPoint. Both are ints, so swapping the lines would
		// give no error, only exchanged values at the receiver.
		Nettention.Proud.Marshaler.Write(__msg, leaderID);
		Nettention.Proud.Marshaler.Write(__msg, maxPoint);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_ChangeRoomInfo, (Nettention.Proud.RmiID)(1010));
	}

	/// <summary>
	/// Array form of ChangeRoomInfo, with the same two ints in the same order.
	/// </summary>
	public bool ChangeRoomInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int leaderID, int maxPoint) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1010);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, leaderID);
		Nettention.Proud.Marshaler.Write(__msg, maxPoint);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeRoomInfo, (Nettention.Proud.RmiID)(1010));
	}

	/// <summary>
	/// ChangeRoomMap, ID 1011. The body is the ID and mapIndex as one int.
	/// </summary>
	private const string RmiName_ChangeRoomMap = "ChangeRoomMap";
	public bool ChangeRoomMap(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int mapIndex) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1011);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, mapIndex);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_ChangeRoomMap, (Nettention.Proud.RmiID)(1011));
	}

	/// <summary>
	/// Array form of ChangeRoomMap. Every listed host receives the same mapIndex.
	/// </summary>
	public bool ChangeRoomMap(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int mapIndex) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1011);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, mapIndex);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeRoomMap, (Nettention.Proud.RmiID)(1011));
	}

	/// <summary>
	/// ChangeRoomAIRank, ID 1012. The body is the ID and one int, aiRank, the same kind of value
	/// RoomInfo carries in its fifth field.
	/// </summary>
	private const string RmiName_ChangeRoomAIRank = "ChangeRoomAIRank";
	public bool ChangeRoomAIRank(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int aiRank) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1012);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiRank);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_ChangeRoomAIRank, (Nettention.Proud.RmiID)(1012));
	}

	/// <summary>
	/// Array form of ChangeRoomAIRank, with the same one-int body.
	/// </summary>
	public bool ChangeRoomAIRank(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int aiRank) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1012);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiRank);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_ChangeRoomAIRank, (Nettention.Proud.RmiID)(1012));
	}

	/// <summary>
	/// RoomMemberInfo, ID 1013, mixes both marshalers. It writes hostID as an int and name as a
	/// string through the library, then TankInfo and CardInfo through CustomMarshaler. The receiver
	/// must switch readers at the same points.
	/// </summary>
	private const string RmiName_RoomMemberInfo = "RoomMemberInfo";
	public bool RoomMemberInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int hostID, string name, Defined.TankInfo tank, Defined.CardInfo card) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1013);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		// The string is written with the library's string writer, so its encoding and length
		// prefix are whatever that writer produces, and the reader must use the matching string
		// reader.
		Nettention.Proud.Marshaler.Write(__msg, name);
		// From here on the Defined types go through CustomMarshaler: first the tank, then the
		// card. Their order must match the reader's.
		CustomMarshaler.Write(__msg, tank);
		CustomMarshaler.Write(__msg, card);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_RoomMemberInfo, (Nettention.Proud.RmiID)(1013));
	}

	/// <summary>
	/// Array form of RoomMemberInfo. All four fields are packed once and sent to every host in
	/// remotes.
	/// </summary>
	public bool RoomMemberInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int hostID, string name, Defined.TankInfo tank, Defined.CardInfo card) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1013);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		Nettention.Proud.Marshaler.Write(__msg, name);
		CustomMarshaler.Write(__msg, tank);
		CustomMarshaler.Write(__msg, card);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_RoomMemberInfo, (Nettention.Proud.RmiID)(1013));
	}

	/// <summary>
	/// RoomMemberSkill, ID 1014. The body is the ID and one SkillInfo written by CustomMarshaler.
	/// </summary>
	private const string RmiName_RoomMemberSkill = "RoomMemberSkill";
	public bool RoomMemberSkill(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.SkillInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1014);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_RoomMemberSkill, (Nettention.Proud.RmiID)(1014));
	}

	/// <summary>
	/// Array form of RoomMemberSkill, with the same single SkillInfo payload.
	/// </summary>
	public bool RoomMemberSkill(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.SkillInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1014);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_RoomMemberSkill, (Nettention.Proud.RmiID)(1014));
	}

	/// <summary>
	/// SetIdentifier, ID 1015. The body is the ID, hostID, then identifier, both ints, so the
	/// receiver relies only on position to tell which is which.
	/// </summary>
	private const string RmiName_SetIdentifier = "SetIdentifier";
	public bool SetIdentifier(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int hostID, int identifier) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1015);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		Nettention.Proud.Marshaler.Write(__msg, identifier);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_SetIdentifier, (Nettention.Proud.RmiID)(1015));
	}

	/// <summary>
	/// Array form of SetIdentifier. It keeps the same hostID-then-identifier order.
	/// </summary>
	public bool SetIdentifier(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int hostID, int identifier) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1015);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		Nettention.Proud.Marshaler.Write(__msg, identifier);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_SetIdentifier, (Nettention.Proud.RmiID)(1015));
	}

	/// <summary>
	/// LeaveRoom, ID 1016, sends no arguments. The body is the ID alone.
	/// </summary>
	private const string RmiName_LeaveRoom = "LeaveRoom";
	public bool LeaveRoom(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1016);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_LeaveRoom, (Nettention.Proud.RmiID)(1016));
	}

	/// <summary>
	/// Array form of LeaveRoom, with the same bare-ID body.
	/// </summary>
	public bool LeaveRoom(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1016);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_LeaveRoom, (Nettention.Proud.RmiID)(1016));
	}

	/// <summary>
	/// Ready, ID 1017. The body is the ID and hostID as one int.
	/// </summary>
	private const string RmiName_Ready = "Ready";
	public bool Ready(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int hostID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1017);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_Ready, (Nettention.Proud.RmiID)(1017));
	}

	/// <summary>
	/// Array form of Ready. The same hostID reaches every listed host.
	/// </summary>
	public bool Ready(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int hostID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1017);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_Ready, (Nettention.Proud.RmiID)(1017));
	}

	/// <summary>
	/// CancelReady, ID 1018. It has Ready's layout, the ID plus an int hostID, so the IDs 1017 and
	/// 1018 alone separate the two.
	/// </summary>
	private const string RmiName_CancelReady = "CancelReady";
	public bool CancelReady(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int hostID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1018);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelReady, (Nettention.Proud.RmiID)(1018));
	}

	/// <summary>
	/// Array form of CancelReady, with the same body as the single-host form.
	/// </summary>
	public bool CancelReady(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int hostID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1018);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelReady, (Nettention.Proud.RmiID)(1018));
	}

	/// <summary>
	/// StartMatch, ID 1019. The body is the ID and map written as a string. UpdateMap (1037) sends
	/// a map as an int instead, so the two need different readers.
	/// </summary>
	private const string RmiName_StartMatch = "StartMatch";
	public bool StartMatch(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string map) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1019);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, map);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_StartMatch, (Nettention.Proud.RmiID)(1019));
	}

	/// <summary>
	/// Array form of StartMatch. The map string is written once and delivered to every host in
	/// remotes.
	/// </summary>
	public bool StartMatch(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string map) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1019);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, map);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_StartMatch, (Nettention.Proud.RmiID)(1019));
	}

	/// <summary>
	/// LoadComplete, ID 1020. The body is the ID and one int, hostID.
	/// </summary>
	private const string RmiName_LoadComplete = "LoadComplete";
	public bool LoadComplete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int hostID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1020);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_LoadComplete, (Nettention.Proud.RmiID)(1020));
	}

	/// <summary>
	/// Array form of LoadComplete, with the same one-int body.
	/// </summary>
	public bool LoadComplete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int hostID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1020);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, hostID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_LoadComplete, (Nettention.Proud.RmiID)(1020));
	}

	/// <summary>
	/// PlayMatch, ID 1021. The body is the ID and time as a long. The parameter is long, so an int
	/// argument is widened at the call site, and the long writer is always used.
	/// </summary>
	private const string RmiName_PlayMatch = "PlayMatch";
	public bool PlayMatch(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , long time) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1021);
		__msg.Write(__rmiID);
		// The long overload is chosen from the parameter's static type, so the reader must read a
		// long here, not an int.
		Nettention.Proud.Marshaler.Write(__msg, time);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_PlayMatch, (Nettention.Proud.RmiID)(1021));
	}

	/// <summary>
	/// Array form of PlayMatch. Every host in remotes receives the same time value.
	/// </summary>
	public bool PlayMatch(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , long time) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1021);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, time);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_PlayMatch, (Nettention.Proud.RmiID)(1021));
	}

	/// <summary>
	/// Dead, ID 1022. The body is the ID, deader, then killer, both ints. Their order is the only
	/// thing that keeps the two roles apart.
	/// </summary>
	private const string RmiName_Dead = "Dead";
	public bool Dead(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int deader, int killer) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1022);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, deader);
		Nettention.Proud.Marshaler.Write(__msg, killer);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_Dead, (Nettention.Proud.RmiID)(1022));
	}

	/// <summary>
	/// Array form of Dead, with the same deader-then-killer order.
	/// </summary>
	public bool Dead(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int deader, int killer) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1022);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, deader);
		Nettention.Proud.Marshaler.Write(__msg, killer);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_Dead, (Nettention.Proud.RmiID)(1022));
	}

	/// <summary>
	/// AIDead, ID 1023. The body is the ID, aiSlot, then killer. The first field is an AI slot
	/// rather than the deader id that Dead (1022) sends.
	/// </summary>
	private const string RmiName_AIDead = "AIDead";
	public bool AIDead(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int aiSlot, int killer) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1023);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		Nettention.Proud.Marshaler.Write(__msg, killer);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_AIDead, (Nettention.Proud.RmiID)(1023));
	}

	/// <summary>
	/// Array form of AIDead. It has the same two ints in the same order.
	/// </summary>
	public bool AIDead(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int aiSlot, int killer) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1023);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		Nettention.Proud.Marshaler.Write(__msg, killer);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_AIDead, (Nettention.Proud.RmiID)(1023));
	}

	/// <summary>
	/// Regen, ID 1024. The body is the ID, identifier, then genIndex, both ints.
	/// </summary>
	private const string RmiName_Regen = "Regen";
	public bool Regen(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int identifier, int genIndex) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1024);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, identifier);
		Nettention.Proud.Marshaler.Write(__msg, genIndex);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_Regen, (Nettention.Proud.RmiID)(1024));
	}

	/// <summary>
	/// Array form of Regen, with the same identifier-then-genIndex order.
	/// </summary>
	public bool Regen(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int identifier, int genIndex) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1024);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, identifier);
		Nettention.Proud.Marshaler.Write(__msg, genIndex);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_Regen, (Nettention.Proud.RmiID)(1024));
	}

	/// <summary>
	/// ResultMatch, ID 1025. The body is the ID, an MvpInfo, then a ResultInfo, both through
	/// CustomMarshaler. The receiver must read the MVP data before the result data.
	/// </summary>
	private const string RmiName_ResultMatch = "ResultMatch";
	public bool ResultMatch(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.MvpInfo mvp, Defined.ResultInfo result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1025);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, mvp);
		CustomMarshaler.Write(__msg, result);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_ResultMatch, (Nettention.Proud.RmiID)(1025));
	}

	/// <summary>
	/// Array form of ResultMatch. Both structures are marshaled once and the same bytes go to every
	/// listed host.
	/// </summary>
	public bool ResultMatch(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.MvpInfo mvp, Defined.ResultInfo result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1025);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, mvp);
		CustomMarshaler.Write(__msg, result);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_ResultMatch, (Nettention.Proud.RmiID)(1025));
	}

	/// <summary>
	/// IngameBroadcastMessage, ID 1026. The body is the ID, targetID, then type. It reaches only
	/// the host or hosts the caller passes in, the same as every other notice here.
	/// </summary>
	private const string RmiName_IngameBroadcastMessage = "IngameBroadcastMessage";
	public bool IngameBroadcastMessage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int targetID, int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1026);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, targetID);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_IngameBroadcastMessage, (Nettention.Proud.RmiID)(1026));
	}

	/// <summary>
	/// Array form of IngameBroadcastMessage. This overload is the one that lets a single packed
	/// message reach several hosts at once.
	/// </summary>
	public bool IngameBroadcastMessage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int targetID, int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1026);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, targetID);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_IngameBroadcastMessage, (Nettention.Proud.RmiID)(1026));
	}

	/// <summary>
	/// DailyReward, ID 1027. The body is the ID and one int, date, in whatever form the caller
	/// encodes it.
	/// </summary>
	private const string RmiName_DailyReward = "DailyReward";
	public bool DailyReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int date) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1027);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, date);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_DailyReward, (Nettention.Proud.RmiID)(1027));
	}

	/// <summary>
	/// Array form of DailyReward, with the same one-int body.
	/// </summary>
	public bool DailyReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int date) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1027);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, date);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_DailyReward, (Nettention.Proud.RmiID)(1027));
	}

	/// <summary>
	/// UpdateOil, ID 1028, mixes three widths. It writes oil as a short, lastTime as a long and
	/// oilMax as a short, so the reader must use the short, long and short readers in that order.
	/// </summary>
	private const string RmiName_UpdateOil = "UpdateOil";
	public bool UpdateOil(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short oil, long lastTime, short oilMax) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1028);
		__msg.Write(__rmiID);
		// Each write picks its overload from the parameter's declared type. Changing oil from
		// short to int would change the bytes even if the value stayed the same.
		Nettention.Proud.Marshaler.Write(__msg, oil);
		Nettention.Proud.Marshaler.Write(__msg, lastTime);
		Nettention.Proud.Marshaler.Write(__msg, oilMax);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateOil, (Nettention.Proud.RmiID)(1028));
	}

	/// <summary>
	/// Array form of UpdateOil. It keeps the same short, long, short sequence.
	/// </summary>
	public bool UpdateOil(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short oil, long lastTime, short oilMax) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1028);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, oil);
		Nettention.Proud.Marshaler.Write(__msg, lastTime);
		Nettention.Proud.Marshaler.Write(__msg, oilMax);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateOil, (Nettention.Proud.RmiID)(1028));
	}

	/// <summary>
	/// UpdateOilMax, ID 1029. The body is the ID and maxCnt as a short, matching the short oilMax
	/// field of UpdateOil.
	/// </summary>
	private const string RmiName_UpdateOilMax = "UpdateOilMax";
	public bool UpdateOilMax(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short maxCnt) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1029);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, maxCnt);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateOilMax, (Nettention.Proud.RmiID)(1029));
	}

	/// <summary>
	/// Array form of UpdateOilMax, with the same short payload.
	/// </summary>
	public bool UpdateOilMax(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short maxCnt) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1029);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, maxCnt);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateOilMax, (Nettention.Proud.RmiID)(1029));
	}

	/// <summary>
	/// UpdateGold, ID 1030. The body is the ID and gold as one int.
	/// </summary>
	private const string RmiName_UpdateGold = "UpdateGold";
	public bool UpdateGold(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int gold) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1030);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, gold);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateGold, (Nettention.Proud.RmiID)(1030));
	}

	/// <summary>
	/// Array form of UpdateGold. The same gold value goes to every host in remotes.
	/// </summary>
	public bool UpdateGold(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int gold) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1030);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, gold);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateGold, (Nettention.Proud.RmiID)(1030));
	}

	/// <summary>
	/// UpdateRank, ID 1031. The body is the ID and rank as an int. UpdateTankRank (1033) uses a
	/// short instead, so the two must not share a reader.
	/// </summary>
	private const string RmiName_UpdateRank = "UpdateRank";
	public bool UpdateRank(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int rank) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1031);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, rank);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRank, (Nettention.Proud.RmiID)(1031));
	}

	/// <summary>
	/// Array form of UpdateRank, with the same one-int body.
	/// </summary>
	public bool UpdateRank(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int rank) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1031);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, rank);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRank, (Nettention.Proud.RmiID)(1031));
	}

	/// <summary>
	/// UpdateCash, ID 1032. The body is the ID and cash as one int.
	/// </summary>
	private const string RmiName_UpdateCash = "UpdateCash";
	public bool UpdateCash(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int cash) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1032);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, cash);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateCash, (Nettention.Proud.RmiID)(1032));
	}

	/// <summary>
	/// Array form of UpdateCash, with the same body for every listed host.
	/// </summary>
	public bool UpdateCash(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int cash) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1032);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, cash);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateCash, (Nettention.Proud.RmiID)(1032));
	}

	/// <summary>
	/// UpdateTankRank, ID 1033. The body is the ID and tankRank as a short, written through the
	/// short overload.
	/// </summary>
	private const string RmiName_UpdateTankRank = "UpdateTankRank";
	public bool UpdateTankRank(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short tankRank) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1033);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, tankRank);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateTankRank, (Nettention.Proud.RmiID)(1033));
	}

	/// <summary>
	/// Array form of UpdateTankRank, with the same short payload.
	/// </summary>
	public bool UpdateTankRank(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short tankRank) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1033);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, tankRank);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateTankRank, (Nettention.Proud.RmiID)(1033));
	}

	/// <summary>
	/// UpdateNickname, ID 1034. The body is the ID and the nickname as a library-marshaled string.
	/// </summary>
	private const string RmiName_UpdateNickname = "UpdateNickname";
	public bool UpdateNickname(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string nickname) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1034);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nickname);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateNickname, (Nettention.Proud.RmiID)(1034));
	}

	/// <summary>
	/// Array form of UpdateNickname. The string is written once and shared by all hosts in remotes.
	/// </summary>
	public bool UpdateNickname(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string nickname) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1034);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, nickname);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateNickname, (Nettention.Proud.RmiID)(1034));
	}

	/// <summary>
	/// UpdateTankCommand, ID 1035. The body is the ID, a TankInfo through CustomMarshaler, then
	/// type as an int through the library. The custom structure comes first, so the receiver must
	/// finish reading it before it can reach type.
	/// </summary>
	private const string RmiName_UpdateTankCommand = "UpdateTankCommand";
	public bool UpdateTankCommand(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.TankInfo info, int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1035);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateTankCommand, (Nettention.Proud.RmiID)(1035));
	}

	/// <summary>
	/// Array form of UpdateTankCommand, with the same TankInfo-then-int order.
	/// </summary>
	public bool UpdateTankCommand(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.TankInfo info, int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1035);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateTankCommand, (Nettention.Proud.RmiID)(1035));
	}

	/// <summary>
	/// UpdateMetal, ID 1036. The body is the ID and one MetalInfo written by CustomMarshaler.
	/// </summary>
	private const string RmiName_UpdateMetal = "UpdateMetal";
	public bool UpdateMetal(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.MetalInfo metal) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1036);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, metal);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateMetal, (Nettention.Proud.RmiID)(1036));
	}

	/// <summary>
	/// Array form of UpdateMetal, with the same single MetalInfo payload.
	/// </summary>
	public bool UpdateMetal(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.MetalInfo metal) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1036);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, metal);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateMetal, (Nettention.Proud.RmiID)(1036));
	}

	/// <summary>
	/// UpdateMap, ID 1037. The body is the ID and map as an int. StartMatch (1019) sends a map as a
	/// string.
	/// </summary>
	private const string RmiName_UpdateMap = "UpdateMap";
	public bool UpdateMap(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int map) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1037);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, map);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateMap, (Nettention.Proud.RmiID)(1037));
	}

	/// <summary>
	/// Array form of UpdateMap, with the same one-int body.
	/// </summary>
	public bool UpdateMap(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int map) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1037);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, map);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateMap, (Nettention.Proud.RmiID)(1037));
	}

	/// <summary>
	/// UpdateFriendInfo, ID 1038. The body is the ID and one FriendData through CustomMarshaler.
	/// </summary>
	private const string RmiName_UpdateFriendInfo = "UpdateFriendInfo";
	public bool UpdateFriendInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.FriendData fData) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1038);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, fData);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateFriendInfo, (Nettention.Proud.RmiID)(1038));
	}

	/// <summary>
	/// Array form of UpdateFriendInfo. The same FriendData bytes go to every listed host.
	/// </summary>
	public bool UpdateFriendInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.FriendData fData) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1038);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, fData);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateFriendInfo, (Nettention.Proud.RmiID)(1038));
	}

	/// <summary>
	/// CancelTankCommand, ID 1039, has no arguments, unlike UpdateTankCommand (1035). The body is
	/// just the ID.
	/// </summary>
	private const string RmiName_CancelTankCommand = "CancelTankCommand";
	public bool CancelTankCommand(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1039);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelTankCommand, (Nettention.Proud.RmiID)(1039));
	}

	/// <summary>
	/// Array form of CancelTankCommand, with the same bare-ID body.
	/// </summary>
	public bool CancelTankCommand(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1039);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelTankCommand, (Nettention.Proud.RmiID)(1039));
	}

	/// <summary>
	/// CreateCard, ID 1040. The body is the ID and one CardInfo through CustomMarshaler, the same
	/// writer RoomMemberInfo uses for its card field.
	/// </summary>
	private const string RmiName_CreateCard = "CreateCard";
	public bool CreateCard(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.CardInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1040);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CreateCard, (Nettention.Proud.RmiID)(1040));
	}

	/// <summary>
	/// Array form of CreateCard, with the same CardInfo payload.
	/// </summary>
	public bool CreateCard(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.CardInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1040);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CreateCard, (Nettention.Proud.RmiID)(1040));
	}

	/// <summary>
	/// CancelCreateCard, ID 1041, has no arguments. The body is only the ID.
	/// </summary>
	private const string RmiName_CancelCreateCard = "CancelCreateCard";
	public bool CancelCreateCard(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1041);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelCreateCard, (Nettention.Proud.RmiID)(1041));
	}

	/// <summary>
	/// Array form of CancelCreateCard, with the same bare-ID body.
	/// </summary>
	public bool CancelCreateCard(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1041);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelCreateCard, (Nettention.Proud.RmiID)(1041));
	}

	/// <summary>
	/// UpdateTankCrewChange, ID 1042. The body is the ID, tankType as an int, then crewID as a
	/// System.Guid. It is the only message here that carries a Guid.
	/// </summary>
	private const string RmiName_UpdateTankCrewChange = "UpdateTankCrewChange";
	public bool UpdateTankCrewChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int tankType, System.Guid crewID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1042);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, tankType);
		// The Guid goes through the library Marshaler's Guid overload, so the receiver must read a
		// Guid at this position, after the int.
		Nettention.Proud.Marshaler.Write(__msg, crewID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateTankCrewChange, (Nettention.Proud.RmiID)(1042));
	}

	/// <summary>
	/// Array form of UpdateTankCrewChange. It keeps the int-then-Guid order for every host in
	/// remotes.
	/// </summary>
	public bool UpdateTankCrewChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int tankType, System.Guid crewID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1042);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, tankType);
		Nettention.Proud.Marshaler.Write(__msg, crewID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateTankCrewChange, (Nettention.Proud.RmiID)(1042));
	}

	/// <summary>
	/// CancelTankCrewChange, ID 1043. The body is only the ID, with no tank or crew fields.
	/// </summary>
	private const string RmiName_CancelTankCrewChange = "CancelTankCrewChange";
	public bool CancelTankCrewChange(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1043);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelTankCrewChange, (Nettention.Proud.RmiID)(1043));
	}

	/// <summary>
	/// Array form of CancelTankCrewChange, with the same bare-ID body.
	/// </summary>
	public bool CancelTankCrewChange(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1043);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelTankCrewChange, (Nettention.Proud.RmiID)(1043));
	}

	/// <summary>
	/// AchieveComplete, ID 1044. The body is the ID and one int, type.
	/// </summary>
	private const string RmiName_AchieveComplete = "AchieveComplete";
	public bool AchieveComplete(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1044);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_AchieveComplete, (Nettention.Proud.RmiID)(1044));
	}

	/// <summary>
	/// Array form of AchieveComplete, with the same single int.
	/// </summary>
	public bool AchieveComplete(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1044);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_AchieveComplete, (Nettention.Proud.RmiID)(1044));
	}

	/// <summary>
	/// UpdateBuyShopResource, ID 1045. The body is the ID and shopIndex as one int.
	/// </summary>
	private const string RmiName_UpdateBuyShopResource = "UpdateBuyShopResource";
	public bool UpdateBuyShopResource(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int shopIndex) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1045);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, shopIndex);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateBuyShopResource, (Nettention.Proud.RmiID)(1045));
	}

	/// <summary>
	/// Array form of UpdateBuyShopResource. Every listed host receives the same shopIndex.
	/// </summary>
	public bool UpdateBuyShopResource(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int shopIndex) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1045);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, shopIndex);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateBuyShopResource, (Nettention.Proud.RmiID)(1045));
	}

	/// <summary>
	/// CancelBuyShopResource, ID 1046, has no arguments. Unlike 1045 it sends no shopIndex.
	/// </summary>
	private const string RmiName_CancelBuyShopResource = "CancelBuyShopResource";
	public bool CancelBuyShopResource(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1046);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelBuyShopResource, (Nettention.Proud.RmiID)(1046));
	}

	/// <summary>
	/// Array form of CancelBuyShopResource, with the same bare-ID body.
	/// </summary>
	public bool CancelBuyShopResource(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1046);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelBuyShopResource, (Nettention.Proud.RmiID)(1046));
	}

	/// <summary>
	/// FailedTankPartReinforce, ID 1047, has no arguments. The body is the bare ID.
	/// </summary>
	private const string RmiName_FailedTankPartReinforce = "FailedTankPartReinforce";
	public bool FailedTankPartReinforce(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1047);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_FailedTankPartReinforce, (Nettention.Proud.RmiID)(1047));
	}

	/// <summary>
	/// Array form of FailedTankPartReinforce, with the same bare-ID body.
	/// </summary>
	public bool FailedTankPartReinforce(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1047);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_FailedTankPartReinforce, (Nettention.Proud.RmiID)(1047));
	}

	/// <summary>
	/// SuccessSellCard, ID 1048, has no arguments. The body is only the ID, which the receiver
	/// separates from CancelSellCard (1049).
	/// </summary>
	private const string RmiName_SuccessSellCard = "SuccessSellCard";
	public bool SuccessSellCard(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1048);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_SuccessSellCard, (Nettention.Proud.RmiID)(1048));
	}

	/// <summary>
	/// Array form of SuccessSellCard, with the same bare-ID body.
	/// </summary>
	public bool SuccessSellCard(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1048);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_SuccessSellCard, (Nettention.Proud.RmiID)(1048));
	}

	/// <summary>
	/// CancelSellCard, ID 1049. Its body is the bare ID, like 1048's.
	/// </summary>
	private const string RmiName_CancelSellCard = "CancelSellCard";
	public bool CancelSellCard(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1049);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelSellCard, (Nettention.Proud.RmiID)(1049));
	}

	/// <summary>
	/// Array form of CancelSellCard, with the same bare-ID body.
	/// </summary>
	public bool CancelSellCard(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1049);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelSellCard, (Nettention.Proud.RmiID)(1049));
	}

	/// <summary>
	/// UpdateNoticeData, ID 1050. The body is the ID and one NoticeData through CustomMarshaler.
	/// </summary>
	private const string RmiName_UpdateNoticeData = "UpdateNoticeData";
	public bool UpdateNoticeData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.NoticeData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1050);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateNoticeData, (Nettention.Proud.RmiID)(1050));
	}

	/// <summary>
	/// Array form of UpdateNoticeData. The same NoticeData bytes reach every host in remotes.
	/// </summary>
	public bool UpdateNoticeData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.NoticeData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1050);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateNoticeData, (Nettention.Proud.RmiID)(1050));
	}

	/// <summary>
	/// SuccessBuyStarterKit, ID 1051. The body is the ID and currentMaxOil as a short, the same
	/// width as oilMax in UpdateOil and maxCnt in UpdateOilMax.
	/// </summary>
	private const string RmiName_SuccessBuyStarterKit = "SuccessBuyStarterKit";
	public bool SuccessBuyStarterKit(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , short currentMaxOil) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1051);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, currentMaxOil);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_SuccessBuyStarterKit, (Nettention.Proud.RmiID)(1051));
	}

	/// <summary>
	/// Array form of SuccessBuyStarterKit, with the same short payload.
	/// </summary>
	public bool SuccessBuyStarterKit(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , short currentMaxOil) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1051);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, currentMaxOil);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_SuccessBuyStarterKit, (Nettention.Proud.RmiID)(1051));
	}

	/// <summary>
	/// CancelBuyStarterKit, ID 1052. The body is only the ID, with no oil value.
	/// </summary>
	private const string RmiName_CancelBuyStarterKit = "CancelBuyStarterKit";
	public bool CancelBuyStarterKit(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1052);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_CancelBuyStarterKit, (Nettention.Proud.RmiID)(1052));
	}

	/// <summary>
	/// Array form of CancelBuyStarterKit, with the same bare-ID body.
	/// </summary>
	public bool CancelBuyStarterKit(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1052);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_CancelBuyStarterKit, (Nettention.Proud.RmiID)(1052));
	}

	/// <summary>
	/// UpdateAIPlayer, ID 1053. The body is the ID, AIIndex, then type, both ints in that order.
	/// </summary>
	private const string RmiName_UpdateAIPlayer = "UpdateAIPlayer";
	public bool UpdateAIPlayer(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int AIIndex, int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1053);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, AIIndex);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateAIPlayer, (Nettention.Proud.RmiID)(1053));
	}

	/// <summary>
	/// Array form of UpdateAIPlayer, with the same AIIndex-then-type order.
	/// </summary>
	public bool UpdateAIPlayer(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int AIIndex, int type) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1053);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, AIIndex);
		Nettention.Proud.Marshaler.Write(__msg, type);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIPlayer, (Nettention.Proud.RmiID)(1053));
	}

	/// <summary>
	/// UpdateAIIdentifier, ID 1054. The body is the ID, aiSlot, then idetifier, both ints, the AI
	/// counterpart of SetIdentifier's hostID-then-identifier layout.
	/// </summary>
	private const string RmiName_UpdateAIIdentifier = "UpdateAIIdentifier";
	public bool UpdateAIIdentifier(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int aiSlot, int idetifier) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1054);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		Nettention.Proud.Marshaler.Write(__msg, idetifier);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateAIIdentifier, (Nettention.Proud.RmiID)(1054));
	}

	/// <summary>
	/// Array form of UpdateAIIdentifier, with the same two ints in the same order.
	/// </summary>
	public bool UpdateAIIdentifier(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int aiSlot, int idetifier) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1054);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		Nettention.Proud.Marshaler.Write(__msg, idetifier);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIIdentifier, (Nettention.Proud.RmiID)(1054));
	}

	/// <summary>
	/// UpdateAIInfo, ID 1055. The body is the ID, aiSlot as a library int, then an AIInfo through
	/// CustomMarshaler. The slot comes first, so the receiver knows the slot before it reads the
	/// structure.
	/// </summary>
	private const string RmiName_UpdateAIInfo = "UpdateAIInfo";
	public bool UpdateAIInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int aiSlot, Defined.AIInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1055);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateAIInfo, (Nettention.Proud.RmiID)(1055));
	}

	/// <summary>
	/// Array form of UpdateAIInfo, with the same int-then-AIInfo order.
	/// </summary>
	public bool UpdateAIInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int aiSlot, Defined.AIInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1055);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, aiSlot);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIInfo, (Nettention.Proud.RmiID)(1055));
	}

	/// <summary>
	/// UpdateWaveInfo, ID 1056. The body is the ID and one WaveData through CustomMarshaler.
	/// </summary>
	private const string RmiName_UpdateWaveInfo = "UpdateWaveInfo";
	public bool UpdateWaveInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.WaveData wData) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1056);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, wData);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateWaveInfo, (Nettention.Proud.RmiID)(1056));
	}

	/// <summary>
	/// Array form of UpdateWaveInfo, with the same WaveData payload for every listed host.
	/// </summary>
	public bool UpdateWaveInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.WaveData wData) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1056);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, wData);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateWaveInfo, (Nettention.Proud.RmiID)(1056));
	}

	/// <summary>
	/// ResultVerify, ID 1057. The body is the ID and one int, result, the same layout as JoinResult
	/// and LoginResult.
	/// </summary>
	private const string RmiName_ResultVerify = "ResultVerify";
	public bool ResultVerify(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1057);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_ResultVerify, (Nettention.Proud.RmiID)(1057));
	}

	/// <summary>
	/// Array form of ResultVerify, with the same single int.
	/// </summary>
	public bool ResultVerify(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1057);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_ResultVerify, (Nettention.Proud.RmiID)(1057));
	}

	/// <summary>
	/// UpdateRankingData, ID 1058. The body is the ID and one RankingData. The same payload type is
	/// used by 1059, 1060, 1063 and 1066, so only the ID tells the receiver which list or view the
	/// data belongs to.
	/// </summary>
	private const string RmiName_UpdateRankingData = "UpdateRankingData";
	public bool UpdateRankingData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1058);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRankingData, (Nettention.Proud.RmiID)(1058));
	}

	/// <summary>
	/// Array form of UpdateRankingData, with the same RankingData bytes for every host in remotes.
	/// </summary>
	public bool UpdateRankingData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1058);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRankingData, (Nettention.Proud.RmiID)(1058));
	}

	/// <summary>
	/// UpdateRankingUser, ID 1059. The body is the ID and one RankingData, named user. Its bytes
	/// match the other ranking messages except for the leading ID.
	/// </summary>
	private const string RmiName_UpdateRankingUser = "UpdateRankingUser";
	public bool UpdateRankingUser(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.RankingData user) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1059);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, user);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRankingUser, (Nettention.Proud.RmiID)(1059));
	}

	/// <summary>
	/// Array form of UpdateRankingUser, with the same single RankingData.
	/// </summary>
	public bool UpdateRankingUser(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.RankingData user) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1059);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, user);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRankingUser, (Nettention.Proud.RmiID)(1059));
	}

	/// <summary>
	/// UpdateRankingFriends, ID 1060. The body is the ID and one RankingData. The receiver relies
	/// on the ID alone to route it apart from 1058 and 1059.
	/// </summary>
	private const string RmiName_UpdateRankingFriends = "UpdateRankingFriends";
	public bool UpdateRankingFriends(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1060);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRankingFriends, (Nettention.Proud.RmiID)(1060));
	}

	/// <summary>
	/// Array form of UpdateRankingFriends, with the same body.
	/// </summary>
	public bool UpdateRankingFriends(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1060);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRankingFriends, (Nettention.Proud.RmiID)(1060));
	}

	/// <summary>
	/// NotifyMemberLeave, ID 1061, has no arguments. Unlike LeaveRoom (1016) it has its own ID, so
	/// the receiver can handle the two separately even though both bodies are a bare ID.
	/// </summary>
	private const string RmiName_NotifyMemberLeave = "NotifyMemberLeave";
	public bool NotifyMemberLeave(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1061);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_NotifyMemberLeave, (Nettention.Proud.RmiID)(1061));
	}

	/// <summary>
	/// Array form of NotifyMemberLeave. This overload lets one notice reach several hosts at once.
	/// </summary>
	public bool NotifyMemberLeave(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1061);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_NotifyMemberLeave, (Nettention.Proud.RmiID)(1061));
	}

	/// <summary>
	/// UpdateMailbox, ID 1062. The body is the ID and one MailboxData through CustomMarshaler.
	/// </summary>
	private const string RmiName_UpdateMailbox = "UpdateMailbox";
	public bool UpdateMailbox(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.MailboxData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1062);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateMailbox, (Nettention.Proud.RmiID)(1062));
	}

	/// <summary>
	/// Array form of UpdateMailbox, with the same MailboxData payload.
	/// </summary>
	public bool UpdateMailbox(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.MailboxData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1062);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateMailbox, (Nettention.Proud.RmiID)(1062));
	}

	/// <summary>
	/// UpdateSearchID, ID 1063. The body is the ID and one RankingData, the same payload type as
	/// the ranking notices, told apart only by this ID.
	/// </summary>
	private const string RmiName_UpdateSearchID = "UpdateSearchID";
	public bool UpdateSearchID(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1063);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateSearchID, (Nettention.Proud.RmiID)(1063));
	}

	/// <summary>
	/// Array form of UpdateSearchID, with the same single RankingData.
	/// </summary>
	public bool UpdateSearchID(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1063);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateSearchID, (Nettention.Proud.RmiID)(1063));
	}

	/// <summary>
	/// UpdateAddFriend, ID 1064. The body is the ID and an int result.
	/// </summary>
	private const string RmiName_UpdateAddFriend = "UpdateAddFriend";
	public bool UpdateAddFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1064);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateAddFriend, (Nettention.Proud.RmiID)(1064));
	}

	/// <summary>
	/// Array form of UpdateAddFriend, with the same one-int body.
	/// </summary>
	public bool UpdateAddFriend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1064);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAddFriend, (Nettention.Proud.RmiID)(1064));
	}

	/// <summary>
	/// UpdateRemoveFriend, ID 1065. The body is the ID and an int result, the same layout as 1064,
	/// separated only by the ID.
	/// </summary>
	private const string RmiName_UpdateRemoveFriend = "UpdateRemoveFriend";
	public bool UpdateRemoveFriend(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1065);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRemoveFriend, (Nettention.Proud.RmiID)(1065));
	}

	/// <summary>
	/// Array form of UpdateRemoveFriend, with the same body for every listed host.
	/// </summary>
	public bool UpdateRemoveFriend(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1065);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRemoveFriend, (Nettention.Proud.RmiID)(1065));
	}

	/// <summary>
	/// UpdateRankingOtherPlayer, ID 1066. The body is the ID and one RankingData, the fifth message
	/// carrying that type.
	/// </summary>
	private const string RmiName_UpdateRankingOtherPlayer = "UpdateRankingOtherPlayer";
	public bool UpdateRankingOtherPlayer(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1066);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRankingOtherPlayer, (Nettention.Proud.RmiID)(1066));
	}

	/// <summary>
	/// Array form of UpdateRankingOtherPlayer, with the same RankingData payload.
	/// </summary>
	public bool UpdateRankingOtherPlayer(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.RankingData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1066);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRankingOtherPlayer, (Nettention.Proud.RmiID)(1066));
	}

	/// <summary>
	/// UpdateSetNewPassword, ID 1067. The body is only the ID and an int result. No password text
	/// is written into the message.
	/// </summary>
	private const string RmiName_UpdateSetNewPassword = "UpdateSetNewPassword";
	public bool UpdateSetNewPassword(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1067);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateSetNewPassword, (Nettention.Proud.RmiID)(1067));
	}

	/// <summary>
	/// Array form of UpdateSetNewPassword, with the same single int.
	/// </summary>
	public bool UpdateSetNewPassword(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int result) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1067);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, result);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateSetNewPassword, (Nettention.Proud.RmiID)(1067));
	}

	/// <summary>
	/// UpdateMailCount, ID 1068. The body is the ID and count as one int.
	/// </summary>
	private const string RmiName_UpdateMailCount = "UpdateMailCount";
	public bool UpdateMailCount(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int count) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1068);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, count);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateMailCount, (Nettention.Proud.RmiID)(1068));
	}

	/// <summary>
	/// Array form of UpdateMailCount. Every host in remotes receives the same count.
	/// </summary>
	public bool UpdateMailCount(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int count) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1068);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, count);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateMailCount, (Nettention.Proud.RmiID)(1068));
	}

	/// <summary>
	/// UpdatePremiumService, ID 1069. The body is the ID and one PremiumServiceInfo through
	/// CustomMarshaler.
	/// </summary>
	private const string RmiName_UpdatePremiumService = "UpdatePremiumService";
	public bool UpdatePremiumService(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.PremiumServiceInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1069);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdatePremiumService, (Nettention.Proud.RmiID)(1069));
	}

	/// <summary>
	/// Array form of UpdatePremiumService, with the same PremiumServiceInfo payload.
	/// </summary>
	public bool UpdatePremiumService(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.PremiumServiceInfo info) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1069);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, info);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdatePremiumService, (Nettention.Proud.RmiID)(1069));
	}

	/// <summary>
	/// UpdateMyFriendOnServer, ID 1070. The body is the ID and one UserPicData through
	/// CustomMarshaler, not the FriendData that UpdateFriendInfo (1038) sends.
	/// </summary>
	private const string RmiName_UpdateMyFriendOnServer = "UpdateMyFriendOnServer";
	public bool UpdateMyFriendOnServer(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.UserPicData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1070);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateMyFriendOnServer, (Nettention.Proud.RmiID)(1070));
	}

	/// <summary>
	/// Array form of UpdateMyFriendOnServer, with the same UserPicData bytes for every listed host.
	/// </summary>
	public bool UpdateMyFriendOnServer(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.UserPicData data) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1070);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, data);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateMyFriendOnServer, (Nettention.Proud.RmiID)(1070));
	}

	/// <summary>
	/// UpdateResultDuplicateLogin, ID 1071, has no arguments. The body is the bare ID.
	/// </summary>
	private const string RmiName_UpdateResultDuplicateLogin = "UpdateResultDuplicateLogin";
	public bool UpdateResultDuplicateLogin(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1071);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateResultDuplicateLogin, (Nettention.Proud.RmiID)(1071));
	}

	/// <summary>
	/// Array form of UpdateResultDuplicateLogin, with the same bare-ID body.
	/// </summary>
	public bool UpdateResultDuplicateLogin(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1071);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateResultDuplicateLogin, (Nettention.Proud.RmiID)(1071));
	}

	/// <summary>
	/// UpdateTutorialReward, ID 1072, has no arguments. The body is only the ID.
	/// </summary>
	private const string RmiName_UpdateTutorialReward = "UpdateTutorialReward";
	public bool UpdateTutorialReward(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1072);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateTutorialReward, (Nettention.Proud.RmiID)(1072));
	}

	/// <summary>
	/// Array form of UpdateTutorialReward, with the same bare-ID body.
	/// </summary>
	public bool UpdateTutorialReward(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1072);
		__msg.Write(__rmiID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateTutorialReward, (Nettention.Proud.RmiID)(1072));
	}

	/// <summary>
	/// SendInviteMessage, ID 1073. The body is the ID, inviter as a string, then roomID as an int.
	/// The string comes first, so the receiver must read it before it can reach roomID.
	/// </summary>
	private const string RmiName_SendInviteMessage = "SendInviteMessage";
	public bool SendInviteMessage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , string inviter, int roomID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1073);
		__msg.Write(__rmiID);
		// The string writer runs before the int writer. Reversing these two lines would change the
		// layout the receiver parses.
		Nettention.Proud.Marshaler.Write(__msg, inviter);
		Nettention.Proud.Marshaler.Write(__msg, roomID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_SendInviteMessage, (Nettention.Proud.RmiID)(1073));
	}

	/// <summary>
	/// Array form of SendInviteMessage. The same inviter and roomID go to every host in remotes.
	/// </summary>
	public bool SendInviteMessage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , string inviter, int roomID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1073);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, inviter);
		Nettention.Proud.Marshaler.Write(__msg, roomID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_SendInviteMessage, (Nettention.Proud.RmiID)(1073));
	}

	/// <summary>
	/// UpdateInviteRoomInfo, ID 1074. The body is the ID and one InviteData through
	/// CustomMarshaler.
	/// </summary>
	private const string RmiName_UpdateInviteRoomInfo = "UpdateInviteRoomInfo";
	public bool UpdateInviteRoomInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , Defined.InviteData iData) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1074);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, iData);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateInviteRoomInfo, (Nettention.Proud.RmiID)(1074));
	}

	/// <summary>
	/// Array form of UpdateInviteRoomInfo, with the same InviteData payload.
	/// </summary>
	public bool UpdateInviteRoomInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , Defined.InviteData iData) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1074);
		__msg.Write(__rmiID);
		CustomMarshaler.Write(__msg, iData);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateInviteRoomInfo, (Nettention.Proud.RmiID)(1074));
	}

	/// <summary>
	/// FaildJoinInivteRoom, ID 1075. The body is the ID and roomID as an int, the room the join was
	/// aimed at.
	/// </summary>
	private const string RmiName_FaildJoinInivteRoom = "FaildJoinInivteRoom";
	public bool FaildJoinInivteRoom(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int roomID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1075);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, roomID);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_FaildJoinInivteRoom, (Nettention.Proud.RmiID)(1075));
	}

	/// <summary>
	/// Array form of FaildJoinInivteRoom, with the same single roomID.
	/// </summary>
	public bool FaildJoinInivteRoom(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int roomID) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1075);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, roomID);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_FaildJoinInivteRoom, (Nettention.Proud.RmiID)(1075));
	}

	/// <summary>
	/// UpdateProductBuys, ID 1076. The body is the ID and boughtProduct as one int.
	/// </summary>
	private const string RmiName_UpdateProductBuys = "UpdateProductBuys";
	public bool UpdateProductBuys(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int boughtProduct) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1076);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, boughtProduct);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateProductBuys, (Nettention.Proud.RmiID)(1076));
	}

	/// <summary>
	/// Array form of UpdateProductBuys, with the same one-int body.
	/// </summary>
	public bool UpdateProductBuys(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int boughtProduct) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1076);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, boughtProduct);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateProductBuys, (Nettention.Proud.RmiID)(1076));
	}

	/// <summary>
	/// UpdateRecodeData, ID 1077. The body is the ID, target, then value, both ints, so their order
	/// alone tells the receiver which is which.
	/// </summary>
	private const string RmiName_UpdateRecodeData = "UpdateRecodeData";
	public bool UpdateRecodeData(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int target, int value) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1077);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, target);
		Nettention.Proud.Marshaler.Write(__msg, value);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRecodeData, (Nettention.Proud.RmiID)(1077));
	}

	/// <summary>
	/// Array form of UpdateRecodeData, with the same target-then-value order.
	/// </summary>
	public bool UpdateRecodeData(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int target, int value) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1077);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, target);
		Nettention.Proud.Marshaler.Write(__msg, value);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRecodeData, (Nettention.Proud.RmiID)(1077));
	}

	/// <summary>
	/// UpdateRaidTimeLimit, ID 1078, the highest ID in this class. The body is the ID and addTime
	/// as one int. A notice added after it would take the next free ID.
	/// </summary>
	private const string RmiName_UpdateRaidTimeLimit = "UpdateRaidTimeLimit";
	public bool UpdateRaidTimeLimit(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int addTime) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1078);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, addTime);
		
		// 메시지 보내기
		Nettention.Proud.HostID[] __remoteArr = new Nettention.Proud.HostID[1];
		__remoteArr[0] = remote;
		return RmiSend(__remoteArr, rmiContext, __msg, RmiName_UpdateRaidTimeLimit, (Nettention.Proud.RmiID)(1078));
	}

	/// <summary>
	/// Array form of UpdateRaidTimeLimit, with the same single addTime field.
	/// </summary>
	public bool UpdateRaidTimeLimit(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext , int addTime) 
	{
		Nettention.Proud.Message __msg = new Nettention.Proud.Message();
		Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1078);
		__msg.Write(__rmiID);
		Nettention.Proud.Marshaler.Write(__msg, addTime);
		
		// 메시지 보내기
		return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateRaidTimeLimit, (Nettention.Proud.RmiID)(1078));
	}

	// 아래부터는 변경하지 마세요
	public override Nettention.Proud.RmiID[] GetRmiIDList() 
	{
		// Hands the base class the ID list kept in Common instead of building one here. The IDs
		// written by the methods above, 1001 to 1078, and that list therefore have to stay in
		// step.
		return Common.RmiIDList;
	}
}
}
