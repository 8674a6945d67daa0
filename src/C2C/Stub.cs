/*
 * Decodes incoming ProudNet messages and routes each one to a replaceable handler field.
 * ProcessReceivedMessage reads an RMI ID and matches it against 24 cases, IDs 3001 through 3024.
 * Each case reads that call's parameters in a fixed order and invokes the matching public delegate
 * field. Every case builds a fresh RmiContext from the received message. When the base class's
 * notification or profiling flags are set, the case also reports the call's name and arguments and
 * times the handler in milliseconds. Each handler field starts as an anonymous method that returns
 * false, so a call arriving before a real handler is assigned still decodes but raises a
 * not-implemented warning. An unreadable or unknown ID rewinds the message to its starting offset
 * and returns false.
 */
namespace C2C {
    using Nettention.Proud;


    // Remote methods dispatcher.
    internal class Stub : RmiStub {

        /// <summary>
        /// Names used only in warnings, notifications and profiling summaries. Each string matches
        /// its delegate field's name. Each name is tied to a numeric ID only inside the switch
        /// below, so editing a string changes what reports show but not which handler runs.
        /// </summary>
        private const string RmiName_EchoReq = "EchoReq";
        private const string RmiName_First = "EchoReq";
        private const string RmiName_EchoAsk = "EchoAsk";
        /// <summary>
        /// ActiveMove is the first call whose payload holds Vector3 values. Those values are read
        /// through CustomMarshaler instead of Marshaler in the switch below.
        /// </summary>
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
        /// <summary>
        /// From CreateMoveAI through UpdateAIRam, every call carries an int aiSlot as its first
        /// decoded parameter. The switch reads aiSlot before any other value for these IDs.
        /// </summary>
        private const string RmiName_CreateMoveAI = "CreateMoveAI";
        private const string RmiName_UpdateAIPathPos = "UpdateAIPathPos";
        private const string RmiName_UpdateAIMove = "UpdateAIMove";
        private const string RmiName_UpdateAITarget = "UpdateAITarget";
        private const string RmiName_UpdateAIAttack = "UpdateAIAttack";
        private const string RmiName_UpdateAIErect = "UpdateAIErect";
        private const string RmiName_UpdateAIHit = "UpdateAIHit";
        private const string RmiName_UpdateAIChangeState = "UpdateAIChangeState";
        private const string RmiName_UpdateAIRam = "UpdateAIRam";
        /// <summary>
        /// The last three names belong to calls without an aiSlot: SetRoomTimer takes one int,
        /// UpdateMemberState one bool and SendChatMessage one string.
        /// </summary>
        private const string RmiName_SetRoomTimer = "SetRoomTimer";
        private const string RmiName_UpdateMemberState = "UpdateMemberState";
        private const string RmiName_SendChatMessage = "SendChatMessage";


