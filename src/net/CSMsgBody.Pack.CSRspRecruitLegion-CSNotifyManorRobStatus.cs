/*
 * Serializes single members of the CSMsgBody union into a TdrWriteBuf, with one private static
 * helper per member. Each helper takes the union object, the destination buffer by reference and a
 * cut version. It first checks that its own member is set, then hands the buffer and cutVer to
 * that member's pack method. A null member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before any
 * pack call is made. Otherwise the member's status code is returned exactly as the member reported
 * it. The helpers share no state beyond the buffer passed in, and none depends on another being
 * called first.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Packs only the stCSRspRecruitLegion member of obj, and no other member is read. obj
        /// itself is dereferenced without a check, so a null obj throws NullReferenceException
        /// instead of returning a TDR code.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspRecruitLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			// err starts as TDR_NO_ERROR, but that starting value is never returned. The early
			// null return skips it, and otherwise the member's pack result overwrites it.
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			// The selected member must exist. Without this check the pack call below would throw
			// NullReferenceException rather than report a TDR error code.
			if(null == obj.stCSRspRecruitLegion)
			{
				// No pack call has run yet, so this helper has written nothing to destBuf when it
				// reports the missing member.
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			// destBuf is forwarded by ref, so the caller sees the member's writes and any change
			// the member makes to the buffer value. cutVer is passed through unchanged, and only
			// the member interprets it.
			err = obj.stCSRspRecruitLegion.pack(ref destBuf, cutVer);
			// A failure code from the member is returned as is. This lets the caller tell a
			// member-level error apart from the null-member case above.
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			// Reached only when the member's pack returned TDR_NO_ERROR.
			return err;
		}

        /// <summary>
        /// Packs stCSNotifyRecruitLegion under the same contract. A null member returns
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise that member's own pack status is
        /// returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyRecruitLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyRecruitLegion)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifyRecruitLegion.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Writes stCSReqAnswerLegionRecruit through its own pack. This helper adds no header, tag
        /// or length of its own, so the bytes it contributes are exactly what the member emits.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqAnswerLegionRecruit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqAnswerLegionRecruit)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqAnswerLegionRecruit.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// For stCSReqForceLegionList, cutVer goes straight to the member's pack. This helper never
        /// compares, clamps or alters it.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqForceLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqForceLegionList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqForceLegionList.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSRspForceLegionList. A null obj throws, while a null member returns the union
        /// error code.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspForceLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSRspForceLegionList)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSRspForceLegionList.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Delegates to stCSReqKickForceLegion.pack. Success yields TDR_NO_ERROR, and a failure
        /// code passes through untranslated.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqKickForceLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqKickForceLegion)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqKickForceLegion.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSRspKickForceLegion. Only this one member of obj is read, whatever the other
        /// members hold.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspKickForceLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSRspKickForceLegion)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSRspKickForceLegion.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// For stCSReqLeaveForce the null check runs first. A missing member is therefore reported
        /// before destBuf reaches any pack call.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqLeaveForce(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqLeaveForce)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqLeaveForce.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSRspLeaveForce through its own pack. destBuf is passed by ref, so the caller
        /// sees whatever the member does to the buffer.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspLeaveForce(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSRspLeaveForce)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSRspLeaveForce.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Applies the same null check and pass-through to stCSReqLegionFundInfo. This helper
        /// itself neither copies nor modifies the member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqLegionFundInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqLegionFundInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqLegionFundInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifyLegionFundInfo. A null member gets the same union error code that every
        /// helper here returns in that case.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyLegionFundInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyLegionFundInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifyLegionFundInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// stCSReqLegionFundFlow receives the caller's cutVer unchanged, along with the caller's
        /// buffer by reference.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqLegionFundFlow(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqLegionFundFlow)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqLegionFundFlow.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSRspLegionFundFlow. The status is either the null-member code or exactly what
        /// stCSRspLegionFundFlow.pack returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSRspLegionFundFlow(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSRspLegionFundFlow)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSRspLegionFundFlow.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqGetManorMedal. The member must be non-null, because the check is the only
        /// guard before its pack method is invoked.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetManorMedal(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqGetManorMedal)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqGetManorMedal.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifySgzEntry. When it is null, nothing is written and the union error code
        /// is returned.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySgzEntry(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifySgzEntry)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifySgzEntry.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Delegates stCSNotifySgzStatus to its own pack. Any non-TDR_NO_ERROR result is handed
        /// back as received.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySgzStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifySgzStatus)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifySgzStatus.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqQuerySgzBattleRegionInfo. This helper performs no size or range checks on
        /// destBuf, so those depend entirely on the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqQuerySgzBattleRegionInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqQuerySgzBattleRegionInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqQuerySgzBattleRegionInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResQuerySgzBattleRegionInfo, whose field name uses Res rather than Rsp; the
        /// helper is matched to the field exactly as it is named.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResQuerySgzBattleRegionInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResQuerySgzBattleRegionInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResQuerySgzBattleRegionInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqAuctionSgzCity with the same null guard. The member's pack result is
        /// returned without change.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqAuctionSgzCity(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqAuctionSgzCity)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqAuctionSgzCity.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqReadinessSgzCity. Reading obj is its only access to the union; it does not
        /// check which member is selected beyond the null test.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqReadinessSgzCity(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqReadinessSgzCity)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqReadinessSgzCity.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResReadinessSgzCity. A null member short-circuits with
        /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResReadinessSgzCity(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResReadinessSgzCity)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResReadinessSgzCity.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs the field stCSCSReqSgzReadinessInfo exactly as it is spelled. Renaming that field
        /// means renaming this helper's null check and pack call together.
        /// </summary>
        private static TdrError.ErrorType pack_stCSCSReqSgzReadinessInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSCSReqSgzReadinessInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSCSReqSgzReadinessInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSCSResSgzReadinessInfo. The same buffer reference and cutVer flow straight
        /// through to the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSCSResSgzReadinessInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSCSResSgzReadinessInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSCSResSgzReadinessInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifySgzBuildingInfo. If the member's pack fails, that error reaches the
        /// caller with no extra wrapping.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySgzBuildingInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifySgzBuildingInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifySgzBuildingInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzBuildingUpgrade. The helper returns after a single pack call, so it
        /// never writes the member twice.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzBuildingUpgrade(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzBuildingUpgrade)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzBuildingUpgrade.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResSgzBuildingUpgrade, checking the member for null before any buffer access.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSgzBuildingUpgrade(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSgzBuildingUpgrade)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResSgzBuildingUpgrade.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqLeaveSgzBuildingPWorld, one of the several helpers whose only input from
        /// obj is a single field.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqLeaveSgzBuildingPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqLeaveSgzBuildingPWorld)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqLeaveSgzBuildingPWorld.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResEnterSgzBuildingPWorld. A null member and a failed pack both end the helper
        /// at once with their respective codes.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResEnterSgzBuildingPWorld(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResEnterSgzBuildingPWorld)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResEnterSgzBuildingPWorld.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqRecruitMingJiang. cutVer is not inspected here, so any cut version the
        /// caller supplies reaches the member.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqRecruitMingJiang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqRecruitMingJiang)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqRecruitMingJiang.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResRecruitMingJiang. TDR_NO_ERROR comes back only when the member is present
        /// and its pack reports success.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResRecruitMingJiang(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResRecruitMingJiang)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResRecruitMingJiang.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifySgzCityStatus with the same two outcomes: the union null-field error, or
        /// the member's own status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySgzCityStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifySgzCityStatus)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifySgzCityStatus.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqQuerySgzCityStatus. Because the helper is static, it gets the union only
        /// through obj, not through this.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqQuerySgzCityStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqQuerySgzCityStatus)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqQuerySgzCityStatus.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifyClearSgzCityStatus. It writes nothing itself and relies on the member to
        /// emit all of its bytes.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyClearSgzCityStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyClearSgzCityStatus)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifyClearSgzCityStatus.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqEnterSgzCity. The null guard keeps an unset member from throwing inside
        /// this helper.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqEnterSgzCity(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqEnterSgzCity)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqEnterSgzCity.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResEnterSgzCityBattle, returning whatever stCSResEnterSgzCityBattle.pack
        /// reports.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResEnterSgzCityBattle(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResEnterSgzCityBattle)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResEnterSgzCityBattle.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzGetSQC. The member's pack receives destBuf by ref, so the caller's
        /// buffer variable stays in step with it.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzGetSQC(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzGetSQC)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzGetSQC.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResSgzGetSQC. A null member returns before the pack call, so no partial output
        /// comes from this helper.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSgzGetSQC(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSgzGetSQC)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResSgzGetSQC.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzUnsetSQC, applying the same null check and pass-through of status as its
        /// neighbours.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzUnsetSQC(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzUnsetSQC)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzUnsetSQC.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResSgzUnsetSQC. The returned code is never altered between the member's pack
        /// and the caller.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSgzUnsetSQC(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSgzUnsetSQC)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResSgzUnsetSQC.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifySgzBattleInfo. Its only precondition beyond a non-null obj is that this
        /// one member is set.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySgzBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifySgzBattleInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifySgzBattleInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifySgzBattleResult by delegating once. The result goes back unchanged.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySgzBattleResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifySgzBattleResult)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifySgzBattleResult.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzGetGongchengche. A null member is reported with the union selection
        /// error rather than thrown.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzGetGongchengche(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzGetGongchengche)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzGetGongchengche.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResSgzGetGongchengche. The buffer and cut version are forwarded untouched.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSgzGetGongchengche(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSgzGetGongchengche)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResSgzGetGongchengche.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzGetJianta. Its success depends solely on the member's pack returning
        /// TDR_NO_ERROR.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzGetJianta(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzGetJianta)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzGetJianta.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResSgzGetJianta, checking for null first and then returning the member's
        /// status.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSgzGetJianta(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSgzGetJianta)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResSgzGetJianta.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzGetFeiNiao. The helper keeps no local state besides err, so repeated
        /// calls behave the same for the same input.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzGetFeiNiao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzGetFeiNiao)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzGetFeiNiao.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResSgzGetFeiNiao. A missing member yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSgzGetFeiNiao(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSgzGetFeiNiao)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResSgzGetFeiNiao.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzTransfer. destBuf is passed by ref into the member's pack, and cutVer is
        /// passed by value.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzTransfer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzTransfer)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzTransfer.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSResSgzTransfer. Like every helper here, it makes exactly one pack call when
        /// the member is present.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResSgzTransfer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSResSgzTransfer)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSResSgzTransfer.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqSgzManorRobInfo. The member's error code, if any, is what the caller
        /// receives.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSgzManorRobInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqSgzManorRobInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqSgzManorRobInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifySgzManorRobInfo, guarding against a null member before delegating.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifySgzManorRobInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifySgzManorRobInfo)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifySgzManorRobInfo.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqApplySgzManorRob. No other member is consulted, and nothing is written when
        /// this one is null.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqApplySgzManorRob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqApplySgzManorRob)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqApplySgzManorRob.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSReqEnterSgzManorRob, with the same null guard and unchanged status
        /// pass-through as its neighbours.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqEnterSgzManorRob(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSReqEnterSgzManorRob)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSReqEnterSgzManorRob.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

        /// <summary>
        /// Packs stCSNotifyManorRobStatus, the last helper here. It follows the same null check and
        /// returns its member's pack status unchanged.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyManorRobStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;
			if(null == obj.stCSNotifyManorRobStatus)
			{
				return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			}
			err = obj.stCSNotifyManorRobStatus.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != err)
			{
				return err;
			}

			return err;
		}

    }
}
