/*
 * Gives CSMsgBody one static helper per message member, each of which makes sure that member's
 * object exists and then runs its construct() step. Every helper follows the same path: if the
 * field on the passed body is null, it assigns a fresh instance of that field's type; otherwise it
 * keeps the instance already there. In both cases it calls construct() on that instance and
 * returns the TdrError.ErrorType it reports. The helpers share no state beyond the body passed in,
 * and each touches only its own field, so they can run in any order relative to one another.
 * Within a helper the null check must come before construct(), since calling it on a null field
 * would throw.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Ensures stCSReqResetCommExp exists and is constructed, and returns construct()'s error
		/// code. obj must not be null: reading obj.stCSReqResetCommExp on a null body throws
		/// NullReferenceException before any code can be returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqResetCommExp(CSMsgBody obj)
		{
			// The starting value TDR_NO_ERROR is overwritten by the construct() result before it
			// is read, so it never reaches the caller on its own.
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			// An instance already held by the field is kept, so construct() then runs on that
			// existing object rather than on a new one.
			if (obj.stCSReqResetCommExp == null)
			{
				obj.stCSReqResetCommExp = new CSReqResetCommExp();
			}
			// This call must stay after the null check; on a null field it would throw instead of
			// returning an error code.
			enErrorType = obj.stCSReqResetCommExp.construct();
			// A non-success code goes straight back to the caller, and a success code falls
			// through to the final return, so both paths report exactly what construct() returned.
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Same create-if-null then construct sequence for stCSResResetCommExp. For example, a null
		/// field gets a new CSResResetCommExp, and its construct() result comes back as is, whether
		/// TDR_NO_ERROR or a failure code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResResetCommExp(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResResetCommExp == null)
			{
				obj.stCSResResetCommExp = new CSResResetCommExp();
			}
			// construct() is the only source of this method's return value.
			enErrorType = obj.stCSResResetCommExp.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Creates stCSReqSummonVoiceRoom only when absent. A second call on the same body, with
		/// nothing clearing the field in between, finds it set and does not allocate again, but it
		/// does run construct() again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSummonVoiceRoom(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSummonVoiceRoom == null)
			{
				// The new object is stored on the body before construct() runs, so the field stays
				// set even when construct() then returns an error.
				obj.stCSReqSummonVoiceRoom = new CSReqSummonVoiceRoom();
			}
			enErrorType = obj.stCSReqSummonVoiceRoom.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGetSummonVoiceRoomCD. A failing construct() leaves the instance in the
		/// field and passes the failure code up unchanged; the assignment is not undone.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetSummonVoiceRoomCD(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetSummonVoiceRoomCD == null)
			{
				obj.stCSReqGetSummonVoiceRoomCD = new CSReqGetSummonVoiceRoomCD();
			}
			enErrorType = obj.stCSReqGetSummonVoiceRoomCD.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResGetSummonVoiceRoomCD. Apart from possibly assigning this one field, the
		/// only effects are those of construct() on the instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetSummonVoiceRoomCD(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetSummonVoiceRoomCD == null)
			{
				obj.stCSResGetSummonVoiceRoomCD = new CSResGetSummonVoiceRoomCD();
			}
			enErrorType = obj.stCSResGetSummonVoiceRoomCD.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqChangeVoiceRoomModel. As a static method it works only through the obj
		/// argument and reads no other member of the body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqChangeVoiceRoomModel(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeVoiceRoomModel == null)
			{
				obj.stCSReqChangeVoiceRoomModel = new CSReqChangeVoiceRoomModel();
			}
			enErrorType = obj.stCSReqChangeVoiceRoomModel.construct();
			// The early return and the final return carry the same variable, so the caller sees
			// construct()'s result in either case.
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyVoiceRoomMicStatus: a null field gets a new
		/// CSNotifyVoiceRoomMicStatus, then construct() is called and its code returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyVoiceRoomMicStatus(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyVoiceRoomMicStatus == null)
			{
				obj.stCSNotifyVoiceRoomMicStatus = new CSNotifyVoiceRoomMicStatus();
			}
			enErrorType = obj.stCSNotifyVoiceRoomMicStatus.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGetVoiceRoomModel. The other members of obj are neither read nor changed
		/// here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetVoiceRoomModel(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetVoiceRoomModel == null)
			{
				obj.stCSReqGetVoiceRoomModel = new CSReqGetVoiceRoomModel();
			}
			enErrorType = obj.stCSReqGetVoiceRoomModel.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResGetVoiceRoomModel. With the field already populated, the assignment is
		/// skipped and construct() runs on the existing object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetVoiceRoomModel(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetVoiceRoomModel == null)
			{
				obj.stCSResGetVoiceRoomModel = new CSResGetVoiceRoomModel();
			}
			enErrorType = obj.stCSResGetVoiceRoomModel.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqTalkToBeauty. Because the helper is private, only code inside CSMsgBody
		/// can call it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTalkToBeauty(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTalkToBeauty == null)
			{
				// This is the only allocation in the method, and it happens at most once per call.
				obj.stCSReqTalkToBeauty = new CSReqTalkToBeauty();
			}
			enErrorType = obj.stCSReqTalkToBeauty.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResTalkToBeauty. The returned TdrError.ErrorType is construct()'s own value,
		/// never translated or combined with another code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResTalkToBeauty(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTalkToBeauty == null)
			{
				obj.stCSResTalkToBeauty = new CSResTalkToBeauty();
			}
			enErrorType = obj.stCSResTalkToBeauty.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyServerAntiData with the same create-if-null then construct sequence.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyServerAntiData(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyServerAntiData == null)
			{
				obj.stCSNotifyServerAntiData = new CSNotifyServerAntiData();
			}
			enErrorType = obj.stCSNotifyServerAntiData.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyClientAntiData. A null obj throws NullReferenceException at the field
		/// read rather than yielding an error code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyClientAntiData(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClientAntiData == null)
			{
				obj.stCSNotifyClientAntiData = new CSNotifyClientAntiData();
			}
			enErrorType = obj.stCSNotifyClientAntiData.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyBeautySvrAccess. Nothing here catches exceptions, so any exception
		/// thrown by construct() propagates to the caller.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBeautySvrAccess(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautySvrAccess == null)
			{
				obj.stCSNotifyBeautySvrAccess = new CSNotifyBeautySvrAccess();
			}
			enErrorType = obj.stCSNotifyBeautySvrAccess.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyBeautyTalk. With a null field, the trace is: assign a new
		/// CSNotifyBeautyTalk, call construct(), return its code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBeautyTalk(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBeautyTalk == null)
			{
				obj.stCSNotifyBeautyTalk = new CSNotifyBeautyTalk();
			}
			// construct() runs whether the instance was just created or was already present.
			enErrorType = obj.stCSNotifyBeautyTalk.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyCommExp. Each call leaves the field non-null unless an exception
		/// escapes before or during the assignment.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCommExp(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCommExp == null)
			{
				obj.stCSNotifyCommExp = new CSNotifyCommExp();
			}
			enErrorType = obj.stCSNotifyCommExp.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles the search request field below the same way: create it when null, then construct
		/// it and return the result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSearchQQMusic(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSearchQQMusic == null)
			{
				obj.stCSReqSearchQQMusic = new CSReqSearchQQMusic();
			}
			// A failure here is reported only through the returned code; the field still holds the
			// instance.
			enErrorType = obj.stCSReqSearchQQMusic.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles the search response field below. Error codes flow back unchanged, so callers
		/// compare against TDR_NO_ERROR to detect failure.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSearchQQMusic(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSearchQQMusic == null)
			{
				obj.stCSResSearchQQMusic = new CSResSearchQQMusic();
			}
			enErrorType = obj.stCSResSearchQQMusic.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles the URL request field below. It is independent of the search helpers above and
		/// may run before or after them.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetQQMusicUrl(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetQQMusicUrl == null)
			{
				obj.stCSReqGetQQMusicUrl = new CSReqGetQQMusicUrl();
			}
			enErrorType = obj.stCSReqGetQQMusicUrl.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles the URL response field below with the same lazy creation and construct() call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetQQMusicUrl(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetQQMusicUrl == null)
			{
				obj.stCSResGetQQMusicUrl = new CSResGetQQMusicUrl();
			}
			enErrorType = obj.stCSResGetQQMusicUrl.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGetTitleList. For example, when the field is non-null and construct()
		/// returns TDR_NO_ERROR, nothing is allocated and TDR_NO_ERROR is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetTitleList(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetTitleList == null)
			{
				obj.stCSReqGetTitleList = new CSReqGetTitleList();
			}
			enErrorType = obj.stCSReqGetTitleList.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResGetTitleList. When construct() fails, that exact failure code is returned
		/// and the instance stays in place.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetTitleList(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetTitleList == null)
			{
				obj.stCSResGetTitleList = new CSResGetTitleList();
			}
			enErrorType = obj.stCSResGetTitleList.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqActivateTitle in the same null-check, construct, return order.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqActivateTitle(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqActivateTitle == null)
			{
				obj.stCSReqActivateTitle = new CSReqActivateTitle();
			}
			enErrorType = obj.stCSReqActivateTitle.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResActivateTitle. The field's type matches the type created here, so the
		/// assignment needs no conversion.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResActivateTitle(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResActivateTitle == null)
			{
				obj.stCSResActivateTitle = new CSResActivateTitle();
			}
			enErrorType = obj.stCSResActivateTitle.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqReadNewTitle. Only this field is touched; any other member of obj may
		/// still be null afterwards.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqReadNewTitle(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqReadNewTitle == null)
			{
				obj.stCSReqReadNewTitle = new CSReqReadNewTitle();
			}
			enErrorType = obj.stCSReqReadNewTitle.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyNewTitle. The returned code is the sole indicator of success, because
		/// nothing else is written back to obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyNewTitle(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNewTitle == null)
			{
				obj.stCSNotifyNewTitle = new CSNotifyNewTitle();
			}
			enErrorType = obj.stCSNotifyNewTitle.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGetTitleTotalPower by creating it when null, then constructing it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetTitleTotalPower(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetTitleTotalPower == null)
			{
				obj.stCSReqGetTitleTotalPower = new CSReqGetTitleTotalPower();
			}
			enErrorType = obj.stCSReqGetTitleTotalPower.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSRspGetTitleTotalPower, the counterpart field using the Rsp spelling, which
		/// matches the member name used on obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspGetTitleTotalPower(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetTitleTotalPower == null)
			{
				obj.stCSRspGetTitleTotalPower = new CSRspGetTitleTotalPower();
			}
			enErrorType = obj.stCSRspGetTitleTotalPower.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSRequestAcceptTask. A null field is replaced with a new CSRequestAcceptTask
		/// before construct() is called on it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRequestAcceptTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRequestAcceptTask == null)
			{
				obj.stCSRequestAcceptTask = new CSRequestAcceptTask();
			}
			enErrorType = obj.stCSRequestAcceptTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResponseAcceptTask. The method returns whatever construct() reported, with
		/// no further check.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResponseAcceptTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResponseAcceptTask == null)
			{
				obj.stCSResponseAcceptTask = new CSResponseAcceptTask();
			}
			enErrorType = obj.stCSResponseAcceptTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSRequestCommitTask. Repeating the call on a populated body reuses the same
		/// instance each time.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRequestCommitTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRequestCommitTask == null)
			{
				obj.stCSRequestCommitTask = new CSRequestCommitTask();
			}
			enErrorType = obj.stCSRequestCommitTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResponseCommitTask in the same create-if-null then construct pattern.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResponseCommitTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResponseCommitTask == null)
			{
				obj.stCSResponseCommitTask = new CSResponseCommitTask();
			}
			enErrorType = obj.stCSResponseCommitTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyTaskInfo. The null test is the only branch that decides whether an
		/// allocation happens.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyTaskInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyTaskInfo == null)
			{
				obj.stCSNotifyTaskInfo = new CSNotifyTaskInfo();
			}
			enErrorType = obj.stCSNotifyTaskInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSUpdateTaskInfo. construct() is called exactly once per call of this method.
		/// </summary>
		private static TdrError.ErrorType construct_stCSUpdateTaskInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSUpdateTaskInfo == null)
			{
				obj.stCSUpdateTaskInfo = new CSUpdateTaskInfo();
			}
			enErrorType = obj.stCSUpdateTaskInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqMianZuoTask. A null field gets a fresh CSReqMianZuoTask; a set field is
		/// left as is and only constructed.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqMianZuoTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMianZuoTask == null)
			{
				obj.stCSReqMianZuoTask = new CSReqMianZuoTask();
			}
			enErrorType = obj.stCSReqMianZuoTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResMianZuoTask. If construct() returns a failure code, the early return
		/// hands that same code back.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResMianZuoTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMianZuoTask == null)
			{
				obj.stCSResMianZuoTask = new CSResMianZuoTask();
			}
			enErrorType = obj.stCSResMianZuoTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqExtraAcceptTask. It touches no task fields other than this one.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqExtraAcceptTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqExtraAcceptTask == null)
			{
				obj.stCSReqExtraAcceptTask = new CSReqExtraAcceptTask();
			}
			enErrorType = obj.stCSReqExtraAcceptTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqChangeJiMao by ensuring the field exists and then constructing it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqChangeJiMao(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeJiMao == null)
			{
				obj.stCSReqChangeJiMao = new CSReqChangeJiMao();
			}
			enErrorType = obj.stCSReqChangeJiMao.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResChangeJiMao. The caller receives TDR_NO_ERROR only when construct()
		/// itself reported TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResChangeJiMao(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChangeJiMao == null)
			{
				obj.stCSResChangeJiMao = new CSResChangeJiMao();
			}
			enErrorType = obj.stCSResChangeJiMao.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyJiMaoBegin. This is separate from stCSNotifyJiMaoBeginTime further
		/// down, which has its own helper and field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyJiMaoBegin(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJiMaoBegin == null)
			{
				obj.stCSNotifyJiMaoBegin = new CSNotifyJiMaoBegin();
			}
			enErrorType = obj.stCSNotifyJiMaoBegin.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyEscortTaskInfo with lazy creation followed by construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyEscortTaskInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyEscortTaskInfo == null)
			{
				obj.stCSNotifyEscortTaskInfo = new CSNotifyEscortTaskInfo();
			}
			enErrorType = obj.stCSNotifyEscortTaskInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyTaskTickerInfo. Once assigned here, the instance stays on obj for
		/// later use of the body.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyTaskTickerInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyTaskTickerInfo == null)
			{
				obj.stCSNotifyTaskTickerInfo = new CSNotifyTaskTickerInfo();
			}
			enErrorType = obj.stCSNotifyTaskTickerInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyChangeJiMaoColor in the same way as the other JiMao helpers, each of
		/// which has its own field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyChangeJiMaoColor(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyChangeJiMaoColor == null)
			{
				obj.stCSNotifyChangeJiMaoColor = new CSNotifyChangeJiMaoColor();
			}
			enErrorType = obj.stCSNotifyChangeJiMaoColor.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyHuangBangInfo. With a null field, the trace is: allocate, store on
		/// obj, construct, return the code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyHuangBangInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHuangBangInfo == null)
			{
				obj.stCSNotifyHuangBangInfo = new CSNotifyHuangBangInfo();
			}
			enErrorType = obj.stCSNotifyHuangBangInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGetHuangBangTask. construct() is called on the field's instance, not on a
		/// local copy of the reference.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetHuangBangTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetHuangBangTask == null)
			{
				obj.stCSReqGetHuangBangTask = new CSReqGetHuangBangTask();
			}
			enErrorType = obj.stCSReqGetHuangBangTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResGetHuangBangTask. A failure from construct() stops nothing else here,
		/// because it is the last step before returning.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetHuangBangTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetHuangBangTask == null)
			{
				obj.stCSResGetHuangBangTask = new CSResGetHuangBangTask();
			}
			enErrorType = obj.stCSResGetHuangBangTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqHuangBangToPurple with the shared create-if-null then construct sequence.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqHuangBangToPurple(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqHuangBangToPurple == null)
			{
				obj.stCSReqHuangBangToPurple = new CSReqHuangBangToPurple();
			}
			enErrorType = obj.stCSReqHuangBangToPurple.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResHuangBangToPurple. Its result depends only on this field's construct()
		/// outcome.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResHuangBangToPurple(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResHuangBangToPurple == null)
			{
				obj.stCSResHuangBangToPurple = new CSResHuangBangToPurple();
			}
			enErrorType = obj.stCSResHuangBangToPurple.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGiveUpTask. A populated field is constructed again rather than replaced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGiveUpTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGiveUpTask == null)
			{
				obj.stCSReqGiveUpTask = new CSReqGiveUpTask();
			}
			enErrorType = obj.stCSReqGiveUpTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyLiXianExpInfo, creating a CSNotifyLiXianExpInfo when the field is
		/// null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyLiXianExpInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLiXianExpInfo == null)
			{
				obj.stCSNotifyLiXianExpInfo = new CSNotifyLiXianExpInfo();
			}
			enErrorType = obj.stCSNotifyLiXianExpInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGetLiXianExp, which is independent of the notify field above.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetLiXianExp(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetLiXianExp == null)
			{
				obj.stCSReqGetLiXianExp = new CSReqGetLiXianExp();
			}
			enErrorType = obj.stCSReqGetLiXianExp.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResGetLiXianExp. Both return statements pass back construct()'s code
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetLiXianExp(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetLiXianExp == null)
			{
				obj.stCSResGetLiXianExp = new CSResGetLiXianExp();
			}
			enErrorType = obj.stCSResGetLiXianExp.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqNpcTalk. A null obj throws at this field's read, before anything is
		/// allocated.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqNpcTalk(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqNpcTalk == null)
			{
				obj.stCSReqNpcTalk = new CSReqNpcTalk();
			}
			enErrorType = obj.stCSReqNpcTalk.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyJiMaoBeginTime, a different member from stCSNotifyJiMaoBegin, with its
		/// own type.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyJiMaoBeginTime(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJiMaoBeginTime == null)
			{
				obj.stCSNotifyJiMaoBeginTime = new CSNotifyJiMaoBeginTime();
			}
			enErrorType = obj.stCSNotifyJiMaoBeginTime.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyZhouYouInfo by lazy creation then construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyZhouYouInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyZhouYouInfo == null)
			{
				obj.stCSNotifyZhouYouInfo = new CSNotifyZhouYouInfo();
			}
			enErrorType = obj.stCSNotifyZhouYouInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyGetZhouYouTask. Only this field changes, and only from null to a new
		/// instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyGetZhouYouTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGetZhouYouTask == null)
			{
				obj.stCSNotifyGetZhouYouTask = new CSNotifyGetZhouYouTask();
			}
			enErrorType = obj.stCSNotifyGetZhouYouTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqGetZhouYouTask, the request member that sits alongside the notify member
		/// above.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetZhouYouTask(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetZhouYouTask == null)
			{
				obj.stCSReqGetZhouYouTask = new CSReqGetZhouYouTask();
			}
			enErrorType = obj.stCSReqGetZhouYouTask.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqBirdFly. The null check must precede construct() to avoid a
		/// NullReferenceException.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBirdFly(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBirdFly == null)
			{
				obj.stCSReqBirdFly = new CSReqBirdFly();
			}
			enErrorType = obj.stCSReqBirdFly.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqSynBirdFly, which has its own field and type separate from
		/// stCSReqBirdFly.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSynBirdFly(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSynBirdFly == null)
			{
				obj.stCSReqSynBirdFly = new CSReqSynBirdFly();
			}
			enErrorType = obj.stCSReqSynBirdFly.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyBirdFly. Any non-success code from construct() is returned at once.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBirdFly(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBirdFly == null)
			{
				obj.stCSNotifyBirdFly = new CSNotifyBirdFly();
			}
			enErrorType = obj.stCSNotifyBirdFly.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqTaoFaInfo. A null field gets a new CSReqTaoFaInfo before construct()
		/// runs.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTaoFaInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTaoFaInfo == null)
			{
				obj.stCSReqTaoFaInfo = new CSReqTaoFaInfo();
			}
			enErrorType = obj.stCSReqTaoFaInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSNotifyTaoFaInfo. Calling it repeatedly keeps one instance and re-runs
		/// construct() each time.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyTaoFaInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyTaoFaInfo == null)
			{
				obj.stCSNotifyTaoFaInfo = new CSNotifyTaoFaInfo();
			}
			enErrorType = obj.stCSNotifyTaoFaInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResTaoFaInfo with the same create-if-null then construct sequence.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResTaoFaInfo(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTaoFaInfo == null)
			{
				obj.stCSResTaoFaInfo = new CSResTaoFaInfo();
			}
			enErrorType = obj.stCSResTaoFaInfo.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqTaoFaToPurple, returning construct()'s code without change.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTaoFaToPurple(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTaoFaToPurple == null)
			{
				obj.stCSReqTaoFaToPurple = new CSReqTaoFaToPurple();
			}
			enErrorType = obj.stCSReqTaoFaToPurple.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResTaoFaToPurple. The assignment survives a failing construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSResTaoFaToPurple(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTaoFaToPurple == null)
			{
				obj.stCSResTaoFaToPurple = new CSResTaoFaToPurple();
			}
			enErrorType = obj.stCSResTaoFaToPurple.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqTaoFaAward. With a populated field and a successful construct(),
		/// TDR_NO_ERROR is returned and nothing is allocated.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqTaoFaAward(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqTaoFaAward == null)
			{
				obj.stCSReqTaoFaAward = new CSReqTaoFaAward();
			}
			enErrorType = obj.stCSReqTaoFaAward.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSResTaoFaAward. Its early return on failure and its final return yield the
		/// same value.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResTaoFaAward(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResTaoFaAward == null)
			{
				obj.stCSResTaoFaAward = new CSResTaoFaAward();
			}
			enErrorType = obj.stCSResTaoFaAward.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}

		/// <summary>
		/// Handles stCSReqAcceptTaoFa: the field is created when null, then constructed, and
		/// construct()'s code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAcceptTaoFa(CSMsgBody obj)
		{
			TdrError.ErrorType enErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAcceptTaoFa == null)
			{
				obj.stCSReqAcceptTaoFa = new CSReqAcceptTaoFa();
			}
			// Like every helper here, this call runs on the instance the field now holds, so it
			// can never be null at this point.
			enErrorType = obj.stCSReqAcceptTaoFa.construct();
			if (enErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return enErrorType;
			}
			return enErrorType;
		}
	}
}
