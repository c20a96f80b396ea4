/*
 * Writes a readable text dump of one message field of a CSMsgBody. Each private static helper
 * picks one field and follows the same steps. If that field is null it returns
 * TDR_ERR_UNION_SELECTE_FIELD_IS_NULL at once. Otherwise it prints the field name in square
 * brackets through tdr.TdrBufUtil.printVariable, then has the field's own visualize method write
 * its contents into the same buffer. The buffer is passed by ref through both calls, so the label
 * and the body go into one shared output in that order. The body is indented one level deeper
 * unless indent is negative, in which case indent is passed on unchanged. The first error from
 * either call ends the helper and is returned as is.
 */
namespace net
{
public partial class CSMsgBody 
{
	
	// 获取引导开启记录
	private static tdr.TdrError.ErrorType visualize_stCSResGetGuideRecord(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// iRet's starting value is never what the helper returns. The null check returns its own
		// code, and every later path overwrites iRet first. So the result is always the code from
		// the last call made, or the null-field error.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		// The null check comes before any write, so an absent field adds nothing to destBuf, not
		// even its label. obj itself is not checked, so a null obj throws NullReferenceException
		// on this field access.
		if (obj.stCSResGetGuideRecord == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// The label is a fixed string literal printed at the caller's own indent, ahead of the
		// body. Renaming the field leaves the printed name unchanged unless this literal is edited
		// too.
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSResGetGuideRecord]",true);
		// When the label call fails, the body's visualize is skipped entirely and the label's
		// error code goes back to the caller unchanged.
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// Worked example: with indent 2 the label is printed at 2 and the body at 3. With indent 0
		// they go to 0 and 1. With indent -1 both get -1, so a negative value is carried unchanged
		// into the nested call rather than being raised to 0.
		if ( 0 > indent ) {
			iRet = obj.stCSResGetGuideRecord.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSResGetGuideRecord.visualize(ref destBuf, indent+1, separator);
		}
		
		// Whether the body call succeeds or fails, its code is what the helper returns. A caller
		// comparing against TDR_NO_ERROR therefore sees the field's own error, not a wrapped one.
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	// 社交相关的请求
	private static tdr.TdrError.ErrorType visualize_stCSSnsGetRelaRankInfoReq(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Only obj.stCSSnsGetRelaRankInfoReq is read. Other fields of obj, set or null, have no
		// effect on this helper's output or result.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		// If a body carries some other field while this one is null, the call still fails here.
		// The caller has to call the helper that matches the field actually set.
		if (obj.stCSSnsGetRelaRankInfoReq == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsGetRelaRankInfoReq]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// For indent 0 or more, the body sits one level below the "[stCSSnsGetRelaRankInfoReq]"
		// label. For example, 1 puts the label at 1 and the body at 2.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsGetRelaRankInfoReq.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsGetRelaRankInfoReq.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	// 社交相关的回应
	private static tdr.TdrError.ErrorType visualize_stCSSnsGetRelaRankInfoRes(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Same steps as the helper above but on stCSSnsGetRelaRankInfoRes. Because the two read
		// different fields, a body with only one of them set makes the other's helper return the
		// null-field error.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsGetRelaRankInfoRes == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// The bracketed name is the only text this helper writes itself. Everything after it in
		// destBuf comes from the field's own visualize call.
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsGetRelaRankInfoRes]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsGetRelaRankInfoRes.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsGetRelaRankInfoRes.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	//赠送礼物请求
	private static tdr.TdrError.ErrorType visualize_stCSSnsSendGiftReq(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// The order is fixed: null check, label, body. Moving the label after the body would place
		// the name below the data it names in the shared buffer.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsSendGiftReq == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// destBuf is passed by ref here and again below. The body call therefore starts from the
		// buffer as the label call left it.
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsSendGiftReq]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsSendGiftReq.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsSendGiftReq.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	//收到礼物信息
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifyReceiveAllGiftInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// The helper passes obj.stCSSnsNotifyReceiveAllGiftInfo on to its visualize and returns.
		// It assigns nothing to obj or the field itself.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifyReceiveAllGiftInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifyReceiveAllGiftInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// A negative indent reaches the nested visualize unchanged. Any deeper levels that field
		// prints receive whatever value it is handed here.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifyReceiveAllGiftInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifyReceiveAllGiftInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
//获取礼物请求
	private static tdr.TdrError.ErrorType visualize_stCSSnsGetGiftReq(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Guards stCSSnsGetGiftReq the same way. A null field returns before destBuf is touched.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsGetGiftReq == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// On failure, this label's code is returned and stCSSnsGetGiftReq's contents are never
		// written.
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsGetGiftReq]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsGetGiftReq.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsGetGiftReq.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
//收到一个礼物后通知
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifyReceiveOneGiftInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Reads only stCSSnsNotifyReceiveOneGiftInfo. Its result depends on that field and on the
		// two tdr calls.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifyReceiveOneGiftInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifyReceiveOneGiftInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// Example: indent 3 gives the label at 3 and the body at 4. Indent -2 gives -2 for both.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifyReceiveOneGiftInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifyReceiveOneGiftInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	//通知发送的所有礼品信息
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifySendAllGiftInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// A null stCSSnsNotifySendAllGiftInfo yields TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. No label
		// is printed for it.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifySendAllGiftInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifySendAllGiftInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// The nesting step is a plain +1 on indent. No upper bound is checked before adding.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifySendAllGiftInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifySendAllGiftInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	//通知发送的单个礼品信息
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifySendOneGiftInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Handles stCSSnsNotifySendOneGiftInfo. The null-field error here comes before any output.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifySendOneGiftInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifySendOneGiftInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// The body of stCSSnsNotifySendOneGiftInfo is indented one level past its label only when
		// indent is not negative.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifySendOneGiftInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifySendOneGiftInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	
//通知qq会员登陆信息
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifyQQVipInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Reads stCSSnsNotifyQQVipInfo alone. The check, label and body calls run in the same
		// order as in every helper above.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifyQQVipInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// Any error from printing "[stCSSnsNotifyQQVipInfo]" stops the helper before the field's
		// visualize runs.
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifyQQVipInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifyQQVipInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifyQQVipInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

// 平台登录后的账户相关信息
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifyGameCenterInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// A null stCSSnsNotifyGameCenterInfo is reported with the shared null-field code rather
		// than skipped. The caller sees it as an error, not as empty output.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifyGameCenterInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifyGameCenterInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// For indent 0, stCSSnsNotifyGameCenterInfo's contents go to level 1, under its label at
		// level 0.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifyGameCenterInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifyGameCenterInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsNotifyJoinVipAwardInfo. Returns the null-field error when it is absent,
	/// otherwise the code of the last tdr call made.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifyJoinVipAwardInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifyJoinVipAwardInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifyJoinVipAwardInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// Negative indent is kept as is. Zero or more adds one level for the nested
		// stCSSnsNotifyJoinVipAwardInfo output.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifyJoinVipAwardInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifyJoinVipAwardInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsReqGetJoinVipAward. Only this field is read, and its absence ends the call
	/// with the null-field error.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsReqGetJoinVipAward(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsReqGetJoinVipAward == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsReqGetJoinVipAward]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// Label and body share destBuf through ref, so the body text follows the label in the same
		// buffer.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsReqGetJoinVipAward.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsReqGetJoinVipAward.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// Visualizes stCSSnsResGetJoinVipAward, with the same early return on a null field.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsResGetJoinVipAward(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsResGetJoinVipAward == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsResGetJoinVipAward]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// Example: indent 5 puts the label at 5 and the body at 6. Indent -1 leaves both at -1.
		if ( 0 > indent ) {
			iRet = obj.stCSSnsResGetJoinVipAward.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsResGetJoinVipAward.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}
//游戏中心开始标志位
	private static tdr.TdrError.ErrorType visualize_stCSReportStartGameCenterFlag(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// A null stCSReportStartGameCenterFlag returns the null-field error without writing to
		// destBuf.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReportStartGameCenterFlag == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSReportStartGameCenterFlag]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// The nested visualize call owns the field's own formatting. This helper only chooses the
		// indent it receives.
		if ( 0 > indent ) {
			iRet = obj.stCSReportStartGameCenterFlag.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSReportStartGameCenterFlag.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

// 欣阅相关协议
	private static tdr.TdrError.ErrorType visualize_stCSXinYueNotifyMarkDot(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Visualizes stCSXinYueNotifyMarkDot. A null field stops the call before the label is
		// printed.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSXinYueNotifyMarkDot == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSXinYueNotifyMarkDot]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSXinYueNotifyMarkDot.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSXinYueNotifyMarkDot.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSReqClickXinYueDot. Any failing step returns its code at once, so later steps
	/// are skipped.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSReqClickXinYueDot(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqClickXinYueDot == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSReqClickXinYueDot]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSReqClickXinYueDot.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSReqClickXinYueDot.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsNotifyTodayReceiveGiftCntInfo. A null field gives
	/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with no output.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifyTodayReceiveGiftCntInfo(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifyTodayReceiveGiftCntInfo == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// The label literal matches the field name, so the dump shows which member of obj the
		// following text came from.
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifyTodayReceiveGiftCntInfo]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifyTodayReceiveGiftCntInfo.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifyTodayReceiveGiftCntInfo.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

// 流失好友召回相关协议

	private static tdr.TdrError.ErrorType visualize_stCSSnsReqGetLossFriendList(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Reads stCSSnsReqGetLossFriendList only. A null field ends the call before any write.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsReqGetLossFriendList == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsReqGetLossFriendList]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsReqGetLossFriendList.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsReqGetLossFriendList.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsResGetLossFriendList. Its result is the null-field error, the label error,
	/// or the body's code.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsResGetLossFriendList(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsResGetLossFriendList == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsResGetLossFriendList]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsResGetLossFriendList.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsResGetLossFriendList.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsReqSendRecallInvitation. The label is printed at the incoming indent and
	/// the body one level deeper if indent is not negative.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsReqSendRecallInvitation(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsReqSendRecallInvitation == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsReqSendRecallInvitation]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsReqSendRecallInvitation.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsReqSendRecallInvitation.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsResSendRecallInvitation. If its visualize fails, the label already written
	/// stays in destBuf and the error is returned.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsResSendRecallInvitation(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsResSendRecallInvitation == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsResSendRecallInvitation]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsResSendRecallInvitation.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsResSendRecallInvitation.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsReqGetRecallAward. A null field returns before the label, so nothing is
	/// added for it.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsReqGetRecallAward(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsReqGetRecallAward == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsReqGetRecallAward]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsReqGetRecallAward.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsReqGetRecallAward.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsResGetRecallAward. Success needs both the label call and the field's
	/// visualize to return TDR_NO_ERROR.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsResGetRecallAward(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsResGetRecallAward == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsResGetRecallAward]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsResGetRecallAward.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsResGetRecallAward.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSSnsNotifyLossFriendInfoUpdate. It does not look at any other member of obj.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSSnsNotifyLossFriendInfoUpdate(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSSnsNotifyLossFriendInfoUpdate == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSSnsNotifyLossFriendInfoUpdate]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSSnsNotifyLossFriendInfoUpdate.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSSnsNotifyLossFriendInfoUpdate.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

// 商城相关协议
	private static tdr.TdrError.ErrorType visualize_stCSReqOpenMall(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		// Visualizes stCSReqOpenMall. A null field returns the null-field error with destBuf
		// untouched by this helper.
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOpenMall == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSReqOpenMall]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSReqOpenMall.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSReqOpenMall.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSResOpenMall. A label failure skips the body, and the label's code is
	/// returned.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSResOpenMall(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResOpenMall == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSResOpenMall]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSResOpenMall.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSResOpenMall.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSReqGetMallTabPage. Example: indent 0 gives the label at 0 and the body at 1.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSReqGetMallTabPage(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetMallTabPage == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSReqGetMallTabPage]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSReqGetMallTabPage.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSReqGetMallTabPage.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSResGetMallTabPage. Whatever code its visualize returns becomes this helper's
	/// result.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSResGetMallTabPage(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResGetMallTabPage == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSResGetMallTabPage]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSResGetMallTabPage.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSResGetMallTabPage.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSReqMallBuy. The field must be non-null for anything to be written.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSReqMallBuy(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqMallBuy == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSReqMallBuy]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSReqMallBuy.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSReqMallBuy.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSResMallBuy. A negative indent reaches its nested output unchanged.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSResMallBuy(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResMallBuy == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSResMallBuy]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSResMallBuy.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSResMallBuy.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSReqOpenShop, following the same check, label, body order.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSReqOpenShop(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqOpenShop == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSReqOpenShop]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSReqOpenShop.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSReqOpenShop.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSResOpenShop. An error from either tdr call is passed straight back to the
	/// caller.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSResOpenShop(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSResOpenShop == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSResOpenShop]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		if ( 0 > indent ) {
			iRet = obj.stCSResOpenShop.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSResOpenShop.visualize(ref destBuf, indent+1, separator);
		}
		
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Visualizes stCSReqGetShopTabPage. A null field returns the null-field code before any output
	/// is produced.
	/// </summary>
	private static tdr.TdrError.ErrorType visualize_stCSReqGetShopTabPage(CSMsgBody obj, ref tdr.TdrVisualBuf destBuf, int indent, char separator) {
		tdr.TdrError.ErrorType iRet = tdr.TdrError.ErrorType.TDR_NO_ERROR;
		if (obj.stCSReqGetShopTabPage == null) {
			return tdr.TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
		}
		// If printing "[stCSReqGetShopTabPage]" fails, the field's contents are never visualized.
		iRet = 	tdr.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCSReqGetShopTabPage]",true);
		if ( iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		
		// Example: indent 4 puts the body at 5. Indent -3 keeps it at -3, the same level as the
		// label.
		if ( 0 > indent ) {
			iRet = obj.stCSReqGetShopTabPage.visualize(ref destBuf, indent, separator);
		} else {
			iRet = obj.stCSReqGetShopTabPage.visualize(ref destBuf, indent+1, separator);
		}
		
		// The field's visualize result is returned unchanged, so TDR_NO_ERROR here means both the
		// label and the body were written without error.
		if (iRet != tdr.TdrError.ErrorType.TDR_NO_ERROR) {
			return iRet;
		}
		return iRet;
	}


}
}
