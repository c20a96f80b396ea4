/*
 * Serializes one member of a CSMsgBody at a time. Each static pack_ method takes the body, a write
 * buffer by reference and a cut version, and first checks that its own st-prefixed member is set.
 * It then hands the byte writing to that member's own pack method. The methods share no state and
 * never call each other. The caller must populate the chosen member before invoking its helper. A
 * null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL without any nested pack call. Any other
 * code from the nested pack is passed back unchanged, and TDR_NO_ERROR means the member was
 * written.
 */
using System;
namespace net
{
using System;



public partial class CSMsgBody
{
		/// <summary>
		/// Packs obj.stCSNotifyQunYingBattleInfo. Every helper below follows the same steps with
		/// the same signature, so they can all be held in one delegate type.
		/// </summary>
		static TdrError.ErrorType pack_stCSNotifyQunYingBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		// ourRet starts as TDR_NO_ERROR, but it is overwritten by the nested pack result before it
		// is read. When the member is set, the caller therefore always sees that call's code.
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyQunYingBattleInfo == null)
		{
			// A null member stops here before this method touches destBuf. The caller gets the
			// null-field code, and the buffer holds exactly what it held on entry.
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		// destBuf is passed on by ref, so any change the nested pack makes to it reaches the
		// caller's variable. cutVer is forwarded as is; this method never inspects it.
		ourRet = obj.stCSNotifyQunYingBattleInfo.pack(ref destBuf, cutVer);
		// Any code other than TDR_NO_ERROR from the nested pack is returned at once, with no
		// wrapping or translation.
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		// This line is reached only when ourRet equals TDR_NO_ERROR, so success looks the same
		// from every helper in this class.
		return ourRet;
	}

