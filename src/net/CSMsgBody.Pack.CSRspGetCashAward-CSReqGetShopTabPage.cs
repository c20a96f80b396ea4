/*
 * Writes single member fields of a CSMsgBody into a caller's TdrWriteBuf, one static helper per
 * field, each delegating to that member's own pack method. Every helper follows the same three
 * steps: it rejects a null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, forwards destBuf by
 * reference and cutVer unchanged, and returns whatever the member's pack reported. The helpers
 * share no state and need no call order, and they touch only the body and buffer passed in. They
 * all have one signature, so any of them fits a single delegate type.
 */
namespace net
{
public partial class CSMsgBody
{
    /// <summary>
    /// Packs stCSRspGetCashAward. Only nullness is checked here, and nothing in this method
    /// compares the member against any selector, so the caller must pick the helper that matches
    /// the field actually set.
    /// </summary>
    static TdrError.ErrorType pack_stCSRspGetCashAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // The guard comes before any dereference. Without it, calling pack on a null member would
        // throw NullReferenceException instead of returning an error code, and this helper writes
        // nothing to destBuf on this path.
        if (null == obj.stCSRspGetCashAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        // destBuf goes by ref, so any change the member's pack makes to the caller's variable is
        // seen by whoever called this helper. cutVer is forwarded untouched, so the member decides
        // what its version value means.
        iRet = obj.stCSRspGetCashAward.pack(ref destBuf, cutVer);
        // On failure the member's error code is returned as-is, not wrapped or translated, so
        // callers see the exact TdrError value from the nested pack.
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Same pattern for stCSNotifyQBTicketShopOpenStat. Example: if that field is null, the call
    /// returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL at once, and this helper does nothing to
    /// destBuf.
    /// </summary>
    static TdrError.ErrorType pack_stCSNotifyQBTicketShopOpenStat (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyQBTicketShopOpenStat) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSNotifyQBTicketShopOpenStat.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqOpenHefuPanel. The method is static and reads nothing from obj except this one
    /// field, so it can run for any body instance without other setup.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqOpenHefuPanel (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqOpenHefuPanel) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqOpenHefuPanel.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResOpenHefuPanel, the Res counterpart of the helper above. The two helpers do not
    /// call one another, so each must be invoked separately.
    /// </summary>
    static TdrError.ErrorType pack_stCSResOpenHefuPanel (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResOpenHefuPanel) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResOpenHefuPanel.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqGetHefuAward. The return is TDR_NO_ERROR only when the field is present and
    /// its own pack reports TDR_NO_ERROR; any other outcome comes from one of the two failure
    /// paths.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqGetHefuAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqGetHefuAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqGetHefuAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResGetHefuAward. A non-success value from the nested pack, whatever its kind,
    /// ends the method and reaches the caller unchanged.
    /// </summary>
    static TdrError.ErrorType pack_stCSResGetHefuAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResGetHefuAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResGetHefuAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqStartFightPowerAwardInfo. cutVer is a uint passed straight through, and this
    /// helper applies no bounds or defaults to it.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqStartFightPowerAwardInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqStartFightPowerAwardInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqStartFightPowerAwardInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResStartFightPowerAwardInfo. How many bytes land in destBuf depends entirely on
    /// that member's pack, not on anything here.
    /// </summary>
    static TdrError.ErrorType pack_stCSResStartFightPowerAwardInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResStartFightPowerAwardInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResStartFightPowerAwardInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqGetStartFightPowerAward. Because the body arrives as a parameter rather than
    /// as this, the helper can be called through a delegate without binding an instance.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqGetStartFightPowerAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqGetStartFightPowerAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqGetStartFightPowerAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResGetStartFightPowerAward. Trace: the field is set and its pack succeeds, so
    /// iRet becomes TDR_NO_ERROR, the inner if is skipped, and that value is returned.
    /// </summary>
    static TdrError.ErrorType pack_stCSResGetStartFightPowerAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResGetStartFightPowerAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResGetStartFightPowerAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSNotifyFuncGuideInfo. The null check is the only validation performed, and the
    /// field's contents are left to the member's own pack.
    /// </summary>
    static TdrError.ErrorType pack_stCSNotifyFuncGuideInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSNotifyFuncGuideInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSNotifyFuncGuideInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqFuncGuideConfirm. obj itself is not checked, so a null obj throws when its
    /// field is read, before any error code can be returned.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqFuncGuideConfirm (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqFuncGuideConfirm) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqFuncGuideConfirm.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResFuncGuideConfirm. iRet starts at TDR_NO_ERROR, but the nested pack overwrites
    /// it before it is returned, so that initial value never reaches the caller.
    /// </summary>
    static TdrError.ErrorType pack_stCSResFuncGuideConfirm (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResFuncGuideConfirm) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResFuncGuideConfirm.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqFightPowerUpgradeInfo. When copying this shape for another field, change both
    /// the null check and the pack call to the same member; mixing them would check one field and
    /// write another.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqFightPowerUpgradeInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqFightPowerUpgradeInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqFightPowerUpgradeInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResFightPowerUpgradeInfo. This helper writes no tag or length of its own, so any
    /// framing around the member comes from the caller or from the member's pack.
    /// </summary>
    static TdrError.ErrorType pack_stCSResFightPowerUpgradeInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResFightPowerUpgradeInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResFightPowerUpgradeInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqGetFightPowerUpgradeAward. There is no exception handling here, so anything
    /// the member's pack throws propagates to the caller rather than becoming an error code.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqGetFightPowerUpgradeAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqGetFightPowerUpgradeAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqGetFightPowerUpgradeAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResGetFightPowerUpgradeAward. The only code this helper produces itself is
    /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; every other returned value comes from the member.
    /// </summary>
    static TdrError.ErrorType pack_stCSResGetFightPowerUpgradeAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResGetFightPowerUpgradeAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResGetFightPowerUpgradeAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqAddGuideRecord. Example: the field is set and its pack returns an error E, so
    /// iRet holds E, the inequality with TDR_NO_ERROR holds, and E is returned.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqAddGuideRecord (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqAddGuideRecord) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqAddGuideRecord.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResAddGuideRecord. This helper assigns nothing on obj or on its field, so destBuf
    /// is the only argument this helper can change.
    /// </summary>
    static TdrError.ErrorType pack_stCSResAddGuideRecord (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResAddGuideRecord) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResAddGuideRecord.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqGetGuideRecord. Passing the same body to two different helpers packs two
    /// different fields, so which one is written depends only on which helper is called.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqGetGuideRecord (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqGetGuideRecord) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqGetGuideRecord.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResGetGuideRecord. The nested call uses the member's instance pack with the same
    /// two arguments this helper received.
    /// </summary>
    static TdrError.ErrorType pack_stCSResGetGuideRecord (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResGetGuideRecord) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResGetGuideRecord.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsGetRelaRankInfoReq, whose name ends in Req rather than starting with it. The
    /// helper name is pack_ plus the exact field name, and that is what ties the two together.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsGetRelaRankInfoReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsGetRelaRankInfoReq) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsGetRelaRankInfoReq.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsGetRelaRankInfoRes. On the null path this helper does nothing to the buffer,
    /// so a caller that checks the result has nothing of this helper's to undo.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsGetRelaRankInfoRes (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsGetRelaRankInfoRes) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsGetRelaRankInfoRes.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsSendGiftReq. The member's type, not this class, decides the wire layout, so
    /// changing the layout means changing that type's pack.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsSendGiftReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsSendGiftReq) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsSendGiftReq.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifyReceiveAllGiftInfo. No access modifier is given, so the helper is
    /// private to CSMsgBody and only code in this class can call it.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifyReceiveAllGiftInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifyReceiveAllGiftInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifyReceiveAllGiftInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsGetGiftReq. Returning early on null also means cutVer is never used on that
    /// path.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsGetGiftReq (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsGetGiftReq) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsGetGiftReq.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifyReceiveOneGiftInfo. This helper signals failure only through the
    /// returned ErrorType; nothing in it throws or logs.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifyReceiveOneGiftInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifyReceiveOneGiftInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifyReceiveOneGiftInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifySendAllGiftInfo, with the same null guard, argument forwarding and
    /// result pass-through as the helpers above it.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifySendAllGiftInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifySendAllGiftInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifySendAllGiftInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifySendOneGiftInfo. Example: a body whose only set field is
    /// stCSSnsNotifySendAllGiftInfo yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL here, because this
    /// helper reads a different field.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifySendOneGiftInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifySendOneGiftInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifySendOneGiftInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifyQQVipInfo. The helper adds no bytes of its own, so whatever is written
    /// comes only from that member's pack for the given cutVer.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifyQQVipInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifyQQVipInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifyQQVipInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifyGameCenterInfo. The returned value is the only report of success; the
    /// contents of destBuf alone do not show whether the call worked.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifyGameCenterInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifyGameCenterInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifyGameCenterInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifyJoinVipAwardInfo. The null guard looks at this field alone, so a body
    /// with several fields set still passes as long as this one is non-null.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifyJoinVipAwardInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifyJoinVipAwardInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifyJoinVipAwardInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsReqGetJoinVipAward. If TdrWriteBuf were a value type, the ref would be what
    /// lets the member's changes reach the caller's buffer instead of a copy.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsReqGetJoinVipAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsReqGetJoinVipAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsReqGetJoinVipAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsResGetJoinVipAward. Of its three parameters, the buffer and the version are
    /// used only on the path where the field is non-null.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsResGetJoinVipAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsResGetJoinVipAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsResGetJoinVipAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReportStartGameCenterFlag, a field named neither Req nor Res. The helper treats
    /// it exactly like the others.
    /// </summary>
    static TdrError.ErrorType pack_stCSReportStartGameCenterFlag (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReportStartGameCenterFlag) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReportStartGameCenterFlag.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSXinYueNotifyMarkDot. Trace: a null field gives the null-selection code, and a
    /// non-null field gives its pack's code, whether success or failure.
    /// </summary>
    static TdrError.ErrorType pack_stCSXinYueNotifyMarkDot (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSXinYueNotifyMarkDot) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSXinYueNotifyMarkDot.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqClickXinYueDot. The helper takes no locks, so packing the same body or buffer
    /// from two threads at once is not coordinated here.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqClickXinYueDot (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqClickXinYueDot) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqClickXinYueDot.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifyTodayReceiveGiftCntInfo. Renaming the field means updating both
    /// references in this body; the compiler flags any one that is missed, because the old name
    /// would no longer resolve.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifyTodayReceiveGiftCntInfo (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifyTodayReceiveGiftCntInfo) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifyTodayReceiveGiftCntInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsReqGetLossFriendList. Nothing here records that it has run, so each call
    /// invokes the member's pack again.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsReqGetLossFriendList (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsReqGetLossFriendList) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsReqGetLossFriendList.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsResGetLossFriendList. The error enum is compared by value, so only exactly
    /// TDR_NO_ERROR counts as success and every other member is passed back.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsResGetLossFriendList (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsResGetLossFriendList) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsResGetLossFriendList.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsReqSendRecallInvitation. A body built without assigning this field fails here
    /// with the null-selection code, and nothing is packed in its place.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsReqSendRecallInvitation (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsReqSendRecallInvitation) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsReqSendRecallInvitation.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsResSendRecallInvitation. The result type is TdrError.ErrorType, so callers can
    /// chain these helpers and stop at the first non-success value.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsResSendRecallInvitation (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsResSendRecallInvitation) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsResSendRecallInvitation.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsReqGetRecallAward. The only work done on the body is reading this field, so
    /// the helper costs one null test plus whatever the member's pack costs.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsReqGetRecallAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsReqGetRecallAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsReqGetRecallAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsResGetRecallAward. Req and Res fields get identical handling, so the message's
    /// direction plays no part in this helper.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsResGetRecallAward (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsResGetRecallAward) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsResGetRecallAward.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSSnsNotifyLossFriendInfoUpdate. The member is read through obj at call time, so if
    /// the field is replaced on obj before the call, the new instance is the one packed.
    /// </summary>
    static TdrError.ErrorType pack_stCSSnsNotifyLossFriendInfoUpdate (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSSnsNotifyLossFriendInfoUpdate) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSSnsNotifyLossFriendInfoUpdate.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqOpenMall. cutVer reaches the member unchanged, so any version-dependent choice
    /// of what to write is made by its pack, not here.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqOpenMall (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqOpenMall) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqOpenMall.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResOpenMall. The helper neither resets destBuf nor checks its capacity, so
    /// detecting overflow is left to the member's pack.
    /// </summary>
    static TdrError.ErrorType pack_stCSResOpenMall (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResOpenMall) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResOpenMall.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqGetMallTabPage. If this field and stCSResGetMallTabPage are both set, each
    /// helper packs only its own, so the caller's choice of helper decides what is written.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqGetMallTabPage (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqGetMallTabPage) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqGetMallTabPage.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResGetMallTabPage. A failure code from the member ends the helper at once, and
    /// the final return is reached only on success.
    /// </summary>
    static TdrError.ErrorType pack_stCSResGetMallTabPage (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResGetMallTabPage) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResGetMallTabPage.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqMallBuy. Example: if stCSReqMallBuy is null, the method returns
    /// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL and stCSReqMallBuy.pack is never reached.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqMallBuy (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqMallBuy) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqMallBuy.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResMallBuy. The member's own pack runs on the instance stored in obj, reached
    /// through obj's field.
    /// </summary>
    static TdrError.ErrorType pack_stCSResMallBuy (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResMallBuy) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResMallBuy.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqOpenShop. Like the mall helpers, it takes no message id, so any mapping from
    /// ids to helpers lies with its callers.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqOpenShop (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqOpenShop) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqOpenShop.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSResOpenShop. obj is a class reference passed by value, so the helper cannot
    /// change which body the caller holds; it can only read its field.
    /// </summary>
    static TdrError.ErrorType pack_stCSResOpenShop (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSResOpenShop) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSResOpenShop.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
    /// <summary>
    /// Writes stCSReqGetShopTabPage. Its result depends only on that member's pack, given the
    /// forwarded cutVer and the current state of destBuf.
    /// </summary>
    static TdrError.ErrorType pack_stCSReqGetShopTabPage (CSMsgBody obj, ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (null == obj.stCSReqGetShopTabPage) {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = obj.stCSReqGetShopTabPage.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }
        return iRet;
    }
}
}
