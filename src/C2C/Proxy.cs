/*
 * Packs outgoing remote calls for ProudNet. Each public method builds a fresh Message, writes a
 * numeric call id and then its arguments in a fixed order, and passes it to the inherited RmiSend
 * along with a readable call name. Every call has two overloads with the same body apart from
 * addressing: one takes a single HostID and wraps it in a one-element array, the other takes a
 * HostID array. The ids run consecutively from 3001 (EchoReq) to 3024 (SendChatMessage). No state
 * is kept between sends, and GetRmiIDList answers with the list held in Common.
 */
using UnityEngine;
using Nettention.Proud;

namespace C2C {
	/// <summary>
	/// RmiProxy supplies RmiSend, which every method here ends with, and requires the GetRmiIDList
	/// override at the bottom. Each method returns the bool that RmiSend gives back, unchanged.
	/// </summary>
	internal class Proxy : RmiProxy {
		/// <summary>
		/// These strings go to RmiSend as the call name next to the numeric id. The receiver tells
		/// calls apart by the id written into the message, so renaming a constant does not change
		/// the wire format, but changing an id does.
		/// </summary>
		private const string RmiName_EchoReq = "EchoReq";
		/// <summary>
		/// Holds the same text as RmiName_EchoReq, the name of the lowest id in this class, 3001.
		/// </summary>
		private const string RmiName_First = "EchoReq";

		private const string RmiName_EchoAsk = "EchoAsk";
		private const string RmiName_ActiveMove = "ActiveMove";
		private const string RmiName_ActiveTarget = "ActiveTarget";
		private const string RmiName_ActiveAttack = "ActiveAttack";
		private const string RmiName_ActiveHit = "ActiveHit";
		private const string RmiName_ActiveHeal = "ActiveHeal";
		private const string RmiName_ActiveErect = "ActiveErect";
		private const string RmiName_ActiveSkill = "ActiveSkill";
		private const string RmiName_ActiveBuff = "ActiveBuff";
		private const string RmiName_ActiveStageBomber = "ActiveStageBomber";
		private const string RmiName_ActiveRam = "ActiveRam";
		private const string RmiName_CreateMoveAI = "CreateMoveAI";
		private const string RmiName_UpdateAIPathPos = "UpdateAIPathPos";
		private const string RmiName_UpdateAIMove = "UpdateAIMove";
		private const string RmiName_UpdateAITarget = "UpdateAITarget";
		private const string RmiName_UpdateAIAttack = "UpdateAIAttack";
		private const string RmiName_UpdateAIErect = "UpdateAIErect";
		private const string RmiName_UpdateAIHit = "UpdateAIHit";
		private const string RmiName_UpdateAIChangeState = "UpdateAIChangeState";
		private const string RmiName_UpdateAIRam = "UpdateAIRam";
		private const string RmiName_SetRoomTimer = "SetRoomTimer";
		private const string RmiName_UpdateMemberState = "UpdateMemberState";
		private const string RmiName_SendChatMessage = "SendChatMessage";

		/// <summary>
		/// Worked example: EchoReq(host, ctx, 5) builds a message holding RmiID 3001 followed by
		/// the int 5, then sends it to the array {host}. Every other method follows this shape:
		/// write the id first, write each argument in parameter order, then send.
		/// </summary>
		public bool EchoReq(HostID remote, RmiContext rmiContext, int count) {
			Message __msg = new Message();
			// The id is written twice in each method, once into the message here and once as the
			// last argument to RmiSend. Both must carry the same number, and the receiver must
			// expect that number.
			RmiID _rmi = (RmiID)3001;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, count);

