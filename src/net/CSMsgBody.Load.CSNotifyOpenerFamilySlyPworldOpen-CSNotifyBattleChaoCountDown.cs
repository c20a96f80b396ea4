/*
 * Reads sub-messages from a TDR read buffer into the fields of a CSMsgBody, with one static method
 * for each of 53 body fields. Each method first makes sure its field holds an object, creating one
 * only when the field is null. It then hands the shared TdrReadBuf and the cutVer value to that
 * object's load method. The buffer is passed by ref, so any change the callee makes to it is seen
 * by the caller. Each method returns that load's TdrError result unchanged and touches no field of
 * the CSMsgBody but its own.
 */
namespace net
{
	public partial class CSMsgBody
	{
        /// <summary>
        /// Fills stCSNotifyOpenerFamilySlyPworldOpen from srcBuf and reports success or the error
        /// from that object's own load.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyOpenerFamilySlyPworldOpen( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            // A field that is already set is kept and loaded into again. A new object is made only
            // when the field is null, so the field is never null when load is called below.
            if (obj.stCSNotifyOpenerFamilySlyPworldOpen == null)
            {
                obj.stCSNotifyOpenerFamilySlyPworldOpen = new CSNotifyOpenerFamilySlyPworldOpen();
            }

            // Because srcBuf is passed by ref, whatever this load changes in the buffer carries
            // back to the caller. cutVer is forwarded unchanged.
            result = obj.stCSNotifyOpenerFamilySlyPworldOpen.load(ref srcBuf, cutVer);
            // On failure the error goes back at once. The field keeps the object that load was
            // working on, with whatever contents load left in it.
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            // This line is reached only when load returned TDR_NO_ERROR, so this path always
            // returns TDR_NO_ERROR.
            return result;
        }

        /// <summary>
        /// Fills stCSReqApplyTripod, creating a CSReqApplyTripod first if the field is null, and
        /// returns whatever that object's load reports.
        /// </summary>
        static TdrError.ErrorType load_stCSReqApplyTripod( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqApplyTripod == null)
            {
                obj.stCSReqApplyTripod = new CSReqApplyTripod();
            }

            result = obj.stCSReqApplyTripod.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqGetTripodAward. An existing CSReqGetTripodAward is reused rather than
        /// replaced, so a CSMsgBody read twice keeps the same sub-object.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetTripodAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetTripodAward == null)
            {
                obj.stCSReqGetTripodAward = new CSReqGetTripodAward();
            }