	/// <summary>
	/// Same contract applied to stCSNotifyQunYingBattleEnd: a null member gives the null-field
	/// code; otherwise that member's own pack result is returned.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyQunYingBattleEnd(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyQunYingBattleEnd == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyQunYingBattleEnd.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyQunYingStartCountDown. Because the null check runs first, a missing member is
	/// reported without calling its pack, so this helper writes nothing in that case.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyQunYingStartCountDown(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyQunYingStartCountDown == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyQunYingStartCountDown.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Writes only stCSNotifyQunYingLianZhan into destBuf. Other members set on obj are not looked
	/// at by this helper.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyQunYingLianZhan(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyQunYingLianZhan == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyQunYingLianZhan.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// stCSReqQunYingTestPlay is packed with the caller's cutVer, which is not checked or adjusted
	/// here, only passed along.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqQunYingTestPlay(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqQunYingTestPlay == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqQunYingTestPlay.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyQunYingLeaveOption. When the member exists, the result is exactly the nested
	/// pack's code, whatever that code is.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyQunYingLeaveOption(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyQunYingLeaveOption == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyQunYingLeaveOption.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqQunYingLeave. The buffer position after a successful call depends solely
	/// on what that member's pack writes.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqQunYingLeave(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqQunYingLeave == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqQunYingLeave.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyDumpmanRevive. The obj argument must itself be non-null, since its field is
	/// read before any other step.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyDumpmanRevive(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyDumpmanRevive == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyDumpmanRevive.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqGetFreeFlow. Outcomes are TDR_NO_ERROR, the null-field code, or whatever error
	/// the member's pack reports.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqGetFreeFlow(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqGetFreeFlow == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqGetFreeFlow.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSResGetFreeFlow, paired by name with the request above but packed independently
	/// through its own field.
	/// </summary>
	static TdrError.ErrorType pack_stCSResGetFreeFlow(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSResGetFreeFlow == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSResGetFreeFlow.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSNotifyGameTargetInfo. A null field returns before ourRet is ever assigned
	/// from a pack call.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyGameTargetInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyGameTargetInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyGameTargetInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqGetGameTargetAward. The same destBuf reference flows straight through to the
	/// member's pack, with no copy made here.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqGetGameTargetAward(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqGetGameTargetAward == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqGetGameTargetAward.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqBuyGrowthFund. The helper adds no header or length of its own; every byte comes
	/// from the nested pack.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqBuyGrowthFund(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqBuyGrowthFund == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqBuyGrowthFund.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSResBuyGrowthFund. On failure the caller must treat destBuf as holding whatever the
	/// nested pack left in it.
	/// </summary>
	static TdrError.ErrorType pack_stCSResBuyGrowthFund(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSResBuyGrowthFund == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSResBuyGrowthFund.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqBuyNewYearFund. Setting this field is the precondition; nothing here
	/// creates a default instance.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqBuyNewYearFund(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqBuyNewYearFund == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqBuyNewYearFund.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqPresentNewYearFund. Both return paths after the pack call return ourRet, so the
	/// result equals the nested code.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqPresentNewYearFund(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqPresentNewYearFund == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqPresentNewYearFund.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqInviteEngage, passing the cut version unchanged so the member decides how to
	/// use it.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqInviteEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqInviteEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqInviteEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyAnswerEngage. A null field fails fast with the null-field code rather than
	/// throwing on the pack call.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyAnswerEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyAnswerEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyAnswerEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqOperateEngageRing. This helper holds no state between calls, so repeated
	/// calls for the same body each write again.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqOperateEngageRing(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqOperateEngageRing == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqOperateEngageRing.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyOperateEngageRing. The returned code is the only signal of success; nothing
	/// else is reported.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyOperateEngageRing(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyOperateEngageRing == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyOperateEngageRing.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqConfirmEngageReady. It reads only this field of obj and modifies no field of
	/// obj.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqConfirmEngageReady(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqConfirmEngageReady == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqConfirmEngageReady.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyConfirmEngageReady. An error code from its pack, for example any
	/// non-TDR_NO_ERROR value, is forwarded unchanged.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyConfirmEngageReady(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyConfirmEngageReady == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyConfirmEngageReady.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqCompleteEngage. The member must be assigned before this runs; an unset
	/// member is reported as the null-field code.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqCompleteEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqCompleteEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqCompleteEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyCompleteEngage. The bytes written, if any, come entirely from that member's
	/// pack method.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyCompleteEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyCompleteEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyCompleteEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqCancelEngage, checking only for null; the member's contents are not validated
	/// here.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqCancelEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqCancelEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqCancelEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyCancelEngage. Calling it twice appends or overwrites according to the nested
	/// pack, since this helper adds no guard.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyCancelEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyCancelEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyCancelEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqDissolveEngage with the given cutVer and the caller's buffer, which is
	/// shared by reference.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqDissolveEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqDissolveEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqDissolveEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyDissolveEngage. A null field leaves the buffer untouched by this helper and
	/// returns the null-field code.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyDissolveEngage(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyDissolveEngage == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyDissolveEngage.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSNotifyMateInfo. Success is reported only when the nested pack itself returned
	/// TDR_NO_ERROR.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyMateInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyMateInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyMateInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqWeddingChoosePanelInfo. It reads nothing from obj except this one field.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqWeddingChoosePanelInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqWeddingChoosePanelInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqWeddingChoosePanelInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSResWeddingChoosePanelInfo, handled separately from the request of similar
	/// name through its own field.
	/// </summary>
	static TdrError.ErrorType pack_stCSResWeddingChoosePanelInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSResWeddingChoosePanelInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSResWeddingChoosePanelInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqApplyMarry. The null check uses reference equality with null, so any assigned
	/// instance passes.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqApplyMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqApplyMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqApplyMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSResApplyMarry. Errors are not logged here; the returned code is the only trace.
	/// </summary>
	static TdrError.ErrorType pack_stCSResApplyMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSResApplyMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSResApplyMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqInviteMarry. cutVer travels as an unsigned 32-bit value unchanged to the member's
	/// pack.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqInviteMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqInviteMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqInviteMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSNotifyInviteMarry. Its result follows the same three outcomes as every helper
	/// in this class.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyInviteMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyInviteMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyInviteMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqReplyMarry. The caller owns destBuf throughout; this helper only lends it to the
	/// nested pack.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqReplyMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqReplyMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqReplyMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSNotifyReplyMarry. An unset field yields the null-field code, never a silent empty
	/// write.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyReplyMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyReplyMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyReplyMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqStopMarry. The nested pack runs once per call, with no retry on failure.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqStopMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqStopMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqStopMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSNotifyStopMarry, forwarding the exact return code of its pack.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyStopMarry(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyStopMarry == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyStopMarry.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqDivorce. Only obj.stCSReqDivorce is consulted, so setting a different member will
	/// not satisfy this check.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqDivorce(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqDivorce == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqDivorce.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSNotifyDivorce. The buffer reference and version go through unchanged.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyDivorce(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyDivorce == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyDivorce.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqCouplePanelInfo. Nothing here depends on the order of earlier helper calls; each
	/// stands alone.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqCouplePanelInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqCouplePanelInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqCouplePanelInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSResCouplePanelInfo and reports the member's own pack result.
	/// </summary>
	static TdrError.ErrorType pack_stCSResCouplePanelInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSResCouplePanelInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSResCouplePanelInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyCoupleCommonInfo. A null member gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
	/// before any writing happens.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyCoupleCommonInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyCoupleCommonInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyCoupleCommonInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqReceiveWeddingSouvenir. Success returns TDR_NO_ERROR, mirroring the nested
	/// call.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqReceiveWeddingSouvenir(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqReceiveWeddingSouvenir == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqReceiveWeddingSouvenir.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqChangeMarriageMotto. Any content limits are up to that member's pack, since this
	/// helper checks only for null.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqChangeMarriageMotto(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqChangeMarriageMotto == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqChangeMarriageMotto.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqLearnCoupleSkill through its own pack, with destBuf passed by ref.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqLearnCoupleSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqLearnCoupleSkill == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqLearnCoupleSkill.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSReqCoupleCommonInfo, distinct from the notify member of similar name handled above.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqCoupleCommonInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqCoupleCommonInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqCoupleCommonInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqWeddingActInfo. The early-return and final paths give identical results once
	/// the pack has run.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqWeddingActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqWeddingActInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqWeddingActInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyWeddingActInfo. The field must be non-null, otherwise the null-field code is
	/// returned.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyWeddingActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyWeddingActInfo == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyWeddingActInfo.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqCancelWeddingAct and forwards cutVer without inspecting it.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqCancelWeddingAct(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqCancelWeddingAct == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqCancelWeddingAct.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSNotifyCancelWeddingAct. Its return value is exactly the nested pack's code whenever
	/// the field is set.
	/// </summary>
	static TdrError.ErrorType pack_stCSNotifyCancelWeddingAct(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSNotifyCancelWeddingAct == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSNotifyCancelWeddingAct.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Packs stCSReqOpenWeddingAct. This helper writes nothing itself; all output comes from the
	/// nested call.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqOpenWeddingAct(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqOpenWeddingAct == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqOpenWeddingAct.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// For stCSResOpenWeddingAct, packed through its own field independently of the request above.
	/// </summary>
	static TdrError.ErrorType pack_stCSResOpenWeddingAct(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSResOpenWeddingAct == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSResOpenWeddingAct.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

	/// <summary>
	/// Serializes stCSReqInviteXiyanGuest, following the same steps: null check, nested pack with
	/// destBuf and cutVer, then the code is returned.
	/// </summary>
	static TdrError.ErrorType pack_stCSReqInviteXiyanGuest(CSMsgBody obj, ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ourRet = TdrError.ErrorType.TDR_NO_ERROR;

		// is need bind field
		if (obj.stCSReqInviteXiyanGuest == null)
		{
			return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}

		ourRet = obj.stCSReqInviteXiyanGuest.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ourRet)
		{
			return ourRet;
		}

		return ourRet;
	}

}
}
