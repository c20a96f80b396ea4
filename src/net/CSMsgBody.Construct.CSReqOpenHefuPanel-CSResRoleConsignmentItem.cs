/*
 * Supplies, for a run of CSMsgBody members, a private static helper that makes sure one member
 * object exists and then runs that object's own construct step. Every helper shown follows the
 * same path. It reads the member from the body passed in, creates an instance with the
 * parameterless constructor when the member is null, and calls construct on it. Any code other
 * than TDR_NO_ERROR goes straight back to the caller. The helpers keep no state beyond the body
 * they are given, and each touches only its one named member. Because a helper returns early on
 * error without clearing the member, a body can be left holding a freshly created member whose
 * construct step failed.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Ensures stCSReqOpenHefuPanel exists on obj, then runs its construct. Returns that call's
		/// error code, or TDR_NO_ERROR when it succeeds.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqOpenHefuPanel(CSMsgBody obj)
		{
			// result starts as TDR_NO_ERROR, but the construct call below overwrites it before it
			// is ever read, so this starting value never reaches the caller.
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A null member is the first-use case. An existing member is kept as is, so construct
			// runs again on the same object that other code may already reference.
			if (obj.stCSReqOpenHefuPanel == null)
			{
				obj.stCSReqOpenHefuPanel = new CSReqOpenHefuPanel();
			}
			// Assigning inside the condition lets a failing code be returned unchanged. On
			// failure, the object created above stays assigned to the member.
			if ((result = obj.stCSReqOpenHefuPanel.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// This line is reached only when construct reported TDR_NO_ERROR, so returning the
			// literal here is the same as returning result.
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Example for stCSResOpenHefuPanel: on a fresh body where this member is null, a new
		/// CSResOpenHefuPanel is stored. If its construct then returns TDR_NO_ERROR, the method
		/// returns TDR_NO_ERROR and the member stays set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResOpenHefuPanel(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// obj is dereferenced here without a check, so a null body throws
			// NullReferenceException instead of yielding an error code.
			if (obj.stCSResOpenHefuPanel == null)
			{
				obj.stCSResOpenHefuPanel = new CSResOpenHefuPanel();
			}
			if ((result = obj.stCSResOpenHefuPanel.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Handles stCSReqGetHefuAward. Calling it twice on one body allocates only on the first
		/// call; the second call sees a non-null member and only repeats construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetHefuAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetHefuAward == null)
			{
				obj.stCSReqGetHefuAward = new CSReqGetHefuAward();
			}
			// If construct returns some error E, E is returned at once. The member keeps the new
			// or existing instance, and nothing is rolled back.
			if ((result = obj.stCSReqGetHefuAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResGetHefuAward, the allocation must come before construct, because calling
		/// construct on a null member would throw instead of returning an error code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetHefuAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetHefuAward == null)
			{
				obj.stCSResGetHefuAward = new CSResGetHefuAward();
			}
			if ((result = obj.stCSResGetHefuAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqStartFightPowerAwardInfo only. No other member of obj is read or written
		/// here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqStartFightPowerAwardInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqStartFightPowerAwardInfo == null)
			{
				obj.stCSReqStartFightPowerAwardInfo = new CSReqStartFightPowerAwardInfo();
			}
			if ((result = obj.stCSReqStartFightPowerAwardInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Static helper for stCSResStartFightPowerAwardInfo that holds no state of its own. Its
		/// outcome depends only on the member's current value in obj and on that member's construct
		/// result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResStartFightPowerAwardInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResStartFightPowerAwardInfo == null)
			{
				obj.stCSResStartFightPowerAwardInfo = new CSResStartFightPowerAwardInfo();
			}
			if ((result = obj.stCSResStartFightPowerAwardInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSReqGetStartFightPowerAward, a null member gets a new instance and a non-null one
		/// is reused. Either way, construct decides the return value.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetStartFightPowerAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetStartFightPowerAward == null)
			{
				obj.stCSReqGetStartFightPowerAward = new CSReqGetStartFightPowerAward();
			}
			// An error here leaves obj with a non-null stCSReqGetStartFightPowerAward, so a retry
			// skips allocation and calls construct on that same instance.
			if ((result = obj.stCSReqGetStartFightPowerAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Mirrors the request helper above for stCSResGetStartFightPowerAward. The error code from
		/// construct is passed through without being mapped to another value.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetStartFightPowerAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetStartFightPowerAward == null)
			{
				obj.stCSResGetStartFightPowerAward = new CSResGetStartFightPowerAward();
			}
			if ((result = obj.stCSResGetStartFightPowerAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSNotifyFuncGuideInfo is present and constructed. Trace: the member is null, a
		/// new object is stored, construct returns TDR_NO_ERROR, so the method returns TDR_NO_ERROR
		/// and obj holds the new object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFuncGuideInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFuncGuideInfo == null)
			{
				obj.stCSNotifyFuncGuideInfo = new CSNotifyFuncGuideInfo();
			}
			if ((result = obj.stCSNotifyFuncGuideInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSReqFuncGuideConfirm, the only outcomes are the construct result or TDR_NO_ERROR;
		/// the method produces no error code of its own.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFuncGuideConfirm(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFuncGuideConfirm == null)
			{
				obj.stCSReqFuncGuideConfirm = new CSReqFuncGuideConfirm();
			}
			if ((result = obj.stCSReqFuncGuideConfirm.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResFuncGuideConfirm, an existing member object is never swapped for a new one,
		/// only constructed again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFuncGuideConfirm(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFuncGuideConfirm == null)
			{
				obj.stCSResFuncGuideConfirm = new CSResFuncGuideConfirm();
			}
			if ((result = obj.stCSResFuncGuideConfirm.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqFightPowerUpgradeInfo. The return value is the single construct result,
		/// so a caller can stop on any value other than TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFightPowerUpgradeInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFightPowerUpgradeInfo == null)
			{
				obj.stCSReqFightPowerUpgradeInfo = new CSReqFightPowerUpgradeInfo();
			}
			if ((result = obj.stCSReqFightPowerUpgradeInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResFightPowerUpgradeInfo, when the member is already set no allocation happens,
		/// and the result is whatever construct reports for the existing object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFightPowerUpgradeInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFightPowerUpgradeInfo == null)
			{
				obj.stCSResFightPowerUpgradeInfo = new CSResFightPowerUpgradeInfo();
			}
			if ((result = obj.stCSResFightPowerUpgradeInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSReqGetFightPowerUpgradeAward, the null check guards only the member; obj itself
		/// must already be non-null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFightPowerUpgradeAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFightPowerUpgradeAward == null)
			{
				obj.stCSReqGetFightPowerUpgradeAward = new CSReqGetFightPowerUpgradeAward();
			}
			// Failure example: if construct returns an error code E, the method returns E
			// immediately and the body keeps the created instance.
			if ((result = obj.stCSReqGetFightPowerUpgradeAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// stCSResGetFightPowerUpgradeAward follows the same create-if-null, construct,
		/// pass-through-error order. Swapping the first two steps would call construct on null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetFightPowerUpgradeAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetFightPowerUpgradeAward == null)
			{
				obj.stCSResGetFightPowerUpgradeAward = new CSResGetFightPowerUpgradeAward();
			}
			if ((result = obj.stCSResGetFightPowerUpgradeAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSReqAddGuideRecord exists and is constructed. The starting value of result is
		/// overwritten before use.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAddGuideRecord(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAddGuideRecord == null)
			{
				obj.stCSReqAddGuideRecord = new CSReqAddGuideRecord();
			}
			if ((result = obj.stCSReqAddGuideRecord.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResAddGuideRecord, a second call on the same body allocates nothing and reruns
		/// construct on the object from the first call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResAddGuideRecord(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAddGuideRecord == null)
			{
				obj.stCSResAddGuideRecord = new CSResAddGuideRecord();
			}
			if ((result = obj.stCSResAddGuideRecord.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqGetGuideRecord. The success path and the error path differ only in the
		/// returned code, since the member is non-null after either.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetGuideRecord(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetGuideRecord == null)
			{
				obj.stCSReqGetGuideRecord = new CSReqGetGuideRecord();
			}
			if ((result = obj.stCSReqGetGuideRecord.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResGetGuideRecord, obj is the only input: the helper reads its one member, may
		/// assign it, and reports construct's code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetGuideRecord(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetGuideRecord == null)
			{
				obj.stCSResGetGuideRecord = new CSResGetGuideRecord();
			}
			if ((result = obj.stCSResGetGuideRecord.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsGetRelaRankInfoReq, a body that arrives with this member null leaves with a
		/// new CSSnsGetRelaRankInfoReq, whatever construct returns.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsGetRelaRankInfoReq(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsGetRelaRankInfoReq == null)
			{
				obj.stCSSnsGetRelaRankInfoReq = new CSSnsGetRelaRankInfoReq();
			}
			// Returning here skips the final line, so a non-TDR_NO_ERROR value from construct
			// reaches the caller exactly as produced.
			if ((result = obj.stCSSnsGetRelaRankInfoReq.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsGetRelaRankInfoRes, reusing an existing member means this method does not
		/// clear state already on it; only construct could change that state.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsGetRelaRankInfoRes(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsGetRelaRankInfoRes == null)
			{
				obj.stCSSnsGetRelaRankInfoRes = new CSSnsGetRelaRankInfoRes();
			}
			if ((result = obj.stCSSnsGetRelaRankInfoRes.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Handles stCSSnsSendGiftReq. It reports errors only through the returned code and raises
		/// nothing itself beyond what a null obj causes.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsSendGiftReq(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsSendGiftReq == null)
			{
				obj.stCSSnsSendGiftReq = new CSSnsSendGiftReq();
			}
			if ((result = obj.stCSSnsSendGiftReq.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsNotifyReceiveAllGiftInfo, the returned code comes from construct alone,
		/// because the allocation step has no failure code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifyReceiveAllGiftInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyReceiveAllGiftInfo == null)
			{
				obj.stCSSnsNotifyReceiveAllGiftInfo = new CSSnsNotifyReceiveAllGiftInfo();
			}
			if ((result = obj.stCSSnsNotifyReceiveAllGiftInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Trace for stCSSnsGetGiftReq with an existing member: no new object is made, construct
		/// returns TDR_NO_ERROR, and the method returns TDR_NO_ERROR with the same reference still
		/// in obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsGetGiftReq(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsGetGiftReq == null)
			{
				obj.stCSSnsGetGiftReq = new CSSnsGetGiftReq();
			}
			if ((result = obj.stCSSnsGetGiftReq.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsNotifyReceiveOneGiftInfo, every path that returns leaves the member non-null,
		/// whether it succeeds or fails.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifyReceiveOneGiftInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyReceiveOneGiftInfo == null)
			{
				obj.stCSSnsNotifyReceiveOneGiftInfo = new CSSnsNotifyReceiveOneGiftInfo();
			}
			if ((result = obj.stCSSnsNotifyReceiveOneGiftInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsNotifySendAllGiftInfo, result only carries construct's code out of the
		/// condition. Returning it on either path would have the same effect.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifySendAllGiftInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifySendAllGiftInfo == null)
			{
				obj.stCSSnsNotifySendAllGiftInfo = new CSSnsNotifySendAllGiftInfo();
			}
			if ((result = obj.stCSSnsNotifySendAllGiftInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsNotifySendOneGiftInfo, create-if-null keeps an object the caller stored
		/// earlier rather than overwriting it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifySendOneGiftInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifySendOneGiftInfo == null)
			{
				obj.stCSSnsNotifySendOneGiftInfo = new CSSnsNotifySendOneGiftInfo();
			}
			if ((result = obj.stCSSnsNotifySendOneGiftInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSSnsNotifyQQVipInfo exists and is constructed. A failing construct still
		/// leaves the member assigned, so a null check cannot tell success from failure; callers
		/// must read the returned code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifyQQVipInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyQQVipInfo == null)
			{
				obj.stCSSnsNotifyQQVipInfo = new CSSnsNotifyQQVipInfo();
			}
			if ((result = obj.stCSSnsNotifyQQVipInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsNotifyGameCenterInfo, the new instance is stored in obj before construct
		/// runs, so construct's outcome does not decide whether it is kept.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifyGameCenterInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyGameCenterInfo == null)
			{
				obj.stCSSnsNotifyGameCenterInfo = new CSSnsNotifyGameCenterInfo();
			}
			if ((result = obj.stCSSnsNotifyGameCenterInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsNotifyJoinVipAwardInfo, only one call can produce a code other than
		/// TDR_NO_ERROR, and that code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifyJoinVipAwardInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyJoinVipAwardInfo == null)
			{
				obj.stCSSnsNotifyJoinVipAwardInfo = new CSSnsNotifyJoinVipAwardInfo();
			}
			if ((result = obj.stCSSnsNotifyJoinVipAwardInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSSnsReqGetJoinVipAward with the same null-then-construct sequence, returning
		/// construct's code on failure.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsReqGetJoinVipAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqGetJoinVipAward == null)
			{
				obj.stCSSnsReqGetJoinVipAward = new CSSnsReqGetJoinVipAward();
			}
			if ((result = obj.stCSSnsReqGetJoinVipAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsResGetJoinVipAward, an already populated member is passed to construct as it
		/// stands, without a new allocation.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsResGetJoinVipAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResGetJoinVipAward == null)
			{
				obj.stCSSnsResGetJoinVipAward = new CSSnsResGetJoinVipAward();
			}
			if ((result = obj.stCSSnsResGetJoinVipAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSReportStartGameCenterFlag exists. Example: with the member null and
		/// construct returning an error E, obj ends with a new CSReportStartGameCenterFlag and the
		/// method returns E.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReportStartGameCenterFlag(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReportStartGameCenterFlag == null)
			{
				obj.stCSReportStartGameCenterFlag = new CSReportStartGameCenterFlag();
			}
			if ((result = obj.stCSReportStartGameCenterFlag.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSXinYueNotifyMarkDot, the member is allocated lazily, on the first call that
		/// finds it null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSXinYueNotifyMarkDot(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSXinYueNotifyMarkDot == null)
			{
				obj.stCSXinYueNotifyMarkDot = new CSXinYueNotifyMarkDot();
			}
			if ((result = obj.stCSXinYueNotifyMarkDot.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSReqClickXinYueDot, the result is TDR_NO_ERROR only when construct on the member
		/// returned TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqClickXinYueDot(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqClickXinYueDot == null)
			{
				obj.stCSReqClickXinYueDot = new CSReqClickXinYueDot();
			}
			if ((result = obj.stCSReqClickXinYueDot.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSSnsNotifyTodayReceiveGiftCntInfo. Nothing beyond this one member of obj is
		/// affected by the call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifyTodayReceiveGiftCntInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyTodayReceiveGiftCntInfo == null)
			{
				obj.stCSSnsNotifyTodayReceiveGiftCntInfo = new CSSnsNotifyTodayReceiveGiftCntInfo();
			}
			if ((result = obj.stCSSnsNotifyTodayReceiveGiftCntInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsReqGetLossFriendList, the helper is safe to call again in the sense that a
		/// second call makes no second allocation; construct still runs each time.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsReqGetLossFriendList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqGetLossFriendList == null)
			{
				obj.stCSSnsReqGetLossFriendList = new CSSnsReqGetLossFriendList();
			}
			if ((result = obj.stCSSnsReqGetLossFriendList.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsResGetLossFriendList, construct's error code is returned verbatim, and the
		/// member remains assigned afterwards.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsResGetLossFriendList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResGetLossFriendList == null)
			{
				obj.stCSSnsResGetLossFriendList = new CSSnsResGetLossFriendList();
			}
			if ((result = obj.stCSSnsResGetLossFriendList.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSSnsReqSendRecallInvitation is allocated, then defers to its construct for
		/// the result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsReqSendRecallInvitation(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqSendRecallInvitation == null)
			{
				obj.stCSSnsReqSendRecallInvitation = new CSSnsReqSendRecallInvitation();
			}
			if ((result = obj.stCSSnsReqSendRecallInvitation.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsResSendRecallInvitation, a null member gets a parameterless-constructed
		/// instance before construct runs.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsResSendRecallInvitation(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResSendRecallInvitation == null)
			{
				obj.stCSSnsResSendRecallInvitation = new CSSnsResSendRecallInvitation();
			}
			if ((result = obj.stCSSnsResSendRecallInvitation.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSSnsReqGetRecallAward. Early return on error means the final TDR_NO_ERROR
		/// line runs only after a successful construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsReqGetRecallAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsReqGetRecallAward == null)
			{
				obj.stCSSnsReqGetRecallAward = new CSSnsReqGetRecallAward();
			}
			if ((result = obj.stCSSnsReqGetRecallAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSSnsResGetRecallAward, reuse of a non-null member keeps that object's identity
		/// across calls.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsResGetRecallAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsResGetRecallAward == null)
			{
				obj.stCSSnsResGetRecallAward = new CSSnsResGetRecallAward();
			}
			if ((result = obj.stCSSnsResGetRecallAward.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSSnsNotifyLossFriendInfoUpdate exists and is constructed, with failure codes
		/// passed through unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSSnsNotifyLossFriendInfoUpdate(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSSnsNotifyLossFriendInfoUpdate == null)
			{
				obj.stCSSnsNotifyLossFriendInfoUpdate = new CSSnsNotifyLossFriendInfoUpdate();
			}
			if ((result = obj.stCSSnsNotifyLossFriendInfoUpdate.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSReqOpenMall, a body that already holds this member keeps it; construct is
		/// invoked on it again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqOpenMall(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenMall == null)
			{
				obj.stCSReqOpenMall = new CSReqOpenMall();
			}
			if ((result = obj.stCSReqOpenMall.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResOpenMall, the allocation happens before construct, so a failing construct
		/// still leaves a new object in obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResOpenMall(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenMall == null)
			{
				obj.stCSResOpenMall = new CSResOpenMall();
			}
			if ((result = obj.stCSResOpenMall.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqGetMallTabPage. The outcome is construct's code, or TDR_NO_ERROR when
		/// construct succeeds.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetMallTabPage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMallTabPage == null)
			{
				obj.stCSReqGetMallTabPage = new CSReqGetMallTabPage();
			}
			if ((result = obj.stCSReqGetMallTabPage.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResGetMallTabPage, result's initial value is never observed by the caller.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetMallTabPage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetMallTabPage == null)
			{
				obj.stCSResGetMallTabPage = new CSResGetMallTabPage();
			}
			if ((result = obj.stCSResGetMallTabPage.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSReqMallBuy exists, then returns the result of its construct step.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqMallBuy(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMallBuy == null)
			{
				obj.stCSReqMallBuy = new CSReqMallBuy();
			}
			if ((result = obj.stCSReqMallBuy.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResMallBuy, a second call on the same body reuses the member made by the first.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResMallBuy(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMallBuy == null)
			{
				obj.stCSResMallBuy = new CSResMallBuy();
			}
			if ((result = obj.stCSResMallBuy.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqOpenShop. A null obj throws at the member read before any allocation.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqOpenShop(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenShop == null)
			{
				obj.stCSReqOpenShop = new CSReqOpenShop();
			}
			if ((result = obj.stCSReqOpenShop.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResOpenShop, an error leaves the member set, so a retry calls construct on the
		/// same instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResOpenShop(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenShop == null)
			{
				obj.stCSResOpenShop = new CSResOpenShop();
			}
			if ((result = obj.stCSResOpenShop.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSReqGetShopTabPage is present, creating it only when the member is null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetShopTabPage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetShopTabPage == null)
			{
				obj.stCSReqGetShopTabPage = new CSReqGetShopTabPage();
			}
			if ((result = obj.stCSReqGetShopTabPage.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResGetShopTabPage, the returned code comes only from the member's construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetShopTabPage(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetShopTabPage == null)
			{
				obj.stCSResGetShopTabPage = new CSResGetShopTabPage();
			}
			if ((result = obj.stCSResGetShopTabPage.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqShopBuy, keeping any instance already stored in obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqShopBuy(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqShopBuy == null)
			{
				obj.stCSReqShopBuy = new CSReqShopBuy();
			}
			if ((result = obj.stCSReqShopBuy.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResShopBuy, any code other than TDR_NO_ERROR returns immediately, without
		/// further steps.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResShopBuy(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResShopBuy == null)
			{
				obj.stCSResShopBuy = new CSResShopBuy();
			}
			if ((result = obj.stCSResShopBuy.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSReqGetConsignmentAddInfo exists and is constructed, touching no other
		/// member.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetConsignmentAddInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetConsignmentAddInfo == null)
			{
				obj.stCSReqGetConsignmentAddInfo = new CSReqGetConsignmentAddInfo();
			}
			if ((result = obj.stCSReqGetConsignmentAddInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResGetConsignmentAddInfo, the new instance is stored before construct, so it
		/// stays even if construct fails.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetConsignmentAddInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetConsignmentAddInfo == null)
			{
				obj.stCSResGetConsignmentAddInfo = new CSResGetConsignmentAddInfo();
			}
			if ((result = obj.stCSResGetConsignmentAddInfo.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqAddConsignmentItem, reporting construct's code directly.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAddConsignmentItem(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAddConsignmentItem == null)
			{
				obj.stCSReqAddConsignmentItem = new CSReqAddConsignmentItem();
			}
			if ((result = obj.stCSReqAddConsignmentItem.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResAddConsignmentItem, a non-null member skips allocation and goes straight to
		/// construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResAddConsignmentItem(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResAddConsignmentItem == null)
			{
				obj.stCSResAddConsignmentItem = new CSResAddConsignmentItem();
			}
			if ((result = obj.stCSResAddConsignmentItem.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSReqFilterConsignmentList exists; the result is TDR_NO_ERROR only after a
		/// successful construct.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFilterConsignmentList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFilterConsignmentList == null)
			{
				obj.stCSReqFilterConsignmentList = new CSReqFilterConsignmentList();
			}
			if ((result = obj.stCSReqFilterConsignmentList.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResFilterConsignmentList, the helper leaves the member non-null on both the
		/// success and the error return.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFilterConsignmentList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFilterConsignmentList == null)
			{
				obj.stCSResFilterConsignmentList = new CSResFilterConsignmentList();
			}
			if ((result = obj.stCSResFilterConsignmentList.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Prepares stCSReqBuyConsignmentItem, allocating only on first use of this member.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBuyConsignmentItem(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyConsignmentItem == null)
			{
				obj.stCSReqBuyConsignmentItem = new CSReqBuyConsignmentItem();
			}
			if ((result = obj.stCSReqBuyConsignmentItem.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResBuyConsignmentItem, construct's failure code is passed back without
		/// translation.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResBuyConsignmentItem(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyConsignmentItem == null)
			{
				obj.stCSResBuyConsignmentItem = new CSResBuyConsignmentItem();
			}
			if ((result = obj.stCSResBuyConsignmentItem.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// Ensures stCSReqRoleConsignmentItem exists and runs its construct, returning that step's
		/// code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRoleConsignmentItem(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRoleConsignmentItem == null)
			{
				obj.stCSReqRoleConsignmentItem = new CSReqRoleConsignmentItem();
			}
			if ((result = obj.stCSReqRoleConsignmentItem.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// For stCSResRoleConsignmentItem, the sequence is the same as above: create if null,
		/// construct, then return the error or TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResRoleConsignmentItem(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRoleConsignmentItem == null)
			{
				obj.stCSResRoleConsignmentItem = new CSResRoleConsignmentItem();
			}
			if ((result = obj.stCSResRoleConsignmentItem.construct()) != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
	}
}
