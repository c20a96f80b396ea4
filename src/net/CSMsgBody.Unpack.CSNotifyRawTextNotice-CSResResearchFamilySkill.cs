/*
 * Decodes single members of CSMsgBody from a TdrReadBuf, with one static helper per member type:
 * text and countdown notices, money-threshold and screen-effect notices, family management,
 * recruiting, treasury, TaoNi and QunYing requests, and family skills. Each helper first makes
 * sure its target member exists, allocating it only when the field is null. It then passes the
 * actual reading to that member's own unpack, with the same buffer and cutVer. The result code
 * from that nested call comes back unchanged, so callers see either TDR_NO_ERROR or the error the
 * member reported. A helper writes only the field it names, and every other member of obj keeps
 * its prior value.
 */
namespace net
{
public partial class CSMsgBody
{
   /// <summary>
   /// Fills obj.stCSNotifyRawTextNotice from srcBuf. obj must be non-null: its field is read first,
   /// so a null obj throws NullReferenceException before the buffer is used at all.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyRawTextNotice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      // Starts as success but is always overwritten by the nested unpack result, so this initial
      // value is never what the method returns.
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      // Lazy allocation: an instance left from an earlier decode is kept and decoded into again,
      // so repeated unpacks of the same CSMsgBody do not create a new member each time.
      if (null == obj.stCSNotifyRawTextNotice)
      {
         obj.stCSNotifyRawTextNotice = new CSNotifyRawTextNotice();
      }
      // srcBuf is forwarded by ref, not as a copy, so the nested unpack works on the caller's own
      // buffer variable. cutVer is passed through untouched for the member type to interpret.
      ret = obj.stCSNotifyRawTextNotice.unpack(ref srcBuf, cutVer);
      // The error is propagated as-is and nothing is rolled back. On failure the field keeps the
      // object and whatever the nested unpack stored in it.
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Same steps for the CSNotifyCountDownTime member: allocate if null, decode with the shared
   /// buffer and cutVer, and return the nested result.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyCountDownTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyCountDownTime)
      {
         obj.stCSNotifyCountDownTime = new CSNotifyCountDownTime();
      }
      ret = obj.stCSNotifyCountDownTime.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqCountDownTime. Only this one field of obj is touched, and every other member
   /// keeps its prior value.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqCountDownTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqCountDownTime)
      {
         obj.stCSReqCountDownTime = new CSReqCountDownTime();
      }
      ret = obj.stCSReqCountDownTime.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResCountDownTime. If the nested unpack fails, the newly created object is still
   /// assigned to obj, so a non-null field does not by itself mean a successful decode.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResCountDownTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResCountDownTime)
      {
         obj.stCSResCountDownTime = new CSResCountDownTime();
      }
      ret = obj.stCSResCountDownTime.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyMoneyThresholdInfo into obj, reusing an existing instance when there is
   /// one. The return value is exactly the code from CSNotifyMoneyThresholdInfo.unpack.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyMoneyThresholdInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyMoneyThresholdInfo)
      {
         obj.stCSNotifyMoneyThresholdInfo = new CSNotifyMoneyThresholdInfo();
      }
      ret = obj.stCSNotifyMoneyThresholdInfo.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyScreenEffect. All reading lives in CSNotifyScreenEffect.unpack, and this
   /// helper adds only the null check and the forwarding of the result.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyScreenEffect(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyScreenEffect)
      {
         obj.stCSNotifyScreenEffect = new CSNotifyScreenEffect();
      }
      ret = obj.stCSNotifyScreenEffect.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqGetFamilyInfo. Like its siblings it is static and takes the target explicitly,
   /// which gives every helper here the same (obj, ref buffer, cutVer) shape and return type.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqGetFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqGetFamilyInfo)
      {
         obj.stCSReqGetFamilyInfo = new CSReqGetFamilyInfo();
      }
      ret = obj.stCSReqGetFamilyInfo.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResGetFamilyInfo. A null obj throws at the field check, before the buffer is
   /// used.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResGetFamilyInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResGetFamilyInfo)
      {
         obj.stCSResGetFamilyInfo = new CSResGetFamilyInfo();
      }
      ret = obj.stCSResGetFamilyInfo.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyFamilyInfoUpdate into an existing or newly created
   /// CSNotifyFamilyInfoUpdate. Its unpack result is handed back without any inspection beyond the
   /// error comparison.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyFamilyInfoUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyFamilyInfoUpdate)
      {
         obj.stCSNotifyFamilyInfoUpdate = new CSNotifyFamilyInfoUpdate();
      }
      ret = obj.stCSNotifyFamilyInfoUpdate.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyFamilyMemberUpdate. Calling it twice on the same obj decodes into the same
   /// instance both times rather than creating a second one.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyFamilyMemberUpdate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyFamilyMemberUpdate)
      {
         obj.stCSNotifyFamilyMemberUpdate = new CSNotifyFamilyMemberUpdate();
      }
      ret = obj.stCSNotifyFamilyMemberUpdate.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqSetFamilyAnnouncement. cutVer is forwarded unchanged, so any version-dependent
   /// handling happens inside CSReqSetFamilyAnnouncement.unpack.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqSetFamilyAnnouncement(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqSetFamilyAnnouncement)
      {
         obj.stCSReqSetFamilyAnnouncement = new CSReqSetFamilyAnnouncement();
      }
      ret = obj.stCSReqSetFamilyAnnouncement.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqAppointFamilyPos. It returns TDR_NO_ERROR only when
   /// CSReqAppointFamilyPos.unpack does, and any other code comes straight from that call.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqAppointFamilyPos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqAppointFamilyPos)
      {
         obj.stCSReqAppointFamilyPos = new CSReqAppointFamilyPos();
      }
      ret = obj.stCSReqAppointFamilyPos.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqSetFamilyRecruitStat, allocating the member on first use and returning the
   /// nested code.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqSetFamilyRecruitStat(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqSetFamilyRecruitStat)
      {
         obj.stCSReqSetFamilyRecruitStat = new CSReqSetFamilyRecruitStat();
      }
      ret = obj.stCSReqSetFamilyRecruitStat.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqKickFamilyMember. On error the field stays assigned, so callers must rely on
   /// the returned code and not on whether the field is set.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqKickFamilyMember(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqKickFamilyMember)
      {
         obj.stCSReqKickFamilyMember = new CSReqKickFamilyMember();
      }
      ret = obj.stCSReqKickFamilyMember.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqLeaveFamily with the shared steps: allocate if null, then delegate.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqLeaveFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqLeaveFamily)
      {
         obj.stCSReqLeaveFamily = new CSReqLeaveFamily();
      }
      ret = obj.stCSReqLeaveFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyLeaveFamily. The caller's srcBuf is used directly through ref, so the
   /// member reads from the same buffer variable the caller holds.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyLeaveFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyLeaveFamily)
      {
         obj.stCSNotifyLeaveFamily = new CSNotifyLeaveFamily();
      }
      ret = obj.stCSNotifyLeaveFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqGetFamilyList into obj. No other member of obj is allocated or cleared.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqGetFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqGetFamilyList)
      {
         obj.stCSReqGetFamilyList = new CSReqGetFamilyList();
      }
      ret = obj.stCSReqGetFamilyList.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResGetFamilyList. Only whether the field is null decides if a new
   /// CSResGetFamilyList is created; any content it already holds does not change the steps.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResGetFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResGetFamilyList)
      {
         obj.stCSResGetFamilyList = new CSResGetFamilyList();
      }
      ret = obj.stCSResGetFamilyList.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqCreateFamily and returns the nested code unchanged.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqCreateFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqCreateFamily)
      {
         obj.stCSReqCreateFamily = new CSReqCreateFamily();
      }
      ret = obj.stCSReqCreateFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResCreateFamily. A failure is reported only through the return value, and this
   /// helper throws no exception of its own.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResCreateFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResCreateFamily)
      {
         obj.stCSResCreateFamily = new CSResCreateFamily();
      }
      ret = obj.stCSResCreateFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqSearchFamilyByName, creating the CSReqSearchFamilyByName instance when the
   /// field is null.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqSearchFamilyByName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqSearchFamilyByName)
      {
         obj.stCSReqSearchFamilyByName = new CSReqSearchFamilyByName();
      }
      ret = obj.stCSReqSearchFamilyByName.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSRspSearchFamilyByName. The Rsp prefix changes nothing in the steps, which match
   /// those of the Res-named helpers.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSRspSearchFamilyByName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSRspSearchFamilyByName)
      {
         obj.stCSRspSearchFamilyByName = new CSRspSearchFamilyByName();
      }
      ret = obj.stCSRspSearchFamilyByName.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqGetBuyFundRecord into obj, reusing a prior instance when one is present.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqGetBuyFundRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqGetBuyFundRecord)
      {
         obj.stCSReqGetBuyFundRecord = new CSReqGetBuyFundRecord();
      }
      ret = obj.stCSReqGetBuyFundRecord.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqAnswerJoinFamily. The helper holds no state of its own: it changes only obj's
   /// field, plus whatever the nested unpack changes.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqAnswerJoinFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqAnswerJoinFamily)
      {
         obj.stCSReqAnswerJoinFamily = new CSReqAnswerJoinFamily();
      }
      ret = obj.stCSReqAnswerJoinFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqJoinFamily. The field is allocated before unpack is called, so the nested call
   /// always has an instance to fill.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqJoinFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqJoinFamily)
      {
         obj.stCSReqJoinFamily = new CSReqJoinFamily();
      }
      ret = obj.stCSReqJoinFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqGetRecruitList with the shared steps: allocate if null, then delegate.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqGetRecruitList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqGetRecruitList)
      {
         obj.stCSReqGetRecruitList = new CSReqGetRecruitList();
      }
      ret = obj.stCSReqGetRecruitList.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResGetRecruitList. The returned code is the only signal of success.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResGetRecruitList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResGetRecruitList)
      {
         obj.stCSResGetRecruitList = new CSResGetRecruitList();
      }
      ret = obj.stCSResGetRecruitList.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqRecruitPlayer, allocating CSReqRecruitPlayer on first use.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqRecruitPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqRecruitPlayer)
      {
         obj.stCSReqRecruitPlayer = new CSReqRecruitPlayer();
      }
      ret = obj.stCSReqRecruitPlayer.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyRecruitInvite. A second decode into the same obj goes through the existing
   /// instance instead of replacing it.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyRecruitInvite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyRecruitInvite)
      {
         obj.stCSNotifyRecruitInvite = new CSNotifyRecruitInvite();
      }
      ret = obj.stCSNotifyRecruitInvite.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqAnswerRecruit and forwards its unpack result.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqAnswerRecruit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqAnswerRecruit)
      {
         obj.stCSReqAnswerRecruit = new CSReqAnswerRecruit();
      }
      ret = obj.stCSReqAnswerRecruit.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyJoinFamily. cutVer reaches CSNotifyJoinFamily.unpack unchanged.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyJoinFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyJoinFamily)
      {
         obj.stCSNotifyJoinFamily = new CSNotifyJoinFamily();
      }
      ret = obj.stCSNotifyJoinFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSRspGetBuyFundRecord. Only the field it names is written, so
   /// stCSReqGetBuyFundRecord is unaffected despite the similar name.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSRspGetBuyFundRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSRspGetBuyFundRecord)
      {
         obj.stCSRspGetBuyFundRecord = new CSRspGetBuyFundRecord();
      }
      ret = obj.stCSRspGetBuyFundRecord.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyNewApplier, allocating it when null and returning the nested code.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyNewApplier(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyNewApplier)
      {
         obj.stCSNotifyNewApplier = new CSNotifyNewApplier();
      }
      ret = obj.stCSNotifyNewApplier.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqRefreshTaoNiActQuality into obj, using the same steps as the family helpers.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqRefreshTaoNiActQuality(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqRefreshTaoNiActQuality)
      {
         obj.stCSReqRefreshTaoNiActQuality = new CSReqRefreshTaoNiActQuality();
      }
      ret = obj.stCSReqRefreshTaoNiActQuality.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqAcceptTaoNiTask. On failure the new or reused instance stays in the field.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqAcceptTaoNiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqAcceptTaoNiTask)
      {
         obj.stCSReqAcceptTaoNiTask = new CSReqAcceptTaoNiTask();
      }
      ret = obj.stCSReqAcceptTaoNiTask.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSRspAcceptTaoNiTask. It returns TDR_NO_ERROR only if CSRspAcceptTaoNiTask.unpack
   /// succeeds.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSRspAcceptTaoNiTask(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSRspAcceptTaoNiTask)
      {
         obj.stCSRspAcceptTaoNiTask = new CSRspAcceptTaoNiTask();
      }
      ret = obj.stCSRspAcceptTaoNiTask.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqFamilyActInfo. obj is required to be non-null.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqFamilyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqFamilyActInfo)
      {
         obj.stCSReqFamilyActInfo = new CSReqFamilyActInfo();
      }
      ret = obj.stCSReqFamilyActInfo.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResFamilyActInfo. The buffer is forwarded by ref, so the caller keeps working on
   /// the same buffer variable afterwards.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResFamilyActInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResFamilyActInfo)
      {
         obj.stCSResFamilyActInfo = new CSResFamilyActInfo();
      }
      ret = obj.stCSResFamilyActInfo.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqSetQunYingAutoStartTime, allocating the member if it is missing.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqSetQunYingAutoStartTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqSetQunYingAutoStartTime)
      {
         obj.stCSReqSetQunYingAutoStartTime = new CSReqSetQunYingAutoStartTime();
      }
      ret = obj.stCSReqSetQunYingAutoStartTime.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqOpenQunYingState. Only the error code is checked here, and no decoded value is
   /// examined.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqOpenQunYingState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqOpenQunYingState)
      {
         obj.stCSReqOpenQunYingState = new CSReqOpenQunYingState();
      }
      ret = obj.stCSReqOpenQunYingState.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqSetJoinFamilyLevelLimit. This helper does no range check on what is decoded,
   /// so whatever the nested unpack produces is kept.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqSetJoinFamilyLevelLimit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqSetJoinFamilyLevelLimit)
      {
         obj.stCSReqSetJoinFamilyLevelLimit = new CSReqSetJoinFamilyLevelLimit();
      }
      ret = obj.stCSReqSetJoinFamilyLevelLimit.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqClearApplyList into obj with the shared steps.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqClearApplyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqClearApplyList)
      {
         obj.stCSReqClearApplyList = new CSReqClearApplyList();
      }
      ret = obj.stCSReqClearApplyList.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqQuickApplyFamily, reusing an existing CSReqQuickApplyFamily if one is present.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqQuickApplyFamily(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqQuickApplyFamily)
      {
         obj.stCSReqQuickApplyFamily = new CSReqQuickApplyFamily();
      }
      ret = obj.stCSReqQuickApplyFamily.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResSetQunYingAutoStartTime. Its result code passes through unchanged.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResSetQunYingAutoStartTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResSetQunYingAutoStartTime)
      {
         obj.stCSResSetQunYingAutoStartTime = new CSResSetQunYingAutoStartTime();
      }
      ret = obj.stCSResSetQunYingAutoStartTime.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResOpenQunYingState. It writes only this field, so stCSReqOpenQunYingState is
   /// left as it was.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResOpenQunYingState(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResOpenQunYingState)
      {
         obj.stCSResOpenQunYingState = new CSResOpenQunYingState();
      }
      ret = obj.stCSResOpenQunYingState.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqAssignFamilyTreasury. No decoded content is examined here; only the nested
   /// error code is compared.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqAssignFamilyTreasury(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqAssignFamilyTreasury)
      {
         obj.stCSReqAssignFamilyTreasury = new CSReqAssignFamilyTreasury();
      }
      ret = obj.stCSReqAssignFamilyTreasury.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqDepositFamilyTreasury, creating the instance when the field is null and
   /// returning the nested result.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqDepositFamilyTreasury(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqDepositFamilyTreasury)
      {
         obj.stCSReqDepositFamilyTreasury = new CSReqDepositFamilyTreasury();
      }
      ret = obj.stCSReqDepositFamilyTreasury.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqGetFamilyTreasuryDetails into obj, allocating the member on first use.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqGetFamilyTreasuryDetails)
      {
         obj.stCSReqGetFamilyTreasuryDetails = new CSReqGetFamilyTreasuryDetails();
      }
      ret = obj.stCSReqGetFamilyTreasuryDetails.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSRspGetFamilyTreasuryDetails. On error the instance remains in obj with whatever
   /// its unpack stored.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSRspGetFamilyTreasuryDetails(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSRspGetFamilyTreasuryDetails)
      {
         obj.stCSRspGetFamilyTreasuryDetails = new CSRspGetFamilyTreasuryDetails();
      }
      ret = obj.stCSRspGetFamilyTreasuryDetails.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqGetFamilyResearchedSkill, allocating the member on first use.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqGetFamilyResearchedSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqGetFamilyResearchedSkill)
      {
         obj.stCSReqGetFamilyResearchedSkill = new CSReqGetFamilyResearchedSkill();
      }
      ret = obj.stCSReqGetFamilyResearchedSkill.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyFamilyResearchedSkillList. This helper only forwards the call; how the list
   /// is read is up to CSNotifyFamilyResearchedSkillList.unpack.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyFamilyResearchedSkillList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyFamilyResearchedSkillList)
      {
         obj.stCSNotifyFamilyResearchedSkillList = new CSNotifyFamilyResearchedSkillList();
      }
      ret = obj.stCSNotifyFamilyResearchedSkillList.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqLearnFamilySkill and returns the nested code.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqLearnFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqLearnFamilySkill)
      {
         obj.stCSReqLearnFamilySkill = new CSReqLearnFamilySkill();
      }
      ret = obj.stCSReqLearnFamilySkill.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResLearnFamilySkill, reusing a prior instance if one exists.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResLearnFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResLearnFamilySkill)
      {
         obj.stCSResLearnFamilySkill = new CSResLearnFamilySkill();
      }
      ret = obj.stCSResLearnFamilySkill.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSNotifyLearnFamilyList with the shared steps: allocate if null, then delegate.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSNotifyLearnFamilyList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSNotifyLearnFamilyList)
      {
         obj.stCSNotifyLearnFamilyList = new CSNotifyLearnFamilyList();
      }
      ret = obj.stCSNotifyLearnFamilyList.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSReqResearchFamilySkill. A null obj throws before the buffer is touched.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSReqResearchFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSReqResearchFamilySkill)
      {
         obj.stCSReqResearchFamilySkill = new CSReqResearchFamilySkill();
      }
      ret = obj.stCSReqResearchFamilySkill.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

   /// <summary>
   /// Decodes stCSResResearchFamilySkill. As with every other helper here, the return value is
   /// exactly the nested unpack result.
   /// </summary>
   private static TdrError.ErrorType unpack_stCSResResearchFamilySkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
   {
      TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
      if (null == obj.stCSResResearchFamilySkill)
      {
         obj.stCSResResearchFamilySkill = new CSResResearchFamilySkill();
      }
      ret = obj.stCSResResearchFamilySkill.unpack(ref srcBuf, cutVer);
      if (ret != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return ret;
      }

      return ret;
   }

}
}
