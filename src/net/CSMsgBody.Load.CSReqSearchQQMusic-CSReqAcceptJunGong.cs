/*
 * Deserializes single members of a network message body from a read buffer, with one private
 * static loader per member. Every loader here does the same thing. If the target field of the
 * given CSMsgBody is null, it first creates an empty instance. It then passes the shared read
 * buffer and the cutVer value to that instance's own load method, and returns that method's error
 * code unchanged. The buffer is passed by reference through each layer, so the nested reader's
 * changes to it reach the caller. All loaders share one signature, so a caller in the class can
 * invoke any of them the same way; only the field they fill differs.
 */
using UnityEngine;



namespace net
{
	public partial  class CSMsgBody
	{

        /// <summary>
        /// Fills one member of obj from srcBuf. No parsing happens in this method: all reading is
        /// handed to the member type's load, and this method only makes sure the member object
        /// exists.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqSearchQQMusic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This starting value is never what gets returned, because the nested load result
            // overwrites it before either return statement is reached.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The instance is created only when the field is null. A CSMsgBody that is loaded
            // repeatedly therefore keeps the same member object instead of getting a new one on
            // every load.
            if (obj.stCSReqSearchQQMusic == null)
            {
                obj.stCSReqSearchQQMusic = new CSReqSearchQQMusic();
            }
            // srcBuf is passed on by ref, so whatever the nested load does to the buffer variable
            // is also seen by whoever called this method.
            ret = obj.stCSReqSearchQQMusic.load(ref srcBuf, cutVer);
            // Both branches return ret, so the result is always exactly the nested load's code.
            // Success gives TDR_NO_ERROR, and any failure code is passed back unchanged.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Same steps as the loader above, applied to a different field. This method writes only
        /// its own field, so a failure here leaves every other field of obj as it was.
        /// </summary>
        static private TdrError.ErrorType load_stCSResSearchQQMusic(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // obj must not be null. Reading the field through a null reference throws
            // NullReferenceException before any loading starts.
            if (obj.stCSResSearchQQMusic == null)
            {
                obj.stCSResSearchQQMusic = new CSResSearchQQMusic();
            }
            // cutVer is forwarded unchanged. This method gives it no meaning of its own; only the
            // nested type decides how it affects reading.
            ret = obj.stCSResSearchQQMusic.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Trace: the field is null and the nested load returns TDR_NO_ERROR. A new instance is
        /// created, filled, kept in obj, and TDR_NO_ERROR is returned.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetQQMusicUrl(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetQQMusicUrl == null)
            {
                obj.stCSReqGetQQMusicUrl = new CSReqGetQQMusicUrl();
            }
            // The field is assigned before this call. So even when load reports an error, obj
            // keeps the newly created instance afterwards.
            ret = obj.stCSReqGetQQMusicUrl.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// This method checks no length or bounds. Whether srcBuf holds enough data for this member
        /// is left entirely to the nested load.
        /// </summary>
        static private TdrError.ErrorType load_stCSResGetQQMusicUrl(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetQQMusicUrl == null)
            {
                obj.stCSResGetQQMusicUrl = new CSResGetQQMusicUrl();
            }
            // The nested code is passed straight back, so the caller sees the member's own failure
            // code rather than a code made up by this method.
            ret = obj.stCSResGetQQMusicUrl.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loader for the GetTitleList request member. It makes sure the member exists, then lets
        /// that member read itself from the shared buffer.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetTitleList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetTitleList == null)
            {
                // A freshly created instance holds only what its constructor sets until load fills
                // it from the buffer on the next line.
                obj.stCSReqGetTitleList = new CSReqGetTitleList();
            }
            ret = obj.stCSReqGetTitleList.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Companion loader for the GetTitleList response member. Its behaviour matches the request
        /// loader; only the field and type differ.
        /// </summary>
        static private TdrError.ErrorType load_stCSResGetTitleList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetTitleList == null)
            {
                obj.stCSResGetTitleList = new CSResGetTitleList();
            }
            // When the response field already held an object from an earlier load, that same
            // object is loaded again here rather than replaced.
            ret = obj.stCSResGetTitleList.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the ActivateTitle request member. As with the other loaders, the caller gets back
        /// whatever code the member's load produced.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqActivateTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqActivateTitle == null)
            {
                obj.stCSReqActivateTitle = new CSReqActivateTitle();
            }
            // The buffer and cutVer reach the member exactly as this method received them. Nothing
            // is read, skipped or adjusted in between.
            ret = obj.stCSReqActivateTitle.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the ActivateTitle response member into obj. Only that field is written, whether or
        /// not the nested load succeeds.
        /// </summary>
        static private TdrError.ErrorType load_stCSResActivateTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResActivateTitle == null)
            {
                obj.stCSResActivateTitle = new CSResActivateTitle();
            }
            // Trace: the field is already set and the nested load returns an error code. No new
            // object is created, the existing one stays in place, and the error code is returned.
            ret = obj.stCSResActivateTitle.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the ReadNewTitle request member, creating it first if obj has none yet.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqReadNewTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqReadNewTitle == null)
            {
                obj.stCSReqReadNewTitle = new CSReqReadNewTitle();
            }
            // Any exception raised inside the nested load is not caught here, so it travels up to
            // this method's caller.
            ret = obj.stCSReqReadNewTitle.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyNewTitle member. The steps match every other loader in this file: ensure
        /// the instance, delegate, return the code.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyNewTitle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyNewTitle == null)
            {
                obj.stCSNotifyNewTitle = new CSNotifyNewTitle();
            }
            // Because the instance is stored in obj before reading, a caller inspecting obj after
            // a failed load finds a non-null member.
            ret = obj.stCSNotifyNewTitle.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GetTitleTotalPower request member from the shared buffer.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetTitleTotalPower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The null test is the only decision this method makes. Everything else follows a
            // fixed sequence.
            if (obj.stCSReqGetTitleTotalPower == null)
            {
                obj.stCSReqGetTitleTotalPower = new CSReqGetTitleTotalPower();
            }
            ret = obj.stCSReqGetTitleTotalPower.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GetTitleTotalPower response member. Here the type name uses Rsp where
        /// neighbouring response types use Res, and the field name matches the type.
        /// </summary>
        static private TdrError.ErrorType load_stCSRspGetTitleTotalPower(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRspGetTitleTotalPower == null)
            {
                obj.stCSRspGetTitleTotalPower = new CSRspGetTitleTotalPower();
            }
            // The returned code comes from this call alone. The earlier initialisation of ret to
            // TDR_NO_ERROR never reaches the caller.
            ret = obj.stCSRspGetTitleTotalPower.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the AcceptTask request member. The field is created on demand, so obj needs no
        /// setup beforehand.
        /// </summary>
        static private TdrError.ErrorType load_stCSRequestAcceptTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRequestAcceptTask == null)
            {
                obj.stCSRequestAcceptTask = new CSRequestAcceptTask();
            }
            // Reading continues through the same srcBuf the caller passed in, because the buffer
            // is handed on by ref rather than copied into a new variable.
            ret = obj.stCSRequestAcceptTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the AcceptTask response member. The method is static and works only through the
        /// obj argument, so it touches no other instance.
        /// </summary>
        static private TdrError.ErrorType load_stCSResponseAcceptTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResponseAcceptTask == null)
            {
                obj.stCSResponseAcceptTask = new CSResponseAcceptTask();
            }
            // Trace: a first load on a fresh obj creates the member. A second load on the same obj
            // skips creation and reloads into that same member.
            ret = obj.stCSResponseAcceptTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the CommitTask request member, delegating all reading to it.
        /// </summary>
        static private TdrError.ErrorType load_stCSRequestCommitTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSRequestCommitTask == null)
            {
                obj.stCSRequestCommitTask = new CSRequestCommitTask();
            }
            // If the nested load fails, the failure code is returned as it is, and obj keeps the
            // member instance created or found above.
            ret = obj.stCSRequestCommitTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the CommitTask response member from srcBuf.
        /// </summary>
        static private TdrError.ErrorType load_stCSResponseCommitTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // The member is created lazily, so a body whose member was never loaded keeps that
            // field null.
            if (obj.stCSResponseCommitTask == null)
            {
                obj.stCSResponseCommitTask = new CSResponseCommitTask();
            }
            ret = obj.stCSResponseCommitTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyTaskInfo member. Like all loaders here, it reports success or failure
        /// only through its return value.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyTaskInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTaskInfo == null)
            {
                obj.stCSNotifyTaskInfo = new CSNotifyTaskInfo();
            }
            // cutVer passes through untouched, so every member sees the same value its caller
            // supplied.
            ret = obj.stCSNotifyTaskInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the UpdateTaskInfo member into obj, creating the member object first if needed.
        /// </summary>
        static private TdrError.ErrorType load_stCSUpdateTaskInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSUpdateTaskInfo == null)
            {
                obj.stCSUpdateTaskInfo = new CSUpdateTaskInfo();
            }
            // The result of this call becomes this method's result in every case, since both paths
            // after it return ret.
            ret = obj.stCSUpdateTaskInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the MianZuoTask request member. The member type handles the field layout; this
        /// method only wires it to obj.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqMianZuoTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqMianZuoTask == null)
            {
                obj.stCSReqMianZuoTask = new CSReqMianZuoTask();
            }
            // Passing the buffer by ref lets the next read by the caller start after whatever this
            // member consumed, provided the nested load advances the buffer that way.
            ret = obj.stCSReqMianZuoTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the MianZuoTask response member.
        /// </summary>
        static private TdrError.ErrorType load_stCSResMianZuoTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // When the field is null, this is the only allocation the method makes.
            if (obj.stCSResMianZuoTask == null)
            {
                obj.stCSResMianZuoTask = new CSResMianZuoTask();
            }
            ret = obj.stCSResMianZuoTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the ExtraAcceptTask request member. There is no response loader for it among the
        /// loaders here.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqExtraAcceptTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqExtraAcceptTask == null)
            {
                obj.stCSReqExtraAcceptTask = new CSReqExtraAcceptTask();
            }
            // A non-success code from here is passed through unchanged. Nothing is retried and
            // nothing is cleaned up.
            ret = obj.stCSReqExtraAcceptTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the ChangeJiMao request member, creating it on first use.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqChangeJiMao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqChangeJiMao == null)
            {
                obj.stCSReqChangeJiMao = new CSReqChangeJiMao();
            }
            // The same srcBuf variable flows from caller to member, so no separate buffer is
            // allocated for this field.
            ret = obj.stCSReqChangeJiMao.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the ChangeJiMao response member. It behaves exactly like its request counterpart
        /// above, only on a different field.
        /// </summary>
        static private TdrError.ErrorType load_stCSResChangeJiMao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResChangeJiMao == null)
            {
                obj.stCSResChangeJiMao = new CSResChangeJiMao();
            }
            // Trace: the nested load returns TDR_NO_ERROR, the if is skipped, and the final return
            // gives TDR_NO_ERROR.
            ret = obj.stCSResChangeJiMao.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyJiMaoBegin member into obj.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyJiMaoBegin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Existing members are kept, so any reference a caller took to this member earlier
            // still refers to the object being filled now.
            if (obj.stCSNotifyJiMaoBegin == null)
            {
                obj.stCSNotifyJiMaoBegin = new CSNotifyJiMaoBegin();
            }
            ret = obj.stCSNotifyJiMaoBegin.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyEscortTaskInfo member, delegating reading to that type.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyEscortTaskInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyEscortTaskInfo == null)
            {
                obj.stCSNotifyEscortTaskInfo = new CSNotifyEscortTaskInfo();
            }
            // All field reading and checking happen inside this call. This method adds no checks
            // of its own.
            ret = obj.stCSNotifyEscortTaskInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyTaskTickerInfo member from the shared buffer.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyTaskTickerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTaskTickerInfo == null)
            {
                obj.stCSNotifyTaskTickerInfo = new CSNotifyTaskTickerInfo();
            }
            // The returned error code is the only signal of failure. The field is set either way,
            // so callers must check the code rather than test for null.
            ret = obj.stCSNotifyTaskTickerInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyChangeJiMaoColor member, creating it if obj lacks one.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyChangeJiMaoColor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyChangeJiMaoColor == null)
            {
                obj.stCSNotifyChangeJiMaoColor = new CSNotifyChangeJiMaoColor();
            }
            ret = obj.stCSNotifyChangeJiMaoColor.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyHuangBangInfo member. The steps are unchanged from the other loaders.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyHuangBangInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyHuangBangInfo == null)
            {
                obj.stCSNotifyHuangBangInfo = new CSNotifyHuangBangInfo();
            }
            // As with the other loaders, this member reads with the caller's cutVer and the
            // caller's buffer.
            ret = obj.stCSNotifyHuangBangInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GetHuangBangTask request member.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetHuangBangTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetHuangBangTask == null)
            {
                obj.stCSReqGetHuangBangTask = new CSReqGetHuangBangTask();
            }
            ret = obj.stCSReqGetHuangBangTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GetHuangBangTask response member into obj.
        /// </summary>
        static private TdrError.ErrorType load_stCSResGetHuangBangTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetHuangBangTask == null)
            {
                obj.stCSResGetHuangBangTask = new CSResGetHuangBangTask();
            }
            // A failure code here goes back untouched, and the newly created or reused member
            // stays attached to obj.
            ret = obj.stCSResGetHuangBangTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the HuangBangToPurple request member, creating it on demand.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqHuangBangToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqHuangBangToPurple == null)
            {
                obj.stCSReqHuangBangToPurple = new CSReqHuangBangToPurple();
            }
            ret = obj.stCSReqHuangBangToPurple.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the HuangBangToPurple response member.
        /// </summary>
        static private TdrError.ErrorType load_stCSResHuangBangToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResHuangBangToPurple == null)
            {
                obj.stCSResHuangBangToPurple = new CSResHuangBangToPurple();
            }
            ret = obj.stCSResHuangBangToPurple.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GiveUpTask request member from srcBuf.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGiveUpTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGiveUpTask == null)
            {
                obj.stCSReqGiveUpTask = new CSReqGiveUpTask();
            }
            // The member reads itself. This method only supplies the buffer and cutVer and hands
            // back the result.
            ret = obj.stCSReqGiveUpTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyLiXianExpInfo member.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyLiXianExpInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyLiXianExpInfo == null)
            {
                obj.stCSNotifyLiXianExpInfo = new CSNotifyLiXianExpInfo();
            }
            ret = obj.stCSNotifyLiXianExpInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GetLiXianExp request member; its response counterpart follows directly below.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetLiXianExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetLiXianExp == null)
            {
                obj.stCSReqGetLiXianExp = new CSReqGetLiXianExp();
            }
            ret = obj.stCSReqGetLiXianExp.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GetLiXianExp response member into obj.
        /// </summary>
        static private TdrError.ErrorType load_stCSResGetLiXianExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResGetLiXianExp == null)
            {
                obj.stCSResGetLiXianExp = new CSResGetLiXianExp();
            }
            ret = obj.stCSResGetLiXianExp.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NpcTalk request member, creating it if the field is null.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqNpcTalk(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqNpcTalk == null)
            {
                obj.stCSReqNpcTalk = new CSReqNpcTalk();
            }
            ret = obj.stCSReqNpcTalk.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyJiMaoBeginTime member, which has a separate field from the
        /// NotifyJiMaoBegin member above.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyJiMaoBeginTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyJiMaoBeginTime == null)
            {
                obj.stCSNotifyJiMaoBeginTime = new CSNotifyJiMaoBeginTime();
            }
            ret = obj.stCSNotifyJiMaoBeginTime.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyZhouYouInfo member from the shared buffer.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyZhouYouInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyZhouYouInfo == null)
            {
                obj.stCSNotifyZhouYouInfo = new CSNotifyZhouYouInfo();
            }
            ret = obj.stCSNotifyZhouYouInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyGetZhouYouTask member. It is separate from the GetZhouYouTask request
        /// loader that follows.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyGetZhouYouTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyGetZhouYouTask == null)
            {
                obj.stCSNotifyGetZhouYouTask = new CSNotifyGetZhouYouTask();
            }
            ret = obj.stCSNotifyGetZhouYouTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the GetZhouYouTask request member.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetZhouYouTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqGetZhouYouTask == null)
            {
                obj.stCSReqGetZhouYouTask = new CSReqGetZhouYouTask();
            }
            ret = obj.stCSReqGetZhouYouTask.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the BirdFly request member, creating it if needed.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqBirdFly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqBirdFly == null)
            {
                obj.stCSReqBirdFly = new CSReqBirdFly();
            }
            ret = obj.stCSReqBirdFly.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the SynBirdFly request member. It has its own field, distinct from the BirdFly
        /// request member.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqSynBirdFly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqSynBirdFly == null)
            {
                obj.stCSReqSynBirdFly = new CSReqSynBirdFly();
            }
            ret = obj.stCSReqSynBirdFly.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyBirdFly member into obj.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyBirdFly(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyBirdFly == null)
            {
                obj.stCSNotifyBirdFly = new CSNotifyBirdFly();
            }
            ret = obj.stCSNotifyBirdFly.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the TaoFaInfo request member. The TaoFa loaders that follow all use the same
        /// create-then-delegate steps.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqTaoFaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTaoFaInfo == null)
            {
                obj.stCSReqTaoFaInfo = new CSReqTaoFaInfo();
            }
            ret = obj.stCSReqTaoFaInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyTaoFaInfo member from srcBuf.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyTaoFaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTaoFaInfo == null)
            {
                obj.stCSNotifyTaoFaInfo = new CSNotifyTaoFaInfo();
            }
            ret = obj.stCSNotifyTaoFaInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the TaoFaInfo response member.
        /// </summary>
        static private TdrError.ErrorType load_stCSResTaoFaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTaoFaInfo == null)
            {
                obj.stCSResTaoFaInfo = new CSResTaoFaInfo();
            }
            ret = obj.stCSResTaoFaInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the TaoFaToPurple request member, creating it on demand.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqTaoFaToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTaoFaToPurple == null)
            {
                obj.stCSReqTaoFaToPurple = new CSReqTaoFaToPurple();
            }
            ret = obj.stCSReqTaoFaToPurple.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the TaoFaToPurple response member.
        /// </summary>
        static private TdrError.ErrorType load_stCSResTaoFaToPurple(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTaoFaToPurple == null)
            {
                obj.stCSResTaoFaToPurple = new CSResTaoFaToPurple();
            }
            ret = obj.stCSResTaoFaToPurple.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the TaoFaAward request member.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqTaoFaAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqTaoFaAward == null)
            {
                obj.stCSReqTaoFaAward = new CSReqTaoFaAward();
            }
            ret = obj.stCSReqTaoFaAward.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the TaoFaAward response member into obj.
        /// </summary>
        static private TdrError.ErrorType load_stCSResTaoFaAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResTaoFaAward == null)
            {
                obj.stCSResTaoFaAward = new CSResTaoFaAward();
            }
            ret = obj.stCSResTaoFaAward.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the AcceptTaoFa request member.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqAcceptTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAcceptTaoFa == null)
            {
                obj.stCSReqAcceptTaoFa = new CSReqAcceptTaoFa();
            }
            ret = obj.stCSReqAcceptTaoFa.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the AcceptTaoFa response member.
        /// </summary>
        static private TdrError.ErrorType load_stCSResAcceptTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResAcceptTaoFa == null)
            {
                obj.stCSResAcceptTaoFa = new CSResAcceptTaoFa();
            }
            ret = obj.stCSResAcceptTaoFa.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyTaoFaFinish member from the shared buffer.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyTaoFaFinish(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyTaoFaFinish == null)
            {
                obj.stCSNotifyTaoFaFinish = new CSNotifyTaoFaFinish();
            }
            ret = obj.stCSNotifyTaoFaFinish.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the FinishTaoFa request member.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqFinishTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqFinishTaoFa == null)
            {
                obj.stCSReqFinishTaoFa = new CSReqFinishTaoFa();
            }
            ret = obj.stCSReqFinishTaoFa.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the FinishTaoFa response member.
        /// </summary>
        static private TdrError.ErrorType load_stCSResFinishTaoFa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSResFinishTaoFa == null)
            {
                obj.stCSResFinishTaoFa = new CSResFinishTaoFa();
            }
            ret = obj.stCSResFinishTaoFa.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the NotifyChangeJiMaoTimes member, creating it first when the field is null.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyChangeJiMaoTimes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyChangeJiMaoTimes == null)
            {
                obj.stCSNotifyChangeJiMaoTimes = new CSNotifyChangeJiMaoTimes();
            }
            ret = obj.stCSNotifyChangeJiMaoTimes.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Loads the AcceptJunGong request member. This is the last loader here, and it matches the
        /// others step for step.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqAcceptJunGong(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReqAcceptJunGong == null)
            {
                obj.stCSReqAcceptJunGong = new CSReqAcceptJunGong();
            }
            // As everywhere in this file, the member's own load decides success, and its code
            // becomes this method's return value.
            ret = obj.stCSReqAcceptJunGong.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

	}

}