            result = obj.stCSReqGetTripodAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqTripodMacheInfo with cutVer passed through untouched. The result is either
        /// TDR_NO_ERROR or the error returned by CSReqTripodMacheInfo.load.
        /// </summary>
        static TdrError.ErrorType load_stCSReqTripodMacheInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqTripodMacheInfo == null)
            {
                obj.stCSReqTripodMacheInfo = new CSReqTripodMacheInfo();
            }

            result = obj.stCSReqTripodMacheInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyTripodMacheInfo. If load fails, the field still holds the object created
        /// or reused here, so callers should check the returned error before reading it.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyTripodMacheInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyTripodMacheInfo == null)
            {
                obj.stCSNotifyTripodMacheInfo = new CSNotifyTripodMacheInfo();
            }

            result = obj.stCSNotifyTripodMacheInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqGetTripodBaseInfo. A new CSReqGetTripodBaseInfo is allocated only on the
        /// first call for a body whose field is null.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetTripodBaseInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetTripodBaseInfo == null)
            {
                obj.stCSReqGetTripodBaseInfo = new CSReqGetTripodBaseInfo();
            }

            result = obj.stCSReqGetTripodBaseInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSRspGetTripodBaseInfo through its own load, sharing srcBuf by ref so the caller
        /// sees the buffer as this load left it.
        /// </summary>
        static TdrError.ErrorType load_stCSRspGetTripodBaseInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSRspGetTripodBaseInfo == null)
            {
                obj.stCSRspGetTripodBaseInfo = new CSRspGetTripodBaseInfo();
            }

            result = obj.stCSRspGetTripodBaseInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSReqDonateTripodBase, creating the object on demand. Its error code is handed
        /// back without being translated.
        /// </summary>
        static TdrError.ErrorType load_stCSReqDonateTripodBase( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqDonateTripodBase == null)
            {
                obj.stCSReqDonateTripodBase = new CSReqDonateTripodBase();
            }

            result = obj.stCSReqDonateTripodBase.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqGetTripodUnitedAward. Only this one field of obj is written, and no other
        /// sub-message is created or cleared.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetTripodUnitedAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetTripodUnitedAward == null)
            {
                obj.stCSReqGetTripodUnitedAward = new CSReqGetTripodUnitedAward();
            }

            result = obj.stCSReqGetTripodUnitedAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqTripodUnitedInfo. A null field becomes a fresh CSReqTripodUnitedInfo; a
        /// non-null one has its current object passed to load as it is.
        /// </summary>
        static TdrError.ErrorType load_stCSReqTripodUnitedInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqTripodUnitedInfo == null)
            {
                obj.stCSReqTripodUnitedInfo = new CSReqTripodUnitedInfo();
            }

            result = obj.stCSReqTripodUnitedInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyTripodUnitedInfo and returns TDR_NO_ERROR when its load succeeds, or
        /// that load's error otherwise.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyTripodUnitedInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyTripodUnitedInfo == null)
            {
                obj.stCSNotifyTripodUnitedInfo = new CSNotifyTripodUnitedInfo();
            }

            result = obj.stCSNotifyTripodUnitedInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSReqTripodSealLevelOpen from srcBuf, with cutVer given unchanged to
        /// CSReqTripodSealLevelOpen.load.
        /// </summary>
        static TdrError.ErrorType load_stCSReqTripodSealLevelOpen( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqTripodSealLevelOpen == null)
            {
                obj.stCSReqTripodSealLevelOpen = new CSReqTripodSealLevelOpen();
            }

            result = obj.stCSReqTripodSealLevelOpen.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSRspTripodSealLevelOpen. On a failed load the field is left set, not reset to
        /// null.
        /// </summary>
        static TdrError.ErrorType load_stCSRspTripodSealLevelOpen( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSRspTripodSealLevelOpen == null)
            {
                obj.stCSRspTripodSealLevelOpen = new CSRspTripodSealLevelOpen();
            }

            result = obj.stCSRspTripodSealLevelOpen.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqGetBackflowActAward, creating a CSReqGetBackflowActAward only when none is
        /// present.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetBackflowActAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetBackflowActAward == null)
            {
                obj.stCSReqGetBackflowActAward = new CSReqGetBackflowActAward();
            }

            result = obj.stCSReqGetBackflowActAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSResGetBackflowActAward. The by-ref srcBuf lets the caller go on reading from
        /// wherever this load stopped changing it.
        /// </summary>
        static TdrError.ErrorType load_stCSResGetBackflowActAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetBackflowActAward == null)
            {
                obj.stCSResGetBackflowActAward = new CSResGetBackflowActAward();
            }

            result = obj.stCSResGetBackflowActAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSNotifyBackflowActInfoUpdate into the existing object if there is one,
        /// otherwise into a new CSNotifyBackflowActInfoUpdate.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyBackflowActInfoUpdate( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyBackflowActInfoUpdate == null)
            {
                obj.stCSNotifyBackflowActInfoUpdate = new CSNotifyBackflowActInfoUpdate();
            }

            result = obj.stCSNotifyBackflowActInfoUpdate.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSReqStatistics and passes back the CSReqStatistics.load result as is.
        /// </summary>
        static TdrError.ErrorType load_stCSReqStatistics( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqStatistics == null)
            {
                obj.stCSReqStatistics = new CSReqStatistics();
            }

            result = obj.stCSReqStatistics.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyShenBingBreedActState. Repeated calls on one body reuse the same
        /// CSNotifyShenBingBreedActState object.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyShenBingBreedActState( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyShenBingBreedActState == null)
            {
                obj.stCSNotifyShenBingBreedActState = new CSNotifyShenBingBreedActState();
            }

            result = obj.stCSNotifyShenBingBreedActState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqGetShenBingBreedActData, creating the object if the field is null and then
        /// delegating every byte of parsing to its load.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetShenBingBreedActData( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetShenBingBreedActData == null)
            {
                obj.stCSReqGetShenBingBreedActData = new CSReqGetShenBingBreedActData();
            }

            result = obj.stCSReqGetShenBingBreedActData.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSResGetShenBingBreedActData with the same srcBuf and cutVer the caller
        /// supplied.
        /// </summary>
        static TdrError.ErrorType load_stCSResGetShenBingBreedActData( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetShenBingBreedActData == null)
            {
                obj.stCSResGetShenBingBreedActData = new CSResGetShenBingBreedActData();
            }

            result = obj.stCSResGetShenBingBreedActData.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSReqGetShenBingBreedActAward and returns early with the error if its load
        /// fails.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetShenBingBreedActAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetShenBingBreedActAward == null)
            {
                obj.stCSReqGetShenBingBreedActAward = new CSReqGetShenBingBreedActAward();
            }

            result = obj.stCSReqGetShenBingBreedActAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSResGetShenBingBreedActAward. On success the return value is TDR_NO_ERROR, the
        /// same value result started with.
        /// </summary>
        static TdrError.ErrorType load_stCSResGetShenBingBreedActAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetShenBingBreedActAward == null)
            {
                obj.stCSResGetShenBingBreedActAward = new CSResGetShenBingBreedActAward();
            }

            result = obj.stCSResGetShenBingBreedActAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqGetFamilyYuanzhengInfo, allocating a CSReqGetFamilyYuanzhengInfo only when
        /// the field is null.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetFamilyYuanzhengInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetFamilyYuanzhengInfo == null)
            {
                obj.stCSReqGetFamilyYuanzhengInfo = new CSReqGetFamilyYuanzhengInfo();
            }

            result = obj.stCSReqGetFamilyYuanzhengInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSResGetFamilyYuanzhengInfo into its current object if one is set, so data from
        /// an earlier read sits in that same object until this load runs.
        /// </summary>
        static TdrError.ErrorType load_stCSResGetFamilyYuanzhengInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetFamilyYuanzhengInfo == null)
            {
                obj.stCSResGetFamilyYuanzhengInfo = new CSResGetFamilyYuanzhengInfo();
            }

            result = obj.stCSResGetFamilyYuanzhengInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqGetFamilyYuanzhengTime, with cutVer handed on so the object's load receives
        /// the same value as every other field here.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetFamilyYuanzhengTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetFamilyYuanzhengTime == null)
            {
                obj.stCSReqGetFamilyYuanzhengTime = new CSReqGetFamilyYuanzhengTime();
            }

            result = obj.stCSReqGetFamilyYuanzhengTime.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSResGetFamilyYuanzhengTime and reports the result of
        /// CSResGetFamilyYuanzhengTime.load unchanged.
        /// </summary>
        static TdrError.ErrorType load_stCSResGetFamilyYuanzhengTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetFamilyYuanzhengTime == null)
            {
                obj.stCSResGetFamilyYuanzhengTime = new CSResGetFamilyYuanzhengTime();
            }

            result = obj.stCSResGetFamilyYuanzhengTime.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSReqApplyFamilyYuanzheng. The field is guaranteed non-null after this call,
        /// whether or not the load succeeds.
        /// </summary>
        static TdrError.ErrorType load_stCSReqApplyFamilyYuanzheng( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqApplyFamilyYuanzheng == null)
            {
                obj.stCSReqApplyFamilyYuanzheng = new CSReqApplyFamilyYuanzheng();
            }

            result = obj.stCSReqApplyFamilyYuanzheng.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSResApplyFamilyYuanzheng through its own load, sharing the caller's buffer by
        /// ref.
        /// </summary>
        static TdrError.ErrorType load_stCSResApplyFamilyYuanzheng( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResApplyFamilyYuanzheng == null)
            {
                obj.stCSResApplyFamilyYuanzheng = new CSResApplyFamilyYuanzheng();
            }

            result = obj.stCSResApplyFamilyYuanzheng.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyFamilyYuanZhengPersonalGoal, creating the object on first use for this
        /// body.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyFamilyYuanZhengPersonalGoal( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyFamilyYuanZhengPersonalGoal == null)
            {
                obj.stCSNotifyFamilyYuanZhengPersonalGoal = new CSNotifyFamilyYuanZhengPersonalGoal();
            }

            result = obj.stCSNotifyFamilyYuanZhengPersonalGoal.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyFamilyYuanZhengFamilyGoal. Any error from its load is returned before
        /// the final return is reached.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyFamilyYuanZhengFamilyGoal( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyFamilyYuanZhengFamilyGoal == null)
            {
                obj.stCSNotifyFamilyYuanZhengFamilyGoal = new CSNotifyFamilyYuanZhengFamilyGoal();
            }

            result = obj.stCSNotifyFamilyYuanZhengFamilyGoal.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSNotifyFamilyYuanZhengEnd into a reused or newly made
        /// CSNotifyFamilyYuanZhengEnd.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyFamilyYuanZhengEnd( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyFamilyYuanZhengEnd == null)
            {
                obj.stCSNotifyFamilyYuanZhengEnd = new CSNotifyFamilyYuanZhengEnd();
            }

            result = obj.stCSNotifyFamilyYuanZhengEnd.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqExitFamilyYuanZheng and leaves every other field of obj as it was.
        /// </summary>
        static TdrError.ErrorType load_stCSReqExitFamilyYuanZheng( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqExitFamilyYuanZheng == null)
            {
                obj.stCSReqExitFamilyYuanZheng = new CSReqExitFamilyYuanZheng();
            }

            result = obj.stCSReqExitFamilyYuanZheng.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSNotifyFamilyYuanZhengBattleState and returns TDR_NO_ERROR only if its load
        /// reports no error.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyFamilyYuanZhengBattleState( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyFamilyYuanZhengBattleState == null)
            {
                obj.stCSNotifyFamilyYuanZhengBattleState = new CSNotifyFamilyYuanZhengBattleState();
            }

            result = obj.stCSNotifyFamilyYuanZhengBattleState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqEnterFamilyYuanZhengBattle with srcBuf by ref, so the buffer state after
        /// this call is whatever the object's load left.
        /// </summary>
        static TdrError.ErrorType load_stCSReqEnterFamilyYuanZhengBattle( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqEnterFamilyYuanZhengBattle == null)
            {
                obj.stCSReqEnterFamilyYuanZhengBattle = new CSReqEnterFamilyYuanZhengBattle();
            }

            result = obj.stCSReqEnterFamilyYuanZhengBattle.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSResEnterFamilyYuanZhengBattle. A null field gets a new
        /// CSResEnterFamilyYuanZhengBattle before load runs.
        /// </summary>
        static TdrError.ErrorType load_stCSResEnterFamilyYuanZhengBattle( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResEnterFamilyYuanZhengBattle == null)
            {
                obj.stCSResEnterFamilyYuanZhengBattle = new CSResEnterFamilyYuanZhengBattle();
            }

            result = obj.stCSResEnterFamilyYuanZhengBattle.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSReqBuyFamilyYuanZhengBuff and hands back its load result without change.
        /// </summary>
        static TdrError.ErrorType load_stCSReqBuyFamilyYuanZhengBuff( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqBuyFamilyYuanZhengBuff == null)
            {
                obj.stCSReqBuyFamilyYuanZhengBuff = new CSReqBuyFamilyYuanZhengBuff();
            }

            result = obj.stCSReqBuyFamilyYuanZhengBuff.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSResBuyFamilyYuanZhengBuff. If the load fails, the partly used object stays
        /// attached to obj.
        /// </summary>
        static TdrError.ErrorType load_stCSResBuyFamilyYuanZhengBuff( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResBuyFamilyYuanZhengBuff == null)
            {
                obj.stCSResBuyFamilyYuanZhengBuff = new CSResBuyFamilyYuanZhengBuff();
            }

            result = obj.stCSResBuyFamilyYuanZhengBuff.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqGetBeautyDailyAward, reusing any existing CSReqGetBeautyDailyAward instead
        /// of allocating a new one.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetBeautyDailyAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetBeautyDailyAward == null)
            {
                obj.stCSReqGetBeautyDailyAward = new CSReqGetBeautyDailyAward();
            }

            result = obj.stCSReqGetBeautyDailyAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqCommitYuanZhengGoalAward, passing cutVer through to its load unchanged.
        /// </summary>
        static TdrError.ErrorType load_stCSReqCommitYuanZhengGoalAward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqCommitYuanZhengGoalAward == null)
            {
                obj.stCSReqCommitYuanZhengGoalAward = new CSReqCommitYuanZhengGoalAward();
            }

            result = obj.stCSReqCommitYuanZhengGoalAward.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyYuanzhengAttackAwardInfo, creating the object only if the field is
        /// currently null.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyYuanzhengAttackAwardInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyYuanzhengAttackAwardInfo == null)
            {
                obj.stCSNotifyYuanzhengAttackAwardInfo = new CSNotifyYuanzhengAttackAwardInfo();
            }

            result = obj.stCSNotifyYuanzhengAttackAwardInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyYuanzhengDefenceAwardInfo and returns the error from its load, or
        /// TDR_NO_ERROR.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyYuanzhengDefenceAwardInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyYuanzhengDefenceAwardInfo == null)
            {
                obj.stCSNotifyYuanzhengDefenceAwardInfo = new CSNotifyYuanzhengDefenceAwardInfo();
            }

            result = obj.stCSNotifyYuanzhengDefenceAwardInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSNotifyOpenFamilyYuanzhenTab. The field name and type spell it Yuanzhen, and
        /// this method uses both exactly as written.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyOpenFamilyYuanzhenTab( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyOpenFamilyYuanzhenTab == null)
            {
                obj.stCSNotifyOpenFamilyYuanzhenTab = new CSNotifyOpenFamilyYuanzhenTab();
            }

            result = obj.stCSNotifyOpenFamilyYuanzhenTab.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSNotifyFamilyYuanZhengBattleInfo from the caller's buffer, leaving the field
        /// non-null afterwards.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyFamilyYuanZhengBattleInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyFamilyYuanZhengBattleInfo == null)
            {
                obj.stCSNotifyFamilyYuanZhengBattleInfo = new CSNotifyFamilyYuanZhengBattleInfo();
            }

            result = obj.stCSNotifyFamilyYuanZhengBattleInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSReqFamilyYuanZhengBattleInfo into its existing or newly created object and
        /// returns that load's result.
        /// </summary>
        static TdrError.ErrorType load_stCSReqFamilyYuanZhengBattleInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqFamilyYuanZhengBattleInfo == null)
            {
                obj.stCSReqFamilyYuanZhengBattleInfo = new CSReqFamilyYuanZhengBattleInfo();
            }

            result = obj.stCSReqFamilyYuanZhengBattleInfo.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyProtectYuanZhengBoss, sharing srcBuf by ref with the object's load.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyProtectYuanZhengBoss( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyProtectYuanZhengBoss == null)
            {
                obj.stCSNotifyProtectYuanZhengBoss = new CSNotifyProtectYuanZhengBoss();
            }

            result = obj.stCSNotifyProtectYuanZhengBoss.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqApplyGuandu. This field holds a CSReqGuanduBattleApply, whose type name
        /// does not match the field name, so that is the type created when the field is null.
        /// </summary>
        static TdrError.ErrorType load_stCSReqApplyGuandu( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqApplyGuandu == null)
            {
                obj.stCSReqApplyGuandu = new CSReqGuanduBattleApply();
            }

            result = obj.stCSReqApplyGuandu.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSResApplyGuandu, whose object type is CSResGuanduBattleApply rather than a type
        /// named after the field. Its load result is returned unchanged.
        /// </summary>
        static TdrError.ErrorType load_stCSResApplyGuandu( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResApplyGuandu == null)
            {
                obj.stCSResApplyGuandu = new CSResGuanduBattleApply();
            }

            result = obj.stCSResApplyGuandu.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSNotifyGuanduActTime, allocating a CSNotifyGuanduActTime only on first use.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyGuanduActTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyGuanduActTime == null)
            {
                obj.stCSNotifyGuanduActTime = new CSNotifyGuanduActTime();
            }

            result = obj.stCSNotifyGuanduActTime.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSReqGuanduBattleStatus with cutVer passed straight through.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGuanduBattleStatus( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGuanduBattleStatus == null)
            {
                obj.stCSReqGuanduBattleStatus = new CSReqGuanduBattleStatus();
            }

            result = obj.stCSReqGuanduBattleStatus.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Fills stCSNotifyGuanduBattleStatus. An existing object is loaded into again rather than
        /// swapped for a new one.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyGuanduBattleStatus( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyGuanduBattleStatus == null)
            {
                obj.stCSNotifyGuanduBattleStatus = new CSNotifyGuanduBattleStatus();
            }

            result = obj.stCSNotifyGuanduBattleStatus.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSNotifyBattleChaosState and reports the result of
        /// CSNotifyBattleChaosState.load.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyBattleChaosState( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyBattleChaosState == null)
            {
                obj.stCSNotifyBattleChaosState = new CSNotifyBattleChaosState();
            }

            result = obj.stCSNotifyBattleChaosState.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Loads stCSReqEnterBattleChaos. After the call the field is set even when an error is
        /// returned.
        /// </summary>
        static TdrError.ErrorType load_stCSReqEnterBattleChaos( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqEnterBattleChaos == null)
            {
                obj.stCSReqEnterBattleChaos = new CSReqEnterBattleChaos();
            }

            result = obj.stCSReqEnterBattleChaos.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }

        /// <summary>
        /// Reads stCSNotifyBattleChaoCountDown, whose field and type are spelled Chao rather than
        /// Chaos, and returns TDR_NO_ERROR or the error from its load.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyBattleChaoCountDown( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyBattleChaoCountDown == null)
            {
                obj.stCSNotifyBattleChaoCountDown = new CSNotifyBattleChaoCountDown();
            }

            result = obj.stCSNotifyBattleChaoCountDown.load(ref srcBuf, cutVer);
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
                return result;

            return result;
        }
    }
}
