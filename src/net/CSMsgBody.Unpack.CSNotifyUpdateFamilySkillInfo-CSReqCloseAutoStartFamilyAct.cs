/*
 * Decodes one group of message bodies from a read buffer into a CSMsgBody, with one static method
 * per member field. Each method makes sure its target member exists, creating it only when it is
 * null. It then hands the buffer and cutVer to that member's own unpack and returns that error
 * code. The buffer goes by ref through every call, so the state one nested decode leaves is what
 * the caller continues from. None of these methods checks cutVer or the buffer itself, and each
 * touches only its own member of obj.
 */
namespace net {
 public partial class CSMsgBody {

		/// <summary>
		/// Makes sure obj.stCSNotifyUpdateFamilySkillInfo exists and fills it from srcBuf. These
		/// steps are the template every later method in this file repeats with its own member.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyUpdateFamilySkillInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			// ret is overwritten by the nested call before any return, so this starting value
			// never reaches the caller.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			// On the first decode into a fresh body the member is null and gets a new instance. On
			// later decodes into the same body the existing instance is kept and filled again, so
			// other holders of that reference still see the same object.
			if (obj.stCSNotifyUpdateFamilySkillInfo == null) {
				obj.stCSNotifyUpdateFamilySkillInfo =
					new CSNotifyUpdateFamilySkillInfo();
			}
			// cutVer is forwarded untouched. srcBuf is passed by ref, so whatever the nested
			// reader does to it is visible to whoever called this method.
			ret = obj.stCSNotifyUpdateFamilySkillInfo.unpack(ref srcBuf, cutVer);
			// A failure is passed up as it is. The member was already assigned above, so a
			// non-null member does not by itself show that the read succeeded.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSReportFamilyGetSnsGroup the same way. A body decoded twice keeps the first
		/// instance and only has its contents read again.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReportFamilyGetSnsGroup(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReportFamilyGetSnsGroup == null) {
				obj.stCSReportFamilyGetSnsGroup =
					new CSReportFamilyGetSnsGroup();
			}
			ret = obj.stCSReportFamilyGetSnsGroup.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSNotifyFamilyGetSnsGroup. The result is exactly what its unpack returns, so
		/// success here means only that the nested read reported TDR_NO_ERROR.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyFamilyGetSnsGroup(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSNotifyFamilyGetSnsGroup == null) {
				obj.stCSNotifyFamilyGetSnsGroup =
					new CSNotifyFamilyGetSnsGroup();
			}
			ret = obj.stCSNotifyFamilyGetSnsGroup.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes into stCSReqFamilyQQGroupKey. cutVer is not inspected here, only forwarded, so
		/// any version handling lives in that type's unpack.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqFamilyQQGroupKey(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqFamilyQQGroupKey == null) {
				obj.stCSReqFamilyQQGroupKey =
					new CSReqFamilyQQGroupKey();
			}
			ret = obj.stCSReqFamilyQQGroupKey.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSResFamilyQQGroupKey. With a null member, one object is created and then read;
		/// with an existing one, no allocation happens at all.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResFamilyQQGroupKey(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResFamilyQQGroupKey == null) {
				obj.stCSResFamilyQQGroupKey =
					new CSResFamilyQQGroupKey();
			}
			ret = obj.stCSResFamilyQQGroupKey.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSReqGetFamilyTreasuryAssignInfo. Only this one member of obj is touched, and
		/// the other members keep whatever values they had.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqGetFamilyTreasuryAssignInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqGetFamilyTreasuryAssignInfo == null) {
				obj.stCSReqGetFamilyTreasuryAssignInfo =
					new CSReqGetFamilyTreasuryAssignInfo();
			}
			ret = obj.stCSReqGetFamilyTreasuryAssignInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSRspGetFamilyTreasuryAssignInfo. Because srcBuf is by ref, the caller continues
		/// from wherever the nested unpack left the buffer.
		/// </summary>
		static TdrError.ErrorType unpack_stCSRspGetFamilyTreasuryAssignInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSRspGetFamilyTreasuryAssignInfo == null) {
				obj.stCSRspGetFamilyTreasuryAssignInfo =
					new CSRspGetFamilyTreasuryAssignInfo();
			}
			ret = obj.stCSRspGetFamilyTreasuryAssignInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqGetFamilyTreasuryAssignment. If its unpack fails, the newly created member
		/// stays assigned on obj while the error goes up.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqGetFamilyTreasuryAssignment(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqGetFamilyTreasuryAssignment == null) {
				obj.stCSReqGetFamilyTreasuryAssignment =
					new CSReqGetFamilyTreasuryAssignment();
			}
			ret = obj.stCSReqGetFamilyTreasuryAssignment.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSReportFamilySnsGroupDoPrompt. The null check runs before the call, so the
		/// nested unpack is never invoked on a null member.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReportFamilySnsGroupDoPrompt(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReportFamilySnsGroupDoPrompt == null) {
				obj.stCSReportFamilySnsGroupDoPrompt =
					new CSReportFamilySnsGroupDoPrompt();
			}
			ret = obj.stCSReportFamilySnsGroupDoPrompt.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReportJoinFamilySnsGroup. It follows the same create-if-null then delegate
		/// steps, and the returned code is passed back without being mapped to another value.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReportJoinFamilySnsGroup(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReportJoinFamilySnsGroup == null) {
				obj.stCSReportJoinFamilySnsGroup =
					new CSReportJoinFamilySnsGroup();
			}
			ret = obj.stCSReportJoinFamilySnsGroup.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSReqAppointTaiChgFamilyOfficial. No bytes are read here directly; every read
		/// goes through that member's unpack with the shared buffer.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqAppointTaiChgFamilyOfficial(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqAppointTaiChgFamilyOfficial == null) {
				obj.stCSReqAppointTaiChgFamilyOfficial =
					new CSReqAppointTaiChgFamilyOfficial();
			}
			ret = obj.stCSReqAppointTaiChgFamilyOfficial.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqDeposeTaiChgFamilyOfficial. obj must be non-null, since its field is read
		/// before anything else happens.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqDeposeTaiChgFamilyOfficial(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqDeposeTaiChgFamilyOfficial == null) {
				obj.stCSReqDeposeTaiChgFamilyOfficial =
					new CSReqDeposeTaiChgFamilyOfficial();
			}
			ret = obj.stCSReqDeposeTaiChgFamilyOfficial.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSReqGetTaiChgFamilyOfficialInfo. For example, the first call on a new body
		/// creates the member, and a second call on that body reuses it.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqGetTaiChgFamilyOfficialInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqGetTaiChgFamilyOfficialInfo == null) {
				obj.stCSReqGetTaiChgFamilyOfficialInfo =
					new CSReqGetTaiChgFamilyOfficialInfo();
			}
			ret = obj.stCSReqGetTaiChgFamilyOfficialInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSResGetTaiChgFamilyOfficialInfo with the caller's cutVer unchanged. Both the
		/// early and the final return yield the nested code.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResGetTaiChgFamilyOfficialInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResGetTaiChgFamilyOfficialInfo == null) {
				obj.stCSResGetTaiChgFamilyOfficialInfo =
					new CSResGetTaiChgFamilyOfficialInfo();
			}
			ret = obj.stCSResGetTaiChgFamilyOfficialInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqGetMergeFamilyList. The method keeps no state of its own; all its effects
		/// land on obj's member and on srcBuf.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqGetMergeFamilyList(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqGetMergeFamilyList == null) {
				obj.stCSReqGetMergeFamilyList =
					new CSReqGetMergeFamilyList();
			}
			ret = obj.stCSReqGetMergeFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSRspGetMergeFamilyList. A failing read leaves the member non-null, so callers
		/// have to rely on the returned code rather than on a null check.
		/// </summary>
		static TdrError.ErrorType unpack_stCSRspGetMergeFamilyList(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSRspGetMergeFamilyList == null) {
				obj.stCSRspGetMergeFamilyList =
					new CSRspGetMergeFamilyList();
			}
			ret = obj.stCSRspGetMergeFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSReqInviteMergeFamily by delegation. The member is created with its
		/// parameterless constructor, and only when it is absent.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqInviteMergeFamily(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqInviteMergeFamily == null) {
				obj.stCSReqInviteMergeFamily =
					new CSReqInviteMergeFamily();
			}
			ret = obj.stCSReqInviteMergeFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSRspInviteMergeFamily. As with the others, the buffer state after return depends
		/// entirely on that member's unpack.
		/// </summary>
		static TdrError.ErrorType unpack_stCSRspInviteMergeFamily(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSRspInviteMergeFamily == null) {
				obj.stCSRspInviteMergeFamily =
					new CSRspInviteMergeFamily();
			}
			ret = obj.stCSRspInviteMergeFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSNotifyInviteMergeFamily. An instance already on obj is read into again
		/// rather than replaced by a fresh one.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyInviteMergeFamily(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSNotifyInviteMergeFamily == null) {
				obj.stCSNotifyInviteMergeFamily =
					new CSNotifyInviteMergeFamily();
			}
			ret = obj.stCSNotifyInviteMergeFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSReqGetInviteMergeFamilyList. It returns TDR_NO_ERROR only when its unpack
		/// does, and any other code comes back as it is.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqGetInviteMergeFamilyList(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqGetInviteMergeFamilyList == null) {
				obj.stCSReqGetInviteMergeFamilyList =
					new CSReqGetInviteMergeFamilyList();
			}
			ret = obj.stCSReqGetInviteMergeFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSRspGetInviteMergeFamilyList. cutVer reaches the nested unpack unchanged, so this
		/// method and that unpack work with the same value.
		/// </summary>
		static TdrError.ErrorType unpack_stCSRspGetInviteMergeFamilyList(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSRspGetInviteMergeFamilyList == null) {
				obj.stCSRspGetInviteMergeFamilyList =
					new CSRspGetInviteMergeFamilyList();
			}
			ret = obj.stCSRspGetInviteMergeFamilyList.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSReqAnswerInviteMergeFamily. obj is needed non-null because its member is read
		/// and possibly assigned here.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqAnswerInviteMergeFamily(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqAnswerInviteMergeFamily == null) {
				obj.stCSReqAnswerInviteMergeFamily =
					new CSReqAnswerInviteMergeFamily();
			}
			ret = obj.stCSReqAnswerInviteMergeFamily.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSReqOpenManor. No checking of srcBuf happens in this method; that is left to
		/// the nested unpack.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqOpenManor(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqOpenManor == null) {
				obj.stCSReqOpenManor =
					new CSReqOpenManor();
			}
			ret = obj.stCSReqOpenManor.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSResOpenManor. The first decode into a body allocates it, and later decodes into
		/// the same body allocate nothing.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResOpenManor(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResOpenManor == null) {
				obj.stCSResOpenManor =
					new CSResOpenManor();
			}
			ret = obj.stCSResOpenManor.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSReqFamilyRankAward. The member is set on obj before its read, so it exists
		/// on obj whether or not the read succeeds.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqFamilyRankAward(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqFamilyRankAward == null) {
				obj.stCSReqFamilyRankAward =
					new CSReqFamilyRankAward();
			}
			ret = obj.stCSReqFamilyRankAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSReqUnFreezeManor. Only this field of obj can change, and the others are left
		/// untouched.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqUnFreezeManor(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqUnFreezeManor == null) {
				obj.stCSReqUnFreezeManor =
					new CSReqUnFreezeManor();
			}
			ret = obj.stCSReqUnFreezeManor.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqEnterManor. The caller sees any change the nested unpack makes to srcBuf,
		/// since it is passed by ref.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqEnterManor(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqEnterManor == null) {
				obj.stCSReqEnterManor =
					new CSReqEnterManor();
			}
			ret = obj.stCSReqEnterManor.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSReqUpgradeFamilyBuild. The error code handed back is the nested one, with no
		/// wrapping.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqUpgradeFamilyBuild(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqUpgradeFamilyBuild == null) {
				obj.stCSReqUpgradeFamilyBuild =
					new CSReqUpgradeFamilyBuild();
			}
			ret = obj.stCSReqUpgradeFamilyBuild.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSReqPlantTree. A null member gets a new instance and then its unpack; an
		/// existing member goes straight to its unpack.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqPlantTree(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqPlantTree == null) {
				obj.stCSReqPlantTree =
					new CSReqPlantTree();
			}
			ret = obj.stCSReqPlantTree.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqWaterTree. Like every method here, it uses only obj and the buffer passed in,
		/// and no static state.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqWaterTree(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqWaterTree == null) {
				obj.stCSReqWaterTree =
					new CSReqWaterTree();
			}
			ret = obj.stCSReqWaterTree.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSNotifyTreeInfo. The decoded values end up in that member and are reached
		/// through obj once this returns.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyTreeInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSNotifyTreeInfo == null) {
				obj.stCSNotifyTreeInfo =
					new CSNotifyTreeInfo();
			}
			ret = obj.stCSNotifyTreeInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSReqBuyFamilySalary. A null obj would throw at the null check of its field,
		/// before any reading.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqBuyFamilySalary(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqBuyFamilySalary == null) {
				obj.stCSReqBuyFamilySalary =
					new CSReqBuyFamilySalary();
			}
			ret = obj.stCSReqBuyFamilySalary.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqWaterAward. It creates the member lazily, then returns whatever its unpack
		/// reports.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqWaterAward(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqWaterAward == null) {
				obj.stCSReqWaterAward =
					new CSReqWaterAward();
			}
			ret = obj.stCSReqWaterAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSResWaterAward. After a failure the member remains on obj, so a later decode
		/// into this body reuses that same instance.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResWaterAward(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResWaterAward == null) {
				obj.stCSResWaterAward =
					new CSResWaterAward();
			}
			ret = obj.stCSResWaterAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSResWaterTree. cutVer and srcBuf pass straight through to its unpack.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResWaterTree(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResWaterTree == null) {
				obj.stCSResWaterTree =
					new CSResWaterTree();
			}
			ret = obj.stCSResWaterTree.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqPersonSalaryInfo. It creates the member at most once per body, because once
		/// the field is set the null check no longer fires.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqPersonSalaryInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqPersonSalaryInfo == null) {
				obj.stCSReqPersonSalaryInfo =
					new CSReqPersonSalaryInfo();
			}
			ret = obj.stCSReqPersonSalaryInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSResPersonSalaryInfo. The returned code is the only signal of success, since
		/// the method sets nothing else.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResPersonSalaryInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResPersonSalaryInfo == null) {
				obj.stCSResPersonSalaryInfo =
					new CSResPersonSalaryInfo();
			}
			ret = obj.stCSResPersonSalaryInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSReqFamilyTreeAward the same way. The state of srcBuf after the call is
		/// whatever the nested read leaves.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqFamilyTreeAward(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqFamilyTreeAward == null) {
				obj.stCSReqFamilyTreeAward =
					new CSReqFamilyTreeAward();
			}
			ret = obj.stCSReqFamilyTreeAward.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqUseFamilyGoods. Nothing is consumed from the buffer here apart from what its
		/// unpack reads.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqUseFamilyGoods(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqUseFamilyGoods == null) {
				obj.stCSReqUseFamilyGoods =
					new CSReqUseFamilyGoods();
			}
			ret = obj.stCSReqUseFamilyGoods.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSResUseFamilyGoods. For example, an obj whose member is null gets a new
		/// instance, which is then filled from srcBuf.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResUseFamilyGoods(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResUseFamilyGoods == null) {
				obj.stCSResUseFamilyGoods =
					new CSResUseFamilyGoods();
			}
			ret = obj.stCSResUseFamilyGoods.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSReqFamilyGoodsInfo. Nothing here clears an existing member before its unpack
		/// runs.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqFamilyGoodsInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqFamilyGoodsInfo == null) {
				obj.stCSReqFamilyGoodsInfo =
					new CSReqFamilyGoodsInfo();
			}
			ret = obj.stCSReqFamilyGoodsInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSResFamilyGoodsInfo. The early return and the final return give the same value,
		/// the nested result.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResFamilyGoodsInfo(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResFamilyGoodsInfo == null) {
				obj.stCSResFamilyGoodsInfo =
					new CSResFamilyGoodsInfo();
			}
			ret = obj.stCSResFamilyGoodsInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSNotifyPlantRoundTaskProgress. The member is assigned on obj before reading,
		/// so it is set even when an error comes back.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyPlantRoundTaskProgress(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSNotifyPlantRoundTaskProgress == null) {
				obj.stCSNotifyPlantRoundTaskProgress =
					new CSNotifyPlantRoundTaskProgress();
			}
			ret = obj.stCSNotifyPlantRoundTaskProgress.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSReqUnbindFamilyWXGroup. Only the version value passed in is used; no version
		/// is chosen here.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqUnbindFamilyWXGroup(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqUnbindFamilyWXGroup == null) {
				obj.stCSReqUnbindFamilyWXGroup =
					new CSReqUnbindFamilyWXGroup();
			}
			ret = obj.stCSReqUnbindFamilyWXGroup.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqDegradeFamilyBuild. Lazy creation keeps the same object across repeated
		/// decodes into one body.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqDegradeFamilyBuild(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqDegradeFamilyBuild == null) {
				obj.stCSReqDegradeFamilyBuild =
					new CSReqDegradeFamilyBuild();
			}
			ret = obj.stCSReqDegradeFamilyBuild.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSReqSearchFamilyStarEquip. The method adds no checks of its own beyond the null
		/// test on the member.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqSearchFamilyStarEquip(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqSearchFamilyStarEquip == null) {
				obj.stCSReqSearchFamilyStarEquip =
					new CSReqSearchFamilyStarEquip();
			}
			ret = obj.stCSReqSearchFamilyStarEquip.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSResSearchFamilyStarEquip. srcBuf goes by ref, so the caller's buffer
		/// variable reflects the nested read.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResSearchFamilyStarEquip(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResSearchFamilyStarEquip == null) {
				obj.stCSResSearchFamilyStarEquip =
					new CSResSearchFamilyStarEquip();
			}
			ret = obj.stCSResSearchFamilyStarEquip.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSRepUpdatechFamilyStarEquip. It uses the same create-if-null then delegate steps
		/// as the methods above.
		/// </summary>
		static TdrError.ErrorType unpack_stCSRepUpdatechFamilyStarEquip(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSRepUpdatechFamilyStarEquip == null) {
				obj.stCSRepUpdatechFamilyStarEquip =
					new CSRepUpdatechFamilyStarEquip();
			}
			ret = obj.stCSRepUpdatechFamilyStarEquip.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Targets stCSNotifyFamilyStarEquipValueFull. A second decode into the same body reads
		/// into the instance created by the first.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyFamilyStarEquipValueFull(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSNotifyFamilyStarEquipValueFull == null) {
				obj.stCSNotifyFamilyStarEquipValueFull =
					new CSNotifyFamilyStarEquipValueFull();
			}
			ret = obj.stCSNotifyFamilyStarEquipValueFull.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Reads stCSNotifyTengSheActStart. The code from its unpack is returned without change.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyTengSheActStart(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSNotifyTengSheActStart == null) {
				obj.stCSNotifyTengSheActStart =
					new CSNotifyTengSheActStart();
			}
			ret = obj.stCSNotifyTengSheActStart.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSNotifyTengSheActOver. The member is set before reading, so after a failure it is
		/// still present on obj.
		/// </summary>
		static TdrError.ErrorType unpack_stCSNotifyTengSheActOver(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSNotifyTengSheActOver == null) {
				obj.stCSNotifyTengSheActOver =
					new CSNotifyTengSheActOver();
			}
			ret = obj.stCSNotifyTengSheActOver.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Fills stCSReqOpenAutoStartFamilyAct. cutVer reaches its unpack untouched.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqOpenAutoStartFamilyAct(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqOpenAutoStartFamilyAct == null) {
				obj.stCSReqOpenAutoStartFamilyAct =
					new CSReqOpenAutoStartFamilyAct();
			}
			ret = obj.stCSReqOpenAutoStartFamilyAct.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// Decodes stCSResOpenAutoStartFamilyAct. It allocates only when the field is null and
		/// otherwise reuses it.
		/// </summary>
		static TdrError.ErrorType unpack_stCSResOpenAutoStartFamilyAct(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSResOpenAutoStartFamilyAct == null) {
				obj.stCSResOpenAutoStartFamilyAct =
					new CSResOpenAutoStartFamilyAct();
			}
			ret = obj.stCSResOpenAutoStartFamilyAct.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
		
		
		/// <summary>
		/// For stCSReqCloseAutoStartFamilyAct. It uses the same steps, and like all the others it
		/// returns the nested unpack's code as it is.
		/// </summary>
		static TdrError.ErrorType unpack_stCSReqCloseAutoStartFamilyAct(CSMsgBody obj,
			ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
				
			if (obj.stCSReqCloseAutoStartFamilyAct == null) {
				obj.stCSReqCloseAutoStartFamilyAct =
					new CSReqCloseAutoStartFamilyAct();
			}
			ret = obj.stCSReqCloseAutoStartFamilyAct.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				return  ret;
		
			return ret;
		}
	}
}