        /// <summary>
        /// Handler signatures, listed alphabetically rather than in ID order. Each receives the
        /// sender's HostID and the per-call RmiContext ahead of the decoded parameters. Each
        /// returns true when it handled the call; false only triggers a warning and does not change
        /// the dispatcher's own return value.
        /// </summary>
        public delegate bool ActiveAttackDelegate(HostID remote, RmiContext rmiContext, bool isfire);
        public delegate bool ActiveBuffDelegate(HostID remote, RmiContext rmiContext, int buffIndex);
        /// <summary>
        /// ActiveErectDelegate is one of two handler types with nothing beyond remote and context;
        /// ActiveSkillDelegate is the other. Their cases read no parameters at all.
        /// </summary>
        public delegate bool ActiveErectDelegate(HostID remote, RmiContext rmiContext);
        public delegate bool ActiveHealDelegate(HostID remote, RmiContext rmiContext, int nowhp);
        public delegate bool ActiveHitDelegate(HostID remote, RmiContext rmiContext, int nowhp);
        /// <summary>
        /// The parameter order here is pos, rot, ctrlbit, and case 3003 reads the wire in that same
        /// order. UpdateAIMoveDelegate reverses the vectors, taking rot before pos.
        /// </summary>
        public delegate bool ActiveMoveDelegate(HostID remote, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 rot, int ctrlbit);
        public delegate bool ActiveRamDelegate(HostID remote, RmiContext rmiContext, int targetIdentifier, float rammingPower);
        public delegate bool ActiveSkillDelegate(HostID remote, RmiContext rmiContext);
        public delegate bool ActiveStageBomberDelegate(HostID remote, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 dir);
        public delegate bool ActiveTargetDelegate(HostID remote, RmiContext rmiContext, int identifier);
        /// <summary>
        /// rank is the only byte parameter in the set, so any value from 0 to 255 reaches the
        /// handler. aiSlot and index are plain ints with no range applied before the call.
        /// </summary>
        public delegate bool CreateMoveAIDelegate(HostID remote, RmiContext rmiContext, int aiSlot, int index, byte rank);
        public delegate bool EchoAskDelegate(HostID remote, RmiContext rmiContext, int count);
        public delegate bool EchoReqDelegate(HostID remote, RmiContext rmiContext, int count);
        /// <summary>
        /// The only handler that receives a reference-type payload. Every other parameter is a
        /// value type: an int, float, bool, byte or Vector3.
        /// </summary>
        public delegate bool SendChatMessageDelegate(HostID remote, RmiContext rmiContext, string message);
        public delegate bool SetRoomTimerDelegate(HostID remote, RmiContext rmiContext, int nowTime);
        public delegate bool UpdateAIAttackDelegate(HostID remote, RmiContext rmiContext, int aiSlot, bool isfire);
        public delegate bool UpdateAIChangeStateDelegate(HostID remote, RmiContext rmiContext, int aiSlot, int type, int value);
        public delegate bool UpdateAIErectDelegate(HostID remote, RmiContext rmiContext, int aiSlot);
        public delegate bool UpdateAIHitDelegate(HostID remote, RmiContext rmiContext, int aiSlot, int nowhp);
        /// <summary>
        /// rot comes before pos here, the reverse of ActiveMoveDelegate. Case 3015 reads rot first
        /// to match, so the two vector reads must not be swapped independently of the sender.
        /// </summary>
        public delegate bool UpdateAIMoveDelegate(HostID remote, RmiContext rmiContext, int aiSlot, UnityEngine.Vector3 rot, UnityEngine.Vector3 pos);
        /// <summary>
        /// to precedes from both in this signature and in the read order of case 3014.
        /// </summary>
        public delegate bool UpdateAIPathPosDelegate(HostID remote, RmiContext rmiContext, int aiSlot, UnityEngine.Vector3 to, UnityEngine.Vector3 from);
        public delegate bool UpdateAIRamDelegate(HostID remote, RmiContext rmiContext, int aiSlot, int targetIdentifier, float rammingPower);
        public delegate bool UpdateAITargetDelegate(HostID remote, RmiContext rmiContext, int aiSlot, int identifier);
        public delegate bool UpdateMemberStateDelegate(HostID remote, RmiContext rmiContext, bool isReady);

