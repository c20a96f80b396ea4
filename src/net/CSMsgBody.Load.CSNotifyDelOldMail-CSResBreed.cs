/*
 * Decodes individual nested members of CSMsgBody from a TDR read buffer, with one private static
 * helper per member field, from stCSNotifyDelOldMail through stCSResBreed. Every helper takes the
 * same path. If the target field on the passed-in body is null, it constructs an instance of the
 * matching net type and stores it. It then calls that instance's load with the caller's buffer and
 * cutVer, and returns the resulting TdrError.ErrorType. The helpers touch no state other than the
 * body they are given, and because the buffer is passed by ref, whatever the nested load does to
 * the caller's buffer variable carries back out.
 */
namespace net
{
    public partial class CSMsgBody
    {

        /// <summary>
        /// Makes sure stCSNotifyDelOldMail exists, then loads it from srcBuf. The returned code is
        /// whatever CSNotifyDelOldMail.load reports, and TDR_NO_ERROR means the read succeeded.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyDelOldMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // rcode starts as TDR_NO_ERROR, but the load call below always overwrites it, so this
            // initial value is never returned unchanged.
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            // A body that is decoded a second time keeps the instance left over from the earlier
            // decode, and load is called on that same object instead of on a fresh one.
            if(obj.stCSNotifyDelOldMail == null)
            {
                obj.stCSNotifyDelOldMail = new net.CSNotifyDelOldMail();
            }
            // srcBuf is passed by ref, so any change the nested load makes to the caller's buffer
            // variable is visible after return. cutVer is forwarded unchanged and is never
            // examined in this method.
            rcode = obj.stCSNotifyDelOldMail.load(ref srcBuf, cutVer);
            // On an error code the method returns at once. The field keeps the instance it was
            // just given, so a failed decode still leaves obj.stCSNotifyDelOldMail non-null.
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            // Reached only when load returned TDR_NO_ERROR, so this line returns that success
            // code.
            return rcode;
        }

