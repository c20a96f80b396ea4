/*
 * Reads the payloads of a range of message kinds out of a TDR read buffer into the matching
 * members of a CSMsgBody. Each private static method serves one member of obj. If that member is
 * null, the method creates a new instance and stores it on obj, then calls the member's own unpack
 * with the caller's buffer by ref and the unchanged cutVer. The methods hold no state of their
 * own: the CSMsgBody passed in and the buffer are the only data they share. Whatever error code
 * the member's unpack returns is handed back as is, and a member created before a failed read
 * stays set on obj.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// obj must be non-null, because its field is read before anything else; a null obj throws
		/// NullReferenceException before the buffer is touched. The result is the ErrorType from
		/// CSRspGetTripodBaseInfo.unpack, with no translation.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspGetTripodBaseInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The unpack call below overwrites this starting value before either return, so it
			// never reaches the caller.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Creation has to come before the unpack call, which would throw on a null member. An
			// instance already on obj is reused, so a second call reads into that same object
			// instead of a fresh one.
			if (obj.stCSRspGetTripodBaseInfo == null) obj.stCSRspGetTripodBaseInfo = new CSRspGetTripodBaseInfo();
			// srcBuf goes by ref, so any change the member's unpack makes to the buffer is visible
			// to this method's caller; cutVer is forwarded untouched.
			iRet = obj.stCSRspGetTripodBaseInfo.unpack(ref  srcBuf, cutVer);
			// This early return and the final one both return iRet, so success and failure alike
			// report the member's own code. On failure, the instance stored above remains on obj.
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Same create-if-null then delegate steps for obj.stCSReqDonateTripodBase; this method
		/// assigns no other member of obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqDonateTripodBase(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqDonateTripodBase == null) obj.stCSReqDonateTripodBase = new CSReqDonateTripodBase();
			iRet = obj.stCSReqDonateTripodBase.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGetTripodUnitedAward. If its unpack returns TDR_NO_ERROR, the check is
		/// skipped and the last line returns TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetTripodUnitedAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetTripodUnitedAward == null) obj.stCSReqGetTripodUnitedAward = new CSReqGetTripodUnitedAward();
			iRet = obj.stCSReqGetTripodUnitedAward.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqTripodUnitedInfo. An error code E from its unpack is returned at once
		/// by the check, and the new or reused instance is left on obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqTripodUnitedInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTripodUnitedInfo == null) obj.stCSReqTripodUnitedInfo = new CSReqTripodUnitedInfo();
			iRet = obj.stCSReqTripodUnitedInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Reads obj.stCSNotifyTripodUnitedInfo through its own unpack; all reading from srcBuf
		/// happens inside that call, not in this method.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyTripodUnitedInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyTripodUnitedInfo == null) obj.stCSNotifyTripodUnitedInfo = new CSNotifyTripodUnitedInfo();
			iRet = obj.stCSNotifyTripodUnitedInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqTripodSealLevelOpen; a null obj throws before any member is created.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqTripodSealLevelOpen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqTripodSealLevelOpen == null) obj.stCSReqTripodSealLevelOpen = new CSReqTripodSealLevelOpen();
			iRet = obj.stCSReqTripodSealLevelOpen.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSRspTripodSealLevelOpen. The member is stored on obj before it is read, so
		/// even a failed read leaves it non-null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSRspTripodSealLevelOpen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSRspTripodSealLevelOpen == null) obj.stCSRspTripodSealLevelOpen = new CSRspTripodSealLevelOpen();
			iRet = obj.stCSRspTripodSealLevelOpen.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGetBackflowActAward and passes the caller's cutVer on without
		/// adjustment.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetBackflowActAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetBackflowActAward == null) obj.stCSReqGetBackflowActAward = new CSReqGetBackflowActAward();
			iRet = obj.stCSReqGetBackflowActAward.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResGetBackflowActAward; an existing non-null instance is read into in
		/// place rather than replaced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetBackflowActAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetBackflowActAward == null) obj.stCSResGetBackflowActAward = new CSResGetBackflowActAward();
			iRet = obj.stCSResGetBackflowActAward.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyBackflowActInfoUpdate; the returned code is exactly the one from
		/// CSNotifyBackflowActInfoUpdate.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBackflowActInfoUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyBackflowActInfoUpdate == null) obj.stCSNotifyBackflowActInfoUpdate = new CSNotifyBackflowActInfoUpdate();
			iRet = obj.stCSNotifyBackflowActInfoUpdate.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqStatistics with the same two steps: allocate when null, then delegate
		/// the read.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqStatistics(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqStatistics == null) obj.stCSReqStatistics = new CSReqStatistics();
			iRet = obj.stCSReqStatistics.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyShenBingBreedActState; the method keeps no state of its own between
		/// calls.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyShenBingBreedActState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyShenBingBreedActState == null) obj.stCSNotifyShenBingBreedActState = new CSNotifyShenBingBreedActState();
			iRet = obj.stCSNotifyShenBingBreedActState.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGetShenBingBreedActData. Because the buffer is passed by ref, the
		/// caller's srcBuf reflects whatever the member's unpack did to it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetShenBingBreedActData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetShenBingBreedActData == null) obj.stCSReqGetShenBingBreedActData = new CSReqGetShenBingBreedActData();
			iRet = obj.stCSReqGetShenBingBreedActData.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResGetShenBingBreedActData. It returns TDR_NO_ERROR on success and the
		/// member's error code on failure.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetShenBingBreedActData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetShenBingBreedActData == null) obj.stCSResGetShenBingBreedActData = new CSResGetShenBingBreedActData();
			iRet = obj.stCSResGetShenBingBreedActData.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGetShenBingBreedActAward. Moving the null check after the unpack call
		/// would make the first read on a fresh obj throw.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetShenBingBreedActAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetShenBingBreedActAward == null) obj.stCSReqGetShenBingBreedActAward = new CSReqGetShenBingBreedActAward();
			iRet = obj.stCSReqGetShenBingBreedActAward.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResGetShenBingBreedActAward. Nothing after the unpack call changes obj, so
		/// the member stays as its unpack left it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetShenBingBreedActAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetShenBingBreedActAward == null) obj.stCSResGetShenBingBreedActAward = new CSResGetShenBingBreedActAward();
			iRet = obj.stCSResGetShenBingBreedActAward.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGetFamilyYuanzhengInfo; the member's type alone decides how its fields
		/// are read from srcBuf.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetFamilyYuanzhengInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFamilyYuanzhengInfo == null) obj.stCSReqGetFamilyYuanzhengInfo = new CSReqGetFamilyYuanzhengInfo();
			iRet = obj.stCSReqGetFamilyYuanzhengInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResGetFamilyYuanzhengInfo; the only assignment to obj here is the one-time
		/// creation when the field is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetFamilyYuanzhengInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetFamilyYuanzhengInfo == null) obj.stCSResGetFamilyYuanzhengInfo = new CSResGetFamilyYuanzhengInfo();
			iRet = obj.stCSResGetFamilyYuanzhengInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGetFamilyYuanzhengTime; like the others, it needs a non-null obj and
		/// passes cutVer straight through.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetFamilyYuanzhengTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetFamilyYuanzhengTime == null) obj.stCSReqGetFamilyYuanzhengTime = new CSReqGetFamilyYuanzhengTime();
			iRet = obj.stCSReqGetFamilyYuanzhengTime.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResGetFamilyYuanzhengTime. A failing read returns through the early check,
		/// and a successful one returns through the last line with the same value.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResGetFamilyYuanzhengTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResGetFamilyYuanzhengTime == null) obj.stCSResGetFamilyYuanzhengTime = new CSResGetFamilyYuanzhengTime();
			iRet = obj.stCSResGetFamilyYuanzhengTime.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqApplyFamilyYuanzheng; a member already present on obj is not reset here
		/// before its unpack runs.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqApplyFamilyYuanzheng(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqApplyFamilyYuanzheng == null) obj.stCSReqApplyFamilyYuanzheng = new CSReqApplyFamilyYuanzheng();
			iRet = obj.stCSReqApplyFamilyYuanzheng.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResApplyFamilyYuanzheng; the error code is not logged or changed on its
		/// way back to the caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResApplyFamilyYuanzheng(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResApplyFamilyYuanzheng == null) obj.stCSResApplyFamilyYuanzheng = new CSResApplyFamilyYuanzheng();
			iRet = obj.stCSResApplyFamilyYuanzheng.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyFamilyYuanZhengPersonalGoal by creating it when null and then
		/// letting its unpack consume the buffer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyFamilyYuanZhengPersonalGoal(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilyYuanZhengPersonalGoal == null) obj.stCSNotifyFamilyYuanZhengPersonalGoal = new CSNotifyFamilyYuanZhengPersonalGoal();
			iRet = obj.stCSNotifyFamilyYuanZhengPersonalGoal.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyFamilyYuanZhengFamilyGoal; this method returns the member's result
		/// without adding any check of its own.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyFamilyYuanZhengFamilyGoal(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilyYuanZhengFamilyGoal == null) obj.stCSNotifyFamilyYuanZhengFamilyGoal = new CSNotifyFamilyYuanZhengFamilyGoal();
			iRet = obj.stCSNotifyFamilyYuanZhengFamilyGoal.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyFamilyYuanZhengEnd; a second call on the same obj reuses the
		/// instance stored by the first.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyFamilyYuanZhengEnd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilyYuanZhengEnd == null) obj.stCSNotifyFamilyYuanZhengEnd = new CSNotifyFamilyYuanZhengEnd();
			iRet = obj.stCSNotifyFamilyYuanZhengEnd.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqExitFamilyYuanZheng; the buffer and version reach the member's unpack
		/// exactly as this method received them.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqExitFamilyYuanZheng(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqExitFamilyYuanZheng == null) obj.stCSReqExitFamilyYuanZheng = new CSReqExitFamilyYuanZheng();
			iRet = obj.stCSReqExitFamilyYuanZheng.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyFamilyYuanZhengBattleState. If unpack fails, the member is still
		/// attached to obj, so callers should rely on the returned code, not on the field being
		/// null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyFamilyYuanZhengBattleState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilyYuanZhengBattleState == null) obj.stCSNotifyFamilyYuanZhengBattleState = new CSNotifyFamilyYuanZhengBattleState();
			iRet = obj.stCSNotifyFamilyYuanZhengBattleState.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqEnterFamilyYuanZhengBattle through the same allocate-then-delegate
		/// pattern.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqEnterFamilyYuanZhengBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqEnterFamilyYuanZhengBattle == null) obj.stCSReqEnterFamilyYuanZhengBattle = new CSReqEnterFamilyYuanZhengBattle();
			iRet = obj.stCSReqEnterFamilyYuanZhengBattle.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResEnterFamilyYuanZhengBattle; with TDR_NO_ERROR from unpack, that same
		/// value is returned.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResEnterFamilyYuanZhengBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResEnterFamilyYuanZhengBattle == null) obj.stCSResEnterFamilyYuanZhengBattle = new CSResEnterFamilyYuanZhengBattle();
			iRet = obj.stCSResEnterFamilyYuanZhengBattle.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqBuyFamilyYuanZhengBuff; no other field of obj is read or written here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBuyFamilyYuanZhengBuff(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqBuyFamilyYuanZhengBuff == null) obj.stCSReqBuyFamilyYuanZhengBuff = new CSReqBuyFamilyYuanZhengBuff();
			iRet = obj.stCSReqBuyFamilyYuanZhengBuff.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSResBuyFamilyYuanZhengBuff; all parsing is left to
		/// CSResBuyFamilyYuanZhengBuff.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBuyFamilyYuanZhengBuff(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSResBuyFamilyYuanZhengBuff == null) obj.stCSResBuyFamilyYuanZhengBuff = new CSResBuyFamilyYuanZhengBuff();
			iRet = obj.stCSResBuyFamilyYuanZhengBuff.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGetBeautyDailyAward; the creation step runs only when the field is
		/// null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetBeautyDailyAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGetBeautyDailyAward == null) obj.stCSReqGetBeautyDailyAward = new CSReqGetBeautyDailyAward();
			iRet = obj.stCSReqGetBeautyDailyAward.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqCommitYuanZhengGoalAward; the status is taken straight from the
		/// member's unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqCommitYuanZhengGoalAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqCommitYuanZhengGoalAward == null) obj.stCSReqCommitYuanZhengGoalAward = new CSReqCommitYuanZhengGoalAward();
			iRet = obj.stCSReqCommitYuanZhengGoalAward.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyYuanzhengAttackAwardInfo; the ref buffer carries the member's effect
		/// on srcBuf back to the caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyYuanzhengAttackAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyYuanzhengAttackAwardInfo == null) obj.stCSNotifyYuanzhengAttackAwardInfo = new CSNotifyYuanzhengAttackAwardInfo();
			iRet = obj.stCSNotifyYuanzhengAttackAwardInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyYuanzhengDefenceAwardInfo; a null obj throws before the buffer is
		/// used.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyYuanzhengDefenceAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyYuanzhengDefenceAwardInfo == null) obj.stCSNotifyYuanzhengDefenceAwardInfo = new CSNotifyYuanzhengDefenceAwardInfo();
			iRet = obj.stCSNotifyYuanzhengDefenceAwardInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyOpenFamilyYuanzhenTab, reusing an existing instance when one is
		/// already set.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyOpenFamilyYuanzhenTab(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyOpenFamilyYuanzhenTab == null) obj.stCSNotifyOpenFamilyYuanzhenTab = new CSNotifyOpenFamilyYuanzhenTab();
			iRet = obj.stCSNotifyOpenFamilyYuanzhenTab.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyFamilyYuanZhengBattleInfo; an error from unpack returns at once,
		/// with the member kept on obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyFamilyYuanZhengBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyFamilyYuanZhengBattleInfo == null) obj.stCSNotifyFamilyYuanZhengBattleInfo = new CSNotifyFamilyYuanZhengBattleInfo();
			iRet = obj.stCSNotifyFamilyYuanZhengBattleInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqFamilyYuanZhengBattleInfo; cutVer is not compared or changed before it
		/// reaches unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFamilyYuanZhengBattleInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFamilyYuanZhengBattleInfo == null) obj.stCSReqFamilyYuanZhengBattleInfo = new CSReqFamilyYuanZhengBattleInfo();
			iRet = obj.stCSReqFamilyYuanZhengBattleInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyProtectYuanZhengBoss; the method's result equals the member's unpack
		/// result in every case.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyProtectYuanZhengBoss(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyProtectYuanZhengBoss == null) obj.stCSNotifyProtectYuanZhengBoss = new CSNotifyProtectYuanZhengBoss();
			iRet = obj.stCSNotifyProtectYuanZhengBoss.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		private static TdrError.ErrorType unpack_stCSReqApplyGuandu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The field stCSReqApplyGuandu is filled with a CSReqGuanduBattleApply, so the
			// instance type does not follow the field's name; this new expression has to match the
			// field's declared type.
			if (obj.stCSReqApplyGuandu == null) obj.stCSReqApplyGuandu = new CSReqGuanduBattleApply();
			iRet = obj.stCSReqApplyGuandu.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		private static TdrError.ErrorType unpack_stCSResApplyGuandu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Likewise, stCSResApplyGuandu receives a CSResGuanduBattleApply, not a type named
			// after the field.
			if (obj.stCSResApplyGuandu == null) obj.stCSResApplyGuandu = new CSResGuanduBattleApply();
			iRet = obj.stCSResApplyGuandu.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyGuanduActTime with the usual create-if-null and delegate steps.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyGuanduActTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyGuanduActTime == null) obj.stCSNotifyGuanduActTime = new CSNotifyGuanduActTime();
			iRet = obj.stCSNotifyGuanduActTime.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqGuanduBattleStatus; the instance is assigned to obj before unpack, so
		/// it survives a failed read.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGuanduBattleStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqGuanduBattleStatus == null) obj.stCSReqGuanduBattleStatus = new CSReqGuanduBattleStatus();
			iRet = obj.stCSReqGuanduBattleStatus.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyGuanduBattleStatus; reading stops at the member's unpack, and
		/// nothing further is read here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyGuanduBattleStatus(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyGuanduBattleStatus == null) obj.stCSNotifyGuanduBattleStatus = new CSNotifyGuanduBattleStatus();
			iRet = obj.stCSNotifyGuanduBattleStatus.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyBattleChaosState and returns the unpack code unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBattleChaosState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyBattleChaosState == null) obj.stCSNotifyBattleChaosState = new CSNotifyBattleChaosState();
			iRet = obj.stCSNotifyBattleChaosState.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqEnterBattleChaos; a previously filled instance is read into again
		/// rather than replaced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqEnterBattleChaos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqEnterBattleChaos == null) obj.stCSReqEnterBattleChaos = new CSReqEnterBattleChaos();
			iRet = obj.stCSReqEnterBattleChaos.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyBattleChaoCountDown; the field name is used as declared on
		/// CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBattleChaoCountDown(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyBattleChaoCountDown == null) obj.stCSNotifyBattleChaoCountDown = new CSNotifyBattleChaoCountDown();
			iRet = obj.stCSNotifyBattleChaoCountDown.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyBattleChaosSelfScore; it needs a non-null obj and forwards srcBuf by
		/// ref.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBattleChaosSelfScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyBattleChaosSelfScore == null) obj.stCSNotifyBattleChaosSelfScore = new CSNotifyBattleChaosSelfScore();
			iRet = obj.stCSNotifyBattleChaosSelfScore.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyBattleChaosRtScoreRank; on TDR_NO_ERROR the final return gives back
		/// that value.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBattleChaosRtScoreRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyBattleChaosRtScoreRank == null) obj.stCSNotifyBattleChaosRtScoreRank = new CSNotifyBattleChaosRtScoreRank();
			iRet = obj.stCSNotifyBattleChaosRtScoreRank.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyBattleChaosResult; any error code E from its unpack is returned as
		/// E.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBattleChaosResult(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyBattleChaosResult == null) obj.stCSNotifyBattleChaosResult = new CSNotifyBattleChaosResult();
			iRet = obj.stCSNotifyBattleChaosResult.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSNotifyRideQianNengSlotInfo, creating it only when the field is still null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyRideQianNengSlotInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSNotifyRideQianNengSlotInfo == null) obj.stCSNotifyRideQianNengSlotInfo = new CSNotifyRideQianNengSlotInfo();
			iRet = obj.stCSNotifyRideQianNengSlotInfo.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
		/// <summary>
		/// Fills obj.stCSReqFeedRideQianNeng. Like every method in this file, it returns the
		/// member's unpack code and leaves the member set on obj whatever that code is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFeedRideQianNeng(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (obj.stCSReqFeedRideQianNeng == null) obj.stCSReqFeedRideQianNeng = new CSReqFeedRideQianNeng();
			iRet = obj.stCSReqFeedRideQianNeng.unpack(ref  srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;

			return iRet;
		}
	}
}