			// Wrapping the single host in a one-element array lets both overloads share the same
			// RmiSend call.
			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_EchoReq, (RmiID)3001);
		}

		/// <summary>
		/// Writes exactly the same bytes as the single-host overload, so any change to the payload
		/// layout must be made in both overloads together. The array is handed to RmiSend exactly
		/// as the caller gave it.
		/// </summary>
		public bool EchoReq(HostID[] remotes, RmiContext rmiContext, int count) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3001;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, count);

			return RmiSend(remotes, rmiContext, __msg, RmiName_EchoReq, (RmiID)3001);
		}

		/// <summary>
		/// Has the same payload shape as EchoReq, a single int. Only the id (3002) and the name
		/// tell the two apart.
		/// </summary>
		public bool EchoAsk(HostID remote, RmiContext rmiContext, int count) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3002;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, count);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_EchoAsk, (RmiID)3002);
		}

		public bool EchoAsk(HostID[] remotes, RmiContext rmiContext, int count) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3002;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, count);

			return RmiSend(remotes, rmiContext, __msg, RmiName_EchoAsk, (RmiID)3002);
		}

		/// <summary>
		/// The payload is pos, then rot, then ctrlbit. Values carry no field tags, so the receiving
		/// side must read them in this same order. Vector3 values go through CustomMarshaler, while
		/// scalars go through Marshaler.
		/// </summary>
		public bool ActiveMove(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 rot, int ctrlbit) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3003;
			__msg.Write(_rmi);
			CustomMarshaler.Write(__msg, pos);
			CustomMarshaler.Write(__msg, rot);
			Marshaler.Write(__msg, ctrlbit);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveMove, (RmiID)3003);
		}

		/// <summary>
		/// This overload must keep the same pos, rot, ctrlbit order as the single-host version.
		/// </summary>
		public bool ActiveMove(HostID[] remotes, RmiContext rmiContext, Vector3 pos, Vector3 rot, int ctrlbit) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3003;
			__msg.Write(_rmi);
			CustomMarshaler.Write(__msg, pos);
			CustomMarshaler.Write(__msg, rot);
			Marshaler.Write(__msg, ctrlbit);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveMove, (RmiID)3003);
		}

		/// <summary>
		/// The payload is one int, the identifier, after id 3004.
		/// </summary>
		public bool ActiveTarget(HostID remote, RmiContext rmiContext, int identifier) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3004;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, identifier);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveTarget, (RmiID)3004);
		}

		public bool ActiveTarget(HostID[] remotes, RmiContext rmiContext, int identifier) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3004;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, identifier);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveTarget, (RmiID)3004);
		}

		/// <summary>
		/// The payload is a single bool after id 3005.
		/// </summary>
		public bool ActiveAttack(HostID remote, RmiContext rmiContext, bool isfire) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3005;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, isfire);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveAttack, (RmiID)3005);
		}

		public bool ActiveAttack(HostID[] remotes, RmiContext rmiContext, bool isfire) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3005;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, isfire);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveAttack, (RmiID)3005);
		}

		/// <summary>
		/// ActiveHit and ActiveHeal write the same single int, nowhp. On the wire only their ids,
		/// 3006 and 3007, keep them apart.
		/// </summary>
		public bool ActiveHit(HostID remote, RmiContext rmiContext, int nowhp) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3006;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, nowhp);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveHit, (RmiID)3006);
		}

		public bool ActiveHit(HostID[] remotes, RmiContext rmiContext, int nowhp) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3006;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, nowhp);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveHit, (RmiID)3006);
		}

		/// <summary>
		/// This has the same layout as ActiveHit. If the id is mixed up, a heal arrives as a hit.
		/// </summary>
		public bool ActiveHeal(HostID remote, RmiContext rmiContext, int nowhp) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3007;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, nowhp);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveHeal, (RmiID)3007);
		}

		public bool ActiveHeal(HostID[] remotes, RmiContext rmiContext, int nowhp) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3007;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, nowhp);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveHeal, (RmiID)3007);
		}

		/// <summary>
		/// No arguments follow the id, so the message holds only RmiID 3008.
		/// </summary>
		public bool ActiveErect(HostID remote, RmiContext rmiContext) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3008;
			__msg.Write(_rmi);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveErect, (RmiID)3008);
		}

		public bool ActiveErect(HostID[] remotes, RmiContext rmiContext) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3008;
			__msg.Write(_rmi);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveErect, (RmiID)3008);
		}

		/// <summary>
		/// Like ActiveErect, the message carries only its id, 3009.
		/// </summary>
		public bool ActiveSkill(HostID remote, RmiContext rmiContext) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3009;
			__msg.Write(_rmi);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveSkill, (RmiID)3009);
		}

		public bool ActiveSkill(HostID[] remotes, RmiContext rmiContext) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3009;
			__msg.Write(_rmi);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveSkill, (RmiID)3009);
		}

		/// <summary>
		/// The payload is buffIndex as one int after id 3010.
		/// </summary>
		public bool ActiveBuff(HostID remote, RmiContext rmiContext, int buffIndex) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3010;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, buffIndex);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveBuff, (RmiID)3010);
		}

		public bool ActiveBuff(HostID[] remotes, RmiContext rmiContext, int buffIndex) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3010;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, buffIndex);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveBuff, (RmiID)3010);
		}

		/// <summary>
		/// The payload is two Vector3 values through CustomMarshaler: pos, then dir.
		/// </summary>
		public bool ActiveStageBomber(HostID remote, RmiContext rmiContext, Vector3 pos, Vector3 dir) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3011;
			__msg.Write(_rmi);
			CustomMarshaler.Write(__msg, pos);
			CustomMarshaler.Write(__msg, dir);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveStageBomber, (RmiID)3011);
		}

		public bool ActiveStageBomber(HostID[] remotes, RmiContext rmiContext, Vector3 pos, Vector3 dir) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3011;
			__msg.Write(_rmi);
			CustomMarshaler.Write(__msg, pos);
			CustomMarshaler.Write(__msg, dir);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveStageBomber, (RmiID)3011);
		}

		/// <summary>
		/// The payload mixes types: an int targetIdentifier, then a float rammingPower. The reader
		/// must take the int before the float.
		/// </summary>
		public bool ActiveRam(HostID remote, RmiContext rmiContext, int targetIdentifier, float rammingPower) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3012;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, targetIdentifier);
			Marshaler.Write(__msg, rammingPower);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_ActiveRam, (RmiID)3012);
		}

		public bool ActiveRam(HostID[] remotes, RmiContext rmiContext, int targetIdentifier, float rammingPower) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3012;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, targetIdentifier);
			Marshaler.Write(__msg, rammingPower);

			return RmiSend(remotes, rmiContext, __msg, RmiName_ActiveRam, (RmiID)3012);
		}

		/// <summary>
		/// The payload is aiSlot, index, then rank. aiSlot is the first field here and in every
		/// UpdateAI* call below. rank is a byte, so the parameter type already limits it to 0–255
		/// before it is written.
		/// </summary>
		public bool CreateMoveAI(HostID remote, RmiContext rmiContext, int aiSlot, int index, byte rank) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3013;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, index);
			Marshaler.Write(__msg, rank);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_CreateMoveAI, (RmiID)3013);
		}

		public bool CreateMoveAI(HostID[] remotes, RmiContext rmiContext, int aiSlot, int index, byte rank) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3013;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, index);
			Marshaler.Write(__msg, rank);

			return RmiSend(remotes, rmiContext, __msg, RmiName_CreateMoveAI, (RmiID)3013);
		}

		/// <summary>
		/// The order is aiSlot, then to, then from. The destination is written before the origin,
		/// even though a reader might expect them the other way round.
		/// </summary>
		public bool UpdateAIPathPos(HostID remote, RmiContext rmiContext, int aiSlot, Vector3 to, Vector3 from) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3014;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			CustomMarshaler.Write(__msg, to);
			CustomMarshaler.Write(__msg, from);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAIPathPos, (RmiID)3014);
		}

		public bool UpdateAIPathPos(HostID[] remotes, RmiContext rmiContext, int aiSlot, Vector3 to, Vector3 from) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3014;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			CustomMarshaler.Write(__msg, to);
			CustomMarshaler.Write(__msg, from);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIPathPos, (RmiID)3014);
		}

		/// <summary>
		/// The order is aiSlot, rot, then pos. This is the reverse of ActiveMove, which writes pos
		/// before rot, so a shared reader for both would misplace the vectors.
		/// </summary>
		public bool UpdateAIMove(HostID remote, RmiContext rmiContext, int aiSlot, Vector3 rot, Vector3 pos) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3015;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			CustomMarshaler.Write(__msg, rot);
			CustomMarshaler.Write(__msg, pos);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAIMove, (RmiID)3015);
		}

		/// <summary>
		/// This overload keeps rot before pos, matching its single-host twin.
		/// </summary>
		public bool UpdateAIMove(HostID[] remotes, RmiContext rmiContext, int aiSlot, Vector3 rot, Vector3 pos) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3015;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			CustomMarshaler.Write(__msg, rot);
			CustomMarshaler.Write(__msg, pos);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIMove, (RmiID)3015);
		}

		/// <summary>
		/// The payload is aiSlot, then identifier. This is the same shape as ActiveTarget with the
		/// slot added in front.
		/// </summary>
		public bool UpdateAITarget(HostID remote, RmiContext rmiContext, int aiSlot, int identifier) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3016;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, identifier);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAITarget, (RmiID)3016);
		}

		public bool UpdateAITarget(HostID[] remotes, RmiContext rmiContext, int aiSlot, int identifier) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3016;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, identifier);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAITarget, (RmiID)3016);
		}

		/// <summary>
		/// The payload is the int aiSlot followed by the bool isfire.
		/// </summary>
		public bool UpdateAIAttack(HostID remote, RmiContext rmiContext, int aiSlot, bool isfire) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3017;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, isfire);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAIAttack, (RmiID)3017);
		}

		public bool UpdateAIAttack(HostID[] remotes, RmiContext rmiContext, int aiSlot, bool isfire) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3017;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, isfire);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIAttack, (RmiID)3017);
		}

		/// <summary>
		/// The payload is aiSlot alone after id 3018.
		/// </summary>
		public bool UpdateAIErect(HostID remote, RmiContext rmiContext, int aiSlot) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3018;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAIErect, (RmiID)3018);
		}

		public bool UpdateAIErect(HostID[] remotes, RmiContext rmiContext, int aiSlot) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3018;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIErect, (RmiID)3018);
		}

		/// <summary>
		/// The payload is aiSlot, then nowhp, both ints.
		/// </summary>
		public bool UpdateAIHit(HostID remote, RmiContext rmiContext, int aiSlot, int nowhp) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3019;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, nowhp);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAIHit, (RmiID)3019);
		}

		public bool UpdateAIHit(HostID[] remotes, RmiContext rmiContext, int aiSlot, int nowhp) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3019;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, nowhp);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIHit, (RmiID)3019);
		}

		/// <summary>
		/// The payload is three ints in the order aiSlot, type, value. Swapping type and value
		/// changes nothing about the message size, so a swap would pass silently and only show up
		/// in the receiver's behavior.
		/// </summary>
		public bool UpdateAIChangeState(HostID remote, RmiContext rmiContext, int aiSlot, int type, int value) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3020;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, type);
			Marshaler.Write(__msg, value);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAIChangeState, (RmiID)3020);
		}

		public bool UpdateAIChangeState(HostID[] remotes, RmiContext rmiContext, int aiSlot, int type, int value) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3020;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, type);
			Marshaler.Write(__msg, value);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIChangeState, (RmiID)3020);
		}

		/// <summary>
		/// The payload is aiSlot, targetIdentifier, then rammingPower. This is the ActiveRam layout
		/// with the slot in front.
		/// </summary>
		public bool UpdateAIRam(HostID remote, RmiContext rmiContext, int aiSlot, int targetIdentifier, float rammingPower) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3021;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, targetIdentifier);
			Marshaler.Write(__msg, rammingPower);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateAIRam, (RmiID)3021);
		}

		public bool UpdateAIRam(HostID[] remotes, RmiContext rmiContext, int aiSlot, int targetIdentifier, float rammingPower) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3021;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, aiSlot);
			Marshaler.Write(__msg, targetIdentifier);
			Marshaler.Write(__msg, rammingPower);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateAIRam, (RmiID)3021);
		}

		/// <summary>
		/// The payload is a single int, nowTime, after id 3022.
		/// </summary>
		public bool SetRoomTimer(HostID remote, RmiContext rmiContext, int nowTime) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3022;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, nowTime);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_SetRoomTimer, (RmiID)3022);
		}

		public bool SetRoomTimer(HostID[] remotes, RmiContext rmiContext, int nowTime) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3022;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, nowTime);

			return RmiSend(remotes, rmiContext, __msg, RmiName_SetRoomTimer, (RmiID)3022);
		}

		/// <summary>
		/// The payload is a single bool, isReady, after id 3023.
		/// </summary>
		public bool UpdateMemberState(HostID remote, RmiContext rmiContext, bool isReady) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3023;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, isReady);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_UpdateMemberState, (RmiID)3023);
		}

		public bool UpdateMemberState(HostID[] remotes, RmiContext rmiContext, bool isReady) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3023;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, isReady);

			return RmiSend(remotes, rmiContext, __msg, RmiName_UpdateMemberState, (RmiID)3023);
		}

		/// <summary>
		/// The string goes through Marshaler like the scalar arguments. The highest id here, 3024,
		/// marks the end of the consecutive range.
		/// </summary>
		public bool SendChatMessage(HostID remote, RmiContext rmiContext, string message) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3024;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, message);

			HostID[] __remoteArray = new HostID[1];
			__remoteArray[0] = remote;
			return RmiSend(__remoteArray, rmiContext, __msg, RmiName_SendChatMessage, (RmiID)3024);
		}

		/// <summary>
		/// This overload is identical to the single-host version apart from how the hosts are
		/// passed.
		/// </summary>
		public bool SendChatMessage(HostID[] remotes, RmiContext rmiContext, string message) {
			Message __msg = new Message();
			RmiID _rmi = (RmiID)3024;
			__msg.Write(_rmi);
			Marshaler.Write(__msg, message);

			return RmiSend(remotes, rmiContext, __msg, RmiName_SendChatMessage, (RmiID)3024);
		}

		/// <summary>
		/// Answers with Common.RmiIDList as it stands. The send methods above use ids 3001 through
		/// 3024, so adding a call means adding a new id here and keeping that list in step.
		/// </summary>
		public override RmiID[] GetRmiIDList() {
			return Common.RmiIDList;
		}
	}
}
