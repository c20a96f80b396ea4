/*
 * Renders members of a CSMsgBody as indented text into a TdrVisualBuf, one private static method
 * per member, all with the same signature and the same three steps. Each method first refuses a
 * null member with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL. It then prints a bracketed label through
 * TdrBufUtil.printVariable and hands the member to its own visualize call one level deeper. The
 * first error from the label or from the member's dump becomes the method's result, and later
 * steps are skipped. The methods read only the one member they name and share no state with each
 * other.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Dumps obj.stCSReqExitFamilyYuanZheng: a label line at the caller's indent, then the
		/// member's own fields one level deeper. The result is TDR_NO_ERROR only when the null
		/// check, the label and the nested dump all succeed. Passing a null obj throws
		/// NullReferenceException on the first member access, before any error code can be
		/// returned.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqExitFamilyYuanZheng(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			// On the success path this starting value is always overwritten by the printVariable
			// call, so it is never what gets returned there.
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The check comes before anything is written, so a null member leaves destBuf with no
			// label at all. The caller sees only the error code.
			if (obj.stCSReqExitFamilyYuanZheng == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			// The label is a string literal, so renaming the field does not change it. If
			// printVariable fails, the member's visualize is never called and that failure is
			// returned.
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqExitFamilyYuanZheng]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			// A negative indent is passed on unchanged rather than incremented. Without this
			// branch, indent -1 would reach the child as 0 and flip it into the non-negative path.
			// Worked example: indent 2 puts the label at 2 and the member's fields at 3, while
			// indent -1 gives -1 to both.
			if (0 > indent)
				__ret = obj.stCSReqExitFamilyYuanZheng.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqExitFamilyYuanZheng.visualize(ref destBuf, indent + 1, separator);
			// Any error reported by the member's own visualize is passed straight back as this
			// method's result.
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			// Reaching here means the label and the nested dump both reported TDR_NO_ERROR.
			return __ret;
  		}
		/// <summary>
		/// Same three steps as above, for stCSNotifyFamilyYuanZhengBattleState. The separator
		/// character is forwarded unchanged to both the label and the nested dump.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyYuanZhengBattleState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Only this one member of obj is read, so other members being null or set has no
			// effect on the result.
			if (obj.stCSNotifyFamilyYuanZhengBattleState == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyYuanZhengBattleState]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			// Worked example: indent 0 is not below zero, so the label goes at 0 and the member's
			// fields at 1.
			if (0 > indent)
				__ret = obj.stCSNotifyFamilyYuanZhengBattleState.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyFamilyYuanZhengBattleState.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqEnterFamilyYuanZhengBattle. Nothing is written for it unless the member
		/// is non-null.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEnterFamilyYuanZhengBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterFamilyYuanZhengBattle == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterFamilyYuanZhengBattle]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqEnterFamilyYuanZhengBattle.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqEnterFamilyYuanZhengBattle.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSResEnterFamilyYuanZhengBattle with the same null check, label and nested
		/// dump. A failing label write stops it before the member's fields are touched.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResEnterFamilyYuanZhengBattle(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEnterFamilyYuanZhengBattle == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResEnterFamilyYuanZhengBattle]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSResEnterFamilyYuanZhengBattle.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSResEnterFamilyYuanZhengBattle.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqBuyFamilyYuanZhengBuff. With indent -5, the label and the member's fields
		/// both receive -5, because the negative branch adds nothing.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqBuyFamilyYuanZhengBuff(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyFamilyYuanZhengBuff == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqBuyFamilyYuanZhengBuff]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqBuyFamilyYuanZhengBuff.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqBuyFamilyYuanZhengBuff.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSResBuyFamilyYuanZhengBuff. The label literal and the member accessed must
		/// stay paired by hand, because nothing ties the printed name to the field actually read.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResBuyFamilyYuanZhengBuff(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBuyFamilyYuanZhengBuff == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResBuyFamilyYuanZhengBuff]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSResBuyFamilyYuanZhengBuff.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSResBuyFamilyYuanZhengBuff.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqGetBeautyDailyAward. Its result is whatever the member's visualize
		/// returns, once the label has been written successfully.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGetBeautyDailyAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetBeautyDailyAward == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGetBeautyDailyAward]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqGetBeautyDailyAward.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqGetBeautyDailyAward.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqCommitYuanZhengGoalAward. The indent argument is the caller's value, and
		/// only the nested call may receive it plus one.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCommitYuanZhengGoalAward(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCommitYuanZhengGoalAward == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCommitYuanZhengGoalAward]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqCommitYuanZhengGoalAward.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqCommitYuanZhengGoalAward.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyYuanzhengAttackAwardInfo. The label keeps the lowercase spelling of
		/// the field name exactly as it is declared.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyYuanzhengAttackAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyYuanzhengAttackAwardInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyYuanzhengAttackAwardInfo]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyYuanzhengAttackAwardInfo.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyYuanzhengAttackAwardInfo.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyYuanzhengDefenceAwardInfo. A null member yields
		/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, which is distinct from any error the nested dump
		/// could produce.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyYuanzhengDefenceAwardInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyYuanzhengDefenceAwardInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyYuanzhengDefenceAwardInfo]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyYuanzhengDefenceAwardInfo.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyYuanzhengDefenceAwardInfo.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyOpenFamilyYuanzhenTab. The label text is copied from the field name as
		/// it stands, including its spelling.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyOpenFamilyYuanzhenTab(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyOpenFamilyYuanzhenTab == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyOpenFamilyYuanzhenTab]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyOpenFamilyYuanzhenTab.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyOpenFamilyYuanzhenTab.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyFamilyYuanZhengBattleInfo. Worked example: called with indent 4, it
		/// writes the label at 4 and asks the member to write at 5.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyFamilyYuanZhengBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyYuanZhengBattleInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyFamilyYuanZhengBattleInfo]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyFamilyYuanZhengBattleInfo.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyFamilyYuanZhengBattleInfo.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqFamilyYuanZhengBattleInfo. It stops at the first non-success code, so at
		/// most one error is ever reported per call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFamilyYuanZhengBattleInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyYuanZhengBattleInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFamilyYuanZhengBattleInfo]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqFamilyYuanZhengBattleInfo.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqFamilyYuanZhengBattleInfo.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyProtectYuanZhengBoss. The label always comes before the member's
		/// fields in destBuf, because the nested call runs only after printVariable succeeds.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyProtectYuanZhengBoss(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyProtectYuanZhengBoss == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyProtectYuanZhengBoss]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyProtectYuanZhengBoss.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyProtectYuanZhengBoss.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqApplyGuandu. Same null check, label and one-level-deeper nested dump as
		/// the other methods here.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqApplyGuandu(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyGuandu == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyGuandu]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqApplyGuandu.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqApplyGuandu.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSResApplyGuandu. destBuf is passed by ref to both calls, so they write into
		/// the same buffer that the caller holds.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSResApplyGuandu(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResApplyGuandu == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSResApplyGuandu]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSResApplyGuandu.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSResApplyGuandu.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyGuanduActTime. Indent arithmetic is done in unchecked int by default,
		/// so an indent of int.MaxValue would wrap to int.MinValue in the nested call.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyGuanduActTime(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGuanduActTime == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGuanduActTime]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyGuanduActTime.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyGuanduActTime.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqGuanduBattleStatus. A negative indent is preserved for every nesting
		/// level below, because no level adds to it.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqGuanduBattleStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGuanduBattleStatus == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqGuanduBattleStatus]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqGuanduBattleStatus.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqGuanduBattleStatus.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyGuanduBattleStatus. It writes nothing when the member is null and
		/// returns before printVariable runs.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyGuanduBattleStatus(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGuanduBattleStatus == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyGuanduBattleStatus]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyGuanduBattleStatus.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyGuanduBattleStatus.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyBattleChaosState. The true passed to printVariable is the same
		/// constant in every method of this class, so all labels are printed the same way.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBattleChaosState(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattleChaosState == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBattleChaosState]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyBattleChaosState.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyBattleChaosState.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqEnterBattleChaos. Worked example: indent 1 places the label at 1 and the
		/// member's fields at 2.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqEnterBattleChaos(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterBattleChaos == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqEnterBattleChaos]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSReqEnterBattleChaos.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqEnterBattleChaos.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyBattleChaoCountDown. The label text keeps the field's own spelling,
		/// without the s that the neighbouring names use.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBattleChaoCountDown(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattleChaoCountDown == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBattleChaoCountDown]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyBattleChaoCountDown.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyBattleChaoCountDown.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyBattleChaosSelfScore. Any error from the member's dump is returned as
		/// is, without being wrapped or converted.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBattleChaosSelfScore(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattleChaosSelfScore == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBattleChaosSelfScore]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyBattleChaosSelfScore.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyBattleChaosSelfScore.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyBattleChaosRtScoreRank. The caller receives only an error code, with
		/// no hint of how far the output got.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBattleChaosRtScoreRank(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattleChaosRtScoreRank == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBattleChaosRtScoreRank]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyBattleChaosRtScoreRank.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyBattleChaosRtScoreRank.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyBattleChaosResult. It follows the same pattern and returns
		/// TDR_NO_ERROR only after both writes succeed.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyBattleChaosResult(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBattleChaosResult == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyBattleChaosResult]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
	
			if (0 > indent)
				__ret = obj.stCSNotifyBattleChaosResult.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyBattleChaosResult.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyRideQianNengSlotInfo. The member's own visualize decides how its
		/// fields are laid out, and this method supplies only the label and the depth.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyRideQianNengSlotInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRideQianNengSlotInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyRideQianNengSlotInfo]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			// With indent -2 both calls receive -2, while with indent 3 the label is at 3 and the
			// fields at 4.
			if (0 > indent)
				__ret = obj.stCSNotifyRideQianNengSlotInfo.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyRideQianNengSlotInfo.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqFeedRideQianNeng. Null member, failed label or failed nested dump each
		/// end the method early with that code.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqFeedRideQianNeng(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFeedRideQianNeng == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqFeedRideQianNeng]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			if (0 > indent)
				__ret = obj.stCSReqFeedRideQianNeng.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqFeedRideQianNeng.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSRspFeedRideQianNeng. It is a separate member from stCSReqFeedRideQianNeng
		/// above, with its own null check.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspFeedRideQianNeng(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspFeedRideQianNeng == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspFeedRideQianNeng]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			if (0 > indent)
				__ret = obj.stCSRspFeedRideQianNeng.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSRspFeedRideQianNeng.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyRideQianNengSlotUpdate. The nested call always receives the same
		/// separator and destBuf that this method was given.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyRideQianNengSlotUpdate(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRideQianNengSlotUpdate == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyRideQianNengSlotUpdate]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			if (0 > indent)
				__ret = obj.stCSNotifyRideQianNengSlotUpdate.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyRideQianNengSlotUpdate.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSNotifyLegionInfo. Worked example: indent 0 gives the label at 0 and the
		/// nested fields at 1, and indent -1 gives -1 to both.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSNotifyLegionInfo(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLegionInfo == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSNotifyLegionInfo]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			if (0 > indent)
				__ret = obj.stCSNotifyLegionInfo.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSNotifyLegionInfo.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqCreateLegion. Nothing is written unless the member is set.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqCreateLegion(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCreateLegion == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqCreateLegion]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			if (0 > indent)
				__ret = obj.stCSReqCreateLegion.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqCreateLegion.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSReqApplyLegionList. It touches obj only through this one member, so obj
		/// itself is only read here.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSReqApplyLegionList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqApplyLegionList == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSReqApplyLegionList]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			if (0 > indent)
				__ret = obj.stCSReqApplyLegionList.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSReqApplyLegionList.visualize(ref destBuf, indent + 1, separator);
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
		/// <summary>
		/// Renders stCSRspApplyLegionList. It has the same shape as stCSReqApplyLegionList just
		/// above but reads its own separate member.
		/// </summary>
		private static TdrError.ErrorType visualize_stCSRspApplyLegionList(CSMsgBody obj, ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspApplyLegionList == null) return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
			__ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCSRspApplyLegionList]", true); if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;

			// The depth rule matches every other method here: the caller's indent plus one when it
			// is zero or more, otherwise the caller's negative value unchanged.
			if (0 > indent)
				__ret = obj.stCSRspApplyLegionList.visualize(ref destBuf, indent, separator);
			else
				__ret = obj.stCSRspApplyLegionList.visualize(ref destBuf, indent + 1, separator);
			// A failure from the member's visualize is returned here, and otherwise the method
			// ends with TDR_NO_ERROR.
			if (__ret != TdrError.ErrorType.TDR_NO_ERROR) return __ret;
			return __ret;
  		}
    }
}
