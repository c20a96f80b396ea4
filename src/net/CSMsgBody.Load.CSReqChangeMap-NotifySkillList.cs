/*
 * Each static helper decodes one message field of a CSMsgBody from a TDR read buffer. It creates
 * the field's object only when the field is null, then hands the same buffer and cut version to
 * that object's own load and returns its error code. The buffer is passed by ref from caller to
 * helper to nested load, so changes the nested load makes to the buffer variable reach the
 * original caller. The helpers share no state beyond the CSMsgBody passed in and that buffer, and
 * no helper relies on another having run first.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills stCSReqChangeMap by delegating all reading to CSReqChangeMap.load. Nothing else is
        /// read here, so the bytes this helper consumes are exactly the ones the nested load
        /// consumes.
        /// </summary>
        static TdrError.ErrorType load_stCSReqChangeMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This starting value never reaches the caller, because the nested load's result
            // overwrites it before either return.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqChangeMap)
            {
                obj.stCSReqChangeMap = new net.CSReqChangeMap();
            }
            // srcBuf is forwarded by ref, so whatever the nested load does to the buffer variable
            // is also seen by this helper's caller.
            ret = obj.stCSReqChangeMap.load(ref srcBuf, cutVer);
            // Any code other than the enum's zero value returns at once. Success falls through and
            // returns the same value, so the caller always gets the nested code unchanged.
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// If stCSNotifyChangeMap already holds an instance from an earlier decode, that same
        /// instance is loaded again instead of a fresh one being made. References held elsewhere
        /// therefore see the new content.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyChangeMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyChangeMap)
            {
                obj.stCSNotifyChangeMap = new net.CSNotifyChangeMap();
            }
            // cutVer goes through unchanged, and this helper makes no version decision of its own.
            ret = obj.stCSNotifyChangeMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The field is assigned before the nested load runs. Even when load fails, obj keeps a
        /// stCSReqFinChangeMap instance holding whatever that load left in it.
        /// </summary>
        static TdrError.ErrorType load_stCSReqFinChangeMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqFinChangeMap)
            {
                obj.stCSReqFinChangeMap = new net.CSReqFinChangeMap();
            }
            ret = obj.stCSReqFinChangeMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Only stCSResFinChangeMap is touched, and every other field of obj keeps its value
        /// whether or not this load succeeds.
        /// </summary>
        static TdrError.ErrorType load_stCSResFinChangeMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResFinChangeMap)
            {
                // The new object comes from the parameterless constructor, so its state before
                // load is whatever that constructor sets.
                obj.stCSResFinChangeMap = new net.CSResFinChangeMap();
            }
            ret = obj.stCSResFinChangeMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// No try/catch wraps these calls. An exception from the constructor or from the nested
        /// load reaches the caller as an exception, not as an error code.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyHeroEnterMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The helper does not check obj itself, so a null obj makes this first field access
            // throw NullReferenceException.
            if (null == obj.stCSNotifyHeroEnterMap)
            {
                obj.stCSNotifyHeroEnterMap = new net.CSNotifyHeroEnterMap();
            }
            ret = obj.stCSNotifyHeroEnterMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Every helper here has the same signature, taking CSMsgBody, ref TdrReadBuf and uint and
        /// returning TdrError.ErrorType, so any of them fits one delegate type.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyActorLeaveMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyActorLeaveMap)
            {
                obj.stCSNotifyActorLeaveMap = new net.CSNotifyActorLeaveMap();
            }
            // This helper does not rewind the buffer on failure; the buffer is left in whatever
            // state the nested load produced.
            ret = obj.stCSNotifyActorLeaveMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Example: on the first call stCSReqMapIcon is null, so a new CSReqMapIcon is built and
        /// loaded. A second call on the same obj skips construction and loads into that object
        /// again.
        /// </summary>
        static TdrError.ErrorType load_stCSReqMapIcon(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqMapIcon)
            {
                obj.stCSReqMapIcon = new net.CSReqMapIcon();
            }
            ret = obj.stCSReqMapIcon.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stCSNotifyMapIcon(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyMapIcon)
            {
                // The created object must be assignable to stCSNotifyMapIcon, and the
                // namespace-qualified name net.CSNotifyMapIcon picks the type from this namespace.
                obj.stCSNotifyMapIcon = new net.CSNotifyMapIcon();
            }
            ret = obj.stCSNotifyMapIcon.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The returned code comes straight from CSNotifyAssistEnterMap.load for this buffer and
        /// cutVer, with no translation or logging in between.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyAssistEnterMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAssistEnterMap)
            {
                obj.stCSNotifyAssistEnterMap = new net.CSNotifyAssistEnterMap();
            }
            ret = obj.stCSNotifyAssistEnterMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Follows the same steps as the enter-map helper above but writes to a separate field. The
        /// two helpers do not affect each other and may run in either order.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyAssistLeaveMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAssistLeaveMap)
            {
                obj.stCSNotifyAssistLeaveMap = new net.CSNotifyAssistLeaveMap();
            }
            ret = obj.stCSNotifyAssistLeaveMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Calling this twice on one obj reads two payloads in sequence into the same
        /// stCSReqTransfer instance, and the second load starts from the object as the first one
        /// left it.
        /// </summary>
        static TdrError.ErrorType load_stCSReqTransfer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqTransfer)
            {
                obj.stCSReqTransfer = new net.CSReqTransfer();
            }
            ret = obj.stCSReqTransfer.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Error path example: if CSResTransfer.load returns a nonzero code, that code is returned
        /// here, and obj.stCSResTransfer still points at the object that was being filled.
        /// </summary>
        static TdrError.ErrorType load_stCSResTransfer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResTransfer)
            {
                obj.stCSResTransfer = new net.CSResTransfer();
            }
            ret = obj.stCSResTransfer.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The null test decides only whether to construct, never whether to load, so the nested
        /// load runs on every call.
        /// </summary>
        static TdrError.ErrorType load_stCSReqDriverTrans(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqDriverTrans)
            {
                obj.stCSReqDriverTrans = new net.CSReqDriverTrans();
            }
            ret = obj.stCSReqDriverTrans.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The created CSResDriverTrans is stored only in obj's field, and the helper keeps no
        /// reference of its own after returning.
        /// </summary>
        static TdrError.ErrorType load_stCSResDriverTrans(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResDriverTrans)
            {
                obj.stCSResDriverTrans = new net.CSResDriverTrans();
            }
            ret = obj.stCSResDriverTrans.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// cutVer is a uint passed by value, so the nested load cannot change the caller's copy.
        /// Only srcBuf is shared by reference.
        /// </summary>
        static TdrError.ErrorType load_stCSReqEnterPublicMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqEnterPublicMap)
            {
                obj.stCSReqEnterPublicMap = new net.CSReqEnterPublicMap();
            }
            ret = obj.stCSReqEnterPublicMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Writes the response field, which is separate from stCSReqChangeMap. Loading one leaves
        /// the other as it was.
        /// </summary>
        static TdrError.ErrorType load_stCSResChangeMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResChangeMap)
            {
                obj.stCSResChangeMap = new net.CSResChangeMap();
            }
            ret = obj.stCSResChangeMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// An already-set stCSReqHuiCheng is not cleared first. It is kept and loaded again.
        /// </summary>
        static TdrError.ErrorType load_stCSReqHuiCheng(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqHuiCheng)
            {
                obj.stCSReqHuiCheng = new net.CSReqHuiCheng();
            }
            ret = obj.stCSReqHuiCheng.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Decoding into stCSNotifyDumpManEnterMap leaves stCSNotifyDumpManLeaveMap untouched, so a
        /// body that holds both keeps both after this call.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyDumpManEnterMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDumpManEnterMap)
            {
                obj.stCSNotifyDumpManEnterMap = new net.CSNotifyDumpManEnterMap();
            }
            ret = obj.stCSNotifyDumpManEnterMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stCSNotifyDumpManLeaveMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDumpManLeaveMap)
            {
                obj.stCSNotifyDumpManLeaveMap = new net.CSNotifyDumpManLeaveMap();
            }
            // The outcome depends only on CSNotifyDumpManLeaveMap.load, because this helper adds
            // no checks of its own around the call.
            ret = obj.stCSNotifyDumpManLeaveMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// A nonzero result from CSReqHeroMove.load is returned before anything else runs, so the
        /// caller can stop decoding at that point.
        /// </summary>
        static TdrError.ErrorType load_stCSReqHeroMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqHeroMove)
            {
                obj.stCSReqHeroMove = new net.CSReqHeroMove();
            }
            ret = obj.stCSReqHeroMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Example: with obj.stCSNotifyHeroMove null, one call constructs a CSNotifyHeroMove, loads
        /// it and returns its code. With the field set, only the load and the return happen.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyHeroMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyHeroMove)
            {
                obj.stCSNotifyHeroMove = new net.CSNotifyHeroMove();
            }
            ret = obj.stCSNotifyHeroMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The request and response time fields are filled by two separate helpers, and calling one
        /// does not fill the other.
        /// </summary>
        static TdrError.ErrorType load_stCSReqCmpTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqCmpTime)
            {
                obj.stCSReqCmpTime = new net.CSReqCmpTime();
            }
            ret = obj.stCSReqCmpTime.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stCSResCmpTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResCmpTime)
            {
                // Construction runs only while the field is null, so repeated decodes into one obj
                // build at most one CSResCmpTime unless something else clears the field.
                obj.stCSResCmpTime = new net.CSResCmpTime();
            }
            ret = obj.stCSResCmpTime.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Writes only to stCSResHeroMove. stCSReqHeroMove and stCSNotifyHeroMove are not read or
        /// changed here.
        /// </summary>
        static TdrError.ErrorType load_stCSResHeroMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResHeroMove)
            {
                obj.stCSResHeroMove = new net.CSResHeroMove();
            }
            ret = obj.stCSResHeroMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The code is returned as TdrError.ErrorType without being narrowed or mapped, so the
        /// caller can compare it against the enum's named values.
        /// </summary>
        static TdrError.ErrorType load_stCSReqAssistMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqAssistMove)
            {
                obj.stCSReqAssistMove = new net.CSReqAssistMove();
            }
            ret = obj.stCSReqAssistMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// When CSResAssistMove.load fails, obj.stCSResAssistMove is not set back to null, so a
        /// non-null field after this call does not by itself mean the decode succeeded.
        /// </summary>
        static TdrError.ErrorType load_stCSResAssistMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResAssistMove)
            {
                obj.stCSResAssistMove = new net.CSResAssistMove();
            }
            ret = obj.stCSResAssistMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The nested load receives the buffer itself, not a copy, so its reads and this caller's
        /// later reads use the same buffer.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyAssistMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAssistMove)
            {
                obj.stCSNotifyAssistMove = new net.CSNotifyAssistMove();
            }
            ret = obj.stCSNotifyAssistMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Like the other helpers, this one depends on CSNotifyDumpManMove having an instance load
        /// with the (ref TdrReadBuf, uint) parameters that return an ErrorType.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyDumpManMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDumpManMove)
            {
                obj.stCSNotifyDumpManMove = new net.CSNotifyDumpManMove();
            }
            ret = obj.stCSNotifyDumpManMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Example: if stCSReqNpcMove was set by an earlier decode, this call leaves the reference
        /// unchanged and only refreshes the object through load.
        /// </summary>
        static TdrError.ErrorType load_stCSReqNpcMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqNpcMove)
            {
                obj.stCSReqNpcMove = new net.CSReqNpcMove();
            }
            ret = obj.stCSReqNpcMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// A thrown exception skips both returns, so the caller gets no error code and
        /// obj.stCSResNpcMove may already hold the new object.
        /// </summary>
        static TdrError.ErrorType load_stCSResNpcMove(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResNpcMove)
            {
                obj.stCSResNpcMove = new net.CSResNpcMove();
            }
            ret = obj.stCSResNpcMove.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The single field access happens before load and again at load, and no other member of
        /// obj is read.
        /// </summary>
        static TdrError.ErrorType load_stCSReqChangeNpcPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqChangeNpcPos)
            {
                obj.stCSReqChangeNpcPos = new net.CSReqChangeNpcPos();
            }
            ret = obj.stCSReqChangeNpcPos.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Enter and leave notifications for NPCs use separate fields with separate helpers, so
        /// decoding one does not alter the other.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyNpcEnterMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyNpcEnterMap)
            {
                obj.stCSNotifyNpcEnterMap = new net.CSNotifyNpcEnterMap();
            }
            ret = obj.stCSNotifyNpcEnterMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stCSNotifyNpcLeaveMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyNpcLeaveMap)
            {
                obj.stCSNotifyNpcLeaveMap = new net.CSNotifyNpcLeaveMap();
            }
            ret = obj.stCSNotifyNpcLeaveMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The whole result is the error code. The decoded data is reached afterwards through
        /// obj.stCSNotifyNpcMovePara.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyNpcMovePara(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyNpcMovePara)
            {
                obj.stCSNotifyNpcMovePara = new net.CSNotifyNpcMovePara();
            }
            ret = obj.stCSNotifyNpcMovePara.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The info, add and delete helpers that follow work on three separate fields, each created
        /// lazily and loaded independently.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyDynBlockInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDynBlockInfo)
            {
                obj.stCSNotifyDynBlockInfo = new net.CSNotifyDynBlockInfo();
            }
            ret = obj.stCSNotifyDynBlockInfo.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Returns at once on a nonzero code, but stCSNotifyAddDynBlock stays allocated, so callers
        /// should check the returned code rather than the field.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyAddDynBlock(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAddDynBlock)
            {
                obj.stCSNotifyAddDynBlock = new net.CSNotifyAddDynBlock();
            }
            ret = obj.stCSNotifyAddDynBlock.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// stCSNotifyDelDynBlock is written even when the buffer yields an error, because the
        /// assignment comes before the load.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyDelDynBlock(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDelDynBlock)
            {
                obj.stCSNotifyDelDynBlock = new net.CSNotifyDelDynBlock();
            }
            ret = obj.stCSNotifyDelDynBlock.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Together with the add and delete helpers below, this follows the same order as the block
        /// helpers above: info, then add, then delete fields.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyDynTransInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDynTransInfo)
            {
                obj.stCSNotifyDynTransInfo = new net.CSNotifyDynTransInfo();
            }
            ret = obj.stCSNotifyDynTransInfo.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stCSNotifyAddDynTrans(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAddDynTrans)
            {
                // Built only when the field is null. A second CSNotifyAddDynTrans is never created
                // while the first is still referenced by obj.
                obj.stCSNotifyAddDynTrans = new net.CSNotifyAddDynTrans();
            }
            ret = obj.stCSNotifyAddDynTrans.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// No state outside obj and srcBuf is read or written, so the helper's effect is limited to
        /// stCSNotifyDelDynTrans and the buffer.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyDelDynTrans(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDelDynTrans)
            {
                obj.stCSNotifyDelDynTrans = new net.CSNotifyDelDynTrans();
            }
            ret = obj.stCSNotifyDelDynTrans.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Example: decoding into a fresh CSMsgBody first creates stCSNotifySafeAreaInfo and then
        /// returns CSNotifySafeAreaInfo.load's code for the current buffer and cutVer.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifySafeAreaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifySafeAreaInfo)
            {
                obj.stCSNotifySafeAreaInfo = new net.CSNotifySafeAreaInfo();
            }
            ret = obj.stCSNotifySafeAreaInfo.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The add and delete safe-area helpers are independent of the info helper, so any of the
        /// three may run without the others.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyAddSafeArea(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyAddSafeArea)
            {
                obj.stCSNotifyAddSafeArea = new net.CSNotifyAddSafeArea();
            }
            ret = obj.stCSNotifyAddSafeArea.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stCSNotifyDelSafeArea(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyDelSafeArea)
            {
                obj.stCSNotifyDelSafeArea = new net.CSNotifyDelSafeArea();
            }
            ret = obj.stCSNotifyDelSafeArea.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Nothing in this helper inspects the decoded contents. Whatever the nested load stores is
        /// left for the code that reads obj.stCSNotifyActorNotExistInServer.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyActorNotExistInServer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyActorNotExistInServer)
            {
                obj.stCSNotifyActorNotExistInServer = new net.CSNotifyActorNotExistInServer();
            }
            ret = obj.stCSNotifyActorNotExistInServer.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// A field left over from an earlier message is loaded over again, not replaced, when
        /// stCSNotifyFarViewNpcLeaveMap is already set.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifyFarViewNpcLeaveMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifyFarViewNpcLeaveMap)
            {
                obj.stCSNotifyFarViewNpcLeaveMap = new net.CSNotifyFarViewNpcLeaveMap();
            }
            ret = obj.stCSNotifyFarViewNpcLeaveMap.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The request and response follow-position fields are filled by separate helpers, and each
        /// one allocates only its own object.
        /// </summary>
        static TdrError.ErrorType load_stCSReqGetFollowActorPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSReqGetFollowActorPos)
            {
                obj.stCSReqGetFollowActorPos = new net.CSReqGetFollowActorPos();
            }
            ret = obj.stCSReqGetFollowActorPos.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stCSResGetFollowActorPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSResGetFollowActorPos)
            {
                obj.stCSResGetFollowActorPos = new net.CSResGetFollowActorPos();
            }
            ret = obj.stCSResGetFollowActorPos.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The speed-check payload is read entirely by CSNotifySpeedCheckData.load, and this helper
        /// only guarantees the object exists first.
        /// </summary>
        static TdrError.ErrorType load_stCSNotifySpeedCheckData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stCSNotifySpeedCheckData)
            {
                obj.stCSNotifySpeedCheckData = new net.CSNotifySpeedCheckData();
            }
            ret = obj.stCSNotifySpeedCheckData.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }

        /// <summary>
        /// The same lazy-create-then-load steps continue for the skill messages. This one fills
        /// stRequestDoSkill from the same buffer and cutVer.
        /// </summary>
        static TdrError.ErrorType load_stRequestDoSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stRequestDoSkill)
            {
                obj.stRequestDoSkill = new net.RequestDoSkill();
            }
            ret = obj.stRequestDoSkill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Independent of the do-skill helper. Decoding a cancel does not touch stRequestDoSkill.
        /// </summary>
        static TdrError.ErrorType load_stRequestCancelSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stRequestCancelSkill)
            {
                obj.stRequestCancelSkill = new net.RequestCancelSkill();
            }
            ret = obj.stRequestCancelSkill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }

        /// <summary>
        /// On success stResponseSkillResult holds the decoded object. On failure it holds a partly
        /// or fully unfilled one, depending on where ResponseSkillResult.load stopped.
        /// </summary>
        static TdrError.ErrorType load_stResponseSkillResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResponseSkillResult)
            {
                obj.stResponseSkillResult = new net.ResponseSkillResult();
            }
            ret = obj.stResponseSkillResult.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Example: with stNotifyDoSkill null, one call builds a NotifyDoSkill and returns its load
        /// code. With the field set, only the load and the return run.
        /// </summary>
        static TdrError.ErrorType load_stNotifyDoSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifyDoSkill)
            {
                obj.stNotifyDoSkill = new net.NotifyDoSkill();
            }
            ret = obj.stNotifyDoSkill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The only output besides the code is the object left in stNotifySkillEffect.
        /// </summary>
        static TdrError.ErrorType load_stNotifySkillEffect(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifySkillEffect)
            {
                obj.stNotifySkillEffect = new net.NotifySkillEffect();
            }
            ret = obj.stNotifySkillEffect.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }

        /// <summary>
        /// Field and type are used exactly as declared, as stNotifyBuffSKill and
        /// net.NotifyBuffSKill, and the assignment needs the two to match.
        /// </summary>
        static TdrError.ErrorType load_stNotifyBuffSKill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifyBuffSKill)
            {
                obj.stNotifyBuffSKill = new net.NotifyBuffSKill();
            }
            ret = obj.stNotifyBuffSKill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }

        /// <summary>
        /// The learn and forget request and response helpers below each fill one field, and none
        /// reads another's result.
        /// </summary>
        static TdrError.ErrorType load_stRequestLearnSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stRequestLearnSkill)
            {
                obj.stRequestLearnSkill = new net.RequestLearnSkill();
            }
            ret = obj.stRequestLearnSkill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        static TdrError.ErrorType load_stResponseLearnSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResponseLearnSkill)
            {
                obj.stResponseLearnSkill = new net.ResponseLearnSkill();
            }
            ret = obj.stResponseLearnSkill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Construction happens only while stRequestForgetSkill is null, so repeated decodes reuse
        /// the first instance.
        /// </summary>
        static TdrError.ErrorType load_stRequestForgetSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stRequestForgetSkill)
                {
                    obj.stRequestForgetSkill = new net.RequestForgetSkill();
                }
            ret = obj.stRequestForgetSkill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// The code from ResponseForgetSkill.load reaches the caller unchanged through either
        /// return.
        /// </summary>
        static TdrError.ErrorType load_stResponseForgetSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stResponseForgetSkill)
            {
                obj.stResponseForgetSkill = new net.ResponseForgetSkill();
            }
            ret = obj.stResponseForgetSkill.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        /// <summary>
        /// Fills stNotifySkillList from srcBuf and returns NotifySkillList.load's code. As with
        /// every helper here, the field keeps its object even when that code is an error.
        /// </summary>
        static TdrError.ErrorType load_stNotifySkillList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (null == obj.stNotifySkillList)
            {
                obj.stNotifySkillList = new net.NotifySkillList();
            }
            ret = obj.stNotifySkillList.load(ref srcBuf, cutVer);
            if (0 != ret)
                return ret;
            return ret;
        }
        
    }

    

    
}
