/*
 * Packs one member of a CSMsgBody into a TdrWriteBuf, with one private static helper per member
 * field. Every helper takes the body, the write buffer by reference and a cut version. If its
 * member is null it returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. Otherwise it passes the same
 * buffer and cut version to that member's own pack method and returns the resulting error code.
 * The helpers share no state beyond the body and buffer the caller passes in, and none calls
 * another.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanReqChallegeTarget(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// The TDR_NO_ERROR start value never reaches the caller directly. A null member
			// returns its own constant, and otherwise iRet is replaced by the nested pack result
			// before it is returned.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// With a null member there is nothing to serialize, so the method stops before
			// touching destBuf. For example, a body whose stCSBudokanReqChallegeTarget was never
			// assigned yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and this method writes nothing
			// to the buffer.
			if (null == obj.stCSBudokanReqChallegeTarget) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// The member serializes itself into the caller's buffer. destBuf is forwarded by ref,
			// so any change the member makes to the caller's buffer variable remains after this
			// method returns. cutVer is passed through unchanged.
			iRet = obj.stCSBudokanReqChallegeTarget.pack(ref destBuf, cutVer);
			// A failing nested pack hands back its own error code unaltered, so the caller sees
			// the member's exact reason rather than a generic failure.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			// This point is reached only when iRet is TDR_NO_ERROR, so the method reports success
			// exactly when the member's own pack did.
			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanReqBuyChallengeCount(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The guard is the same as in the helper above: stCSBudokanReqBuyChallengeCount must
			// be assigned before packing, or the null error is returned and nothing is written
			// here.
			if (null == obj.stCSBudokanReqBuyChallengeCount) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSBudokanReqBuyChallengeCount.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanNotifyChanllengeLeftCount(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSBudokanNotifyChanllengeLeftCount) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// All byte layout for stCSBudokanNotifyChanllengeLeftCount comes from its own pack
			// method. This helper adds no header, tag or length of its own.
			iRet = obj.stCSBudokanNotifyChanllengeLeftCount.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanClearChallengeCDReq(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSBudokanClearChallengeCDReq) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// On success, destBuf (shared with the caller through ref) holds whatever
			// stCSBudokanClearChallengeCDReq wrote, and iRet carries TDR_NO_ERROR to the final
			// return.
			iRet = obj.stCSBudokanClearChallengeCDReq.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanNotifyNextChallengeLeftTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The null check runs before any write, so a failure here leaves the buffer exactly as
			// the caller handed it over.
			if (null == obj.stCSBudokanNotifyNextChallengeLeftTime) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSBudokanNotifyNextChallengeLeftTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanNotifyBattleRecord(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSBudokanNotifyBattleRecord) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSBudokanNotifyBattleRecord is packed with the caller's cutVer. This helper never
			// inspects or alters that version value.
			iRet = obj.stCSBudokanNotifyBattleRecord.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanReqEnterChallenge(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// If stCSBudokanReqEnterChallenge is null, the call ends at once with
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and its pack is never invoked.
			if (null == obj.stCSBudokanReqEnterChallenge) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSBudokanReqEnterChallenge.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanResEnterChallenge(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSBudokanResEnterChallenge) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSBudokanResEnterChallenge.pack(ref destBuf, cutVer);
			// Whatever code stCSBudokanResEnterChallenge.pack reports is returned as is. A
			// non-success code takes the early return, but the value is the same one the final
			// return would give.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanNotifySelfRank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Only stCSBudokanNotifySelfRank is consulted. Other fields of obj, set or not, play
			// no part in what this helper writes or returns.
			if (null == obj.stCSBudokanNotifySelfRank) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSBudokanNotifySelfRank.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSBudokanNotifyRefreshTargetCount(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSBudokanNotifyRefreshTargetCount) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSBudokanNotifyRefreshTargetCount writes through its own pack into the caller's
			// buffer, which is passed by ref rather than as a separate copy of the variable.
			iRet = obj.stCSBudokanNotifyRefreshTargetCount.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSSyncRideInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// stCSSyncRideInfo must be non-null. A null reference returns the union-field error
			// without calling pack.
			if (null == obj.stCSSyncRideInfo) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSSyncRideInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqSetMajorRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A body with stCSReqSetMajorRide left null fails here, so the member has to be
			// assigned before this helper runs.
			if (null == obj.stCSReqSetMajorRide) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqSetMajorRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResSetMajorRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResSetMajorRide) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// There are two outcomes: TDR_NO_ERROR when stCSResSetMajorRide packs without error,
			// otherwise that pack's own error code.
			iRet = obj.stCSResSetMajorRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqChangeRideState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: obj.stCSReqChangeRideState is null, so the result is
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and its pack is never called.
			if (null == obj.stCSReqChangeRideState) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqChangeRideState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResChangeRideState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResChangeRideState) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// The nested call does the actual encoding of stCSResChangeRideState. This helper only
			// guards against null and relays the result code.
			iRet = obj.stCSResChangeRideState.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqChangeRideName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The method is static and reads only obj.stCSReqChangeRideName, so the same body can
			// be packed repeatedly without this helper changing it.
			if (null == obj.stCSReqChangeRideName) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqChangeRideName.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResChangeRideName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResChangeRideName) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// Any error from stCSResChangeRideName.pack stops here with that code. The helper
			// performs no cleanup of bytes the member may already have written.
			iRet = obj.stCSResChangeRideName.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqFreeRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// stCSReqFreeRide is checked first; a missing member gives the union-field null error
			// instead of a null dereference at the pack call.
			if (null == obj.stCSReqFreeRide) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqFreeRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResFreeRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResFreeRide) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSResFreeRide receives the same buffer reference and cut version the caller
			// supplied, with no extra arguments.
			iRet = obj.stCSResFreeRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSUpdateRideAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A null stCSUpdateRideAttr is reported through the error code rather than thrown, so
			// callers must test the return value.
			if (null == obj.stCSUpdateRideAttr) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSUpdateRideAttr.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqRefineInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqRefineInfo) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// Delegates stCSReqRefineInfo; the resulting iRet decides which of the two returns
			// below is taken.
			iRet = obj.stCSReqRefineInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResRefineInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A null stCSResRefineInfo ends the call before any buffer access, returning
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
			if (null == obj.stCSResRefineInfo) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSResRefineInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqRefine(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqRefine) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSReqRefine writes itself into destBuf. Because of ref, whatever the callee does
			// to the buffer variable is visible to this method's caller.
			iRet = obj.stCSReqRefine.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqSaveRefineResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// stCSReqSaveRefineResult has to exist before packing; an unset member yields the
			// null-field error, not TDR_NO_ERROR.
			if (null == obj.stCSReqSaveRefineResult) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqSaveRefineResult.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResSaveRefineResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResSaveRefineResult) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// The result of stCSResSaveRefineResult.pack becomes the method's result whether it
			// succeeds or fails.
			iRet = obj.stCSResSaveRefineResult.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqLearnSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: if stCSReqLearnSkill is null, the caller gets
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and destBuf is not passed anywhere.
			if (null == obj.stCSReqLearnSkill) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqLearnSkill.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResLearnSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResLearnSkill) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSResLearnSkill uses the caller's cutVer unchanged. The helper does not compare or
			// clamp that version itself.
			iRet = obj.stCSResLearnSkill.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqBreedHorse(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Only the presence of stCSReqBreedHorse is checked here; its contents are left
			// entirely to its own pack.
			if (null == obj.stCSReqBreedHorse) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqBreedHorse.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResBreedHorse(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResBreedHorse) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// A TDR_NO_ERROR from stCSResBreedHorse.pack skips the early return and reaches the
			// final return with the same value.
			iRet = obj.stCSResBreedHorse.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqGetBornHorse(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A null stCSReqGetBornHorse makes this helper return the null-field error before pack
			// could dereference it.
			if (null == obj.stCSReqGetBornHorse) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqGetBornHorse.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResGetBornHorse(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResGetBornHorse) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSResGetBornHorse is serialized into the shared buffer. A failure code is returned
			// immediately without further steps.
			iRet = obj.stCSResGetBornHorse.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqRefineInherit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The guard for stCSReqRefineInherit runs before the pack call, which would otherwise
			// dereference a null reference.
			if (null == obj.stCSReqRefineInherit) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqRefineInherit.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResRefineInherit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResRefineInherit) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// On success, stCSResRefineInherit has written into the buffer and iRet equals
			// TDR_NO_ERROR.
			iRet = obj.stCSResRefineInherit.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqSkillInherit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// With stCSReqSkillInherit unset, the method returns immediately and the nested pack
			// never sees destBuf.
			if (null == obj.stCSReqSkillInherit) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqSkillInherit.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResSkillInherit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResSkillInherit) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// The error code from stCSResSkillInherit.pack is propagated verbatim; no mapping or
			// logging happens here.
			iRet = obj.stCSResSkillInherit.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqTransferIntoMedal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Before packing, stCSReqTransferIntoMedal must be non-null, or the union-field null
			// error comes back.
			if (null == obj.stCSReqTransferIntoMedal) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqTransferIntoMedal.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResTransferIntoMedal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResTransferIntoMedal) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSResTransferIntoMedal gets destBuf by ref and cutVer by value, exactly as this
			// helper received them.
			iRet = obj.stCSResTransferIntoMedal.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqRideGlobalInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: an empty body with stCSReqRideGlobalInfo null returns
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL on the first check.
			if (null == obj.stCSReqRideGlobalInfo) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqRideGlobalInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResRideGlobalInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResRideGlobalInfo) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSResRideGlobalInfo.pack both writes the bytes and decides the error code this
			// helper returns.
			iRet = obj.stCSResRideGlobalInfo.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSNotifyRideLevelup(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// stCSNotifyRideLevelup is the only field checked. A null value yields the null-field
			// error and no write.
			if (null == obj.stCSNotifyRideLevelup) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSNotifyRideLevelup.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSNotifyTotalBreedTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSNotifyTotalBreedTime) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSNotifyTotalBreedTime packs into the caller's buffer; its result flows straight
			// back through iRet.
			iRet = obj.stCSNotifyTotalBreedTime.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqBuyRefineCnt(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// stCSReqBuyRefineCnt must be assigned; otherwise the method reports
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL without writing.
			if (null == obj.stCSReqBuyRefineCnt) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqBuyRefineCnt.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResBuyRefineCnt(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResBuyRefineCnt) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// Whatever stCSResBuyRefineCnt.pack returns, success or error, becomes this helper's
			// return value.
			iRet = obj.stCSResBuyRefineCnt.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqBreed(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A null stCSReqBreed stops the call at this check. Nothing is written and the
			// union-field error is returned.
			if (null == obj.stCSReqBreed) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqBreed.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResBreed(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResBreed) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSResBreed serializes itself with the given cutVer into destBuf, which the caller
			// sees updated through ref.
			iRet = obj.stCSResBreed.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSInitBreed(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The guard for stCSInitBreed keeps a missing member from being dereferenced at the
			// pack call below.
			if (null == obj.stCSInitBreed) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSInitBreed.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqPutRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSReqPutRide) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSReqPutRide.pack does the encoding; this helper only relays its result code.
			iRet = obj.stCSReqPutRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResPutRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: if stCSResPutRide is null, the method returns
			// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and leaves the buffer untouched.
			if (null == obj.stCSResPutRide) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSResPutRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSSyncPutRide(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSSyncPutRide) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSSyncPutRide writes into the same buffer the caller passed. Errors come back
			// unchanged.
			iRet = obj.stCSSyncPutRide.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqBreedReady(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// stCSReqBreedReady is required; a null member is turned into the null-field error
			// code instead of an exception.
			if (null == obj.stCSReqBreedReady) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqBreedReady.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResBreedReady(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResBreedReady) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// On failure, the code from stCSResBreedReady.pack is returned at once and the final
			// return is skipped.
			iRet = obj.stCSResBreedReady.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqStartBreed(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Only after stCSReqStartBreed passes this null test does any data reach the buffer.
			if (null == obj.stCSReqStartBreed) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqStartBreed.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResStartBreed(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResStartBreed) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// stCSResStartBreed receives the caller's buffer reference and version, and its
			// outcome is returned unchanged.
			iRet = obj.stCSResStartBreed.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSReqUseCrystal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A null stCSReqUseCrystal returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and its pack
			// is not called.
			if (null == obj.stCSReqUseCrystal) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSReqUseCrystal.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSResUseCrystal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (null == obj.stCSResUseCrystal) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			// The result of stCSResUseCrystal.pack decides the outcome. TDR_NO_ERROR falls through
			// to the final return.
			iRet = obj.stCSResUseCrystal.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			return iRet;
		}

		/// element1同tag类型的结构体打包函数
		private static TdrError.ErrorType pack_stCSSyncUseCrystal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// For the last member here, stCSSyncUseCrystal must likewise be non-null before
			// packing, or the null-field error is returned with nothing written.
			if (null == obj.stCSSyncUseCrystal) 
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}

			iRet = obj.stCSSyncUseCrystal.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			// Success is returned only after stCSSyncUseCrystal.pack has reported TDR_NO_ERROR.
			return iRet;
		}

	}

}
