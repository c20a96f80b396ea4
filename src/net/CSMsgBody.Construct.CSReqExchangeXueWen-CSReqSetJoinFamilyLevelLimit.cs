/*
 * Makes sure each message-body sub-object of CSMsgBody exists, then runs that sub-object's own
 * construct() step, with one private static helper per field. Each helper takes the body as a
 * parameter. It creates the field with its parameterless constructor only when the field is null
 * and otherwise reuses the instance already there. It then calls construct() on that object and
 * returns the TdrError code unchanged. The helpers share no state beyond the field each one
 * touches and do not depend on one another, so they can run in any order.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Fills stCSReqExchangeXueWen on the given body and returns TDR_NO_ERROR on success, or
		/// the error code that the object's construct() produced.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqExchangeXueWen(net.CSMsgBody obj)
		{
			// The construct() call below overwrites this initial TDR_NO_ERROR before anything
			// reads it, so this value never reaches the caller.
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A field that is already set is kept, so construct() runs on the caller's existing
			// object rather than a fresh one; only a null field gets a new instance.
			if (obj.stCSReqExchangeXueWen == null)
			{
				obj.stCSReqExchangeXueWen = new CSReqExchangeXueWen();
			}
			// construct() has to come after the allocation, because on a null field this call
			// would throw NullReferenceException.
			result = obj.stCSReqExchangeXueWen.construct();
			// The conditional maps TDR_NO_ERROR to itself and any other code to itself, so the
			// returned value equals construct()'s result; for example, an error code E from
			// construct() comes back as E.
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Same lazy fill for stCSResExchangeXueWen: when this field is null on the body, a new
		/// CSResExchangeXueWen is created and stored before construct() runs.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResExchangeXueWen(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResExchangeXueWen == null)
			{
				obj.stCSResExchangeXueWen = new CSResExchangeXueWen();
			}
			result = obj.stCSResExchangeXueWen.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqBreedXueWen, a second call on the same body allocates nothing new and only
		/// calls construct() again on the stored instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqBreedXueWen(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBreedXueWen == null)
			{
				obj.stCSReqBreedXueWen = new CSReqBreedXueWen();
			}
			result = obj.stCSReqBreedXueWen.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Works on stCSResBreedXueWen alone; it neither reads nor changes the body's other fields.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResBreedXueWen(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBreedXueWen == null)
			{
				obj.stCSResBreedXueWen = new CSResBreedXueWen();
			}
			result = obj.stCSResBreedXueWen.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSNotifyBreedXueWenAttr; the stored object stays on the body even when
		/// construct() reports an error, since nothing here clears it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyBreedXueWenAttr(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBreedXueWenAttr == null)
			{
				// The new instance is written to the body before construct() runs, so the caller
				// sees the object whether or not construct() succeeds.
				obj.stCSNotifyBreedXueWenAttr = new CSNotifyBreedXueWenAttr();
			}
			result = obj.stCSNotifyBreedXueWenAttr.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSResLookOtherPlayerNewPartInfo; the caller must pass a non-null body, because
		/// the first statement reads one of its fields.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResLookOtherPlayerNewPartInfo(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayerNewPartInfo == null)
			{
				obj.stCSResLookOtherPlayerNewPartInfo = new CSResLookOtherPlayerNewPartInfo();
			}
			result = obj.stCSResLookOtherPlayerNewPartInfo.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqActiveStrengthenSuite, a null field leads to allocation and then construct();
		/// a non-null field goes straight to construct() on the existing object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqActiveStrengthenSuite(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqActiveStrengthenSuite == null)
			{
				obj.stCSReqActiveStrengthenSuite = new CSReqActiveStrengthenSuite();
			}
			result = obj.stCSReqActiveStrengthenSuite.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Fills stCSResActiveStrengthenSuite; the returned code comes only from
		/// CSResActiveStrengthenSuite.construct(), with no extra checks added here.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResActiveStrengthenSuite(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResActiveStrengthenSuite == null)
			{
				obj.stCSResActiveStrengthenSuite = new CSResActiveStrengthenSuite();
			}
			result = obj.stCSResActiveStrengthenSuite.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Same pattern for stCSNotifyActiveStrengthenSuite; because the helper is static it needs
		/// no receiver and acts only on the body passed in.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyActiveStrengthenSuite(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyActiveStrengthenSuite == null)
			{
				obj.stCSNotifyActiveStrengthenSuite = new CSNotifyActiveStrengthenSuite();
			}
			result = obj.stCSNotifyActiveStrengthenSuite.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqOpenBankSlot; if construct() returns a code other than TDR_NO_ERROR, the
		/// caller gets back that exact code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqOpenBankSlot(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenBankSlot == null)
			{
				obj.stCSReqOpenBankSlot = new CSReqOpenBankSlot();
			}
			result = obj.stCSReqOpenBankSlot.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSResOpenBankSlot is created on demand, so a body built without this field can still
		/// be prepared through this helper.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResOpenBankSlot(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenBankSlot == null)
			{
				obj.stCSResOpenBankSlot = new CSResOpenBankSlot();
			}
			result = obj.stCSResOpenBankSlot.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSNotifyOpenBankSlot the order is fixed: the null check and assignment come first
		/// so that construct() has an object to run on.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyOpenBankSlot(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyOpenBankSlot == null)
			{
				obj.stCSNotifyOpenBankSlot = new CSNotifyOpenBankSlot();
			}
			result = obj.stCSNotifyOpenBankSlot.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSReqMoveItemOfBank; any exception thrown inside construct() is not caught
		/// here and passes to the caller.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqMoveItemOfBank(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveItemOfBank == null)
			{
				obj.stCSReqMoveItemOfBank = new CSReqMoveItemOfBank();
			}
			result = obj.stCSReqMoveItemOfBank.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSResMoveItemOfBank; the result is not combined with any other field's
		/// result, so each helper reports only on its own object.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResMoveItemOfBank(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveItemOfBank == null)
			{
				obj.stCSResMoveItemOfBank = new CSResMoveItemOfBank();
			}
			result = obj.stCSResMoveItemOfBank.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqActiveStrengthenPrice, calling this on a body whose field the caller has
		/// already set keeps that same reference in place.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqActiveStrengthenPrice(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqActiveStrengthenPrice == null)
			{
				obj.stCSReqActiveStrengthenPrice = new CSReqActiveStrengthenPrice();
			}
			result = obj.stCSReqActiveStrengthenPrice.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSResActiveStrengthenPrice through its construct() method and passes the
		/// resulting TdrError code back unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResActiveStrengthenPrice(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResActiveStrengthenPrice == null)
			{
				obj.stCSResActiveStrengthenPrice = new CSResActiveStrengthenPrice();
			}
			result = obj.stCSResActiveStrengthenPrice.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSResLookOtherPlayerNew is a separate field from stCSResLookOtherPlayerNewPartInfo;
		/// each has its own helper, and neither helper touches the other field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResLookOtherPlayerNew(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayerNew == null)
			{
				obj.stCSResLookOtherPlayerNew = new CSResLookOtherPlayerNew();
			}
			result = obj.stCSResLookOtherPlayerNew.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Creates stCSReqChangeGender on demand with the parameterless CSReqChangeGender
		/// constructor, then runs construct() on it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqChangeGender(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeGender == null)
			{
				obj.stCSReqChangeGender = new CSReqChangeGender();
			}
			result = obj.stCSReqChangeGender.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSResChangeGender; a successful run leaves the field non-null and returns
		/// TDR_NO_ERROR.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResChangeGender(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChangeGender == null)
			{
				obj.stCSResChangeGender = new CSResChangeGender();
			}
			result = obj.stCSResChangeGender.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqDismantleGoods, the only change this helper makes besides what construct()
		/// does is the possible assignment of a new instance to the body's field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqDismantleGoods(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDismantleGoods == null)
			{
				obj.stCSReqDismantleGoods = new CSReqDismantleGoods();
			}
			result = obj.stCSReqDismantleGoods.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSResDismantleGoods; failures that construct() reports through its return
		/// value come back as a code rather than an exception.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResDismantleGoods(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDismantleGoods == null)
			{
				obj.stCSResDismantleGoods = new CSResDismantleGoods();
			}
			result = obj.stCSResDismantleGoods.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Same lazy fill for stCSEquipOpTimesChg; trace: field null, a new CSEquipOpTimesChg is
		/// stored, construct() returns TDR_NO_ERROR, and TDR_NO_ERROR is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSEquipOpTimesChg(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSEquipOpTimesChg == null)
			{
				obj.stCSEquipOpTimesChg = new CSEquipOpTimesChg();
			}
			result = obj.stCSEquipOpTimesChg.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSEquipMaxOpTimes, an existing object is not replaced, so any values already in it
		/// are left for construct() to act on.
		/// </summary>
		private static TdrError.ErrorType construct_stCSEquipMaxOpTimes(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSEquipMaxOpTimes == null)
			{
				obj.stCSEquipMaxOpTimes = new CSEquipMaxOpTimes();
			}
			result = obj.stCSEquipMaxOpTimes.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSNotifyClientText; the body is modified in place, and no new CSMsgBody is
		/// created or returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyClientText(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClientText == null)
			{
				obj.stCSNotifyClientText = new CSNotifyClientText();
			}
			result = obj.stCSNotifyClientText.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSNotifyClientDialog is allocated only when missing, and its construct() result
		/// becomes this helper's result.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyClientDialog(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClientDialog == null)
			{
				obj.stCSNotifyClientDialog = new CSNotifyClientDialog();
			}
			result = obj.stCSNotifyClientDialog.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqClientDialogAnswer; because the helper is private, only code inside
		/// CSMsgBody can call it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqClientDialogAnswer(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqClientDialogAnswer == null)
			{
				obj.stCSReqClientDialogAnswer = new CSReqClientDialogAnswer();
			}
			result = obj.stCSReqClientDialogAnswer.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSNotifyRawTextNotice, running this twice in a row calls construct() twice on one
		/// instance, because the second pass finds the field already set.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyRawTextNotice(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRawTextNotice == null)
			{
				obj.stCSNotifyRawTextNotice = new CSNotifyRawTextNotice();
			}
			result = obj.stCSNotifyRawTextNotice.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSNotifyCountDownTime; the null check guards only whether the field exists,
		/// not what the object contains.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyCountDownTime(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCountDownTime == null)
			{
				obj.stCSNotifyCountDownTime = new CSNotifyCountDownTime();
			}
			result = obj.stCSNotifyCountDownTime.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSReqCountDownTime follows the same steps; after a normal return the field is non-null
		/// whatever code comes back.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCountDownTime(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCountDownTime == null)
			{
				obj.stCSReqCountDownTime = new CSReqCountDownTime();
			}
			result = obj.stCSReqCountDownTime.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSResCountDownTime, stCSReqCountDownTime and stCSNotifyCountDownTime are separate
		/// fields, each filled by its own helper, and they share no instance.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResCountDownTime(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCountDownTime == null)
			{
				obj.stCSResCountDownTime = new CSResCountDownTime();
			}
			result = obj.stCSResCountDownTime.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSNotifyMoneyThresholdInfo, the conditional after construct() gives the same code
		/// whichever branch is taken.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyMoneyThresholdInfo(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMoneyThresholdInfo == null)
			{
				obj.stCSNotifyMoneyThresholdInfo = new CSNotifyMoneyThresholdInfo();
			}
			result = obj.stCSNotifyMoneyThresholdInfo.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSNotifyScreenEffect by creating it if absent and leaving the rest of the
		/// work to CSNotifyScreenEffect.construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyScreenEffect(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyScreenEffect == null)
			{
				obj.stCSNotifyScreenEffect = new CSNotifyScreenEffect();
			}
			result = obj.stCSNotifyScreenEffect.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqGetFamilyInfo, the field is non-null on every normal return, whether or not
		/// the object was just created.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFamilyInfo(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFamilyInfo == null)
			{
				obj.stCSReqGetFamilyInfo = new CSReqGetFamilyInfo();
			}
			result = obj.stCSReqGetFamilyInfo.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSResGetFamilyInfo; success is reported only as TDR_NO_ERROR, and any other
		/// value is an error code from construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetFamilyInfo(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetFamilyInfo == null)
			{
				obj.stCSResGetFamilyInfo = new CSResGetFamilyInfo();
			}
			result = obj.stCSResGetFamilyInfo.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSNotifyFamilyInfoUpdate is created when null, and the new instance stays on the body
		/// whatever construct() returns.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyInfoUpdate(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyInfoUpdate == null)
			{
				obj.stCSNotifyFamilyInfoUpdate = new CSNotifyFamilyInfoUpdate();
			}
			result = obj.stCSNotifyFamilyInfoUpdate.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSNotifyFamilyMemberUpdate; nothing here depends on the family-info helpers
		/// above, so they may run in any order.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyFamilyMemberUpdate(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyFamilyMemberUpdate == null)
			{
				obj.stCSNotifyFamilyMemberUpdate = new CSNotifyFamilyMemberUpdate();
			}
			result = obj.stCSNotifyFamilyMemberUpdate.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqSetFamilyAnnouncement, the helper creates at most one object per call, and
		/// only when the field is null.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSetFamilyAnnouncement(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetFamilyAnnouncement == null)
			{
				obj.stCSReqSetFamilyAnnouncement = new CSReqSetFamilyAnnouncement();
			}
			result = obj.stCSReqSetFamilyAnnouncement.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqAppointFamilyPos; after the call, the stored reference is the same
		/// object that construct() was called on.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAppointFamilyPos(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAppointFamilyPos == null)
			{
				obj.stCSReqAppointFamilyPos = new CSReqAppointFamilyPos();
			}
			result = obj.stCSReqAppointFamilyPos.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSReqSetFamilyRecruitStat goes through the same null check, allocation and construct()
		/// steps and returns construct()'s code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSetFamilyRecruitStat(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetFamilyRecruitStat == null)
			{
				obj.stCSReqSetFamilyRecruitStat = new CSReqSetFamilyRecruitStat();
			}
			result = obj.stCSReqSetFamilyRecruitStat.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSReqKickFamilyMember; when the body's field is already filled, no
		/// CSReqKickFamilyMember constructor runs at all.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqKickFamilyMember(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqKickFamilyMember == null)
			{
				obj.stCSReqKickFamilyMember = new CSReqKickFamilyMember();
			}
			result = obj.stCSReqKickFamilyMember.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqLeaveFamily, result holds construct()'s code from that call until the return,
		/// and nothing else writes to it in between.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqLeaveFamily(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLeaveFamily == null)
			{
				obj.stCSReqLeaveFamily = new CSReqLeaveFamily();
			}
			result = obj.stCSReqLeaveFamily.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSNotifyLeaveFamily is separate from stCSReqLeaveFamily, so filling one has no effect
		/// on the other.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyLeaveFamily(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLeaveFamily == null)
			{
				obj.stCSNotifyLeaveFamily = new CSNotifyLeaveFamily();
			}
			result = obj.stCSNotifyLeaveFamily.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqGetFamilyList; trace with the field already set: nothing is allocated,
		/// construct() returns code E, and E is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetFamilyList(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetFamilyList == null)
			{
				obj.stCSReqGetFamilyList = new CSReqGetFamilyList();
			}
			result = obj.stCSReqGetFamilyList.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSResGetFamilyList in place; the caller holds the body and, through it, the
		/// field's object after the call.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetFamilyList(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetFamilyList == null)
			{
				obj.stCSResGetFamilyList = new CSResGetFamilyList();
			}
			result = obj.stCSResGetFamilyList.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqCreateFamily, a null field is the only case that allocates; every other case
		/// goes straight to construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqCreateFamily(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqCreateFamily == null)
			{
				obj.stCSReqCreateFamily = new CSReqCreateFamily();
			}
			result = obj.stCSReqCreateFamily.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSResCreateFamily; the return value carries all failure information, with no
		/// out parameters or logging.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResCreateFamily(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResCreateFamily == null)
			{
				obj.stCSResCreateFamily = new CSResCreateFamily();
			}
			result = obj.stCSResCreateFamily.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSReqSearchFamilyByName is created if absent, then construct() is called and its code
		/// is returned unchanged.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSearchFamilyByName(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSearchFamilyByName == null)
			{
				obj.stCSReqSearchFamilyByName = new CSReqSearchFamilyByName();
			}
			result = obj.stCSReqSearchFamilyByName.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSRspSearchFamilyByName, whose field and type names use the Rsp spelling; it
		/// follows the same steps as the Res helpers.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspSearchFamilyByName(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspSearchFamilyByName == null)
			{
				obj.stCSRspSearchFamilyByName = new CSRspSearchFamilyByName();
			}
			result = obj.stCSRspSearchFamilyByName.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Fills stCSReqGetBuyFundRecord; stCSRspGetBuyFundRecord has its own helper further down,
		/// and the two fields are filled independently.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetBuyFundRecord(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetBuyFundRecord == null)
			{
				obj.stCSReqGetBuyFundRecord = new CSReqGetBuyFundRecord();
			}
			result = obj.stCSReqGetBuyFundRecord.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqAnswerJoinFamily; construct() is called exactly once each time this
		/// helper runs.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAnswerJoinFamily(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAnswerJoinFamily == null)
			{
				obj.stCSReqAnswerJoinFamily = new CSReqAnswerJoinFamily();
			}
			result = obj.stCSReqAnswerJoinFamily.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSReqJoinFamily; a null body argument throws before any allocation happens.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqJoinFamily(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqJoinFamily == null)
			{
				obj.stCSReqJoinFamily = new CSReqJoinFamily();
			}
			result = obj.stCSReqJoinFamily.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSReqGetRecruitList is allocated on demand; a second call reuses the same instance and
		/// runs construct() on it again.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqGetRecruitList(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetRecruitList == null)
			{
				obj.stCSReqGetRecruitList = new CSReqGetRecruitList();
			}
			result = obj.stCSReqGetRecruitList.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSResGetRecruitList; the returned code is the caller's only sign of whether
		/// construct() succeeded.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResGetRecruitList(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResGetRecruitList == null)
			{
				obj.stCSResGetRecruitList = new CSResGetRecruitList();
			}
			result = obj.stCSResGetRecruitList.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSReqRecruitPlayer, the sequence is check, allocate if null, construct and return,
		/// with no early exit.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRecruitPlayer(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRecruitPlayer == null)
			{
				obj.stCSReqRecruitPlayer = new CSReqRecruitPlayer();
			}
			result = obj.stCSReqRecruitPlayer.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSNotifyRecruitInvite; when the field is null it receives a new instance of
		/// exactly the CSNotifyRecruitInvite type.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyRecruitInvite(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRecruitInvite == null)
			{
				obj.stCSNotifyRecruitInvite = new CSNotifyRecruitInvite();
			}
			result = obj.stCSNotifyRecruitInvite.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSReqAnswerRecruit by the same steps; no other member of the body is consulted
		/// when deciding whether to allocate.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAnswerRecruit(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAnswerRecruit == null)
			{
				obj.stCSReqAnswerRecruit = new CSReqAnswerRecruit();
			}
			result = obj.stCSReqAnswerRecruit.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSNotifyJoinFamily is filled independently of stCSReqJoinFamily, since each has its
		/// own field and helper.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyJoinFamily(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyJoinFamily == null)
			{
				obj.stCSNotifyJoinFamily = new CSNotifyJoinFamily();
			}
			result = obj.stCSNotifyJoinFamily.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSRspGetBuyFundRecord; if construct() yields TDR_NO_ERROR the helper returns
		/// TDR_NO_ERROR, and otherwise it returns that code as is.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspGetBuyFundRecord(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspGetBuyFundRecord == null)
			{
				obj.stCSRspGetBuyFundRecord = new CSRspGetBuyFundRecord();
			}
			result = obj.stCSRspGetBuyFundRecord.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSNotifyNewApplier, allocation uses the parameterless constructor, so any initial
		/// values come from CSNotifyNewApplier itself.
		/// </summary>
		private static TdrError.ErrorType construct_stCSNotifyNewApplier(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyNewApplier == null)
			{
				obj.stCSNotifyNewApplier = new CSNotifyNewApplier();
			}
			result = obj.stCSNotifyNewApplier.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqRefreshTaoNiActQuality; the helper adds no checks of its own before or
		/// after construct().
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqRefreshTaoNiActQuality(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRefreshTaoNiActQuality == null)
			{
				obj.stCSReqRefreshTaoNiActQuality = new CSReqRefreshTaoNiActQuality();
			}
			result = obj.stCSReqRefreshTaoNiActQuality.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSReqAcceptTaoNiTask; its result does not depend on stCSRspAcceptTaoNiTask or
		/// any other field.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqAcceptTaoNiTask(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqAcceptTaoNiTask == null)
			{
				obj.stCSReqAcceptTaoNiTask = new CSReqAcceptTaoNiTask();
			}
			result = obj.stCSReqAcceptTaoNiTask.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// stCSRspAcceptTaoNiTask is created if null or kept if set, then passed through
		/// construct(), and that call's code is returned.
		/// </summary>
		private static TdrError.ErrorType construct_stCSRspAcceptTaoNiTask(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSRspAcceptTaoNiTask == null)
			{
				obj.stCSRspAcceptTaoNiTask = new CSRspAcceptTaoNiTask();
			}
			result = obj.stCSRspAcceptTaoNiTask.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqFamilyActInfo; after a normal return the field refers to a
		/// CSReqFamilyActInfo on which construct() has run.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqFamilyActInfo(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFamilyActInfo == null)
			{
				obj.stCSReqFamilyActInfo = new CSReqFamilyActInfo();
			}
			result = obj.stCSReqFamilyActInfo.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// For stCSResFamilyActInfo, the helper both reads and writes the body argument, so that
		/// argument must be a non-null CSMsgBody.
		/// </summary>
		private static TdrError.ErrorType construct_stCSResFamilyActInfo(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFamilyActInfo == null)
			{
				obj.stCSResFamilyActInfo = new CSResFamilyActInfo();
			}
			result = obj.stCSResFamilyActInfo.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Prepares stCSReqSetQunYingAutoStartTime; any instance already stored survives the call
		/// and has construct() applied to it.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSetQunYingAutoStartTime(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetQunYingAutoStartTime == null)
			{
				obj.stCSReqSetQunYingAutoStartTime = new CSReqSetQunYingAutoStartTime();
			}
			result = obj.stCSReqSetQunYingAutoStartTime.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Handles stCSReqOpenQunYingState by the shared create-if-null-then-construct sequence and
		/// returns construct()'s code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqOpenQunYingState(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenQunYingState == null)
			{
				obj.stCSReqOpenQunYingState = new CSReqOpenQunYingState();
			}
			result = obj.stCSReqOpenQunYingState.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
		/// <summary>
		/// Last helper in this group, for stCSReqSetJoinFamilyLevelLimit: it allocates when the
		/// field is null, runs construct(), and returns its TdrError code.
		/// </summary>
		private static TdrError.ErrorType construct_stCSReqSetJoinFamilyLevelLimit(net.CSMsgBody obj)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSetJoinFamilyLevelLimit == null)
			{
				obj.stCSReqSetJoinFamilyLevelLimit = new CSReqSetJoinFamilyLevelLimit();
			}
			result = obj.stCSReqSetJoinFamilyLevelLimit.construct();
			result = ((result == TdrError.ErrorType.TDR_NO_ERROR) ? TdrError.ErrorType.TDR_NO_ERROR : result);
			return result;
		}
	}
}