        /// <summary>
        /// Every field starts as an anonymous method returning false. A call whose field has not
        /// been replaced still decodes fully, then logs ShowNotImplementedRmiWarning under its
        /// name. The fields are public and writable; a null assigned here is not guarded, and
        /// invoking it in the switch would throw NullReferenceException.
        /// </summary>
        public EchoReqDelegate EchoReq = delegate (HostID remote, RmiContext rmiContext, int count) { return false; };
        public EchoAskDelegate EchoAsk = delegate (HostID remote, RmiContext rmiContext, int count) { return false; };
        public ActiveMoveDelegate ActiveMove = delegate (HostID remote, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 rot, int ctrlbit) { return false; };
        public ActiveTargetDelegate ActiveTarget = delegate (HostID remote, RmiContext rmiContext, int identifier) { return false; };
        public ActiveAttackDelegate ActiveAttack = delegate (HostID remote, RmiContext rmiContext, bool isfire) { return false; };
        public ActiveHitDelegate ActiveHit = delegate (HostID remote, RmiContext rmiContext, int nowhp) { return false; };
        public ActiveHealDelegate ActiveHeal = delegate (HostID remote, RmiContext rmiContext, int nowhp) { return false; };
        public ActiveErectDelegate ActiveErect = delegate (HostID remote, RmiContext rmiContext) { return false; };
        public ActiveSkillDelegate ActiveSkill = delegate (HostID remote, RmiContext rmiContext) { return false; };
        public ActiveBuffDelegate ActiveBuff = delegate (HostID remote, RmiContext rmiContext, int buffIndex) { return false; };
        public ActiveStageBomberDelegate ActiveStageBomber = delegate (HostID remote, RmiContext rmiContext, UnityEngine.Vector3 pos, UnityEngine.Vector3 dir) { return false; };
        public ActiveRamDelegate ActiveRam = delegate (HostID remote, RmiContext rmiContext, int targetIdentifier, float rammingPower) { return false; };
        /// <summary>
        /// The default for CreateMoveAI ignores all three decoded values. A real handler assigned
        /// here sees them in the same order they were read: aiSlot, index, rank.
        /// </summary>
        public CreateMoveAIDelegate CreateMoveAI = delegate (HostID remote, RmiContext rmiContext, int aiSlot, int index, byte rank) { return false; };
        public UpdateAIPathPosDelegate UpdateAIPathPos = delegate (HostID remote, RmiContext rmiContext, int aiSlot, UnityEngine.Vector3 to, UnityEngine.Vector3 from) { return false; };
        public UpdateAIMoveDelegate UpdateAIMove = delegate (HostID remote, RmiContext rmiContext, int aiSlot, UnityEngine.Vector3 rot, UnityEngine.Vector3 pos) { return false; };
        public UpdateAITargetDelegate UpdateAITarget = delegate (HostID remote, RmiContext rmiContext, int aiSlot, int identifier) { return false; };
        public UpdateAIAttackDelegate UpdateAIAttack = delegate (HostID remote, RmiContext rmiContext, int aiSlot, bool isfire) { return false; };
        public UpdateAIErectDelegate UpdateAIErect = delegate (HostID remote, RmiContext rmiContext, int aiSlot) { return false; };
        public UpdateAIHitDelegate UpdateAIHit = delegate (HostID remote, RmiContext rmiContext, int aiSlot, int nowhp) { return false; };
        public UpdateAIChangeStateDelegate UpdateAIChangeState = delegate (HostID remote, RmiContext rmiContext, int aiSlot, int type, int value) { return false; };
        public UpdateAIRamDelegate UpdateAIRam = delegate (HostID remote, RmiContext rmiContext, int aiSlot, int targetIdentifier, float rammingPower) { return false; };
        public SetRoomTimerDelegate SetRoomTimer = delegate (HostID remote, RmiContext rmiContext, int nowTime) { return false; };
        public UpdateMemberStateDelegate UpdateMemberState = delegate (HostID remote, RmiContext rmiContext, bool isReady) { return false; };
        /// <summary>
        /// Handlers run synchronously inside ProcessReceivedMessage, on whatever thread calls it.
        /// Their run time is what the profiling elapsedTime measures.
        /// </summary>
        public SendChatMessageDelegate SendChatMessage = delegate (HostID remote, RmiContext rmiContext, string message) { return false; };

