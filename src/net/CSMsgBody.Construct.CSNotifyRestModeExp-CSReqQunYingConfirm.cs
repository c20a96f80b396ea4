/*
 * Gets individual members of a CSMsgBody ready for use. Each private static helper takes the body,
 * creates its one member with that type's parameterless constructor when the member is null, and
 * then calls that member's construct() method. The TdrError.ErrorType from construct() goes
 * straight back to the caller, and TDR_NO_ERROR means success. A member that already exists is
 * kept, not replaced, so construct() runs again on the same instance. Each helper reads and writes
 * only its own member of the body it is given, so the helpers share no state beyond that body and
 * need no set order.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Static, so it works on the body passed in rather than on this. obj must not be null,
		/// because reading obj.stCSNotifyRestModeExp would then throw NullReferenceException before
		/// anything is created.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyRestModeExp(CSMsgBody obj) 	{

			// This starting value is always overwritten by the construct() result before it is
			// read, so it is never returned as it stands.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					// Lazy creation: a second call on the same body skips this branch and reuses
					// the instance the first call stored.
					if (obj.stCSNotifyRestModeExp == null) {
// The new object is stored in obj before construct() runs, so the member is non-null after this
// method even when construct() then fails.
obj.stCSNotifyRestModeExp =  new CSNotifyRestModeExp(); 
			}

					// construct() is called on the stored member whether it was just created or
					// already present, so an existing instance is run through construct() again in
					// place.
					ret = obj.stCSNotifyRestModeExp.construct();
// On failure the error code is returned at once and the member stays assigned, with nothing
// cleared or rolled back. Code added after this check would be skipped whenever construct() fails.
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			// Reached only when construct() returned TDR_NO_ERROR, so the value returned here
			// equals that result.
			return ret;
		}

		/// <summary>
		/// Same pattern for stCSReqBuyExpGetData: null leads to a new CSReqBuyExpGetData being
		/// stored first, so construct() never runs through a null reference.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqBuyExpGetData(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqBuyExpGetData == null) {
obj.stCSReqBuyExpGetData =  new CSReqBuyExpGetData(); 
			}

					ret = obj.stCSReqBuyExpGetData.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// If construct() on an existing stCSNotifyBuyExpData fails, that instance stays in the
		/// body and the caller receives only the error code.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyBuyExpData(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyBuyExpData == null) {
obj.stCSNotifyBuyExpData =  new CSNotifyBuyExpData(); 
			}

					ret = obj.stCSNotifyBuyExpData.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Calling this twice on one body creates CSReqBuyExpRelease once; the second call only
		/// re-runs construct() on the stored instance.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqBuyExpRelease(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqBuyExpRelease == null) {
obj.stCSReqBuyExpRelease =  new CSReqBuyExpRelease(); 
			}

					ret = obj.stCSReqBuyExpRelease.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Touches only stCSReqBuyExpComplete; no other member of obj is read or written.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqBuyExpComplete(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqBuyExpComplete == null) {
obj.stCSReqBuyExpComplete =  new CSReqBuyExpComplete(); 
			}

					ret = obj.stCSReqBuyExpComplete.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// A null obj throws here before any CSReqBuyExpIcon is created, because the field read
		/// comes first.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqBuyExpIcon(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSReqBuyExpIcon == null) {
obj.stCSReqBuyExpIcon =  new CSReqBuyExpIcon(); 
			}

					ret = obj.stCSReqBuyExpIcon.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Outcome for stCSResBuyExpIcon: null becomes a new instance followed by construct(), and
		/// non-null goes straight to construct(). In both cases its code is returned.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResBuyExpIcon(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSResBuyExpIcon == null) {
obj.stCSResBuyExpIcon =  new CSResBuyExpIcon(); 
			}

					ret = obj.stCSResBuyExpIcon.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Whatever construct() on CSReqLevelLagAwardData reports is passed back unchanged; this
		/// method adds no error codes of its own.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqLevelLagAwardData(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqLevelLagAwardData == null) {
obj.stCSReqLevelLagAwardData =  new CSReqLevelLagAwardData(); 
			}

					ret = obj.stCSReqLevelLagAwardData.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// The stCSReqGetLevelLagAward member is assigned before construct() runs, so a failed
		/// construct still leaves a non-null member in the body.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetLevelLagAward(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetLevelLagAward == null) {
obj.stCSReqGetLevelLagAward =  new CSReqGetLevelLagAward(); 
			}

					ret = obj.stCSReqGetLevelLagAward.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Lazy creation keeps an existing stCSNotifyLevelLagAwardData instance, so any caller
		/// already holding that reference keeps seeing the same object.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyLevelLagAwardData(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyLevelLagAwardData == null) {
obj.stCSNotifyLevelLagAwardData =  new CSNotifyLevelLagAwardData(); 
			}

					ret = obj.stCSNotifyLevelLagAwardData.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Same create-then-construct steps for stCSReqStoreDoubleExp; the early return and the
		/// final return both yield construct()'s result.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqStoreDoubleExp(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqStoreDoubleExp == null) {
obj.stCSReqStoreDoubleExp =  new CSReqStoreDoubleExp(); 
			}

					ret = obj.stCSReqStoreDoubleExp.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// For stCSResStoreDoubleExp, success needs construct() to report TDR_NO_ERROR; any other
		/// value ends the method with that value.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResStoreDoubleExp(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSResStoreDoubleExp == null) {
obj.stCSResStoreDoubleExp =  new CSResStoreDoubleExp(); 
			}

					ret = obj.stCSResStoreDoubleExp.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Run order of these helpers does not matter for stCSReqSendFlower, since only this one
		/// field is involved.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqSendFlower(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSReqSendFlower == null) {
obj.stCSReqSendFlower =  new CSReqSendFlower(); 
			}

					ret = obj.stCSReqSendFlower.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// If stCSReqRecvFlower is already set, no allocation happens here and construct() alone
		/// decides the returned code.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqRecvFlower(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSReqRecvFlower == null) {
obj.stCSReqRecvFlower =  new CSReqRecvFlower(); 
			}

					ret = obj.stCSReqRecvFlower.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Creates CSResRecvFlower with its parameterless constructor only when the member is null,
		/// then always calls construct() on the member.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResRecvFlower(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSResRecvFlower == null) {
obj.stCSResRecvFlower =  new CSResRecvFlower(); 
			}

					ret = obj.stCSResRecvFlower.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// The new CSNotifyRecvFlowerRecordNum is stored in obj before construct(), so the body
		/// holds it even if construct() fails.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyRecvFlowerRecordNum(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSNotifyRecvFlowerRecordNum == null) {
obj.stCSNotifyRecvFlowerRecordNum =  new CSNotifyRecvFlowerRecordNum(); 
			}

					ret = obj.stCSNotifyRecvFlowerRecordNum.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Repeated calls for stCSNotifyRecvFlowerExtraScore never stack or replace instances;
		/// there is at most one object per body.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyRecvFlowerExtraScore(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyRecvFlowerExtraScore == null) {
obj.stCSNotifyRecvFlowerExtraScore =  new CSNotifyRecvFlowerExtraScore(); 
			}

					ret = obj.stCSNotifyRecvFlowerExtraScore.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// stCSResSendFlower goes through the same two steps: null check with creation, then
		/// construct() with its code handed back.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResSendFlower(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSResSendFlower == null) {
obj.stCSResSendFlower =  new CSResSendFlower(); 
			}

					ret = obj.stCSResSendFlower.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Only the TdrError.ErrorType reaches the caller; the prepared CSReqThankSendFlower is
		/// reached through obj, not through a return value.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqThankSendFlower(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqThankSendFlower == null) {
obj.stCSReqThankSendFlower =  new CSReqThankSendFlower(); 
			}

					ret = obj.stCSReqThankSendFlower.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Example: with stCSNotifyXGameBenefitStat null and construct() succeeding, the body ends
		/// with a new instance and the result is TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyXGameBenefitStat(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyXGameBenefitStat == null) {
obj.stCSNotifyXGameBenefitStat =  new CSNotifyXGameBenefitStat(); 
			}

					ret = obj.stCSNotifyXGameBenefitStat.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Example: with stCSReqGetXGameBenefitStat already set and construct() failing, the same
		/// instance stays and the failing code is returned.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetXGameBenefitStat(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetXGameBenefitStat == null) {
obj.stCSReqGetXGameBenefitStat =  new CSReqGetXGameBenefitStat(); 
			}

					ret = obj.stCSReqGetXGameBenefitStat.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// The null check sits before the construct() call for stCSResGetXGameBenefitStat; swapping
		/// them would call construct() through a null reference.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResGetXGameBenefitStat(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResGetXGameBenefitStat == null) {
obj.stCSResGetXGameBenefitStat =  new CSResGetXGameBenefitStat(); 
			}

					ret = obj.stCSResGetXGameBenefitStat.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Affects stCSReqGetXGameBenefitAward alone, so it can run before or after any other
		/// helper on the same body.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetXGameBenefitAward(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetXGameBenefitAward == null) {
obj.stCSReqGetXGameBenefitAward =  new CSReqGetXGameBenefitAward(); 
			}

					ret = obj.stCSReqGetXGameBenefitAward.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// A new CSResGetXGameBenefitAward is made only for a null member; a non-null one is reused
		/// as is.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResGetXGameBenefitAward(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResGetXGameBenefitAward == null) {
obj.stCSResGetXGameBenefitAward =  new CSResGetXGameBenefitAward(); 
			}

					ret = obj.stCSResGetXGameBenefitAward.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// The construct() result for stCSReqGetXGameBindStat is the only thing that decides the
		/// return value.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetXGameBindStat(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetXGameBindStat == null) {
obj.stCSReqGetXGameBindStat =  new CSReqGetXGameBindStat(); 
			}

					ret = obj.stCSReqGetXGameBindStat.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// stCSResGetXGameBindStat keeps whatever instance construct() ran on, whether construct()
		/// succeeded or not.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResGetXGameBindStat(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResGetXGameBindStat == null) {
obj.stCSResGetXGameBindStat =  new CSResGetXGameBindStat(); 
			}

					ret = obj.stCSResGetXGameBindStat.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Private static, so only code inside CSMsgBody can call this for stCSReqSendBonus.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqSendBonus(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSReqSendBonus == null) {
obj.stCSReqSendBonus =  new CSReqSendBonus(); 
			}

					ret = obj.stCSReqSendBonus.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Same steps for stCSRspSendBonus; a second call on the same body re-runs construct()
		/// without allocating.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSRspSendBonus(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSRspSendBonus == null) {
obj.stCSRspSendBonus =  new CSRspSendBonus(); 
			}

					ret = obj.stCSRspSendBonus.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// A null body throws before any CSNotifyNewBonus is created, because the member is read
		/// first.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyNewBonus(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSNotifyNewBonus == null) {
obj.stCSNotifyNewBonus =  new CSNotifyNewBonus(); 
			}

					ret = obj.stCSNotifyNewBonus.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// stCSReqGetBonusList is assigned before construct(), so after any return the member is
		/// non-null.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetBonusList(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetBonusList == null) {
obj.stCSReqGetBonusList =  new CSReqGetBonusList(); 
			}

					ret = obj.stCSReqGetBonusList.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Error codes from construct() on CSRspGetBonusList come back unchanged; TDR_NO_ERROR
		/// marks success.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSRspGetBonusList(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspGetBonusList == null) {
obj.stCSRspGetBonusList =  new CSRspGetBonusList(); 
			}

					ret = obj.stCSRspGetBonusList.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Lazy creation: an existing stCSReqOpenBonus instance is never swapped for a new one
		/// here.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqOpenBonus(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSReqOpenBonus == null) {
obj.stCSReqOpenBonus =  new CSReqOpenBonus(); 
			}

					ret = obj.stCSReqOpenBonus.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Touches only stCSRspOpenBonus, so calling it has no effect on any other member of obj.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSRspOpenBonus(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSRspOpenBonus == null) {
obj.stCSRspOpenBonus =  new CSRspOpenBonus(); 
			}

					ret = obj.stCSRspOpenBonus.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// For stCSReqGetBonusInfo the early return on failure and the final return give the same
		/// value, namely the construct() result.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetBonusInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetBonusInfo == null) {
obj.stCSReqGetBonusInfo =  new CSReqGetBonusInfo(); 
			}

					ret = obj.stCSReqGetBonusInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// construct() always runs on stCSRspGetBonusInfo, including when the member was already
		/// present and maybe already constructed.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSRspGetBonusInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspGetBonusInfo == null) {
obj.stCSRspGetBonusInfo =  new CSRspGetBonusInfo(); 
			}

					ret = obj.stCSRspGetBonusInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Creates CSReqGetMyBonusInfo once per body; later calls on that body only re-run
		/// construct().
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetMyBonusInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetMyBonusInfo == null) {
obj.stCSReqGetMyBonusInfo =  new CSReqGetMyBonusInfo(); 
			}

					ret = obj.stCSReqGetMyBonusInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// If construct() on stCSRspGetMyBonusInfo fails, the caller gets the code and the member
		/// remains set.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSRspGetMyBonusInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspGetMyBonusInfo == null) {
obj.stCSRspGetMyBonusInfo =  new CSRspGetMyBonusInfo(); 
			}

					ret = obj.stCSRspGetMyBonusInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Same lazy-create then construct steps for stCSReqSendBonusAgain, with no state outside
		/// obj.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqSendBonusAgain(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSendBonusAgain == null) {
obj.stCSReqSendBonusAgain =  new CSReqSendBonusAgain(); 
			}

					ret = obj.stCSReqSendBonusAgain.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// A null stCSNotifyBonusConf is filled before construct(), so construct() is never reached
		/// through a null reference.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyBonusConf(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyBonusConf == null) {
obj.stCSNotifyBonusConf =  new CSNotifyBonusConf(); 
			}

					ret = obj.stCSNotifyBonusConf.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Outcome for stCSNotifyMyBonusNum is decided by construct() alone; creation itself adds
		/// no error path.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyMyBonusNum(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyMyBonusNum == null) {
obj.stCSNotifyMyBonusNum =  new CSNotifyMyBonusNum(); 
			}

					ret = obj.stCSNotifyMyBonusNum.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// stCSReqBonusIconShowInfo keeps its identity across calls, since an existing instance is
		/// reused.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqBonusIconShowInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqBonusIconShowInfo == null) {
obj.stCSReqBonusIconShowInfo =  new CSReqBonusIconShowInfo(); 
			}

					ret = obj.stCSReqBonusIconShowInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Returns construct()'s code for stCSRspBonusIconShowInfo; TDR_NO_ERROR means the member
		/// went through construct() without error.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSRspBonusIconShowInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSRspBonusIconShowInfo == null) {
obj.stCSRspBonusIconShowInfo =  new CSRspBonusIconShowInfo(); 
			}

					ret = obj.stCSRspBonusIconShowInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Only stCSReqUpgradeAssistantLevel is read or written, so order relative to the other
		/// helpers is free.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqUpgradeAssistantLevel(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSReqUpgradeAssistantLevel == null) {
obj.stCSReqUpgradeAssistantLevel =  new CSReqUpgradeAssistantLevel(); 
			}

					ret = obj.stCSReqUpgradeAssistantLevel.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// A new CSResUpgradeAssistantLevel is created only when the member is null, then
		/// construct() is called in every case.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResUpgradeAssistantLevel(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSResUpgradeAssistantLevel == null) {
obj.stCSResUpgradeAssistantLevel =  new CSResUpgradeAssistantLevel(); 
			}

					ret = obj.stCSResUpgradeAssistantLevel.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// stCSReqSetFightAssistant is stored before construct(), so a failure leaves a non-null
		/// member behind.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqSetFightAssistant(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqSetFightAssistant == null) {
obj.stCSReqSetFightAssistant =  new CSReqSetFightAssistant(); 
			}

					ret = obj.stCSReqSetFightAssistant.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Repeat calls on one body reuse stCSResSetFightAssistant and only repeat the construct()
		/// call.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSResSetFightAssistant(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSResSetFightAssistant == null) {
obj.stCSResSetFightAssistant =  new CSResSetFightAssistant(); 
			}

					ret = obj.stCSResSetFightAssistant.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// The field is read before anything else, so a null obj throws before a
		/// CSReqGetOwnAssistantInfo is created.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqGetOwnAssistantInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqGetOwnAssistantInfo == null) {
obj.stCSReqGetOwnAssistantInfo =  new CSReqGetOwnAssistantInfo(); 
			}

					ret = obj.stCSReqGetOwnAssistantInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Failure from construct() on stCSNotifyOwnAssistantInfo is passed back unchanged and
		/// nothing is undone.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyOwnAssistantInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyOwnAssistantInfo == null) {
obj.stCSNotifyOwnAssistantInfo =  new CSNotifyOwnAssistantInfo(); 
			}

					ret = obj.stCSNotifyOwnAssistantInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Same two steps for stCSNotifyUpdateAssistantInfo: fill if null, then construct and
		/// return its code.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyUpdateAssistantInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyUpdateAssistantInfo == null) {
obj.stCSNotifyUpdateAssistantInfo =  new CSNotifyUpdateAssistantInfo(); 
			}

					ret = obj.stCSNotifyUpdateAssistantInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// The caller reads stCSReqCallUpAssistant from obj afterwards; only the status code is
		/// returned here.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqCallUpAssistant(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqCallUpAssistant == null) {
obj.stCSReqCallUpAssistant =  new CSReqCallUpAssistant(); 
			}

					ret = obj.stCSReqCallUpAssistant.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// An existing stCSReqReclaimAssistant is kept, so construct() runs again on that same
		/// object.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqReclaimAssistant(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqReclaimAssistant == null) {
obj.stCSReqReclaimAssistant =  new CSReqReclaimAssistant(); 
			}

					ret = obj.stCSReqReclaimAssistant.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Creates CSOpenAssistantActPanelReq only when absent; the return value is always
		/// construct()'s result.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSOpenAssistantActPanelReq(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					if (obj.stCSOpenAssistantActPanelReq == null) {
obj.stCSOpenAssistantActPanelReq =  new CSOpenAssistantActPanelReq(); 
			}

					ret = obj.stCSOpenAssistantActPanelReq.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Touches stCSOpenAssistantActPanelRes alone and can run in any order with the other
		/// helpers.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSOpenAssistantActPanelRes(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSOpenAssistantActPanelRes == null) {
obj.stCSOpenAssistantActPanelRes =  new CSOpenAssistantActPanelRes(); 
			}

					ret = obj.stCSOpenAssistantActPanelRes.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// The null check comes before construct() for stCSUpdatePlayerAssistantActData, so
		/// construct() never runs through a null reference.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSUpdatePlayerAssistantActData(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSUpdatePlayerAssistantActData == null) {
obj.stCSUpdatePlayerAssistantActData =  new CSUpdatePlayerAssistantActData(); 
			}

					ret = obj.stCSUpdatePlayerAssistantActData.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// stCSUpdateAssistantActPanelRedHot is assigned before construct(), so even a failing call
		/// leaves the member set.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSUpdateAssistantActPanelRedHot(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSUpdateAssistantActPanelRedHot == null) {
obj.stCSUpdateAssistantActPanelRedHot =  new CSUpdateAssistantActPanelRedHot(); 
			}

					ret = obj.stCSUpdateAssistantActPanelRedHot.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Example: a first call with stCSGetAssistantActAwardReq null allocates; a second call on
		/// the same body allocates nothing.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSGetAssistantActAwardReq(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSGetAssistantActAwardReq == null) {
obj.stCSGetAssistantActAwardReq =  new CSGetAssistantActAwardReq(); 
			}

					ret = obj.stCSGetAssistantActAwardReq.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Codes from construct() on stCSGetAssistantActAwardRes pass through; no code is made up
		/// or translated here.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSGetAssistantActAwardRes(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSGetAssistantActAwardRes == null) {
obj.stCSGetAssistantActAwardRes =  new CSGetAssistantActAwardRes(); 
			}

					ret = obj.stCSGetAssistantActAwardRes.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Same lazy-create then construct steps for stCSReqModifyAssistantHaveSeeFlag, with both
		/// exits returning construct()'s result.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqModifyAssistantHaveSeeFlag(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqModifyAssistantHaveSeeFlag == null) {
obj.stCSReqModifyAssistantHaveSeeFlag =  new CSReqModifyAssistantHaveSeeFlag(); 
			}

					ret = obj.stCSReqModifyAssistantHaveSeeFlag.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Only stCSReqModifyAssistantHaveShowActiveFlag is involved; an existing instance is
		/// reused, not replaced.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqModifyAssistantHaveShowActiveFlag(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqModifyAssistantHaveShowActiveFlag == null) {
obj.stCSReqModifyAssistantHaveShowActiveFlag =  new CSReqModifyAssistantHaveShowActiveFlag(); 
			}

					ret = obj.stCSReqModifyAssistantHaveShowActiveFlag.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// A null obj throws on the first field read, before any CSChooseAssistantCardReq exists.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSChooseAssistantCardReq(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSChooseAssistantCardReq == null) {
obj.stCSChooseAssistantCardReq =  new CSChooseAssistantCardReq(); 
			}

					ret = obj.stCSChooseAssistantCardReq.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// On failure stCSChooseAssistantCardRes keeps the instance construct() ran on, and the
		/// caller gets only the code.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSChooseAssistantCardRes(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSChooseAssistantCardRes == null) {
obj.stCSChooseAssistantCardRes =  new CSChooseAssistantCardRes(); 
			}

					ret = obj.stCSChooseAssistantCardRes.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Creates CSReqChooseAssistantCardInfo at most once per body; later calls only repeat
		/// construct().
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqChooseAssistantCardInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqChooseAssistantCardInfo == null) {
obj.stCSReqChooseAssistantCardInfo =  new CSReqChooseAssistantCardInfo(); 
			}

					ret = obj.stCSReqChooseAssistantCardInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// stCSNotifyChooseAssistantCardInfo is stored before construct(), so the member is
		/// non-null after any return.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyChooseAssistantCardInfo(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyChooseAssistantCardInfo == null) {
obj.stCSNotifyChooseAssistantCardInfo =  new CSNotifyChooseAssistantCardInfo(); 
			}

					ret = obj.stCSNotifyChooseAssistantCardInfo.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Touches stCSReqQunYingTeamStatus only; its result is construct()'s code, with
		/// TDR_NO_ERROR for success.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqQunYingTeamStatus(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqQunYingTeamStatus == null) {
obj.stCSReqQunYingTeamStatus =  new CSReqQunYingTeamStatus(); 
			}

					ret = obj.stCSReqQunYingTeamStatus.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Same pattern for stCSNotifyQunYingTeamStatus: allocate if null, then construct() and
		/// return its code.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSNotifyQunYingTeamStatus(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSNotifyQunYingTeamStatus == null) {
obj.stCSNotifyQunYingTeamStatus =  new CSNotifyQunYingTeamStatus(); 
			}

					ret = obj.stCSNotifyQunYingTeamStatus.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}

		/// <summary>
		/// Last helper, for stCSReqQunYingConfirm: a null member gets a new instance before
		/// construct(), and an existing one is reused.
		/// </summary>
		private static TdrError.ErrorType  construct_stCSReqQunYingConfirm(CSMsgBody obj) 	{

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						if (obj.stCSReqQunYingConfirm == null) {
obj.stCSReqQunYingConfirm =  new CSReqQunYingConfirm(); 
			}

					ret = obj.stCSReqQunYingConfirm.construct();
if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
 return ret;
 }



			return ret;
		}
    };
}
