/*
 * Serializes one selected member of the CSMsgBody message union into a TDR write buffer, with one
 * private static function per body field, here covering the Yuanzheng, Guandu, BattleChaos,
 * RideQianNeng and Legion message groups. Every function follows the same path: it reads exactly
 * one field of the passed obj, returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL if that field is null,
 * and otherwise calls the field's own pack with the caller's buffer and cutVer, returning that
 * result unchanged. No function reads a selector value or touches a second field, so which
 * function runs is what decides which member gets written. The functions keep no state of their
 * own; being static, they take the message as obj instead of using this.
 */
namespace net
{
    public partial class CSMsgBody
    {
        #region Pack Functions for Selected Messages
        // 打包军团战通知防守奖励信息选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyYuanzhengDefenceAwardInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Only stCSNotifyYuanzhengDefenceAwardInfo is examined; any other body field that
            // happens to be set on obj is ignored by this function, even when it is non-null.
            if (obj.stCSNotifyYuanzhengDefenceAwardInfo == null)
            {
                // Returning before the pack call leaves destBuf untouched, so a null member
                // produces an error code instead of a NullReferenceException or a partly written
                // body.
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // destBuf goes by ref so the member writes through the caller's own buffer variable
            // rather than a copy, and cutVer is forwarded unchanged; this function writes no bytes
            // of its own before or after the member.
            nRet = obj.stCSNotifyYuanzhengDefenceAwardInfo.pack(ref destBuf, cutVer);
            // Either branch returns nRet, so the caller receives the member's own result, success
            // or any TDR error, without translation or wrapping.
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;          
        }
        // 打包军团战通知打开家族战cell选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyOpenFamilyYuanzhenTab(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Holds the outcome; once the null check passes it is overwritten by whatever
            // stCSNotifyOpenFamilyYuanzhenTab.pack reports.
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSNotifyOpenFamilyYuanzhenTab == null)
            {
                // This is the same error constant every sibling function in this group returns, so
                // the code alone does not say which member was missing, only that the one this
                // function packs was null.
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            nRet = obj.stCSNotifyOpenFamilyYuanzhenTab.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包军团战通知军团战数据选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyFamilyYuanZhengBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The check has to come before the call below, because invoking pack on a null
            // stCSNotifyFamilyYuanZhengBattleInfo would throw instead of returning an error code.
            if (obj.stCSNotifyFamilyYuanZhengBattleInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Any error the member reports comes back as nRet; this function does no cleanup or
            // rewind of destBuf when the member fails.
            nRet = obj.stCSNotifyFamilyYuanZhengBattleInfo.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包军团战请求军团战数据选中的消息体
        private static TdrError.ErrorType pack_stCSReqFamilyYuanZhengBattleInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Worked case: if obj.stCSReqFamilyYuanZhengBattleInfo was never assigned, the
            // function stops here with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and the member's pack
            // is never reached.
            if (obj.stCSReqFamilyYuanZhengBattleInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The buffer and cutVer reach the member exactly as received, so the packed layout
            // depends only on the member's pack and the cutVer it is given.
            nRet = obj.stCSReqFamilyYuanZhengBattleInfo.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包通知保护远征BOSS选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyProtectYuanZhengBoss(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSNotifyProtectYuanZhengBoss alone; destBuf itself is passed on below
            // without any check of its own.
            if (obj.stCSNotifyProtectYuanZhengBoss == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            nRet = obj.stCSNotifyProtectYuanZhengBoss.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            // Reached with nRet equal to the member's pack result, which is TDR_NO_ERROR when
            // packing succeeded.
            return nRet;
        }
        // 打包请求报名关渡时段选中的消息体
        private static TdrError.ErrorType pack_stCSReqApplyGuandu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Worked case: with stCSReqApplyGuandu null the function returns
            // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL at once and destBuf holds exactly what it held
            // on entry; with it set, control continues to its pack.
            if (obj.stCSReqApplyGuandu == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member's pack gets the same buffer reference the caller passed, so the bytes it
            // writes land directly in the caller's buffer.
            nRet = obj.stCSReqApplyGuandu.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包应答报名关渡时段选中的消息体
        private static TdrError.ErrorType pack_stCSResApplyGuandu(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Independent of the request packer above: this one reads only stCSResApplyGuandu, so
            // packing the response never consults the request field.
            if (obj.stCSResApplyGuandu == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // nRet now carries the result of stCSResApplyGuandu.pack, whatever it is.
            nRet = obj.stCSResApplyGuandu.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包通知关渡玩法时间选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyGuanduActTime(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null stCSNotifyGuanduActTime is the only failure this function detects by itself;
            // every other error comes from the member's pack.
            if (obj.stCSNotifyGuanduActTime == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Forwarding cutVer unchanged means the member packs against the same version value
            // the union was asked for.
            nRet = obj.stCSNotifyGuanduActTime.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包请求关渡战报名状态选中的消息体
        private static TdrError.ErrorType pack_stCSReqGuanduBattleStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // When stCSReqGuanduBattleStatus is null nothing is written and the union-field error
            // is reported in place of a pack result.
            if (obj.stCSReqGuanduBattleStatus == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The field layout lives entirely in the member's pack; this function only decides
            // whether to call it.
            nRet = obj.stCSReqGuanduBattleStatus.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包通知关渡战报名状态选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyGuanduBattleStatus(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // stCSNotifyGuanduBattleStatus is a separate field from the request status above and
            // is checked and packed on its own.
            if (obj.stCSNotifyGuanduBattleStatus == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // No bytes precede this call in the function, so the member's output starts wherever
            // destBuf stood on entry.
            nRet = obj.stCSNotifyGuanduBattleStatus.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包混沌战状态选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyBattleChaosState(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Checked by reference only; an allocated stCSNotifyBattleChaosState whose contents
            // are unset still passes and is handed to its pack.
            if (obj.stCSNotifyBattleChaosState == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Any failure inside the state's pack becomes this function's result unchanged.
            nRet = obj.stCSNotifyBattleChaosState.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        
        // 打包请求进入混沌战选中的消息体
        private static TdrError.ErrorType pack_stCSReqEnterBattleChaos(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The null guard must stay ahead of the call, since stCSReqEnterBattleChaos.pack is an
            // instance call that cannot run on null.
            if (obj.stCSReqEnterBattleChaos == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Same delegation as every function in this group: caller's buffer by ref, cutVer
            // unchanged, result kept in nRet.
            nRet = obj.stCSReqEnterBattleChaos.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包混沌战倒计时选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyBattleChaoCountDown(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSNotifyBattleChaoCountDown, spelled as the field is named; the check and
            // the call must name the same field, or a null on one would slip past the other.
            if (obj.stCSNotifyBattleChaoCountDown == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever the countdown body's pack writes is the whole contribution of this union
            // member to destBuf.
            nRet = obj.stCSNotifyBattleChaoCountDown.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包混沌战自己积分信息选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyBattleChaosSelfScore(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: obj carrying a score body but not stCSNotifyBattleChaosSelfScore still
            // fails here, since only this one field is inspected.
            if (obj.stCSNotifyBattleChaosSelfScore == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Result flows back unchanged; a TDR_NO_ERROR here means the member reported success.
            nRet = obj.stCSNotifyBattleChaosSelfScore.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包混沌战实时排行榜选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyBattleChaosRtScoreRank(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null rank body is refused before any buffer work, so destBuf stays as it was on
            // entry.
            if (obj.stCSNotifyBattleChaosRtScoreRank == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Any list inside the rank body is packed by the member's own pack; this function adds
            // no count or length.
            nRet = obj.stCSNotifyBattleChaosRtScoreRank.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包混沌战胜负结果信息选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyBattleChaosResult(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSNotifyBattleChaosResult; this function has no other early exit.
            if (obj.stCSNotifyBattleChaosResult == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The member decides how cutVer affects its output; here the value is passed on as
            // given.
            nRet = obj.stCSNotifyBattleChaosResult.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包坐骑潜能回应请求坐骑潜能状态选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyRideQianNengSlotInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Only stCSNotifyRideQianNengSlotInfo matters here; the update and feed fields packed
            // further down are separate and not consulted.
            if (obj.stCSNotifyRideQianNengSlotInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Delegates to the slot info body's pack and keeps its result.
            nRet = obj.stCSNotifyRideQianNengSlotInfo.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包喂食坐骑潜能请求选中的消息体
        private static TdrError.ErrorType pack_stCSReqFeedRideQianNeng(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null feed request yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, the same code a null
            // feed response gets in the function below.
            if (obj.stCSReqFeedRideQianNeng == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The request body writes itself through the caller's buffer reference.
            nRet = obj.stCSReqFeedRideQianNeng.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包喂食坐骑潜能响应选中的消息体
        private static TdrError.ErrorType pack_stCSRspFeedRideQianNeng(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Packing the feed response is independent of the feed request; each function checks
            // only its own field.
            if (obj.stCSRspFeedRideQianNeng == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // nRet takes the response body's pack result and is returned as is.
            nRet = obj.stCSRspFeedRideQianNeng.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 打包通知坐骑潜能更新选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyRideQianNengSlotUpdate(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSNotifyRideQianNengSlotUpdate; a non-null but empty object still proceeds
            // to its pack.
            if (obj.stCSNotifyRideQianNengSlotUpdate == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The update body's pack alone decides what is written for this member.
            nRet = obj.stCSNotifyRideQianNengSlotUpdate.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团信息通知选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyLegionInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Rejects a null stCSNotifyLegionInfo before touching destBuf.
            if (obj.stCSNotifyLegionInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Caller's buffer and cutVer go straight to the legion info body's pack.
            nRet = obj.stCSNotifyLegionInfo.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 创建军团请求选中的消息体
        private static TdrError.ErrorType pack_stCSReqCreateLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Example: a create-legion message whose stCSReqCreateLegion was never allocated
            // returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with nothing written.
            if (obj.stCSReqCreateLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // On a non-null body, the result is whatever its pack returns.
            nRet = obj.stCSReqCreateLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 可加入军团列表请求的选中消息体
        private static TdrError.ErrorType pack_stCSReqApplyLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards the list request body only; the matching response field is handled in the
            // next function.
            if (obj.stCSReqApplyLegionList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Delegation passes the same buffer reference, so the request body's bytes go straight
            // into the caller's buffer.
            nRet = obj.stCSReqApplyLegionList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 可加入军团列表回应请求的选中消息体
        private static TdrError.ErrorType pack_stCSRspApplyLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Null check for stCSRspApplyLegionList; it must run before pack is invoked on that
            // field.
            if (obj.stCSRspApplyLegionList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Any list contents are written by the response body's own pack, not by this function.
            nRet = obj.stCSRspApplyLegionList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求加入军团选中的消息体
        private static TdrError.ErrorType pack_stCSReqApplyJoinLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Only stCSReqApplyJoinLegion is read; a set response field does not satisfy this
            // check.
            if (obj.stCSReqApplyJoinLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The join request body packs itself into the caller's buffer with the given cutVer.
            nRet = obj.stCSReqApplyJoinLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求加入军团回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspApplyJoinLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null join response stops here, leaving destBuf unchanged.
            if (obj.stCSRspApplyJoinLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Result of the join response's pack becomes this function's result.
            nRet = obj.stCSRspApplyJoinLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求军团入团申请列表的选中消息体
        private static TdrError.ErrorType pack_stCSReqApplyLegionFamilyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSReqApplyLegionFamilyList before any write.
            if (obj.stCSReqApplyLegionFamilyList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Packing is entirely the member's job; this function adds nothing to destBuf.
            nRet = obj.stCSReqApplyLegionFamilyList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求军团入团申请列表回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspApplyLegionFamilyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Null response body returns the union-field error instead of throwing.
            if (obj.stCSRspApplyLegionFamilyList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The response list body packs itself with the caller's buffer and cutVer.
            nRet = obj.stCSRspApplyLegionFamilyList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求回应入团申请的选中消息体
        private static TdrError.ErrorType pack_stCSReqAnswerApplyLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Only the answer request field is checked; its response counterpart is handled
            // separately below.
            if (obj.stCSReqAnswerApplyLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // nRet takes the answer request's pack result.
            nRet = obj.stCSReqAnswerApplyLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求回应入团申请回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspAnswerApplyLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSRspAnswerApplyLegion; a null here never reaches pack.
            if (obj.stCSRspAnswerApplyLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The answer response body writes through the caller's buffer reference.
            nRet = obj.stCSRspAnswerApplyLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 设置军团招募状态请求的选中消息体
        private static TdrError.ErrorType pack_stCSReqSetLegionRecruitStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Checks the recruit-state request field alone.
            if (obj.stCSReqSetLegionRecruitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // cutVer passes through unchanged to the request body's pack.
            nRet = obj.stCSReqSetLegionRecruitStat.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 设置军团招募状态回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspSetLegionRecruitStat(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null recruit-state response is refused before any buffer work.
            if (obj.stCSRspSetLegionRecruitStat == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The response body's pack result is returned unchanged.
            nRet = obj.stCSRspSetLegionRecruitStat.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团红点信息通知的选中消息体
        private static TdrError.ErrorType pack_stCSNotifyLegionRedPoint(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSNotifyLegionRedPoint; no other field affects this function.
            if (obj.stCSNotifyLegionRedPoint == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The red point body packs itself into the caller's buffer.
            nRet = obj.stCSNotifyLegionRedPoint.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求设置军团名称的选中消息体
        private static TdrError.ErrorType pack_stCSReqSetLegionFlagName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null flag-name request stops here with the union-field error.
            if (obj.stCSReqSetLegionFlagName == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The flag-name request body's pack alone decides its bytes.
            nRet = obj.stCSReqSetLegionFlagName.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求设置军团宣言的选中消息体
        private static TdrError.ErrorType pack_stCSReqSetLegionDeclaration(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards the declaration request field before the call that needs it non-null.
            if (obj.stCSReqSetLegionDeclaration == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Result of the declaration body's pack flows back unchanged.
            nRet = obj.stCSReqSetLegionDeclaration.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求剔除军团家族的选中消息体
        private static TdrError.ErrorType pack_stCSReqKickLegionFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Checks only stCSReqKickLegionFamily; the kick response is a separate field handled
            // further down.
            if (obj.stCSReqKickLegionFamily == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The kick request body packs itself with the caller's buffer and cutVer.
            nRet = obj.stCSReqKickLegionFamily.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团未组队的成员列表请求的选中消息体
        private static TdrError.ErrorType pack_stCSReqLegionRecruitFamilyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null recruit family list request returns the union-field error with destBuf
            // untouched.
            if (obj.stCSReqLegionRecruitFamilyList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Delegates to the list request body's pack.
            nRet = obj.stCSReqLegionRecruitFamilyList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团未组队的成员列表回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspLegionRecruitFamilyList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards the list response field independently of the request above.
            if (obj.stCSRspLegionRecruitFamilyList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever the list response writes is this member's entire packed form.
            nRet = obj.stCSRspLegionRecruitFamilyList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求招募组队队员的选中消息体
        private static TdrError.ErrorType pack_stCSReqLegionRecruitFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Checks stCSReqLegionRecruitFamily before invoking its pack.
            if (obj.stCSReqLegionRecruitFamily == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The recruit request body packs itself; nRet keeps its result.
            nRet = obj.stCSReqLegionRecruitFamily.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 通知招募组队玩家来源选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyLegionRecruitFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null notify body is refused before any write to destBuf.
            if (obj.stCSNotifyLegionRecruitFamily == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The notify body's pack result becomes this function's result.
            nRet = obj.stCSNotifyLegionRecruitFamily.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求回应招募组队选中的消息体
        private static TdrError.ErrorType pack_stCSReqAnswerLegionRecruitFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards the answer-recruit request field alone.
            if (obj.stCSReqAnswerLegionRecruitFamily == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Passes the caller's buffer by ref and cutVer unchanged to the answer body's pack.
            nRet = obj.stCSReqAnswerLegionRecruitFamily.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求离开军团选中的消息体
        private static TdrError.ErrorType pack_stCSReqLeaveLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null leave request stops here with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL.
            if (obj.stCSReqLeaveLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The leave request body packs itself into the caller's buffer.
            nRet = obj.stCSReqLeaveLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求军团信息选中的消息体
        private static TdrError.ErrorType pack_stCSReqLegionInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Checks only the legion info request field, separate from the legion info notify
            // field packed earlier.
            if (obj.stCSReqLegionInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Delegates to the request body's pack and keeps its status.
            nRet = obj.stCSReqLegionInfo.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团战配置请求选中的消息体
        private static TdrError.ErrorType pack_stCSReqSgzConfInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards stCSReqSgzConfInfo before calling its pack.
            if (obj.stCSReqSgzConfInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The config request body's pack decides its bytes; cutVer is forwarded as given.
            nRet = obj.stCSReqSgzConfInfo.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团战配置回应选中的消息体
        private static TdrError.ErrorType pack_stCSRspSgzConfInfo(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null config response is reported without touching destBuf.
            if (obj.stCSRspSgzConfInfo == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Result of the config response's pack is returned unchanged.
            nRet = obj.stCSRspSgzConfInfo.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 设置军团名称回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspSetLegionFlagName(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards the flag-name response field, independent of the request packed earlier.
            if (obj.stCSRspSetLegionFlagName == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The response body writes through the caller's buffer reference.
            nRet = obj.stCSRspSetLegionFlagName.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 设置军团宣言回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspSetLegionDeclaration(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Null declaration response returns the union-field error.
            if (obj.stCSRspSetLegionDeclaration == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The declaration response body's pack result flows back as nRet.
            nRet = obj.stCSRspSetLegionDeclaration.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 剔除军团家族回应的选中消息体
        private static TdrError.ErrorType pack_stCSRspKickLegionFamily(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Checks the kick response field only.
            if (obj.stCSRspKickLegionFamily == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The kick response body packs itself with the caller's buffer and cutVer.
            nRet = obj.stCSRspKickLegionFamily.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 离开军团通知选中的消息体
        private static TdrError.ErrorType pack_stCSNotifyLeaveLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null leave notification stops here before any write.
            if (obj.stCSNotifyLeaveLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Delegates to the leave notification body's pack.
            nRet = obj.stCSNotifyLeaveLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求军团捐献资金选中的消息体
        private static TdrError.ErrorType pack_stCSReqDepositLegionFund(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards the deposit request field; the take request is a separate field with its own
            // function.
            if (obj.stCSReqDepositLegionFund == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The deposit body packs itself; any error it reports is returned as is.
            nRet = obj.stCSReqDepositLegionFund.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求军团提取资金选中的消息体
        private static TdrError.ErrorType pack_stCSReqTakeLegionFund(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A null take request returns the union-field error with destBuf unchanged.
            if (obj.stCSReqTakeLegionFund == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The take request body's pack alone writes this member.
            nRet = obj.stCSReqTakeLegionFund.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团招募已经组队的军团列表请求选中的消息体
        private static TdrError.ErrorType pack_stCSReqRecruitLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Checks only the recruit legion list request field.
            if (obj.stCSReqRecruitLegionList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Caller's buffer and cutVer go straight to the list request body's pack.
            nRet = obj.stCSReqRecruitLegionList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 军团招募已经组队的军团列表回应选中的消息体
        private static TdrError.ErrorType pack_stCSRspRecruitLegionList(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Guards the list response field independently of the request above.
            if (obj.stCSRspRecruitLegionList == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // Whatever the list response's pack reports becomes this function's result.
            nRet = obj.stCSRspRecruitLegionList.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        // 请求招募军团选中的消息体
        private static TdrError.ErrorType pack_stCSReqRecruitLegion(CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Last guard in this group: a null stCSReqRecruitLegion returns
            // TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before pack could be called on it.
            if (obj.stCSReqRecruitLegion == null)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            // The recruit request body writes into the caller's buffer through the shared
            // reference, with cutVer unchanged.
            nRet = obj.stCSReqRecruitLegion.pack(ref destBuf, cutVer);
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
            return nRet;
        }
        #endregion
    }
}