        /// <summary>
        /// Handles one received message and returns whether this stub recognized it. It returns
        /// false, with the read offset restored, when the ID cannot be read or falls outside
        /// 3001-3024. It returns true for every recognized ID whatever the handler returns, because
        /// the handler's result only decides whether the not-implemented warning is shown.
        /// </summary>
        public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag) {

            // The same sender is used for the handler's remote argument and the summaries' hostID,
            // while each RmiContext reads pa.RemoteHostID again itself.
            HostID remote = pa.RemoteHostID;
            // A sender of HostID_None only produces a warning. Dispatch continues, and the handler
            // receives HostID_None as remote.
            if (remote == HostID.HostID_None)
                ShowUnknownHostIDWarning(remote);

            // The offset saved here is what both failure paths restore. The message therefore
            // leaves this method at its entry position whenever false is returned.
            Message __msg = pa.ReadOnlyMessage;
            int __msgReadOffset = __msg.ReadOffset;
            // This initial value is replaced through the out parameter of Read below.
            RmiID rmiID = new RmiID(); 

            // If the ID itself cannot be read, the offset is rewound and false signals that the
            // message was not handled here. No handler, notification or profiling hook runs in
            // that case.
            if (!__msg.Read(out rmiID))
            {
                __msg.ReadOffset = __msgReadOffset;
                return false;
            }

            // Every case follows the same order: build the context, read parameters in wire order,
            // run the post-read check, send the optional notification, send the optional
            // before-summary, call the timed handler, warn on false, then send the optional
            // after-summary. The numeric ID selects the case; the RmiName constants only label
            // reports.
            switch (rmiID) {
            case (RmiID)3001:
            {
                // A new context per call carries the sender, the relayed flag and the caller's
                // hostTag to the handler. The same hostTag object also goes into both profiling
                // summaries for this call.
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int count;
                // The payload is a single int, passed to the handler as read.
                Marshaler.Read( __msg, out count );

                // Runs after all parameters are read and before any hook or handler. It therefore
                // sees the read offset just past the last parameter; for 3001 that is right after
                // count.
                core.PostCheckReadMessage(__msg, RmiName_EchoReq);
        
                // The argument string is built only when enableNotifyCallFromStub is set, so no
                // formatting cost is paid otherwise.
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // Each argument is written with ToString followed by a comma, so a count of 7
                    // produces "7,", trailing comma included.
                    stringForNotification += count.ToString() + ",";
                    NotifyCallFromStub((RmiID)3001, RmiName_EchoReq, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    // The before-summary holds the ID, name, sender and hostTag but no timing.
                    // Timing appears only in the after-summary.
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3001;
                    summary.rmiName = RmiName_EchoReq;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                // The start time is taken after BeforeRmiInvocation, and taken even when profiling
                // is off. Time spent in the before-hook is therefore never counted in elapsedTime.
                long __startTime = PreciseCurrentTime.GetTimeMs();
                // The handler gets the locally read remote plus the fresh context, so
                // rmiContext_.sentFrom and remote carry the same HostID.
                bool handled = EchoReq( remote, rmiContext_,count );

                // A false result, including the default field's, logs a warning by name only. The
                // case still breaks normally and the method still returns true.
                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_EchoReq );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3001;
                    summary.rmiName = RmiName_EchoReq;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    // Measured in milliseconds from just before the handler call to now, so it
                    // includes the warning call when one was made. A start of 1000 and an end of
                    // 1004 gives 4.
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Same payload shape as 3001, a single int count, but routed to the separate EchoAsk
            // field so the two IDs can have different handlers.
            case (RmiID)3002:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int count;
                Marshaler.Read( __msg, out count );

                core.PostCheckReadMessage(__msg, RmiName_EchoAsk);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // Formatted exactly like 3001; a count of 0 gives "0,".
                    stringForNotification += count.ToString() + ",";
                    NotifyCallFromStub((RmiID)3002, RmiName_EchoAsk, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3002;
                    summary.rmiName = RmiName_EchoAsk;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = EchoAsk( remote, rmiContext_,count );

                // As in every case, a false from EchoAsk warns but does not make
                // ProcessReceivedMessage return false.
                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_EchoAsk );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3002;
                    summary.rmiName = RmiName_EchoAsk;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Carries two vectors and an int in the order pos, rot, ctrlbit.
            case (RmiID)3003:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                UnityEngine.Vector3 pos;
                // Vector3 values go through CustomMarshaler while the int uses Marshaler. The
                // three reads must follow the sender's order, or rot and ctrlbit would be decoded
                // from the wrong bytes.
                CustomMarshaler.Read( __msg, out pos );
                UnityEngine.Vector3 rot;
                CustomMarshaler.Read( __msg, out rot );
                int ctrlbit;
                // ctrlbit is the last value read, so PostCheckReadMessage runs right after it.
                Marshaler.Read( __msg, out ctrlbit );

                core.PostCheckReadMessage(__msg, RmiName_ActiveMove);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // Vector3.ToString supplies the vector text. With ctrlbit 5 the string ends
                    // with ",5," after the two vectors' own output.
                    stringForNotification += pos.ToString() + ",";
                    stringForNotification += rot.ToString() + ",";
                    stringForNotification += ctrlbit.ToString() + ",";
                    NotifyCallFromStub((RmiID)3003, RmiName_ActiveMove, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3003;
                    summary.rmiName = RmiName_ActiveMove;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                // Arguments are passed in the read order pos, rot, ctrlbit, matching
                // ActiveMoveDelegate.
                bool handled = ActiveMove( remote, rmiContext_,pos,rot,ctrlbit );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveMove );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3003;
                    summary.rmiName = RmiName_ActiveMove;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // The payload is one int identifier, passed to ActiveTarget as read.
            case (RmiID)3004:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int identifier;
                Marshaler.Read( __msg, out identifier );

                core.PostCheckReadMessage(__msg, RmiName_ActiveTarget);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // An identifier of 12 yields "12,".
                    stringForNotification += identifier.ToString() + ",";
                    NotifyCallFromStub((RmiID)3004, RmiName_ActiveTarget, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3004;
                    summary.rmiName = RmiName_ActiveTarget;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveTarget( remote, rmiContext_,identifier );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveTarget );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3004;
                    summary.rmiName = RmiName_ActiveTarget;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // The payload is a single bool.
            case (RmiID)3005:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                bool isfire;
                Marshaler.Read( __msg, out isfire );

                core.PostCheckReadMessage(__msg, RmiName_ActiveAttack);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // bool.ToString yields "True" or "False", so the string is "True," or
                    // "False,".
                    stringForNotification += isfire.ToString() + ",";
                    NotifyCallFromStub((RmiID)3005, RmiName_ActiveAttack, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3005;
                    summary.rmiName = RmiName_ActiveAttack;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveAttack( remote, rmiContext_,isfire );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveAttack );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3005;
                    summary.rmiName = RmiName_ActiveAttack;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // ActiveHit (3006) and ActiveHeal (3007) read identical payloads, one int nowhp. Only
            // the ID decides which field runs, so exchanging these two case labels would exchange
            // the handlers without any decoding error.
            case (RmiID)3006:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int nowhp;
                Marshaler.Read( __msg, out nowhp );

                core.PostCheckReadMessage(__msg, RmiName_ActiveHit);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // A nowhp of 0 gives "0,"; negative values such as -5 give "-5,", since
                    // nothing here clamps the value.
                    stringForNotification += nowhp.ToString() + ",";
                    NotifyCallFromStub((RmiID)3006, RmiName_ActiveHit, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3006;
                    summary.rmiName = RmiName_ActiveHit;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveHit( remote, rmiContext_,nowhp );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveHit );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3006;
                    summary.rmiName = RmiName_ActiveHit;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Same single-int payload as 3006, routed to ActiveHeal instead.
            case (RmiID)3007:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int nowhp;
                Marshaler.Read( __msg, out nowhp );

                core.PostCheckReadMessage(__msg, RmiName_ActiveHeal);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += nowhp.ToString() + ",";
                    NotifyCallFromStub((RmiID)3007, RmiName_ActiveHeal, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3007;
                    summary.rmiName = RmiName_ActiveHeal;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveHeal( remote, rmiContext_,nowhp );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveHeal );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3007;
                    summary.rmiName = RmiName_ActiveHeal;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Takes no parameters, so nothing is read after the ID.
            case (RmiID)3008:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;

                // With nothing read, this check runs at the offset directly after the RMI ID.
                core.PostCheckReadMessage(__msg, RmiName_ActiveErect);
        
                if (enableNotifyCallFromStub)
                {
                    // No arguments are appended, so the notification carries an empty string.
                    string stringForNotification = string.Empty;
                    NotifyCallFromStub((RmiID)3008, RmiName_ActiveErect, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3008;
                    summary.rmiName = RmiName_ActiveErect;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveErect( remote, rmiContext_ );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveErect );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3008;
                    summary.rmiName = RmiName_ActiveErect;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Like 3008, takes no parameters and sends an empty notification string, but
            // dispatches to ActiveSkill.
            case (RmiID)3009:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;

                core.PostCheckReadMessage(__msg, RmiName_ActiveSkill);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    NotifyCallFromStub((RmiID)3009, RmiName_ActiveSkill, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3009;
                    summary.rmiName = RmiName_ActiveSkill;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveSkill( remote, rmiContext_ );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveSkill );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3009;
                    summary.rmiName = RmiName_ActiveSkill;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // The payload is one int buffIndex.
            case (RmiID)3010:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int buffIndex;
                // buffIndex is passed on as read. No bounds are applied here, so negative or large
                // values reach the handler unchanged.
                Marshaler.Read( __msg, out buffIndex );

                core.PostCheckReadMessage(__msg, RmiName_ActiveBuff);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += buffIndex.ToString() + ",";
                    NotifyCallFromStub((RmiID)3010, RmiName_ActiveBuff, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3010;
                    summary.rmiName = RmiName_ActiveBuff;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveBuff( remote, rmiContext_,buffIndex );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveBuff );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3010;
                    summary.rmiName = RmiName_ActiveBuff;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Two vectors, read in the order pos then dir.
            case (RmiID)3011:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                UnityEngine.Vector3 pos;
                CustomMarshaler.Read( __msg, out pos );
                UnityEngine.Vector3 dir;
                // Both vectors use CustomMarshaler; dir must be read second to match the sender.
                CustomMarshaler.Read( __msg, out dir );

                core.PostCheckReadMessage(__msg, RmiName_ActiveStageBomber);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += pos.ToString() + ",";
                    stringForNotification += dir.ToString() + ",";
                    NotifyCallFromStub((RmiID)3011, RmiName_ActiveStageBomber, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3011;
                    summary.rmiName = RmiName_ActiveStageBomber;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveStageBomber( remote, rmiContext_,pos,dir );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveStageBomber );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3011;
                    summary.rmiName = RmiName_ActiveStageBomber;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // An int then a float. PostCheckReadMessage follows the float.
            case (RmiID)3012:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int targetIdentifier;
                Marshaler.Read( __msg, out targetIdentifier );
                float rammingPower;
                Marshaler.Read( __msg, out rammingPower );

                core.PostCheckReadMessage(__msg, RmiName_ActiveRam);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += targetIdentifier.ToString() + ",";
                    // float.ToString formats with the current culture, so the text for a
                    // rammingPower such as 1.5 depends on the thread's culture settings.
                    stringForNotification += rammingPower.ToString() + ",";
                    NotifyCallFromStub((RmiID)3012, RmiName_ActiveRam, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3012;
                    summary.rmiName = RmiName_ActiveRam;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = ActiveRam( remote, rmiContext_,targetIdentifier,rammingPower );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_ActiveRam );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3012;
                    summary.rmiName = RmiName_ActiveRam;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Three values: two ints then a byte, read in the order aiSlot, index, rank.
            case (RmiID)3013:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                int index;
                Marshaler.Read( __msg, out index );
                byte rank;
                // rank is read as a single byte, unlike the int-sized reads before it.
                Marshaler.Read( __msg, out rank );

                core.PostCheckReadMessage(__msg, RmiName_CreateMoveAI);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    stringForNotification += index.ToString() + ",";
                    // aiSlot 2, index 10 and rank 3 produce "2,10,3,".
                    stringForNotification += rank.ToString() + ",";
                    NotifyCallFromStub((RmiID)3013, RmiName_CreateMoveAI, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3013;
                    summary.rmiName = RmiName_CreateMoveAI;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = CreateMoveAI( remote, rmiContext_,aiSlot,index,rank );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_CreateMoveAI );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3013;
                    summary.rmiName = RmiName_CreateMoveAI;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // aiSlot first, then two vectors read in the order to, from.
            case (RmiID)3014:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                UnityEngine.Vector3 to;
                // to is read before from, matching UpdateAIPathPosDelegate; the handler receives
                // them in that same order.
                CustomMarshaler.Read( __msg, out to );
                UnityEngine.Vector3 from;
                CustomMarshaler.Read( __msg, out from );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAIPathPos);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    stringForNotification += to.ToString() + ",";
                    stringForNotification += from.ToString() + ",";
                    NotifyCallFromStub((RmiID)3014, RmiName_UpdateAIPathPos, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3014;
                    summary.rmiName = RmiName_UpdateAIPathPos;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateAIPathPos( remote, rmiContext_,aiSlot,to,from );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAIPathPos );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3014;
                    summary.rmiName = RmiName_UpdateAIPathPos;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // aiSlot, then rot before pos. This is the opposite vector order from case 3003, so
            // the two cases cannot share a read sequence.
            case (RmiID)3015:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                UnityEngine.Vector3 rot;
                CustomMarshaler.Read( __msg, out rot );
                UnityEngine.Vector3 pos;
                CustomMarshaler.Read( __msg, out pos );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAIMove);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    stringForNotification += rot.ToString() + ",";
                    stringForNotification += pos.ToString() + ",";
                    NotifyCallFromStub((RmiID)3015, RmiName_UpdateAIMove, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3015;
                    summary.rmiName = RmiName_UpdateAIMove;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                // Arguments are passed as aiSlot, rot, pos, matching the order read above.
                bool handled = UpdateAIMove( remote, rmiContext_,aiSlot,rot,pos );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAIMove );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3015;
                    summary.rmiName = RmiName_UpdateAIMove;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Two ints, aiSlot then identifier.
            case (RmiID)3016:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                int identifier;
                Marshaler.Read( __msg, out identifier );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAITarget);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    // aiSlot 1 and identifier 40 produce "1,40,".
                    stringForNotification += identifier.ToString() + ",";
                    NotifyCallFromStub((RmiID)3016, RmiName_UpdateAITarget, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3016;
                    summary.rmiName = RmiName_UpdateAITarget;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateAITarget( remote, rmiContext_,aiSlot,identifier );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAITarget );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3016;
                    summary.rmiName = RmiName_UpdateAITarget;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // An int aiSlot, then a bool isfire.
            case (RmiID)3017:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                bool isfire;
                Marshaler.Read( __msg, out isfire );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAIAttack);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    // aiSlot 2 with isfire true gives "2,True,".
                    stringForNotification += isfire.ToString() + ",";
                    NotifyCallFromStub((RmiID)3017, RmiName_UpdateAIAttack, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3017;
                    summary.rmiName = RmiName_UpdateAIAttack;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateAIAttack( remote, rmiContext_,aiSlot,isfire );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAIAttack );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3017;
                    summary.rmiName = RmiName_UpdateAIAttack;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // The only payload is aiSlot. The notification string is therefore one value, for
            // example "4,".
            case (RmiID)3018:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAIErect);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    NotifyCallFromStub((RmiID)3018, RmiName_UpdateAIErect, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3018;
                    summary.rmiName = RmiName_UpdateAIErect;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateAIErect( remote, rmiContext_,aiSlot );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAIErect );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3018;
                    summary.rmiName = RmiName_UpdateAIErect;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Two ints, aiSlot then nowhp. This is the per-slot counterpart of the single-int
            // payload in case 3006.
            case (RmiID)3019:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                int nowhp;
                Marshaler.Read( __msg, out nowhp );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAIHit);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    stringForNotification += nowhp.ToString() + ",";
                    NotifyCallFromStub((RmiID)3019, RmiName_UpdateAIHit, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3019;
                    summary.rmiName = RmiName_UpdateAIHit;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateAIHit( remote, rmiContext_,aiSlot,nowhp );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAIHit );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3019;
                    summary.rmiName = RmiName_UpdateAIHit;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // Three ints: aiSlot, type, value. type and value reach the handler as raw ints
            // without any mapping here.
            case (RmiID)3020:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                int type;
                Marshaler.Read( __msg, out type );
                int value;
                Marshaler.Read( __msg, out value );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAIChangeState);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    stringForNotification += type.ToString() + ",";
                    // aiSlot 0, type 2 and value 7 give "0,2,7,".
                    stringForNotification += value.ToString() + ",";
                    NotifyCallFromStub((RmiID)3020, RmiName_UpdateAIChangeState, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3020;
                    summary.rmiName = RmiName_UpdateAIChangeState;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateAIChangeState( remote, rmiContext_,aiSlot,type,value );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAIChangeState );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3020;
                    summary.rmiName = RmiName_UpdateAIChangeState;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // aiSlot, then the same int and float pair that case 3012 reads. The float again comes
            // last.
            case (RmiID)3021:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int aiSlot;
                Marshaler.Read( __msg, out aiSlot );
                int targetIdentifier;
                Marshaler.Read( __msg, out targetIdentifier );
                float rammingPower;
                Marshaler.Read( __msg, out rammingPower );

                core.PostCheckReadMessage(__msg, RmiName_UpdateAIRam);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += aiSlot.ToString() + ",";
                    stringForNotification += targetIdentifier.ToString() + ",";
                    stringForNotification += rammingPower.ToString() + ",";
                    NotifyCallFromStub((RmiID)3021, RmiName_UpdateAIRam, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3021;
                    summary.rmiName = RmiName_UpdateAIRam;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateAIRam( remote, rmiContext_,aiSlot,targetIdentifier,rammingPower );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateAIRam );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3021;
                    summary.rmiName = RmiName_UpdateAIRam;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // The payload is one int nowTime, passed as read.
            case (RmiID)3022:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                int nowTime;
                Marshaler.Read( __msg, out nowTime );

                core.PostCheckReadMessage(__msg, RmiName_SetRoomTimer);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    stringForNotification += nowTime.ToString() + ",";
                    NotifyCallFromStub((RmiID)3022, RmiName_SetRoomTimer, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3022;
                    summary.rmiName = RmiName_SetRoomTimer;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = SetRoomTimer( remote, rmiContext_,nowTime );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_SetRoomTimer );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3022;
                    summary.rmiName = RmiName_SetRoomTimer;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // The payload is one bool, isReady.
            case (RmiID)3023:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                bool isReady;
                Marshaler.Read( __msg, out isReady );

                core.PostCheckReadMessage(__msg, RmiName_UpdateMemberState);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // Produces "True," or "False," as in the other bool cases.
                    stringForNotification += isReady.ToString() + ",";
                    NotifyCallFromStub((RmiID)3023, RmiName_UpdateMemberState, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3023;
                    summary.rmiName = RmiName_UpdateMemberState;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = UpdateMemberState( remote, rmiContext_,isReady );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_UpdateMemberState );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3023;
                    summary.rmiName = RmiName_UpdateMemberState;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
            // The payload is a single string read through Marshaler.
            case (RmiID)3024:
            {
                RmiContext rmiContext_ = new RmiContext();
                rmiContext_.sentFrom = pa.RemoteHostID;
                rmiContext_.relayed = pa.IsRelayed;
                rmiContext_.hostTag = hostTag;
                string message;
                Marshaler.Read( __msg, out message );

                core.PostCheckReadMessage(__msg, RmiName_SendChatMessage);
        
                if (enableNotifyCallFromStub)
                {
                    string stringForNotification = string.Empty;
                    // On a string, ToString returns the string itself, so an empty message
                    // produces just ",".
                    stringForNotification += message.ToString() + ",";
                    NotifyCallFromStub((RmiID)3024, RmiName_SendChatMessage, stringForNotification);
                }

                if (enableStubProfiling)
                {
                    BeforeRmiSummary summary = new BeforeRmiSummary();
                    summary.rmiID = (RmiID)3024;
                    summary.rmiName = RmiName_SendChatMessage;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    BeforeRmiInvocation (summary);
                }

                long __startTime = PreciseCurrentTime.GetTimeMs();
                bool handled = SendChatMessage( remote, rmiContext_,message );

                if (!handled)
                    core.ShowNotImplementedRmiWarning( RmiName_SendChatMessage );
            
                if (enableStubProfiling)
                {
                    AfterRmiSummary summary = new AfterRmiSummary();
                    summary.rmiID = (RmiID)3024;
                    summary.rmiName = RmiName_SendChatMessage;
                    summary.hostID = remote;
                    summary.hostTag = hostTag;
                    summary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __startTime;
                    AfterRmiInvocation (summary);
                }
            }
                break;
                // IDs outside 3001-3024 are not consumed: the offset is rewound to before the ID
                // read above. False reports the message as not handled by this stub, and no
                // notification or profiling hook runs.
                default:
                {
                    __msg.ReadOffset = __msgReadOffset;
                    return false;
                }
            }
            // Reached only after a matched case. The read offset stays wherever the last parameter
            // read left it.
            return true;

        }


        /// <summary>
        /// Reports the ID list held in Common rather than one built here. The switch above handles
        /// 24 IDs, 3001 through 3024.
        /// </summary>
        public override RmiID[] GetRmiIDList
        {
            get { return Common.RmiIDList; }
        }
    }
}
