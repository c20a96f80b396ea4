/*
 * Lazily allocates and initializes sub-message fields of a CSMsgBody, one private static helper
 * per field. Each helper takes the body object and creates that field's object only when the field
 * is null. It then calls construct() on the field and hands the resulting TdrError.ErrorType back
 * to the caller unchanged. The helpers keep no state of their own and each one touches only its
 * own field, so they can run in any order. Calling a helper twice reuses the instance already
 * attached to obj instead of allocating a new one.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Ensures stCSReqClearApplyList exists and has been constructed. The code returned by its
		/// construct() becomes this method's result, and TDR_NO_ERROR means success.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqClearApplyList(CSMsgBody obj)
		{
			// This initial TDR_NO_ERROR is overwritten by construct()'s outcome before anything is
			// returned, so it never reaches the caller.
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Allocating only on null keeps any instance already attached to obj, so repeated
			// calls reuse one object instead of replacing it.
			if (obj.stCSReqClearApplyList == null)
			{
				obj.stCSReqClearApplyList = new CSReqClearApplyList();
			}
			result = obj.stCSReqClearApplyList.construct();
			// This branch and the final return yield the same value, so a failure code from
			// construct() passes to the caller unchanged.
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily creates and constructs stCSReqQuickApplyFamily. obj itself is not null-checked,
		/// so a null argument raises NullReferenceException at the field test.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqQuickApplyFamily(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqQuickApplyFamily == null)
			{
				obj.stCSReqQuickApplyFamily = new CSReqQuickApplyFamily();
			}
			// construct() runs on whichever instance the field now holds, whether it was created
			// just above or was already attached to obj.
			result = obj.stCSReqQuickApplyFamily.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSResSetQunYingAutoStartTime is allocated and constructed. Only this one field
		/// of obj is read or written.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSetQunYingAutoStartTime(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSetQunYingAutoStartTime == null)
			{
				obj.stCSResSetQunYingAutoStartTime = new CSResSetQunYingAutoStartTime();
			}
			// The caller receives any error code that construct() returns. Nothing here retries or
			// clears the field on failure, so the allocated object stays attached even when
			// construct() reports an error.
			result = obj.stCSResSetQunYingAutoStartTime.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Applies the same allocate-if-null-then-construct step to stCSResOpenQunYingState and
		/// returns construct()'s TdrError code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResOpenQunYingState(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A non-null field is kept as it is, so construct() is called on the existing object
			// rather than on a new one.
			if (obj.stCSResOpenQunYingState == null)
			{
				obj.stCSResOpenQunYingState = new CSResOpenQunYingState();
			}
			result = obj.stCSResOpenQunYingState.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Readies stCSReqAssignFamilyTreasury for use. Success is signalled by TDR_NO_ERROR; any
		/// other value comes straight from its construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAssignFamilyTreasury(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAssignFamilyTreasury == null)
			{
				obj.stCSReqAssignFamilyTreasury = new CSReqAssignFamilyTreasury();
			}
			result = obj.stCSReqAssignFamilyTreasury.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily allocates stCSReqDepositFamilyTreasury and runs its construct(). Calling this
		/// twice creates at most one object for the field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDepositFamilyTreasury(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDepositFamilyTreasury == null)
			{
				obj.stCSReqDepositFamilyTreasury = new CSReqDepositFamilyTreasury();
			}
			result = obj.stCSReqDepositFamilyTreasury.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSReqGetFamilyTreasuryDetails. Being private static, it works only through
		/// the obj argument and is callable only from inside CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFamilyTreasuryDetails(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFamilyTreasuryDetails == null)
			{
				obj.stCSReqGetFamilyTreasuryDetails = new CSReqGetFamilyTreasuryDetails();
			}
			result = obj.stCSReqGetFamilyTreasuryDetails.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Does the same for stCSRspGetFamilyTreasuryDetails, with the identical null check,
		/// construct() call and error return.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspGetFamilyTreasuryDetails(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetFamilyTreasuryDetails == null)
			{
				obj.stCSRspGetFamilyTreasuryDetails = new CSRspGetFamilyTreasuryDetails();
			}
			// If construct() fails, the error is returned at once, and the caller decides what to
			// do with the field that was left on obj.
			result = obj.stCSRspGetFamilyTreasuryDetails.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqGetFamilyResearchedSkill exists and has been constructed before its
		/// result code is passed back.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFamilyResearchedSkill(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFamilyResearchedSkill == null)
			{
				obj.stCSReqGetFamilyResearchedSkill = new CSReqGetFamilyResearchedSkill();
			}
			result = obj.stCSReqGetFamilyResearchedSkill.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Allocates stCSNotifyFamilyResearchedSkillList only when it is absent, then constructs
		/// it. The return value is exactly construct()'s code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyResearchedSkillList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyResearchedSkillList == null)
			{
				obj.stCSNotifyFamilyResearchedSkillList = new CSNotifyFamilyResearchedSkillList();
			}
			result = obj.stCSNotifyFamilyResearchedSkillList.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily prepares stCSReqLearnFamilySkill. No other field of obj is affected, so it can
		/// run in any order relative to the other helpers here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqLearnFamilySkill(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLearnFamilySkill == null)
			{
				obj.stCSReqLearnFamilySkill = new CSReqLearnFamilySkill();
			}
			result = obj.stCSReqLearnFamilySkill.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern for stCSResLearnFamilySkill: create on null, construct, then
		/// return the TdrError result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResLearnFamilySkill(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// Skipping allocation for an existing object keeps the field's identity stable across
			// calls, which matters if other code holds a reference to it.
			if (obj.stCSResLearnFamilySkill == null)
			{
				obj.stCSResLearnFamilySkill = new CSResLearnFamilySkill();
			}
			result = obj.stCSResLearnFamilySkill.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSNotifyLearnFamilyList and reports the outcome of its construct() to the
		/// caller.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyLearnFamilyList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLearnFamilyList == null)
			{
				obj.stCSNotifyLearnFamilyList = new CSNotifyLearnFamilyList();
			}
			result = obj.stCSNotifyLearnFamilyList.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqResearchFamilySkill is present and initialized, and passes the error code
		/// back unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqResearchFamilySkill(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqResearchFamilySkill == null)
			{
				obj.stCSReqResearchFamilySkill = new CSReqResearchFamilySkill();
			}
			result = obj.stCSReqResearchFamilySkill.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily creates stCSResResearchFamilySkill. The default TDR_NO_ERROR is overwritten by
		/// construct() before the return.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResResearchFamilySkill(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResResearchFamilySkill == null)
			{
				obj.stCSResResearchFamilySkill = new CSResResearchFamilySkill();
			}
			result = obj.stCSResResearchFamilySkill.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Allocates and constructs stCSNotifyUpdateFamilySkillInfo, then returns TDR_NO_ERROR or
		/// the failure code that construct() produced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyUpdateFamilySkillInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyUpdateFamilySkillInfo == null)
			{
				obj.stCSNotifyUpdateFamilySkillInfo = new CSNotifyUpdateFamilySkillInfo();
			}
			result = obj.stCSNotifyUpdateFamilySkillInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

        /// <summary>
        /// Prepares stCSReportFamilyGetSnsGroup. Its parameter sits on its own line, but the method
        /// behaves like every other helper here.
        /// </summary>
        private static TdrError.ErrorType construct_stCSReportFamilyGetSnsGroup(
            CSMsgBody obj)
        {
            TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
            if (obj.stCSReportFamilyGetSnsGroup == null)
            {
                obj.stCSReportFamilyGetSnsGroup = new CSReportFamilyGetSnsGroup();
            }
            // When the field was null, a fresh object is built and construct() runs on it. When
            // the field was already set, the same call runs on the existing object.
            result = obj.stCSReportFamilyGetSnsGroup.construct();
            if (result != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return result;
            }
            return result;
        }

		/// <summary>
		/// Lazily creates and constructs stCSNotifyFamilyGetSnsGroup, returning construct()'s code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyGetSnsGroup(
			CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyGetSnsGroup == null)
			{
				obj.stCSNotifyFamilyGetSnsGroup = new CSNotifyFamilyGetSnsGroup();
			}
			result = obj.stCSNotifyFamilyGetSnsGroup.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqFamilyQQGroupKey exists and is constructed. Only this field of obj
		/// changes.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyQQGroupKey(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyQQGroupKey == null)
			{
				obj.stCSReqFamilyQQGroupKey = new CSReqFamilyQQGroupKey();
			}
			result = obj.stCSReqFamilyQQGroupKey.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Applies the same create-if-null and construct step to stCSResFamilyQQGroupKey.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyQQGroupKey(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyQQGroupKey == null)
			{
				obj.stCSResFamilyQQGroupKey = new CSResFamilyQQGroupKey();
			}
			// Whatever construct() reports, success or error, is the single value this method
			// returns.
			result = obj.stCSResFamilyQQGroupKey.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSReqGetFamilyTreasuryAssignInfo on obj and reports the outcome of
		/// construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFamilyTreasuryAssignInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFamilyTreasuryAssignInfo == null)
			{
				obj.stCSReqGetFamilyTreasuryAssignInfo = new CSReqGetFamilyTreasuryAssignInfo();
			}
			result = obj.stCSReqGetFamilyTreasuryAssignInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Does the same for stCSRspGetFamilyTreasuryAssignInfo, with the same lazy allocation and
		/// error pass-through.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspGetFamilyTreasuryAssignInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetFamilyTreasuryAssignInfo == null)
			{
				obj.stCSRspGetFamilyTreasuryAssignInfo = new CSRspGetFamilyTreasuryAssignInfo();
			}
			result = obj.stCSRspGetFamilyTreasuryAssignInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily allocates stCSReqGetFamilyTreasuryAssignment and runs its construct(). A repeat
		/// call reuses the same instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFamilyTreasuryAssignment(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFamilyTreasuryAssignment == null)
			{
				obj.stCSReqGetFamilyTreasuryAssignment = new CSReqGetFamilyTreasuryAssignment();
			}
			result = obj.stCSReqGetFamilyTreasuryAssignment.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReportFamilySnsGroupDoPrompt is allocated and constructed before its result
		/// code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReportFamilySnsGroupDoPrompt(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReportFamilySnsGroupDoPrompt == null)
			{
				obj.stCSReportFamilySnsGroupDoPrompt = new CSReportFamilySnsGroupDoPrompt();
			}
			result = obj.stCSReportFamilySnsGroupDoPrompt.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern for stCSReportJoinFamilySnsGroup. obj must be non-null because
		/// its field is read first.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReportJoinFamilySnsGroup(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReportJoinFamilySnsGroup == null)
			{
				obj.stCSReportJoinFamilySnsGroup = new CSReportJoinFamilySnsGroup();
			}
			result = obj.stCSReportJoinFamilySnsGroup.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSReqAppointTaiChgFamilyOfficial. construct() is the only initialization
		/// step, and its code is returned as is.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAppointTaiChgFamilyOfficial(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAppointTaiChgFamilyOfficial == null)
			{
				obj.stCSReqAppointTaiChgFamilyOfficial = new CSReqAppointTaiChgFamilyOfficial();
			}
			result = obj.stCSReqAppointTaiChgFamilyOfficial.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily creates stCSReqDeposeTaiChgFamilyOfficial, then constructs it and returns the
		/// resulting error code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDeposeTaiChgFamilyOfficial(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDeposeTaiChgFamilyOfficial == null)
			{
				obj.stCSReqDeposeTaiChgFamilyOfficial = new CSReqDeposeTaiChgFamilyOfficial();
			}
			result = obj.stCSReqDeposeTaiChgFamilyOfficial.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqGetTaiChgFamilyOfficialInfo is present and constructed, and hands back
		/// the code from construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetTaiChgFamilyOfficialInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetTaiChgFamilyOfficialInfo == null)
			{
				obj.stCSReqGetTaiChgFamilyOfficialInfo = new CSReqGetTaiChgFamilyOfficialInfo();
			}
			result = obj.stCSReqGetTaiChgFamilyOfficialInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Does the same for stCSResGetTaiChgFamilyOfficialInfo. The field is allocated at most
		/// once, no matter how often this runs.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetTaiChgFamilyOfficialInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetTaiChgFamilyOfficialInfo == null)
			{
				obj.stCSResGetTaiChgFamilyOfficialInfo = new CSResGetTaiChgFamilyOfficialInfo();
			}
			result = obj.stCSResGetTaiChgFamilyOfficialInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Allocates stCSReqGetMergeFamilyList if it is missing and constructs it, returning
		/// TDR_NO_ERROR on success.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetMergeFamilyList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMergeFamilyList == null)
			{
				obj.stCSReqGetMergeFamilyList = new CSReqGetMergeFamilyList();
			}
			result = obj.stCSReqGetMergeFamilyList.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSRspGetMergeFamilyList with the usual lazy allocation and construct() call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspGetMergeFamilyList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetMergeFamilyList == null)
			{
				obj.stCSRspGetMergeFamilyList = new CSRspGetMergeFamilyList();
			}
			// A failed construct() leaves the object in place on obj; only the return code signals
			// the problem.
			result = obj.stCSRspGetMergeFamilyList.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqInviteMergeFamily exists and is constructed, and hands back construct()'s
		/// code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqInviteMergeFamily(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInviteMergeFamily == null)
			{
				obj.stCSReqInviteMergeFamily = new CSReqInviteMergeFamily();
			}
			result = obj.stCSReqInviteMergeFamily.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Applies the same create-if-null then construct step to stCSRspInviteMergeFamily.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspInviteMergeFamily(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspInviteMergeFamily == null)
			{
				obj.stCSRspInviteMergeFamily = new CSRspInviteMergeFamily();
			}
			result = obj.stCSRspInviteMergeFamily.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily prepares stCSNotifyInviteMergeFamily without touching any other member of obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyInviteMergeFamily(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyInviteMergeFamily == null)
			{
				obj.stCSNotifyInviteMergeFamily = new CSNotifyInviteMergeFamily();
			}
			result = obj.stCSNotifyInviteMergeFamily.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Allocates stCSReqGetInviteMergeFamilyList only when it is null, then constructs it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetInviteMergeFamilyList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetInviteMergeFamilyList == null)
			{
				obj.stCSReqGetInviteMergeFamilyList = new CSReqGetInviteMergeFamilyList();
			}
			result = obj.stCSReqGetInviteMergeFamilyList.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSRspGetInviteMergeFamilyList and passes its construct() result back
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspGetInviteMergeFamilyList(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetInviteMergeFamilyList == null)
			{
				obj.stCSRspGetInviteMergeFamilyList = new CSRspGetInviteMergeFamilyList();
			}
			result = obj.stCSRspGetInviteMergeFamilyList.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqAnswerInviteMergeFamily is allocated and initialized, and returns
		/// construct()'s code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAnswerInviteMergeFamily(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAnswerInviteMergeFamily == null)
			{
				obj.stCSReqAnswerInviteMergeFamily = new CSReqAnswerInviteMergeFamily();
			}
			result = obj.stCSReqAnswerInviteMergeFamily.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily creates and constructs stCSReqOpenManor, then returns TDR_NO_ERROR or
		/// construct()'s failure code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqOpenManor(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenManor == null)
			{
				obj.stCSReqOpenManor = new CSReqOpenManor();
			}
			result = obj.stCSReqOpenManor.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Does the same for stCSResOpenManor, with the identical null check and construct() call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResOpenManor(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenManor == null)
			{
				obj.stCSResOpenManor = new CSResOpenManor();
			}
			result = obj.stCSResOpenManor.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSReqFamilyRankAward on obj, reusing an existing instance if one is already
		/// set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyRankAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyRankAward == null)
			{
				obj.stCSReqFamilyRankAward = new CSReqFamilyRankAward();
			}
			result = obj.stCSReqFamilyRankAward.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqUnFreezeManor exists and is constructed before the result code is
		/// returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqUnFreezeManor(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUnFreezeManor == null)
			{
				obj.stCSReqUnFreezeManor = new CSReqUnFreezeManor();
			}
			result = obj.stCSReqUnFreezeManor.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern for stCSReqEnterManor: allocate on null, construct, then
		/// return.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqEnterManor(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEnterManor == null)
			{
				obj.stCSReqEnterManor = new CSReqEnterManor();
			}
			result = obj.stCSReqEnterManor.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily allocates stCSReqUpgradeFamilyBuild and returns the outcome of its construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqUpgradeFamilyBuild(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUpgradeFamilyBuild == null)
			{
				obj.stCSReqUpgradeFamilyBuild = new CSReqUpgradeFamilyBuild();
			}
			result = obj.stCSReqUpgradeFamilyBuild.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSReqPlantTree, writing only this one field of obj.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqPlantTree(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPlantTree == null)
			{
				obj.stCSReqPlantTree = new CSReqPlantTree();
			}
			result = obj.stCSReqPlantTree.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqWaterTree is present and constructed, returning construct()'s code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqWaterTree(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWaterTree == null)
			{
				obj.stCSReqWaterTree = new CSReqWaterTree();
			}
			result = obj.stCSReqWaterTree.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Allocates stCSNotifyTreeInfo if needed and runs construct() on it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyTreeInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyTreeInfo == null)
			{
				obj.stCSNotifyTreeInfo = new CSNotifyTreeInfo();
			}
			result = obj.stCSNotifyTreeInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Does the same for stCSReqBuyFamilySalary and passes the error code straight through.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBuyFamilySalary(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBuyFamilySalary == null)
			{
				obj.stCSReqBuyFamilySalary = new CSReqBuyFamilySalary();
			}
			result = obj.stCSReqBuyFamilySalary.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily creates stCSReqWaterAward, constructs it and returns the resulting code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqWaterAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqWaterAward == null)
			{
				obj.stCSReqWaterAward = new CSReqWaterAward();
			}
			result = obj.stCSReqWaterAward.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSResWaterAward in the same allocate-if-null then construct order.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResWaterAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWaterAward == null)
			{
				obj.stCSResWaterAward = new CSResWaterAward();
			}
			result = obj.stCSResWaterAward.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSResWaterTree. The null check must come before construct(), or the call
		/// would throw NullReferenceException on a missing field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResWaterTree(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResWaterTree == null)
			{
				obj.stCSResWaterTree = new CSResWaterTree();
			}
			result = obj.stCSResWaterTree.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqPersonSalaryInfo is allocated and initialized, and hands back
		/// construct()'s result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqPersonSalaryInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPersonSalaryInfo == null)
			{
				obj.stCSReqPersonSalaryInfo = new CSReqPersonSalaryInfo();
			}
			result = obj.stCSReqPersonSalaryInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Applies the same step to stCSResPersonSalaryInfo, returning TDR_NO_ERROR on success.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResPersonSalaryInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResPersonSalaryInfo == null)
			{
				obj.stCSResPersonSalaryInfo = new CSResPersonSalaryInfo();
			}
			result = obj.stCSResPersonSalaryInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily prepares stCSReqFamilyTreeAward and hands back construct()'s result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyTreeAward(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyTreeAward == null)
			{
				obj.stCSReqFamilyTreeAward = new CSReqFamilyTreeAward();
			}
			result = obj.stCSReqFamilyTreeAward.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Allocates stCSReqUseFamilyGoods when it is null, then constructs it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqUseFamilyGoods(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUseFamilyGoods == null)
			{
				obj.stCSReqUseFamilyGoods = new CSReqUseFamilyGoods();
			}
			result = obj.stCSReqUseFamilyGoods.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Does the same for stCSResUseFamilyGoods, with identical error handling.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResUseFamilyGoods(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUseFamilyGoods == null)
			{
				obj.stCSResUseFamilyGoods = new CSResUseFamilyGoods();
			}
			result = obj.stCSResUseFamilyGoods.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqFamilyGoodsInfo exists and is constructed before its code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyGoodsInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyGoodsInfo == null)
			{
				obj.stCSReqFamilyGoodsInfo = new CSReqFamilyGoodsInfo();
			}
			result = obj.stCSReqFamilyGoodsInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Applies the same create-and-construct step to stCSResFamilyGoodsInfo.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyGoodsInfo(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyGoodsInfo == null)
			{
				obj.stCSResFamilyGoodsInfo = new CSResFamilyGoodsInfo();
			}
			result = obj.stCSResFamilyGoodsInfo.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Lazily prepares stCSNotifyPlantRoundTaskProgress. Only its field on obj changes.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyPlantRoundTaskProgress(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyPlantRoundTaskProgress == null)
			{
				obj.stCSNotifyPlantRoundTaskProgress = new CSNotifyPlantRoundTaskProgress();
			}
			result = obj.stCSNotifyPlantRoundTaskProgress.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSReqUnbindFamilyWXGroup is allocated and constructed before returning.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqUnbindFamilyWXGroup(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUnbindFamilyWXGroup == null)
			{
				obj.stCSReqUnbindFamilyWXGroup = new CSReqUnbindFamilyWXGroup();
			}
			result = obj.stCSReqUnbindFamilyWXGroup.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Follows the same pattern for stCSReqDegradeFamilyBuild, reusing any instance that is
		/// already set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDegradeFamilyBuild(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDegradeFamilyBuild == null)
			{
				obj.stCSReqDegradeFamilyBuild = new CSReqDegradeFamilyBuild();
			}
			result = obj.stCSReqDegradeFamilyBuild.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Prepares stCSReqSearchFamilyStarEquip and returns the code from its construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSearchFamilyStarEquip(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSearchFamilyStarEquip == null)
			{
				obj.stCSReqSearchFamilyStarEquip = new CSReqSearchFamilyStarEquip();
			}
			result = obj.stCSReqSearchFamilyStarEquip.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Does the same for stCSResSearchFamilyStarEquip, with the same lazy allocation.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResSearchFamilyStarEquip(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSearchFamilyStarEquip == null)
			{
				obj.stCSResSearchFamilyStarEquip = new CSResSearchFamilyStarEquip();
			}
			result = obj.stCSResSearchFamilyStarEquip.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Ensures stCSRepUpdatechFamilyStarEquip exists and is constructed, and passes
		/// construct()'s code back unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRepUpdatechFamilyStarEquip(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRepUpdatechFamilyStarEquip == null)
			{
				obj.stCSRepUpdatechFamilyStarEquip = new CSRepUpdatechFamilyStarEquip();
			}
			result = obj.stCSRepUpdatechFamilyStarEquip.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}

		/// <summary>
		/// Last helper in this part of the class: lazily allocates
		/// stCSNotifyFamilyStarEquipValueFull, constructs it, and returns the TdrError code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyStarEquipValueFull(CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyStarEquipValueFull == null)
			{
				obj.stCSNotifyFamilyStarEquipValueFull = new CSNotifyFamilyStarEquipValueFull();
			}
			result = obj.stCSNotifyFamilyStarEquipValueFull.construct();
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
	}
}
