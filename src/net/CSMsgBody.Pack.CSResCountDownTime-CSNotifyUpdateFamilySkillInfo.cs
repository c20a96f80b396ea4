/*
 * Encodes the selected member of a CSMsgBody union into a TdrWriteBuf, with one private static
 * helper for each member field. The fields cover count-down, money-threshold, screen-effect,
 * family, recruiting, treasury, TaoNi, QunYing and family-skill messages. Every helper takes the
 * same path: a null member is rejected with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before anything is
 * written. Otherwise destBuf and cutVer go to that member's own pack, and its error code comes
 * back unchanged. The helpers keep no state; each reads one field of obj and appends through the
 * shared destBuf, so the order of calls fixes the order of the bytes.
 */
namespace net {
    public partial class CSMsgBody {
        /// <summary>
        /// Writes the stCSResCountDownTime member. If that member is null, the selected union
        /// branch has nothing to encode, so the caller gets the union-field-is-null code instead of
        /// a buffer error and can tell the two cases apart.
        /// </summary>
        private static TdrError.ErrorType pack_stCSResCountDownTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The null test comes before any write, so a missing member leaves destBuf exactly as
            // it was.
            if (null == obj.stCSResCountDownTime) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            // destBuf and cutVer are forwarded as received; this helper never reads cutVer itself,
            // so any use of the version is left to the member's pack.
            iRet = obj.stCSResCountDownTime.pack(ref destBuf, cutVer);
            // A failure from the member's pack is returned as is, not mapped to another code.
            // destBuf is not rewound here, so whatever pack appended before failing stays in the
            // buffer.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            // Reaching this line means pack gave TDR_NO_ERROR, so that is the value reported.
            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyMoneyThresholdInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyMoneyThresholdInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyMoneyThresholdInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// obj itself is dereferenced without a check, so it must not be null; a null obj throws
        /// NullReferenceException instead of producing an error code.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyScreenEffect(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyScreenEffect) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyScreenEffect.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Request and response members such as stCSReqGetFamilyInfo and stCSResGetFamilyInfo are
        /// separate fields with separate helpers; packing one never looks at the other.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetFamilyInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetFamilyInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqGetFamilyInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResGetFamilyInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetFamilyInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResGetFamilyInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Nothing is cached between helper calls, so two helpers called on the same destBuf append
        /// their bytes one after the other in call order.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyFamilyInfoUpdate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyFamilyInfoUpdate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyFamilyInfoUpdate.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyFamilyMemberUpdate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyFamilyMemberUpdate) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyFamilyMemberUpdate.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// The member's contents are not inspected here; whatever stCSReqSetFamilyAnnouncement
        /// holds is passed to its pack as it is.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSetFamilyAnnouncement(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSetFamilyAnnouncement) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqSetFamilyAnnouncement.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqAppointFamilyPos(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAppointFamilyPos) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqAppointFamilyPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqSetFamilyRecruitStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSetFamilyRecruitStat) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqSetFamilyRecruitStat.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// When destBuf runs out of space, its set_ writers return TDR_ERR_SHORT_BUF_FOR_WRITE. If
        /// the member's pack passes that code on, this helper returns it untouched.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqKickFamilyMember(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqKickFamilyMember) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqKickFamilyMember.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqLeaveFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqLeaveFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqLeaveFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyLeaveFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyLeaveFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyLeaveFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqGetFamilyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetFamilyList) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqGetFamilyList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResGetFamilyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetFamilyList) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResGetFamilyList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Only reference nullness is tested here, so a created but empty stCSReqCreateFamily
        /// object still goes through to its pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqCreateFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqCreateFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqCreateFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResCreateFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResCreateFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResCreateFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqSearchFamilyByName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSearchFamilyByName) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqSearchFamilyByName.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSRspSearchFamilyByName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspSearchFamilyByName) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSRspSearchFamilyByName.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// stCSReqGetBuyFundRecord and stCSRspGetBuyFundRecord further down are handled by the same
        /// null-check-then-pack sequence; the Rsp prefix changes nothing in this code.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetBuyFundRecord(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetBuyFundRecord) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqGetBuyFundRecord.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqAnswerJoinFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAnswerJoinFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqAnswerJoinFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqJoinFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqJoinFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqJoinFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqGetRecruitList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetRecruitList) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqGetRecruitList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResGetRecruitList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetRecruitList) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResGetRecruitList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqRecruitPlayer(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqRecruitPlayer) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqRecruitPlayer.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyRecruitInvite(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyRecruitInvite) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyRecruitInvite.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqAnswerRecruit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAnswerRecruit) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqAnswerRecruit.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyJoinFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyJoinFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyJoinFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSRspGetBuyFundRecord(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetBuyFundRecord) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSRspGetBuyFundRecord.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyNewApplier(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyNewApplier) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyNewApplier.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Uses the stCSReqRefreshTaoNiActQuality field under its given name; the helper adds no
        /// framing or length of its own around the member's bytes.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqRefreshTaoNiActQuality(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqRefreshTaoNiActQuality) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqRefreshTaoNiActQuality.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqAcceptTaoNiTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAcceptTaoNiTask) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqAcceptTaoNiTask.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSRspAcceptTaoNiTask(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspAcceptTaoNiTask) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSRspAcceptTaoNiTask.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqFamilyActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqFamilyActInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqFamilyActInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResFamilyActInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResFamilyActInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResFamilyActInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// The QunYing request and its response helper share no data; each packs only its own field
        /// of obj.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqSetQunYingAutoStartTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSetQunYingAutoStartTime) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqSetQunYingAutoStartTime.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqOpenQunYingState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqOpenQunYingState) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqOpenQunYingState.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqSetJoinFamilyLevelLimit(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSetJoinFamilyLevelLimit) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqSetJoinFamilyLevelLimit.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqClearApplyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqClearApplyList) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqClearApplyList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqQuickApplyFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqQuickApplyFamily) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqQuickApplyFamily.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResSetQunYingAutoStartTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResSetQunYingAutoStartTime) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResSetQunYingAutoStartTime.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResOpenQunYingState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResOpenQunYingState) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResOpenQunYingState.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// destBuf is passed by reference straight through, so the member's pack works on the
        /// caller's buffer and its positions, not on a copy made here.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqAssignFamilyTreasury(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAssignFamilyTreasury) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqAssignFamilyTreasury.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqDepositFamilyTreasury(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqDepositFamilyTreasury) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqDepositFamilyTreasury.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetFamilyTreasuryDetails) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqGetFamilyTreasuryDetails.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSRspGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetFamilyTreasuryDetails) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSRspGetFamilyTreasuryDetails.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// The family-skill helpers from here to the end of the class keep the same contract: null
        /// member gives the union error, and otherwise the code comes from the member's pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSReqGetFamilyResearchedSkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetFamilyResearchedSkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqGetFamilyResearchedSkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyFamilyResearchedSkillList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyFamilyResearchedSkillList) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyFamilyResearchedSkillList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqLearnFamilySkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqLearnFamilySkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqLearnFamilySkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResLearnFamilySkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResLearnFamilySkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResLearnFamilySkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSNotifyLearnFamilyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyLearnFamilyList) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyLearnFamilyList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSReqResearchFamilySkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqResearchFamilySkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSReqResearchFamilySkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        private static TdrError.ErrorType pack_stCSResResearchFamilySkill(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResResearchFamilySkill) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSResResearchFamilySkill.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Last helper in this group; as with the others, success means exactly the result
        /// TDR_NO_ERROR from stCSNotifyUpdateFamilySkillInfo.pack.
        /// </summary>
        private static TdrError.ErrorType pack_stCSNotifyUpdateFamilySkillInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyUpdateFamilySkillInfo) {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }


            iRet = obj.stCSNotifyUpdateFamilySkillInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
                return iRet;
            }


            return iRet;
        }

    }
}
