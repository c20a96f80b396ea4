/*
 * Decodes one member of a CSMsgBody from a TdrReadBuf, with one private static helper per member
 * field, each named unpack_ plus that field's name. Every helper takes the body to fill, the
 * buffer by ref and a cut version. It creates the member object only when its field is still null,
 * then hands the buffer and version to that member's own unpack method. The member's TdrError code
 * comes back unchanged, so the caller sees either success or the failure the nested decoder
 * reported. No helper reads or writes any field of obj other than its own.
 */
namespace net
{
public partial class CSMsgBody
   {
       /// <summary>
       /// Fills obj.stCSNotifyFinishedGatherObj from srcBuf. obj must not be null, because its
       /// field is read before anything else is checked.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyFinishedGatherObj(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           // Starts as success, but the nested unpack overwrites it before any path returns it.
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           // A field already set by an earlier decode is reused, so the field keeps the same
           // object reference across repeated decodes of this body.
           if(obj.stCSNotifyFinishedGatherObj == null)
               obj.stCSNotifyFinishedGatherObj = new CSNotifyFinishedGatherObj();
           // srcBuf is passed on by ref, so any change the member's unpack makes to the buffer is
           // visible to this method's caller.
           ret = obj.stCSNotifyFinishedGatherObj.unpack(ref srcBuf,cutVer);
           // Returning early and falling through both yield ret, so the result is exactly the
           // member's own code.
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Same steps for stCSNotifyGatherObjDie: create the object lazily, then leave all byte
       /// reading to the member type.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyGatherObjDie(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyGatherObjDie == null)
               obj.stCSNotifyGatherObjDie = new CSNotifyGatherObjDie();
           ret = obj.stCSNotifyGatherObjDie.unpack(ref srcBuf,cutVer);
           // On failure the newly created object stays assigned to the field, because nothing here
           // resets it to null.
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSNotifyMonsterDie. cutVer goes through unchanged, so any handling that depends
       /// on it lives in CSNotifyMonsterDie.unpack.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyMonsterDie(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyMonsterDie == null)
               obj.stCSNotifyMonsterDie = new CSNotifyMonsterDie();
           ret = obj.stCSNotifyMonsterDie.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSNotifyOnNpcModelChange in place, allocating a CSNotifyOnNpcModelChange only
       /// on the first decode into this body.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyOnNpcModelChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyOnNpcModelChange == null)
               obj.stCSNotifyOnNpcModelChange = new CSNotifyOnNpcModelChange();
           ret = obj.stCSNotifyOnNpcModelChange.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSReqBossRefreshInfo. The helper consumes no bytes itself and only forwards
       /// srcBuf to the member's unpack.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqBossRefreshInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqBossRefreshInfo == null)
               obj.stCSReqBossRefreshInfo = new CSReqBossRefreshInfo();
           ret = obj.stCSReqBossRefreshInfo.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResBossRefreshInfo. A non-null field is decoded into directly, with no new
       /// instance and no clearing first.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResBossRefreshInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResBossRefreshInfo == null)
               obj.stCSResBossRefreshInfo = new CSResBossRefreshInfo();
           ret = obj.stCSResBossRefreshInfo.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetDailyBossScoreAward through its own unpack, passing the buffer and cut
       /// version straight through.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetDailyBossScoreAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetDailyBossScoreAward == null)
               obj.stCSReqGetDailyBossScoreAward = new CSReqGetDailyBossScoreAward();
           ret = obj.stCSReqGetDailyBossScoreAward.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSRspGetDailyBossScoreAward. Any error code other than TDR_NO_ERROR from the
       /// member is handed back unchanged.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSRspGetDailyBossScoreAward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSRspGetDailyBossScoreAward == null)
               obj.stCSRspGetDailyBossScoreAward = new CSRspGetDailyBossScoreAward();
           ret = obj.stCSRspGetDailyBossScoreAward.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSNotifyUpdateDailyBossScoreRedPoint. As in the other helpers, obj's field is
       /// read and set, but obj itself is never replaced.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyUpdateDailyBossScoreRedPoint(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyUpdateDailyBossScoreRedPoint == null)
               obj.stCSNotifyUpdateDailyBossScoreRedPoint = new CSNotifyUpdateDailyBossScoreRedPoint();
           ret = obj.stCSNotifyUpdateDailyBossScoreRedPoint.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSNotifyBossHurtRank, creating the CSNotifyBossHurtRank object when the body has
       /// none yet.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyBossHurtRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyBossHurtRank == null)
               obj.stCSNotifyBossHurtRank = new CSNotifyBossHurtRank();
           ret = obj.stCSNotifyBossHurtRank.unpack(ref srcBuf,cutVer);
           // An early return on error leaves srcBuf wherever the member's unpack left it, because
           // this method does no rewinding.
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetBossRefreshList by delegating to the member's unpack with the same ref
       /// buffer.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetBossRefreshList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetBossRefreshList == null)
               obj.stCSReqGetBossRefreshList = new CSReqGetBossRefreshList();
           ret = obj.stCSReqGetBossRefreshList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSRspGetBossRefreshList. The field is assigned before unpack is called, so it is
       /// non-null whenever this returns.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSRspGetBossRefreshList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSRspGetBossRefreshList == null)
               obj.stCSRspGetBossRefreshList = new CSRspGetBossRefreshList();
           ret = obj.stCSRspGetBossRefreshList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSNotifyBossRefeshUIEntryEffect into the existing object, or into a new
       /// CSNotifyBossRefeshUIEntryEffect when the field is null.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyBossRefeshUIEntryEffect(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyBossRefeshUIEntryEffect == null)
               obj.stCSNotifyBossRefeshUIEntryEffect = new CSNotifyBossRefeshUIEntryEffect();
           ret = obj.stCSNotifyBossRefeshUIEntryEffect.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSReqGetDailyBossScore. The helper is static and receives the body as obj instead
       /// of acting on this.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetDailyBossScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetDailyBossScore == null)
               obj.stCSReqGetDailyBossScore = new CSReqGetDailyBossScore();
           ret = obj.stCSReqGetDailyBossScore.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSRspGetDailyBossScore. Because ret is set from unpack, the initial
       /// TDR_NO_ERROR is never what gets returned unexamined.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSRspGetDailyBossScore(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSRspGetDailyBossScore == null)
               obj.stCSRspGetDailyBossScore = new CSRspGetDailyBossScore();
           ret = obj.stCSRspGetDailyBossScore.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSNotifyAddExp, allocating once per body and decoding into that same object on
       /// later calls.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyAddExp(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyAddExp == null)
               obj.stCSNotifyAddExp = new CSNotifyAddExp();
           ret = obj.stCSNotifyAddExp.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqAssignAddAttr. Whatever cutVer the caller supplies is the value
       /// CSReqAssignAddAttr.unpack receives.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqAssignAddAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqAssignAddAttr == null)
               obj.stCSReqAssignAddAttr = new CSReqAssignAddAttr();
           ret = obj.stCSReqAssignAddAttr.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSReqResetAddAttr from srcBuf using the member type's own unpack.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqResetAddAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqResetAddAttr == null)
               obj.stCSReqResetAddAttr = new CSReqResetAddAttr();
           ret = obj.stCSReqResetAddAttr.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSNotifyAddArmMerit. Even if unpack fails, the field stays non-null from this
       /// point on.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyAddArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyAddArmMerit == null)
               obj.stCSNotifyAddArmMerit = new CSNotifyAddArmMerit();
           ret = obj.stCSNotifyAddArmMerit.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSReqAutoAddAttr. Only a null check decides whether a new object is made, so an
       /// existing instance is always kept.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqAutoAddAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqAutoAddAttr == null)
               obj.stCSReqAutoAddAttr = new CSReqAutoAddAttr();
           ret = obj.stCSReqAutoAddAttr.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqAutoAddAttrInfo. It and stCSRspAutoAddAttrInfo below are separate fields
       /// holding separate objects.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqAutoAddAttrInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqAutoAddAttrInfo == null)
               obj.stCSReqAutoAddAttrInfo = new CSReqAutoAddAttrInfo();
           ret = obj.stCSReqAutoAddAttrInfo.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSRspAutoAddAttrInfo. Its result code is that of CSRspAutoAddAttrInfo.unpack
       /// alone.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSRspAutoAddAttrInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSRspAutoAddAttrInfo == null)
               obj.stCSRspAutoAddAttrInfo = new CSRspAutoAddAttrInfo();
           ret = obj.stCSRspAutoAddAttrInfo.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSNotifyAddNanmanArmMerit, which is separate from stCSNotifyAddArmMerit above,
       /// since each helper touches only its own field.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyAddNanmanArmMerit(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyAddNanmanArmMerit == null)
               obj.stCSNotifyAddNanmanArmMerit = new CSNotifyAddNanmanArmMerit();
           ret = obj.stCSNotifyAddNanmanArmMerit.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSNotifyNewMail, creating the CSNotifyNewMail object lazily before unpacking into
       /// it.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyNewMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyNewMail == null)
               obj.stCSNotifyNewMail = new CSNotifyNewMail();
           ret = obj.stCSNotifyNewMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetMailList. srcBuf is taken by ref, so the helper works on the caller's
       /// buffer variable, not a local copy.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetMailList == null)
               obj.stCSReqGetMailList = new CSReqGetMailList();
           ret = obj.stCSReqGetMailList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetMailList. Everything read for this member is read inside
       /// CSResGetMailList.unpack, not here.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetMailList == null)
               obj.stCSResGetMailList = new CSResGetMailList();
           ret = obj.stCSResGetMailList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetNewMail into the body's existing object when one is present.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetNewMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetNewMail == null)
               obj.stCSReqGetNewMail = new CSReqGetNewMail();
           ret = obj.stCSReqGetNewMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetNewMail. An error from the member is returned at once and nothing further
       /// is attempted.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetNewMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetNewMail == null)
               obj.stCSResGetNewMail = new CSResGetNewMail();
           ret = obj.stCSResGetNewMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqDelMail by lazy creation and delegation, the same shape as every other
       /// helper in this class.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqDelMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqDelMail == null)
               obj.stCSReqDelMail = new CSReqDelMail();
           ret = obj.stCSReqDelMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResDelMail. The field is assigned before unpack, so a failed decode still
       /// leaves an object in place.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResDelMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResDelMail == null)
               obj.stCSResDelMail = new CSResDelMail();
           ret = obj.stCSResDelMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqDelMailList, which is distinct from stCSReqDelMail and has its own field
       /// and type.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqDelMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqDelMailList == null)
               obj.stCSReqDelMailList = new CSReqDelMailList();
           ret = obj.stCSReqDelMailList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResDelMailList through CSResDelMailList.unpack with the caller's buffer and cut
       /// version.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResDelMailList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResDelMailList == null)
               obj.stCSResDelMailList = new CSResDelMailList();
           ret = obj.stCSResDelMailList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetAppendix. The helper adds no validation of its own beyond the null
       /// check on the field.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetAppendix(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetAppendix == null)
               obj.stCSReqGetAppendix = new CSReqGetAppendix();
           ret = obj.stCSReqGetAppendix.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetAppendix, reusing the object left by a prior decode into the same body.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetAppendix(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetAppendix == null)
               obj.stCSResGetAppendix = new CSResGetAppendix();
           ret = obj.stCSResGetAppendix.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetAppendixList by handing srcBuf and cutVer to the member's unpack.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetAppendixList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetAppendixList == null)
               obj.stCSReqGetAppendixList = new CSReqGetAppendixList();
           ret = obj.stCSReqGetAppendixList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetAppendixList. Its status, success or not, is passed back without
       /// translation.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetAppendixList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetAppendixList == null)
               obj.stCSResGetAppendixList = new CSResGetAppendixList();
           ret = obj.stCSResGetAppendixList.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSNotifyDelOldMail, creating a CSNotifyDelOldMail on first use.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyDelOldMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyDelOldMail == null)
               obj.stCSNotifyDelOldMail = new CSNotifyDelOldMail();
           ret = obj.stCSNotifyDelOldMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSReqReadMail. obj must be a live body, because the field access would throw on
       /// null.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqReadMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqReadMail == null)
               obj.stCSReqReadMail = new CSReqReadMail();
           ret = obj.stCSReqReadMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSResReadMail into the body, leaving every other member field of obj untouched.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResReadMail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResReadMail == null)
               obj.stCSResReadMail = new CSResReadMail();
           ret = obj.stCSResReadMail.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSNotifyMailNum through the member's unpack, so ret mirrors that call's outcome.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSNotifyMailNum(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSNotifyMailNum == null)
               obj.stCSNotifyMailNum = new CSNotifyMailNum();
           ret = obj.stCSNotifyMailNum.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetRankDesc. Creation happens before the read, so unpack always has an
       /// instance to fill.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetRankDesc(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetRankDesc == null)
               obj.stCSReqGetRankDesc = new CSReqGetRankDesc();
           ret = obj.stCSReqGetRankDesc.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetRankDesc with the same steps: create it if null, then unpack.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetRankDesc(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetRankDesc == null)
               obj.stCSResGetRankDesc = new CSResGetRankDesc();
           ret = obj.stCSResGetRankDesc.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetRankData. Repeated decodes into one body reuse a single
       /// CSReqGetRankData object.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetRankData == null)
               obj.stCSReqGetRankData = new CSReqGetRankData();
           ret = obj.stCSReqGetRankData.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetRankData, returning the member's error code on failure and TDR_NO_ERROR
       /// otherwise.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetRankData == null)
               obj.stCSResGetRankData = new CSResGetRankData();
           ret = obj.stCSResGetRankData.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetSelfRank through its unpack, sharing the caller's buffer by ref.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetSelfRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetSelfRank == null)
               obj.stCSReqGetSelfRank = new CSReqGetSelfRank();
           ret = obj.stCSReqGetSelfRank.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetSelfRank. A failed decode keeps the object assigned, so a non-null field
       /// does not by itself mean the decode succeeded.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetSelfRank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetSelfRank == null)
               obj.stCSResGetSelfRank = new CSResGetSelfRank();
           ret = obj.stCSResGetSelfRank.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSReqGetSelfRankData, which has its own field separate from stCSReqGetSelfRank.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSReqGetSelfRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSReqGetSelfRankData == null)
               obj.stCSReqGetSelfRankData = new CSReqGetSelfRankData();
           ret = obj.stCSReqGetSelfRankData.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSResGetSelfRankData by creating it lazily and delegating the read.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSResGetSelfRankData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSResGetSelfRankData == null)
               obj.stCSResGetSelfRankData = new CSResGetSelfRankData();
           ret = obj.stCSResGetSelfRankData.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSBudokanReqRefreshMatchTarget, forwarding cutVer unchanged to the member.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanReqRefreshMatchTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanReqRefreshMatchTarget == null)
               obj.stCSBudokanReqRefreshMatchTarget = new CSBudokanReqRefreshMatchTarget();
           ret = obj.stCSBudokanReqRefreshMatchTarget.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSBudokanNotifyMatchTargetInfo, creating the object only when it is absent.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanNotifyMatchTargetInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanNotifyMatchTargetInfo == null)
               obj.stCSBudokanNotifyMatchTargetInfo = new CSBudokanNotifyMatchTargetInfo();
           ret = obj.stCSBudokanNotifyMatchTargetInfo.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSBudokanReqChallegeTarget into its own field through
       /// CSBudokanReqChallegeTarget.unpack.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanReqChallegeTarget(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanReqChallegeTarget == null)
               obj.stCSBudokanReqChallegeTarget = new CSBudokanReqChallegeTarget();
           ret = obj.stCSBudokanReqChallegeTarget.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSBudokanReqBuyChallengeCount. Errors propagate straight back to the caller.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanReqBuyChallengeCount(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanReqBuyChallengeCount == null)
               obj.stCSBudokanReqBuyChallengeCount = new CSBudokanReqBuyChallengeCount();
           ret = obj.stCSBudokanReqBuyChallengeCount.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSBudokanNotifyChanllengeLeftCount, reusing any instance obj already holds.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanNotifyChanllengeLeftCount(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanNotifyChanllengeLeftCount == null)
               obj.stCSBudokanNotifyChanllengeLeftCount = new CSBudokanNotifyChanllengeLeftCount();
           ret = obj.stCSBudokanNotifyChanllengeLeftCount.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSBudokanClearChallengeCDReq with the same sequence: null check, assignment, then
       /// unpack.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanClearChallengeCDReq(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanClearChallengeCDReq == null)
               obj.stCSBudokanClearChallengeCDReq = new CSBudokanClearChallengeCDReq();
           ret = obj.stCSBudokanClearChallengeCDReq.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Decodes stCSBudokanNotifyNextChallengeLeftTime. After return, the buffer is in whatever
       /// state the member's unpack left it.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanNotifyNextChallengeLeftTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanNotifyNextChallengeLeftTime == null)
               obj.stCSBudokanNotifyNextChallengeLeftTime = new CSBudokanNotifyNextChallengeLeftTime();
           ret = obj.stCSBudokanNotifyNextChallengeLeftTime.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
       /// <summary>
       /// Fills stCSBudokanNotifyBattleRecord and, like every helper here, returns the member's
       /// unpack status as is.
       /// </summary>
       private static TdrError.ErrorType unpack_stCSBudokanNotifyBattleRecord(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
       {
           TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
           if(obj.stCSBudokanNotifyBattleRecord == null)
               obj.stCSBudokanNotifyBattleRecord = new CSBudokanNotifyBattleRecord();
           ret = obj.stCSBudokanNotifyBattleRecord.unpack(ref srcBuf,cutVer);
           if( ret != TdrError.ErrorType.TDR_NO_ERROR ) return ret;
           return ret;
       }
   }
}
