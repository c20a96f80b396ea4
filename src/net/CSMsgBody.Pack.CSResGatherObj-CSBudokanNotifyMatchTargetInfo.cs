/*
 * Serializes one member of the CSMsgBody union into a TDR write buffer, with one private static
 * helper for each member from stCSResGatherObj through stCSBudokanNotifyMatchTargetInfo. Every
 * helper has the same shape. It takes the body object, the destination buffer by reference and a
 * cut version. If its member is null it returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise it
 * hands the buffer and version straight to that member's own pack and returns its result. The
 * helpers keep no state of their own, and because they are private they can only be reached from
 * inside CSMsgBody.
 */
namespace net
{ 
	public partial class CSMsgBody
	{
		#region 语言相关私有包解包函数

		/// <summary>
		/// Writes obj.stCSResGatherObj into destBuf. It returns TDR_NO_ERROR only if that member is
		/// non-null and its own pack succeeds; otherwise it returns the first error seen.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGatherObj(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// Starts as success, so a successful nested pack leaves TDR_NO_ERROR as the value
			// returned at the end.
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				// An unset union member is null. Checking it before any call means this helper
				// writes nothing in that case and raises no NullReferenceException.
				if (null == obj.stCSResGatherObj) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				// destBuf is passed on by ref, so the nested pack works on the caller's own buffer
				// variable. cutVer is forwarded unchanged, so the member packs against the same
				// version limit as the body.
				result = obj.stCSResGatherObj.pack(ref destBuf, cutVer);
				// This branch and the final return give the same value. Once the null check
				// passes, the helper's result is exactly the nested pack's result.
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Same pattern for stCSNotifyPlayerGatherObj. A null member yields
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before destBuf is passed anywhere; otherwise the
		/// member's pack result comes back unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyPlayerGatherObj(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyPlayerGatherObj) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				// Worked case: if this nested pack returns some error E, the check below returns
				// E. If it returns TDR_NO_ERROR, the final return gives TDR_NO_ERROR. Either way
				// the caller sees exactly what the member reported.
				result = obj.stCSNotifyPlayerGatherObj.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqCancelGatherObj with the caller's cut version. The only error this helper
		/// creates itself is the null-member code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqCancelGatherObj(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				// The null test is the only validation done here; any range or content checks
				// belong to the member's own pack.
				if (null == obj.stCSReqCancelGatherObj) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqCancelGatherObj.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResCancelGatherObj. A null member returns at once, so the nested pack is never
		/// invoked and destBuf keeps whatever state the caller gave it.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResCancelGatherObj(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResCancelGatherObj) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResCancelGatherObj.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyCancelGatherObj into destBuf. Success requires the member to be set and
		/// its pack to report TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyCancelGatherObj(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyCancelGatherObj) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyCancelGatherObj.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyFinishedGatherObj. The result is the null-member error when the member
		/// is unset, else whatever its pack returns.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyFinishedGatherObj(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyFinishedGatherObj) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				// The member's pack receives the same ref buffer, so anything it writes lands in
				// the caller's buffer in call order.
				result = obj.stCSNotifyFinishedGatherObj.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyGatherObjDie. The error enum is returned rather than thrown, so callers
		/// must check the returned value to detect failure.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyGatherObjDie(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyGatherObjDie) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyGatherObjDie.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyMonsterDie following the same null-check-then-delegate order. Swapping
		/// the two steps would dereference a null member.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyMonsterDie(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyMonsterDie) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyMonsterDie.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyOnNpcModelChange. cutVer is not read here; it is only handed through to
		/// the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyOnNpcModelChange(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyOnNpcModelChange) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyOnNpcModelChange.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqBossRefreshInfo. A null member gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		/// otherwise its pack result is returned directly.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqBossRefreshInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqBossRefreshInfo) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqBossRefreshInfo.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResBossRefreshInfo into destBuf under the given cut version. Errors from the
		/// member propagate without translation.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResBossRefreshInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResBossRefreshInfo) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				// Called only after the null test above has passed, so stCSResBossRefreshInfo is
				// known to be non-null here.
				result = obj.stCSResBossRefreshInfo.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetDailyBossScoreAward. The helper adds nothing to the buffer itself; all
		/// bytes come from the member's pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetDailyBossScoreAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetDailyBossScoreAward) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetDailyBossScoreAward.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSRspGetDailyBossScoreAward with the same contract as the other helpers: the
		/// null member is rejected and everything else is delegated.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetDailyBossScoreAward(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSRspGetDailyBossScoreAward) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSRspGetDailyBossScoreAward.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyUpdateDailyBossScoreRedPoint. The returned code is the only signal of
		/// whether the write succeeded.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyUpdateDailyBossScoreRedPoint(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyUpdateDailyBossScoreRedPoint) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyUpdateDailyBossScoreRedPoint.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyBossHurtRank. An unset member is reported as the union-field-null error
		/// instead of being packed as empty.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBossHurtRank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyBossHurtRank) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyBossHurtRank.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetBossRefreshList. The buffer is shared through ref, so this helper and
		/// the member's pack act on a single buffer variable.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetBossRefreshList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetBossRefreshList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetBossRefreshList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSRspGetBossRefreshList. On a null member it returns early with
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetBossRefreshList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSRspGetBossRefreshList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSRspGetBossRefreshList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyBossRefeshUIEntryEffect, returning that member's pack result when the
		/// member is present.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyBossRefeshUIEntryEffect(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyBossRefeshUIEntryEffect) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyBossRefeshUIEntryEffect.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetDailyBossScore under cutVer. The outcome is either the null-member code
		/// or the member's own code.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetDailyBossScore(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetDailyBossScore) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetDailyBossScore.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSRspGetDailyBossScore. The later success check does not change the result; it
		/// returns the same value the final return would.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspGetDailyBossScore(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSRspGetDailyBossScore) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSRspGetDailyBossScore.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyAddExp. The null check runs first so the nested call never sees a null
		/// receiver.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAddExp(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyAddExp) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyAddExp.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqAssignAddAttr, forwarding destBuf by ref and cutVer unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAssignAddAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqAssignAddAttr) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqAssignAddAttr.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqResetAddAttr. The helper does no work beyond the null test and the
		/// delegated pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqResetAddAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqResetAddAttr) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqResetAddAttr.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyAddArmMerit. A missing member returns
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL rather than TDR_NO_ERROR, so an unset selection is
		/// never silently skipped.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAddArmMerit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyAddArmMerit) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyAddArmMerit.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqAutoAddAttr. Its result mirrors the member's pack result once the member is
		/// known to be set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAutoAddAttr(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqAutoAddAttr) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqAutoAddAttr.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqAutoAddAttrInfo using the same two-step order: reject null, then delegate.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqAutoAddAttrInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqAutoAddAttrInfo) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqAutoAddAttrInfo.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSRspAutoAddAttrInfo into the caller's buffer. Any failure code from the member
		/// is passed up as is.
		/// </summary>
		private static TdrError.ErrorType pack_stCSRspAutoAddAttrInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSRspAutoAddAttrInfo) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSRspAutoAddAttrInfo.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyAddNanmanArmMerit. An unset member stops the helper before the buffer is
		/// used.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyAddNanmanArmMerit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyAddNanmanArmMerit) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyAddNanmanArmMerit.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyNewMail. Success means the member exists and its pack returned
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyNewMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyNewMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyNewMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetMailList, returning the null-member error or the member's pack result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetMailList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetMailList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetMailList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetMailList. cutVer goes to the member unchanged, so version trimming is
		/// decided inside that pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetMailList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetMailList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetMailList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetNewMail. Nothing is written by this helper when the member is null.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetNewMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetNewMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetNewMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetNewMail, delegating to its pack through the shared ref buffer.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetNewMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetNewMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetNewMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqDelMail. The single error produced locally is
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDelMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqDelMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqDelMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResDelMail. The result equals the member's pack result whenever the member is
		/// set.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResDelMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResDelMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResDelMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqDelMailList. The member is checked for null first, then packed with the
		/// caller's buffer and version.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqDelMailList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqDelMailList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqDelMailList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResDelMailList, surfacing any error from the member's pack unchanged.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResDelMailList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResDelMailList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResDelMailList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetAppendix. A null member returns the union-field-null code without
		/// touching destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetAppendix(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetAppendix) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetAppendix.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetAppendix under the given cutVer, with the member's pack doing all the
		/// writing.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetAppendix(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetAppendix) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetAppendix.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetAppendixList. As in every helper here, an unset member is an error, not
		/// an empty write.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetAppendixList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetAppendixList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetAppendixList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetAppendixList and returns that member's pack outcome.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetAppendixList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetAppendixList) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetAppendixList.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyDelOldMail. The early null return keeps the nested call from being
		/// reached with a null receiver.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyDelOldMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyDelOldMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyDelOldMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqReadMail with the shared ref buffer and unchanged cut version.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqReadMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqReadMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqReadMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResReadMail. The code returned is the null-member error or the member's pack
		/// result.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResReadMail(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResReadMail) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResReadMail.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSNotifyMailNum. This helper adds no bytes of its own to destBuf.
		/// </summary>
		private static TdrError.ErrorType pack_stCSNotifyMailNum(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSNotifyMailNum) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSNotifyMailNum.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetRankDesc following the same reject-null-then-delegate sequence.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetRankDesc(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetRankDesc) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetRankDesc.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetRankDesc, propagating the member's error code directly to the caller.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetRankDesc(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetRankDesc) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetRankDesc.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetRankData. When the member is null, TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
		/// is returned at once.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetRankData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetRankData) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetRankData.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetRankData into the caller's buffer, forwarding cutVer untouched.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetRankData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetRankData) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetRankData.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetSelfRank. The result is success only when the member is set and its pack
		/// succeeds.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetSelfRank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetSelfRank) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetSelfRank.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetSelfRank, with all serialization done by the member's own pack.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetSelfRank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetSelfRank) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetSelfRank.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSReqGetSelfRankData. A null member is reported rather than skipped.
		/// </summary>
		private static TdrError.ErrorType pack_stCSReqGetSelfRankData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSReqGetSelfRankData) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSReqGetSelfRankData.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSResGetSelfRankData and hands back whatever error enum its pack produced.
		/// </summary>
		private static TdrError.ErrorType pack_stCSResGetSelfRankData(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSResGetSelfRankData) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSResGetSelfRankData.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSBudokanReqRefreshMatchTarget, rejecting a null member before delegating with
		/// the caller's buffer and version.
		/// </summary>
		private static TdrError.ErrorType pack_stCSBudokanReqRefreshMatchTarget(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSBudokanReqRefreshMatchTarget) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				result = obj.stCSBudokanReqRefreshMatchTarget.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}
		/// <summary>
		/// Packs stCSBudokanNotifyMatchTargetInfo. Null yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		/// otherwise the member's pack result is returned.
		/// </summary>
		private static TdrError.ErrorType pack_stCSBudokanNotifyMatchTargetInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

				if (null == obj.stCSBudokanNotifyMatchTargetInfo) 
		    	{
		        	return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		    	}

				// Last delegated pack in this group. destBuf is passed by ref here too, so the
				// member's writes go into the caller's buffer.
				result = obj.stCSBudokanNotifyMatchTargetInfo.pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) 
		    	{
		    	    return result;
		    	}

			    return result;
		}

		#endregion
  }

}