        /// <summary>
        /// Same lazy-create-then-load shape for stCSReqReadMail. Example: if obj.stCSReqReadMail is
        /// null on entry, a new CSReqReadMail is assigned and its load runs on srcBuf. If that load
        /// returns an error, the error is returned and the new object stays in the field.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqReadMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqReadMail == null)
            {
                obj.stCSReqReadMail = new net.CSReqReadMail();
            }
            rcode = obj.stCSReqReadMail.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResReadMail. obj is dereferenced before any read, so passing a null body
        /// throws NullReferenceException here and consumes nothing from srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSResReadMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResReadMail == null)
            {
                obj.stCSResReadMail = new net.CSResReadMail();
            }
            rcode = obj.stCSResReadMail.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSNotifyMailNum. The method is static and works only on the obj argument, not on
        /// this, so each call affects just the one body it is handed.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyMailNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSNotifyMailNum == null)
            {
                obj.stCSNotifyMailNum = new net.CSNotifyMailNum();
            }
            rcode = obj.stCSNotifyMailNum.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqGetRankDesc. Exceptions thrown inside load are not caught here and
        /// propagate to the caller after the field has already been assigned.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetRankDesc(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqGetRankDesc == null)
            {
                obj.stCSReqGetRankDesc = new net.CSReqGetRankDesc();
            }
            rcode = obj.stCSReqGetRankDesc.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResGetRankDesc. Success is judged only by equality with TDR_NO_ERROR; any
        /// other enum value counts as failure and is handed back unchanged.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetRankDesc(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResGetRankDesc == null)
            {
                obj.stCSResGetRankDesc = new net.CSResGetRankDesc();
            }
            rcode = obj.stCSResGetRankDesc.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqGetRankData. The field's declared type and the type constructed here are
        /// both net.CSReqGetRankData, so the field and this allocation must change together if the
        /// member's type ever changes.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqGetRankData == null)
            {
                obj.stCSReqGetRankData = new net.CSReqGetRankData();
            }
            rcode = obj.stCSReqGetRankData.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResGetRankData. When the field is already set, no allocation happens, and the
        /// result depends entirely on that existing instance's load.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResGetRankData == null)
            {
                obj.stCSResGetRankData = new net.CSResGetRankData();
            }
            rcode = obj.stCSResGetRankData.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqGetSelfRank. The helper reads nothing from srcBuf itself; every byte
        /// consumed for this member is consumed inside CSReqGetSelfRank.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetSelfRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqGetSelfRank == null)
            {
                obj.stCSReqGetSelfRank = new net.CSReqGetSelfRank();
            }
            rcode = obj.stCSReqGetSelfRank.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResGetSelfRank. The method returns the same code in the failure branch and on
        /// fall-through, so callers see exactly the value CSResGetSelfRank.load produced.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetSelfRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResGetSelfRank == null)
            {
                obj.stCSResGetSelfRank = new net.CSResGetSelfRank();
            }
            rcode = obj.stCSResGetSelfRank.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqGetSelfRankData. Only this one field of obj is read or written; every other
        /// member field of the body is left as it was.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetSelfRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqGetSelfRankData == null)
            {
                obj.stCSReqGetSelfRankData = new net.CSReqGetSelfRankData();
            }
            rcode = obj.stCSReqGetSelfRankData.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResGetSelfRankData. The null check comes before the load call, so load is
        /// never invoked on a null reference for this field.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetSelfRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResGetSelfRankData == null)
            {
                obj.stCSResGetSelfRankData = new net.CSResGetSelfRankData();
            }
            rcode = obj.stCSResGetSelfRankData.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanReqRefreshMatchTarget. The instance is created with its parameterless
        /// constructor, so whatever that constructor sets is the starting state load works on for a
        /// first decode.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanReqRefreshMatchTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanReqRefreshMatchTarget == null)
            {
                obj.stCSBudokanReqRefreshMatchTarget = new net.CSBudokanReqRefreshMatchTarget();
            }
            rcode = obj.stCSBudokanReqRefreshMatchTarget.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanNotifyMatchTargetInfo. Example: if an earlier decode left this field
        /// set, this call skips allocation and loads straight into the existing object; if that
        /// load fails, the object stays referenced from the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanNotifyMatchTargetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanNotifyMatchTargetInfo == null)
            {
                obj.stCSBudokanNotifyMatchTargetInfo = new net.CSBudokanNotifyMatchTargetInfo();
            }
            rcode = obj.stCSBudokanNotifyMatchTargetInfo.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanReqChallegeTarget. The member name is used exactly as the field and
        /// type are declared, so any rename has to match that declared spelling in all three
        /// places: field, type and helper.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanReqChallegeTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanReqChallegeTarget == null)
            {
                obj.stCSBudokanReqChallegeTarget = new net.CSBudokanReqChallegeTarget();
            }
            rcode = obj.stCSBudokanReqChallegeTarget.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanReqBuyChallengeCount. cutVer reaches the nested load unmodified, so any
        /// version-dependent handling for this member happens there and not in this helper.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanReqBuyChallengeCount(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanReqBuyChallengeCount == null)
            {
                obj.stCSBudokanReqBuyChallengeCount = new net.CSBudokanReqBuyChallengeCount();
            }
            rcode = obj.stCSBudokanReqBuyChallengeCount.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanNotifyChanllengeLeftCount. As with the other helpers, a non-success
        /// code is returned without logging or cleanup, and it is left to the caller to decide what
        /// to do with the body.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanNotifyChanllengeLeftCount(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanNotifyChanllengeLeftCount == null)
            {
                obj.stCSBudokanNotifyChanllengeLeftCount = new net.CSBudokanNotifyChanllengeLeftCount();
            }
            rcode = obj.stCSBudokanNotifyChanllengeLeftCount.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanClearChallengeCDReq. Because the method is private, only code inside
        /// CSMsgBody can call it, and it always receives the body explicitly as obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanClearChallengeCDReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanClearChallengeCDReq == null)
            {
                obj.stCSBudokanClearChallengeCDReq = new net.CSBudokanClearChallengeCDReq();
            }
            rcode = obj.stCSBudokanClearChallengeCDReq.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanNotifyNextChallengeLeftTime. The returned value is the only signal of
        /// success or failure, since the helper throws nothing of its own.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanNotifyNextChallengeLeftTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanNotifyNextChallengeLeftTime == null)
            {
                obj.stCSBudokanNotifyNextChallengeLeftTime = new net.CSBudokanNotifyNextChallengeLeftTime();
            }
            rcode = obj.stCSBudokanNotifyNextChallengeLeftTime.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanNotifyBattleRecord. Assigning the field before calling load means that
        /// even a decode that fails mid-way leaves a reachable object for the caller to inspect or
        /// discard.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanNotifyBattleRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanNotifyBattleRecord == null)
            {
                obj.stCSBudokanNotifyBattleRecord = new net.CSBudokanNotifyBattleRecord();
            }
            rcode = obj.stCSBudokanNotifyBattleRecord.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanReqEnterChallenge. Repeated calls on the same body reuse one
        /// CSBudokanReqEnterChallenge object instead of allocating a new one each time.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanReqEnterChallenge(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanReqEnterChallenge == null)
            {
                obj.stCSBudokanReqEnterChallenge = new net.CSBudokanReqEnterChallenge();
            }
            rcode = obj.stCSBudokanReqEnterChallenge.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanResEnterChallenge. No bounds or length checks are made here; any such
        /// checks belong to the nested load and show up only through its returned code.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanResEnterChallenge(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanResEnterChallenge == null)
            {
                obj.stCSBudokanResEnterChallenge = new net.CSBudokanResEnterChallenge();
            }
            rcode = obj.stCSBudokanResEnterChallenge.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanNotifySelfRank. For a first decode this is a single allocation followed
        /// by a single load call, with no other work.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanNotifySelfRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanNotifySelfRank == null)
            {
                obj.stCSBudokanNotifySelfRank = new net.CSBudokanNotifySelfRank();
            }
            rcode = obj.stCSBudokanNotifySelfRank.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSBudokanNotifyRefreshTargetCount. The ref buffer is forwarded as-is, so the
        /// nested load starts wherever the caller's buffer currently stands.
        /// </summary>
        private static TdrError.ErrorType load_stCSBudokanNotifyRefreshTargetCount(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSBudokanNotifyRefreshTargetCount == null)
            {
                obj.stCSBudokanNotifyRefreshTargetCount = new net.CSBudokanNotifyRefreshTargetCount();
            }
            rcode = obj.stCSBudokanNotifyRefreshTargetCount.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSSyncRideInfo. A TDR_NO_ERROR result leaves the field pointing at a loaded
        /// CSSyncRideInfo; any other result still leaves it pointing at an instance.
        /// </summary>
        private static TdrError.ErrorType load_stCSSyncRideInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSSyncRideInfo == null)
            {
                obj.stCSSyncRideInfo = new net.CSSyncRideInfo();
            }
            rcode = obj.stCSSyncRideInfo.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqSetMajorRide. If this helper is called for a member other than the one
        /// actually encoded in srcBuf, nothing here detects the mismatch; only the nested load's
        /// code can report it.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSetMajorRide(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqSetMajorRide == null)
            {
                obj.stCSReqSetMajorRide = new net.CSReqSetMajorRide();
            }
            rcode = obj.stCSReqSetMajorRide.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResSetMajorRide. The first null check is the only branch before the load call,
        /// so the work per call is constant apart from the nested load itself.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSetMajorRide(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResSetMajorRide == null)
            {
                obj.stCSResSetMajorRide = new net.CSResSetMajorRide();
            }
            rcode = obj.stCSResSetMajorRide.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqChangeRideState. Example: with the field null, the sequence is construct,
        /// assign, load. With the field already set, it is just load, and in both cases the method
        /// returns load's code.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqChangeRideState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqChangeRideState == null)
            {
                obj.stCSReqChangeRideState = new net.CSReqChangeRideState();
            }
            rcode = obj.stCSReqChangeRideState.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResChangeRideState. The helper never sets the field back to null, so once a
        /// decode has created it, the field stays non-null for the life of the body unless other
        /// code clears it.
        /// </summary>
        private static TdrError.ErrorType load_stCSResChangeRideState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResChangeRideState == null)
            {
                obj.stCSResChangeRideState = new net.CSResChangeRideState();
            }
            rcode = obj.stCSResChangeRideState.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqChangeRideName. srcBuf is a ref parameter, so the caller must pass an
        /// assignable variable, not a property or a temporary value.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqChangeRideName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqChangeRideName == null)
            {
                obj.stCSReqChangeRideName = new net.CSReqChangeRideName();
            }
            rcode = obj.stCSReqChangeRideName.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResChangeRideName. Whatever string or array handling this member needs happens
        /// entirely inside CSResChangeRideName.load; this helper only routes the call.
        /// </summary>
        private static TdrError.ErrorType load_stCSResChangeRideName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResChangeRideName == null)
            {
                obj.stCSResChangeRideName = new net.CSResChangeRideName();
            }
            rcode = obj.stCSResChangeRideName.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqFreeRide. The returned code is never altered or wrapped, which keeps the
        /// error values identical across all of these helpers.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFreeRide(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqFreeRide == null)
            {
                obj.stCSReqFreeRide = new net.CSReqFreeRide();
            }
            rcode = obj.stCSReqFreeRide.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResFreeRide. Creating the object inside the helper means callers do not have
        /// to pre-populate the field before decoding.
        /// </summary>
        private static TdrError.ErrorType load_stCSResFreeRide(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResFreeRide == null)
            {
                obj.stCSResFreeRide = new net.CSResFreeRide();
            }
            rcode = obj.stCSResFreeRide.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSUpdateRideAttr. The only side effects are on obj.stCSUpdateRideAttr and on
        /// whatever the nested load does to srcBuf and to that instance.
        /// </summary>
        private static TdrError.ErrorType load_stCSUpdateRideAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSUpdateRideAttr == null)
            {
                obj.stCSUpdateRideAttr = new net.CSUpdateRideAttr();
            }
            rcode = obj.stCSUpdateRideAttr.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqRefineInfo. Because the existing instance is reused, any state load does
        /// not overwrite carries over from an earlier decode of the same body.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqRefineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqRefineInfo == null)
            {
                obj.stCSReqRefineInfo = new net.CSReqRefineInfo();
            }
            rcode = obj.stCSReqRefineInfo.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResRefineInfo. The check is on the field reference alone; an instance is
        /// reused no matter what values it currently holds.
        /// </summary>
        private static TdrError.ErrorType load_stCSResRefineInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResRefineInfo == null)
            {
                obj.stCSResRefineInfo = new net.CSResRefineInfo();
            }
            rcode = obj.stCSResRefineInfo.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqRefine. A failing load returns its code immediately, and since this is the
        /// method's last step, there is nothing afterwards to skip.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqRefine(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqRefine == null)
            {
                obj.stCSReqRefine = new net.CSReqRefine();
            }
            rcode = obj.stCSReqRefine.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqSaveRefineResult. The allocation and the load act on the same object
        /// reference read back from obj, so a field assigned by another caller in between would be
        /// the one loaded.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSaveRefineResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqSaveRefineResult == null)
            {
                obj.stCSReqSaveRefineResult = new net.CSReqSaveRefineResult();
            }
            rcode = obj.stCSReqSaveRefineResult.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResSaveRefineResult. The method has no loops or retries: exactly one load call
        /// per invocation, whatever its outcome.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSaveRefineResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResSaveRefineResult == null)
            {
                obj.stCSResSaveRefineResult = new net.CSResSaveRefineResult();
            }
            rcode = obj.stCSResSaveRefineResult.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqLearnSkill. Because the return type is the TdrError enum, the helper can be
        /// used wherever a decode step's status needs to be checked against TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqLearnSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqLearnSkill == null)
            {
                obj.stCSReqLearnSkill = new net.CSReqLearnSkill();
            }
            rcode = obj.stCSReqLearnSkill.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResLearnSkill. Example: a load returning some error value E makes the second
        /// branch return E, and the method's result is E; a success makes it fall through to return
        /// TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType load_stCSResLearnSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResLearnSkill == null)
            {
                obj.stCSResLearnSkill = new net.CSResLearnSkill();
            }
            rcode = obj.stCSResLearnSkill.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqBreedHorse. No other field of obj is checked first, so this helper can run
        /// whether or not other members of the body are already set.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBreedHorse(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqBreedHorse == null)
            {
                obj.stCSReqBreedHorse = new net.CSReqBreedHorse();
            }
            rcode = obj.stCSReqBreedHorse.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResBreedHorse. The created instance is owned by the body from the moment it is
        /// assigned, before its load has finished.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBreedHorse(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResBreedHorse == null)
            {
                obj.stCSResBreedHorse = new net.CSResBreedHorse();
            }
            rcode = obj.stCSResBreedHorse.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqGetBornHorse. All reading and validation for this member live in
        /// CSReqGetBornHorse.load; this helper adds only the null-to-instance step.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetBornHorse(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqGetBornHorse == null)
            {
                obj.stCSReqGetBornHorse = new net.CSReqGetBornHorse();
            }
            rcode = obj.stCSReqGetBornHorse.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResGetBornHorse. The code flows straight from load to the caller, so callers
        /// comparing against TDR_NO_ERROR get exactly the nested result.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetBornHorse(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResGetBornHorse == null)
            {
                obj.stCSResGetBornHorse = new net.CSResGetBornHorse();
            }
            rcode = obj.stCSResGetBornHorse.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqRefineInherit. Calling it twice in a row on the same body and buffer runs
        /// load twice on one object, and the buffer is handed over again by ref each time.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqRefineInherit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqRefineInherit == null)
            {
                obj.stCSReqRefineInherit = new net.CSReqRefineInherit();
            }
            rcode = obj.stCSReqRefineInherit.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResRefineInherit. The null guard means a caller may set the field in advance,
        /// and that preset object is the one that gets loaded.
        /// </summary>
        private static TdrError.ErrorType load_stCSResRefineInherit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResRefineInherit == null)
            {
                obj.stCSResRefineInherit = new net.CSResRefineInherit();
            }
            rcode = obj.stCSResRefineInherit.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqSkillInherit. The helper has no dependency on the order in which other
        /// members are loaded; it reads and writes only its own field.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSkillInherit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqSkillInherit == null)
            {
                obj.stCSReqSkillInherit = new net.CSReqSkillInherit();
            }
            rcode = obj.stCSReqSkillInherit.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResSkillInherit. Nothing is returned besides the status; the decoded data is
        /// reached through obj.stCSResSkillInherit after the call.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSkillInherit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResSkillInherit == null)
            {
                obj.stCSResSkillInherit = new net.CSResSkillInherit();
            }
            rcode = obj.stCSResSkillInherit.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqTransferIntoMedal. A newly created instance is assigned before load, so
        /// even an exception thrown from load leaves the field non-null.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqTransferIntoMedal(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqTransferIntoMedal == null)
            {
                obj.stCSReqTransferIntoMedal = new net.CSReqTransferIntoMedal();
            }
            rcode = obj.stCSReqTransferIntoMedal.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResTransferIntoMedal. The same cutVer given to this helper is the one the
        /// nested load receives; no default or adjustment is applied.
        /// </summary>
        private static TdrError.ErrorType load_stCSResTransferIntoMedal(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResTransferIntoMedal == null)
            {
                obj.stCSResTransferIntoMedal = new net.CSResTransferIntoMedal();
            }
            rcode = obj.stCSResTransferIntoMedal.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqRideGlobalInfo. The field is written at most once per call, only when it
        /// was null, and load then runs on that object.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqRideGlobalInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqRideGlobalInfo == null)
            {
                obj.stCSReqRideGlobalInfo = new net.CSReqRideGlobalInfo();
            }
            rcode = obj.stCSReqRideGlobalInfo.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResRideGlobalInfo. The helper does not check whether srcBuf has data left;
        /// running out of input can only be reported by the nested load's code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResRideGlobalInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResRideGlobalInfo == null)
            {
                obj.stCSResRideGlobalInfo = new net.CSResRideGlobalInfo();
            }
            rcode = obj.stCSResRideGlobalInfo.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSNotifyRideLevelup. The success path and the failure path both end by returning
        /// rcode, so the only difference between them is which return statement is reached.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyRideLevelup(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSNotifyRideLevelup == null)
            {
                obj.stCSNotifyRideLevelup = new net.CSNotifyRideLevelup();
            }
            rcode = obj.stCSNotifyRideLevelup.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSNotifyTotalBreedTime. A body whose field already holds an instance skips the
        /// constructor, so constructor defaults apply only on the first decode.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyTotalBreedTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSNotifyTotalBreedTime == null)
            {
                obj.stCSNotifyTotalBreedTime = new net.CSNotifyTotalBreedTime();
            }
            rcode = obj.stCSNotifyTotalBreedTime.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqBuyRefineCnt. The buffer travels through by ref, and the helper keeps no
        /// copy or reference to it after returning.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyRefineCnt(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqBuyRefineCnt == null)
            {
                obj.stCSReqBuyRefineCnt = new net.CSReqBuyRefineCnt();
            }
            rcode = obj.stCSReqBuyRefineCnt.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResBuyRefineCnt. The result leaves obj.stCSResBuyRefineCnt set in every
        /// outcome that returns normally, success or error.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBuyRefineCnt(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResBuyRefineCnt == null)
            {
                obj.stCSResBuyRefineCnt = new net.CSResBuyRefineCnt();
            }
            rcode = obj.stCSResBuyRefineCnt.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSReqBreed. Like the others, it reads only through the nested load, so the
        /// number of bytes consumed is decided entirely by CSReqBreed.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBreed(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSReqBreed == null)
            {
                obj.stCSReqBreed = new net.CSReqBreed();
            }
            rcode = obj.stCSReqBreed.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }

        /// <summary>
        /// Loads stCSResBreed, the last member handled in this group. It keeps the same contract:
        /// create if null, load with srcBuf and cutVer, and return load's code unchanged.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBreed(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType rcode = TdrError.ErrorType.TDR_NO_ERROR;

            if(obj.stCSResBreed == null)
            {
                obj.stCSResBreed = new net.CSResBreed();
            }
            // Loading happens only after the field is known to be non-null, so this call cannot
            // fail on a missing stCSResBreed instance.
            rcode = obj.stCSResBreed.load(ref srcBuf, cutVer);
            if(rcode != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return rcode;
            }

            return rcode;
        }
    }
}
