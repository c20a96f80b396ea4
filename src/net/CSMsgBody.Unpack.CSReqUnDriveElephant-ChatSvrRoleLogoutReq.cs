/*
 * Decodes one message body by filling a single typed member of a CSMsgBody from a TdrReadBuf. Each
 * private static helper takes the target object, the buffer by ref and cutVer, so one signature
 * fits every member. A helper creates its member only if it is null, reuses it otherwise, and
 * passes the buffer and cutVer unchanged to that member's own unpack. The ErrorType from the
 * nested unpack comes back unchanged, so TDR_NO_ERROR means the member was read and any other
 * value is passed on to the caller. Each helper writes only its own member and leaves the other
 * members of obj alone.
 */
namespace net
{
    public partial class CSMsgBody
    {
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqUnDriveElephant的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqUnDriveElephant(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            // Starts as success, but every path below overwrites it with the nested unpack's
            // result before it is returned.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Lazy creation: the member is allocated only when absent, so a CSMsgBody reused for
            // several messages keeps the same CSReqUnDriveElephant instance and this method does
            // not clear it before reading.
            if (obj.stCSReqUnDriveElephant == null) obj.stCSReqUnDriveElephant = new CSReqUnDriveElephant();
    
            // srcBuf goes on by ref, so any change the nested unpack makes to the buffer reaches
            // the caller's variable; cutVer is passed through untouched.
            ret = obj.stCSReqUnDriveElephant.unpack(ref srcBuf, cutVer);
            // On failure the member stays allocated and holds whatever the nested unpack left in
            // it; only the error code tells the caller the read did not finish.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Reached only when ret is TDR_NO_ERROR, so success is reported exactly when the
            // nested unpack reported it.
            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResUnDriveElephant的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResUnDriveElephant(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same lazy pattern for the response member: if stCSResUnDriveElephant is null a new
            // instance is made, otherwise the one from an earlier message is read into again.
            if (obj.stCSResUnDriveElephant == null) obj.stCSResUnDriveElephant = new CSResUnDriveElephant();
    
            // The nested call decides how many bytes to consume and what to do with cutVer; this
            // helper only forwards both.
            ret = obj.stCSResUnDriveElephant.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Early exit on error hands the nested code back as it is, with no translation or
                // wrapping.
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyElephantDriveInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyElephantDriveInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The notification member is created on first use and then kept, so a later unpack
            // into the same obj writes into this instance rather than a fresh one.
            if (obj.stCSNotifyElephantDriveInfo == null) obj.stCSNotifyElephantDriveInfo = new CSNotifyElephantDriveInfo();
    
            // Failure of this call is the only way the helper can fail, because creating the
            // member raises no TDR error of its own.
            ret = obj.stCSNotifyElephantDriveInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqApplyElephant的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqApplyElephant(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: for a freshly built CSMsgBody this field is null, so one CSReqApplyElephant
            // is made here; for a second message into the same obj the check is false and no
            // allocation happens.
            if (obj.stCSReqApplyElephant == null) obj.stCSReqApplyElephant = new CSReqApplyElephant();
    
            // The result of this call is the helper's result in every case.
            ret = obj.stCSReqApplyElephant.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResApplyElephant的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResApplyElephant(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Assigning before unpacking means obj.stCSResApplyElephant is non-null after this
            // method even when the read fails.
            if (obj.stCSResApplyElephant == null) obj.stCSResApplyElephant = new CSResApplyElephant();
    
            // Passing the buffer by ref lets a following read by the caller continue from whatever
            // state this call leaves in srcBuf.
            ret = obj.stCSResApplyElephant.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqGetBetElephantInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqGetBetElephantInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the request member only if absent; existing data in a reused instance is not
            // reset here.
            if (obj.stCSReqGetBetElephantInfo == null) obj.stCSReqGetBetElephantInfo = new CSReqGetBetElephantInfo();
    
            // cutVer goes through as received, so every nested unpack in this file sees the same
            // value the caller supplied.
            ret = obj.stCSReqGetBetElephantInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResGetBetElephantInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResGetBetElephantInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocation happens at most once per CSMsgBody instance for this member, however many
            // times the helper runs.
            if (obj.stCSResGetBetElephantInfo == null) obj.stCSResGetBetElephantInfo = new CSResGetBetElephantInfo();
    
            // Only this member is touched; other members of obj keep whatever they held before.
            ret = obj.stCSResGetBetElephantInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqBetElephant的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqBetElephant(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Null check guards the dereference below; without it a CSMsgBody that never carried
            // this message would throw on the unpack call.
            if (obj.stCSReqBetElephant == null) obj.stCSReqBetElephant = new CSReqBetElephant();
    
            // The ErrorType from the nested unpack is stored and then returned on either branch
            // below.
            ret = obj.stCSReqBetElephant.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResBetElephant的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResBetElephant(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Reuses an existing CSResBetElephant if present, otherwise makes one so the call
            // below has a target.
            if (obj.stCSResBetElephant == null) obj.stCSResBetElephant = new CSResBetElephant();
    
            // Any failure inside the nested unpack stops here and is reported upward without
            // further reads.
            ret = obj.stCSResBetElephant.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqGetEggAwardInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqGetEggAwardInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The member is assigned to obj before it is filled, so callers can see it even if the
            // fill fails.
            if (obj.stCSReqGetEggAwardInfo == null) obj.stCSReqGetEggAwardInfo = new CSReqGetEggAwardInfo();
    
            // Reads the request body from srcBuf, with cutVer forwarded unchanged.
            ret = obj.stCSReqGetEggAwardInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSRspGetEggAwardInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSRspGetEggAwardInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // This member uses the Rsp prefix rather than Res, but the pattern is the same: create
            // when null, reuse otherwise.
            if (obj.stCSRspGetEggAwardInfo == null) obj.stCSRspGetEggAwardInfo = new CSRspGetEggAwardInfo();
    
            // The helper adds no checks of its own on what is read; all field handling lives in
            // the nested unpack.
            ret = obj.stCSRspGetEggAwardInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqOpenEgg的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqOpenEgg(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: calling this helper twice on one obj allocates CSReqOpenEgg once, on the
            // first call, and reads into that same instance the second time.
            if (obj.stCSReqOpenEgg == null) obj.stCSReqOpenEgg = new CSReqOpenEgg();
    
            // Returns through ret below, whether this call succeeds or fails.
            ret = obj.stCSReqOpenEgg.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSRspOpenEgg的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSRspOpenEgg(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Lazy creation keeps a CSMsgBody that only ever carries other messages from holding a
            // CSRspOpenEgg instance.
            if (obj.stCSRspOpenEgg == null) obj.stCSRspOpenEgg = new CSRspOpenEgg();
    
            // srcBuf is shared by reference with the nested call, so the caller's buffer reflects
            // this read.
            ret = obj.stCSRspOpenEgg.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqOpenPWorld的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqOpenPWorld(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The request member is made on demand; no default values are set here beyond what the
            // constructor gives.
            if (obj.stCSReqOpenPWorld == null) obj.stCSReqOpenPWorld = new CSReqOpenPWorld();
    
            // A non-success code from this call is the only outcome that makes the helper return
            // early.
            ret = obj.stCSReqOpenPWorld.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResOpenPWorld的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResOpenPWorld(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Reused instance, if any, is read into directly; stale fields from an earlier message
            // are not cleared by this method.
            if (obj.stCSResOpenPWorld == null) obj.stCSResOpenPWorld = new CSResOpenPWorld();
    
            // Result decides the return value; nothing else in this helper can change it.
            ret = obj.stCSResOpenPWorld.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldOpen的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldOpen(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the notification member when absent so the call below never runs on null.
            if (obj.stCSNotifyPWorldOpen == null) obj.stCSNotifyPWorldOpen = new CSNotifyPWorldOpen();
    
            // The buffer and version are forwarded exactly as the caller passed them.
            ret = obj.stCSNotifyPWorldOpen.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqEnterPWorld的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqEnterPWorld(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // First use allocates CSReqEnterPWorld; later uses on the same obj skip allocation.
            if (obj.stCSReqEnterPWorld == null) obj.stCSReqEnterPWorld = new CSReqEnterPWorld();
    
            // Error codes from this call reach the caller unchanged.
            ret = obj.stCSReqEnterPWorld.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqLeavePWorld的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqLeavePWorld(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Null check followed by assignment guarantees obj.stCSReqLeavePWorld is set before
            // the read.
            if (obj.stCSReqLeavePWorld == null) obj.stCSReqLeavePWorld = new CSReqLeavePWorld();
    
            // If this read fails, the member remains allocated and partly or wholly unfilled.
            ret = obj.stCSReqLeavePWorld.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldLeftSec的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldLeftSec(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same create-if-null step as the other helpers, applied to the remaining-time
            // notification member.
            if (obj.stCSNotifyPWorldLeftSec == null) obj.stCSNotifyPWorldLeftSec = new CSNotifyPWorldLeftSec();
    
            // ret carries the nested result to the single return value.
            ret = obj.stCSNotifyPWorldLeftSec.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqSaodangPWorldLevel的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqSaodangPWorldLevel(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the Saodang request member only when obj does not already hold one.
            if (obj.stCSReqSaodangPWorldLevel == null) obj.stCSReqSaodangPWorldLevel = new CSReqSaodangPWorldLevel();
    
            // srcBuf is passed by ref, so state changed by the nested read carries over to the
            // caller.
            ret = obj.stCSReqSaodangPWorldLevel.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResSaodangPWorldLevel的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResSaodangPWorldLevel(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Reuse rather than reallocation means references already held to this member see the
            // newly read data.
            if (obj.stCSResSaodangPWorldLevel == null) obj.stCSResSaodangPWorldLevel = new CSResSaodangPWorldLevel();
    
            // The helper forwards cutVer unchanged.
            ret = obj.stCSResSaodangPWorldLevel.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldConversationTrrigerID的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldConversationTrrigerID(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The member name is used exactly as declared; creation happens only when it is null.
            if (obj.stCSNotifyPWorldConversationTrrigerID == null) obj.stCSNotifyPWorldConversationTrrigerID = new CSNotifyPWorldConversationTrrigerID();
    
            // Failure is returned immediately and the member keeps whatever state the nested
            // unpack produced.
            ret = obj.stCSNotifyPWorldConversationTrrigerID.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldEventInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldEventInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Lazily creates the event-info notification member, leaving an existing one in place.
            if (obj.stCSNotifyPWorldEventInfo == null) obj.stCSNotifyPWorldEventInfo = new CSNotifyPWorldEventInfo();
    
            // Success here is the helper's success; there is no extra validation after it.
            ret = obj.stCSNotifyPWorldEventInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldIndicatePos的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldIndicatePos(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the position notification member on first use.
            if (obj.stCSNotifyPWorldIndicatePos == null) obj.stCSNotifyPWorldIndicatePos = new CSNotifyPWorldIndicatePos();
    
            // Reads from the shared buffer; the caller sees any change made to srcBuf.
            ret = obj.stCSNotifyPWorldIndicatePos.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldStatisticsInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldStatisticsInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Only allocates when missing, so repeated unpacks into one obj keep a single instance
            // of this member.
            if (obj.stCSNotifyPWorldStatisticsInfo == null) obj.stCSNotifyPWorldStatisticsInfo = new CSNotifyPWorldStatisticsInfo();
    
            // The returned ErrorType is passed straight through on both branches below.
            ret = obj.stCSNotifyPWorldStatisticsInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqChooseFamousPWorld的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqChooseFamousPWorld(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Example: a new obj has this field null, so CSReqChooseFamousPWorld is created; after
            // that the instance is kept for later reads.
            if (obj.stCSReqChooseFamousPWorld == null) obj.stCSReqChooseFamousPWorld = new CSReqChooseFamousPWorld();
    
            // cutVer reaches the nested unpack without change.
            ret = obj.stCSReqChooseFamousPWorld.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResChooseFamousPWorld的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResChooseFamousPWorld(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creation before the read lets the nested unpack fill an existing object instead of
            // returning one.
            if (obj.stCSResChooseFamousPWorld == null) obj.stCSResChooseFamousPWorld = new CSResChooseFamousPWorld();
    
            // Any non-success code ends the helper at once.
            ret = obj.stCSResChooseFamousPWorld.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldPowerInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldPowerInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Lazy creation for the power-info notification member.
            if (obj.stCSNotifyPWorldPowerInfo == null) obj.stCSNotifyPWorldPowerInfo = new CSNotifyPWorldPowerInfo();
    
            // Result of the nested read becomes the helper's result.
            ret = obj.stCSNotifyPWorldPowerInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqStoryPWorldInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqStoryPWorldInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the story request member only if obj lacks it.
            if (obj.stCSReqStoryPWorldInfo == null) obj.stCSReqStoryPWorldInfo = new CSReqStoryPWorldInfo();
    
            // The buffer is forwarded by ref, so reads here and in the caller work on the same
            // variable.
            ret = obj.stCSReqStoryPWorldInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResStoryPWorldINfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResStoryPWorldINfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Member name is used as declared; the null check guards the unpack call below.
            if (obj.stCSResStoryPWorldINfo == null) obj.stCSResStoryPWorldINfo = new CSResStoryPWorldINfo();
    
            // If this fails, the member stays assigned but its contents are whatever the nested
            // unpack left.
            ret = obj.stCSResStoryPWorldINfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqPWorldCntInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqPWorldCntInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the count request member when absent; reuses it otherwise without clearing.
            if (obj.stCSReqPWorldCntInfo == null) obj.stCSReqPWorldCntInfo = new CSReqPWorldCntInfo();
    
            // Forwards srcBuf and cutVer unchanged.
            ret = obj.stCSReqPWorldCntInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldCntInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldCntInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same lazy creation for the count notification member.
            if (obj.stCSNotifyPWorldCntInfo == null) obj.stCSNotifyPWorldCntInfo = new CSNotifyPWorldCntInfo();
    
            // The helper returns exactly what this call returns.
            ret = obj.stCSNotifyPWorldCntInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqResetClimbTowerPWorldProgress的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqResetClimbTowerPWorldProgress(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the reset request member on first use of this helper for a given obj.
            if (obj.stCSReqResetClimbTowerPWorldProgress == null) obj.stCSReqResetClimbTowerPWorldProgress = new CSReqResetClimbTowerPWorldProgress();
    
            // Any error here stops the helper and is returned without change.
            ret = obj.stCSReqResetClimbTowerPWorldProgress.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResResetClimbTowerPWorldProgress的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResResetClimbTowerPWorldProgress(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Reuses the existing response instance when there is one, so earlier references to it
            // stay valid.
            if (obj.stCSResResetClimbTowerPWorldProgress == null) obj.stCSResResetClimbTowerPWorldProgress = new CSResResetClimbTowerPWorldProgress();
    
            // srcBuf passes by ref into the nested read.
            ret = obj.stCSResResetClimbTowerPWorldProgress.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqAutoChallengeClimbTowerPWorld的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqAutoChallengeClimbTowerPWorld(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the auto-challenge request member if null.
            if (obj.stCSReqAutoChallengeClimbTowerPWorld == null) obj.stCSReqAutoChallengeClimbTowerPWorld = new CSReqAutoChallengeClimbTowerPWorld();
    
            // ret holds the nested result for both return paths.
            ret = obj.stCSReqAutoChallengeClimbTowerPWorld.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyAutoChallengeClimbTowerInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyAutoChallengeClimbTowerInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The notification member is created only once per obj and then refilled by later
            // calls.
            if (obj.stCSNotifyAutoChallengeClimbTowerInfo == null) obj.stCSNotifyAutoChallengeClimbTowerInfo = new CSNotifyAutoChallengeClimbTowerInfo();
    
            // Returns early with the nested error code on failure.
            ret = obj.stCSNotifyAutoChallengeClimbTowerInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqStopAutoChallengeClimbTower的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqStopAutoChallengeClimbTower(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Null check before the call prevents a null dereference when this member has not been
            // used yet.
            if (obj.stCSReqStopAutoChallengeClimbTower == null) obj.stCSReqStopAutoChallengeClimbTower = new CSReqStopAutoChallengeClimbTower();
    
            // cutVer goes to the nested unpack as given.
            ret = obj.stCSReqStopAutoChallengeClimbTower.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResStopAutoChallengeClimbTower的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResStopAutoChallengeClimbTower(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the stop response member only when missing.
            if (obj.stCSResStopAutoChallengeClimbTower == null) obj.stCSResStopAutoChallengeClimbTower = new CSResStopAutoChallengeClimbTower();
    
            // A failed read leaves this member assigned but not necessarily complete.
            ret = obj.stCSResStopAutoChallengeClimbTower.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqFastAutoChallengeClimbTower的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqFastAutoChallengeClimbTower(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Lazy creation for the fast auto-challenge request member.
            if (obj.stCSReqFastAutoChallengeClimbTower == null) obj.stCSReqFastAutoChallengeClimbTower = new CSReqFastAutoChallengeClimbTower();
    
            // The helper adds nothing after this call; its result is the final result.
            ret = obj.stCSReqFastAutoChallengeClimbTower.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqGetSAutoChallengeClimbTowerAward的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqGetSAutoChallengeClimbTowerAward(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Field and type names are used exactly as declared; creation happens only when the
            // field is null.
            if (obj.stCSReqGetSAutoChallengeClimbTowerAward == null) obj.stCSReqGetSAutoChallengeClimbTowerAward = new CSReqGetSAutoChallengeClimbTowerAward();
    
            // Forwards the buffer by ref and cutVer unchanged.
            ret = obj.stCSReqGetSAutoChallengeClimbTowerAward.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResGetAutoChallengeClimbTowerAward的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResGetAutoChallengeClimbTowerAward(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the award response member on first use and reuses it afterwards.
            if (obj.stCSResGetAutoChallengeClimbTowerAward == null) obj.stCSResGetAutoChallengeClimbTowerAward = new CSResGetAutoChallengeClimbTowerAward();
    
            // Error from this call is returned as is.
            ret = obj.stCSResGetAutoChallengeClimbTowerAward.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqClimbTowerPWorldInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqClimbTowerPWorldInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the climb-tower info request member when absent.
            if (obj.stCSReqClimbTowerPWorldInfo == null) obj.stCSReqClimbTowerPWorldInfo = new CSReqClimbTowerPWorldInfo();
    
            // The caller's srcBuf reflects whatever the nested read changes.
            ret = obj.stCSReqClimbTowerPWorldInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyClimbTowerPWorldInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyClimbTowerPWorldInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Reuse keeps one notification instance per obj across repeated unpacks.
            if (obj.stCSNotifyClimbTowerPWorldInfo == null) obj.stCSNotifyClimbTowerPWorldInfo = new CSNotifyClimbTowerPWorldInfo();
    
            // Any non-success code ends the method right away.
            ret = obj.stCSNotifyClimbTowerPWorldInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyStarDreamLandRefreshMonster的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyStarDreamLandRefreshMonster(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the monster-refresh notification member if it is null.
            if (obj.stCSNotifyStarDreamLandRefreshMonster == null) obj.stCSNotifyStarDreamLandRefreshMonster = new CSNotifyStarDreamLandRefreshMonster();
    
            // Nested unpack fills the instance from srcBuf with the given cutVer.
            ret = obj.stCSNotifyStarDreamLandRefreshMonster.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyPWorldKillMonsterProgress的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyPWorldKillMonsterProgress(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Lazy creation for the kill-progress notification member.
            if (obj.stCSNotifyPWorldKillMonsterProgress == null) obj.stCSNotifyPWorldKillMonsterProgress = new CSNotifyPWorldKillMonsterProgress();
    
            // The helper's return equals this call's return on every path.
            ret = obj.stCSNotifyPWorldKillMonsterProgress.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqFamousPWorldInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqFamousPWorldInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the famous-world info request member only when obj has none.
            if (obj.stCSReqFamousPWorldInfo == null) obj.stCSReqFamousPWorldInfo = new CSReqFamousPWorldInfo();
    
            // Returns on error without touching any other member of obj.
            ret = obj.stCSReqFamousPWorldInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifyFamousPWorldInfo的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifyFamousPWorldInfo(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates or reuses the famous-world info notification member.
            if (obj.stCSNotifyFamousPWorldInfo == null) obj.stCSNotifyFamousPWorldInfo = new CSNotifyFamousPWorldInfo();
    
            // srcBuf and cutVer pass through unchanged.
            ret = obj.stCSNotifyFamousPWorldInfo.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqBuyPWorldPower的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqBuyPWorldPower(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the buy-power request member on demand.
            if (obj.stCSReqBuyPWorldPower == null) obj.stCSReqBuyPWorldPower = new CSReqBuyPWorldPower();
    
            // Failure leaves the member assigned and returns the nested error code.
            ret = obj.stCSReqBuyPWorldPower.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqSettleClientPWorldReq的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqSettleClientPWorldReq(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the client settle request member when missing; an existing one is refilled,
            // not replaced.
            if (obj.stCSReqSettleClientPWorldReq == null) obj.stCSReqSettleClientPWorldReq = new CSReqSettleClientPWorldReq();
    
            // Result of this read is the only thing that decides success.
            ret = obj.stCSReqSettleClientPWorldReq.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSResSettleClientPWorldRes的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSResSettleClientPWorldRes(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same lazy creation for the settle response member.
            if (obj.stCSResSettleClientPWorldRes == null) obj.stCSResSettleClientPWorldRes = new CSResSettleClientPWorldRes();
    
            // Forwards the buffer by ref so the caller's variable sees the read.
            ret = obj.stCSResSettleClientPWorldRes.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSReqSpeak的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSReqSpeak(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Creates the speak request member on first use; later calls on the same obj reuse it.
            if (obj.stCSReqSpeak == null) obj.stCSReqSpeak = new CSReqSpeak();
    
            // cutVer reaches the nested unpack as received.
            ret = obj.stCSReqSpeak.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stCSNotifySpeak的unpack函数
*/
        private static TdrError.ErrorType unpack_stCSNotifySpeak(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Allocates the speak notification member only if it is null.
            if (obj.stCSNotifySpeak == null) obj.stCSNotifySpeak = new CSNotifySpeak();
    
            // On error this code is returned immediately.
            ret = obj.stCSNotifySpeak.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stChatSvrRoleLoginReq的unpack函数
*/
        private static TdrError.ErrorType unpack_stChatSvrRoleLoginReq(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses a ChatSvr type rather than a CS-prefixed one, but the create-if-null and reuse
            // steps are the same.
            if (obj.stChatSvrRoleLoginReq == null) obj.stChatSvrRoleLoginReq = new ChatSvrRoleLoginReq();
    
            // Nested unpack reads the login request from srcBuf; its ErrorType is returned
            // unchanged.
            ret = obj.stChatSvrRoleLoginReq.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
/*
     类型: 函数, 对应: CSMsgBody的成员: stChatSvrRoleLogoutReq的unpack函数
*/
        private static TdrError.ErrorType unpack_stChatSvrRoleLogoutReq(CSMsgBody obj,
                                            ref TdrReadBuf srcBuf,
                                            uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Last helper here follows the same pattern: the logout request member is made only
            // when null and kept afterwards.
            if (obj.stChatSvrRoleLogoutReq == null) obj.stChatSvrRoleLogoutReq = new ChatSvrRoleLogoutReq();
    
            // If this read fails, the member stays allocated and the error code goes back to the
            // caller.
            ret = obj.stChatSvrRoleLogoutReq.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Success path: ret is TDR_NO_ERROR here because the branch above catches every other
            // value.
            return ret;
        }

    }
}
