/*
 * Prepares the message-body members of CSMsgBody, with one static helper for each member. Each
 * helper takes a CSMsgBody and creates its member when the field is null. It then calls that
 * member's construct() and returns the TdrError code that construct() gives back. A member that is
 * already set is kept and constructed again, not replaced. The helpers share no state beyond the
 * body passed in and never call one another, so they can run in any order and any number of times.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// The method has no access modifier, so it is private and only code in CSMsgBody's partial
		/// parts can call it. obj must not be null: the first read of obj's field would throw
		/// NullReferenceException before any TdrError code exists.
		/// </summary>
		static TdrError.ErrorType construct_stCSResGetCountryOfficialSalaryRate(CSMsgBody obj)
		{
			// This starting value never reaches the caller, because the assignment from
			// construct() replaces it on every path.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// On a fresh body the field is null and gets a new instance. On a body that was used
			// before, the existing instance is kept, and whatever it holds is left for its
			// construct() to deal with.
			if (obj.stCSResGetCountryOfficialSalaryRate == null){
				obj.stCSResGetCountryOfficialSalaryRate = new CSResGetCountryOfficialSalaryRate();
			}
			// The member's own construct() decides the result. This helper adds no checks of its
			// own, so its error code is exactly the one construct() returns.
			ret = obj.stCSResGetCountryOfficialSalaryRate.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Trace: a first call on a new CSMsgBody finds the field null, creates an instance and
		/// constructs it. A second call finds the field set, skips the new, and constructs the same
		/// object again.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqChangeCountryOfficialSalaryRate(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// If construct() later fails, the instance created here stays assigned to obj, so a
			// retry reuses it instead of allocating again.
			if (obj.stCSReqChangeCountryOfficialSalaryRate == null){
				obj.stCSReqChangeCountryOfficialSalaryRate = new CSReqChangeCountryOfficialSalaryRate();
			}
			// Any code other than TDR_NO_ERROR comes back unchanged. Callers therefore test
			// against TDR_NO_ERROR rather than expect one particular failure code from this layer.
			ret = obj.stCSReqChangeCountryOfficialSalaryRate.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Only stCSNotifyCountryLevel is touched. The other members of obj keep their values
		/// whether this call succeeds or fails.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyCountryLevel(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCountryLevel == null){
				obj.stCSNotifyCountryLevel = new CSNotifyCountryLevel();
			}
			ret = obj.stCSNotifyCountryLevel.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// If the CSReqUpgradeYuXi constructor throws, the exception leaves this method as it is.
		/// Only failures that construct() reports through its return value become a TdrError code.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqUpgradeYuXi(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUpgradeYuXi == null){
				obj.stCSReqUpgradeYuXi = new CSReqUpgradeYuXi();
			}
			ret = obj.stCSReqUpgradeYuXi.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The field type must have a parameterless constructor and a construct() method returning
		/// TdrError.ErrorType, or the new expression and the assignment to ret will not compile.
		/// </summary>
		static TdrError.ErrorType construct_stCSCountryNotifyPlayerPosScrollInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSCountryNotifyPlayerPosScrollInfo == null){
				obj.stCSCountryNotifyPlayerPosScrollInfo = new CSCountryNotifyPlayerPosScrollInfo();
			}
			ret = obj.stCSCountryNotifyPlayerPosScrollInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The field is named stReqSwitchPKModel while its type is CSReqSwitchPKModel. A search
		/// keyed on the field name in the usual stCS form will miss this helper.
		/// </summary>
		static TdrError.ErrorType construct_stReqSwitchPKModel(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stReqSwitchPKModel == null){
				obj.stReqSwitchPKModel = new CSReqSwitchPKModel();
			}
			// ret comes from the CSReqSwitchPKModel instance that is now stored in obj, whether it
			// was just created or already present.
			ret = obj.stReqSwitchPKModel.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// As with the other helpers, calling this one twice in a row builds at most one instance.
		/// The second call goes straight to construct().
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyLianZhan(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyLianZhan == null){
				obj.stCSNotifyLianZhan = new CSNotifyLianZhan();
			}
			ret = obj.stCSNotifyLianZhan.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The same body can carry both this notify member and any other; constructing one does not
		/// clear or reset the rest.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyHelpKilled(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyHelpKilled == null){
				obj.stCSNotifyHelpKilled = new CSNotifyHelpKilled();
			}
			ret = obj.stCSNotifyHelpKilled.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// A null field is the only trigger for allocation. A set field is never swapped for a
		/// fresh object here, even after an earlier construct() failed on it.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyEnemyLianZhan(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyEnemyLianZhan == null){
				obj.stCSNotifyEnemyLianZhan = new CSNotifyEnemyLianZhan();
			}
			ret = obj.stCSNotifyEnemyLianZhan.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Constructing the request member leaves stCSResUseItem alone. The response side has its
		/// own helper just below.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqUseItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUseItem == null){
				obj.stCSReqUseItem = new CSReqUseItem();
			}
			ret = obj.stCSReqUseItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Counterpart of the request helper above. The two fields are independent, so constructing
		/// one never allocates or resets the other.
		/// </summary>
		static TdrError.ErrorType construct_stCSResUseItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUseItem == null){
				obj.stCSResUseItem = new CSResUseItem();
			}
			ret = obj.stCSResUseItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// obj is a parameter rather than this, so the method can sit in a table of static helpers
		/// that all share the same CSMsgBody-to-TdrError signature.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqMoveItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveItem == null){
				obj.stCSReqMoveItem = new CSReqMoveItem();
			}
			ret = obj.stCSReqMoveItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Once this returns, obj.stCSResMoveItem is never null, whatever the outcome, because the
		/// allocation happens before construct() is called.
		/// </summary>
		static TdrError.ErrorType construct_stCSResMoveItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveItem == null){
				obj.stCSResMoveItem = new CSResMoveItem();
			}
			ret = obj.stCSResMoveItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Calls on a notify member follow the same order as on request and response members: null
		/// check, then allocate, then construct.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyItems(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItems == null){
				obj.stCSNotifyItems = new CSNotifyItems();
			}
			ret = obj.stCSNotifyItems.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The order matters: construct() is an instance call, so skipping the null check would
		/// throw NullReferenceException on a fresh body.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqDropItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDropItem == null){
				obj.stCSReqDropItem = new CSReqDropItem();
			}
			ret = obj.stCSReqDropItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The result is TDR_NO_ERROR only when CSResDropItem.construct() returns TDR_NO_ERROR.
		/// Every other value is passed through unchanged.
		/// </summary>
		static TdrError.ErrorType construct_stCSResDropItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDropItem == null){
				obj.stCSResDropItem = new CSResDropItem();
			}
			ret = obj.stCSResDropItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// A new bag-slot request helper would follow this same pattern. The field name, the type
		/// in the new expression and the construct() call must all refer to the same member.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqUnlockBagSlot(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUnlockBagSlot == null){
				obj.stCSReqUnlockBagSlot = new CSReqUnlockBagSlot();
			}
			ret = obj.stCSReqUnlockBagSlot.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Works on stCSResUnlockBagSlot alone. The request member for the same slot operation is
		/// handled by the helper above and is not touched here.
		/// </summary>
		static TdrError.ErrorType construct_stCSResUnlockBagSlot(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUnlockBagSlot == null){
				obj.stCSResUnlockBagSlot = new CSResUnlockBagSlot();
			}
			ret = obj.stCSResUnlockBagSlot.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// An existing instance is constructed in place. Any code holding a reference to it sees
		/// the effect of construct() on that same object.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyBagSlotLockInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBagSlotLockInfo == null){
				obj.stCSNotifyBagSlotLockInfo = new CSNotifyBagSlotLockInfo();
			}
			ret = obj.stCSNotifyBagSlotLockInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Nothing here is locked, so two threads calling helpers on one CSMsgBody could each see
		/// null and both allocate. The body is meant to be used by one thread at a time.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyCoolDownInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCoolDownInfo == null){
				obj.stCSNotifyCoolDownInfo = new CSNotifyCoolDownInfo();
			}
			ret = obj.stCSNotifyCoolDownInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The return value is the only report. Nothing is logged or thrown here when construct()
		/// fails.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyItemDropInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItemDropInfo == null){
				obj.stCSNotifyItemDropInfo = new CSNotifyItemDropInfo();
			}
			ret = obj.stCSNotifyItemDropInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The allocation is unconditional on success or failure of anything else in obj; only this
		/// field's null state matters.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqPickUpItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPickUpItem == null){
				obj.stCSReqPickUpItem = new CSReqPickUpItem();
			}
			ret = obj.stCSReqPickUpItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Same sequence once more: ensure the member exists, construct it, and return
		/// construct()'s code.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyBagItemChange(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBagItemChange == null){
				obj.stCSNotifyBagItemChange = new CSNotifyBagItemChange();
			}
			ret = obj.stCSNotifyBagItemChange.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Response helper for the pick-up pair. It is independent of construct_stCSReqPickUpItem
		/// and of the order in which the two are called.
		/// </summary>
		static TdrError.ErrorType construct_stCSResPickUpItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResPickUpItem == null){
				obj.stCSResPickUpItem = new CSResPickUpItem();
			}
			ret = obj.stCSResPickUpItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Worked case: the field holds an instance whose construct() returns some error E. This
		/// method then returns E, and the field keeps that same instance.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqLookOtherPlayer(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLookOtherPlayer == null){
				obj.stCSReqLookOtherPlayer = new CSReqLookOtherPlayer();
			}
			ret = obj.stCSReqLookOtherPlayer.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// After a successful call, obj.stCSResLookOtherPlayer is set and has been through
		/// construct(). Both hold for a new instance and for one that was reused.
		/// </summary>
		static TdrError.ErrorType construct_stCSResLookOtherPlayer(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayer == null){
				obj.stCSResLookOtherPlayer = new CSResLookOtherPlayer();
			}
			ret = obj.stCSResLookOtherPlayer.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The body is mutated through obj, not through a copy. CSMsgBody is a class, so the
		/// caller's object gains the new member.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqSortBag(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSortBag == null){
				obj.stCSReqSortBag = new CSReqSortBag();
			}
			ret = obj.stCSReqSortBag.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The request member is prepared only; nothing here reads or checks its contents before or
		/// after construct().
		/// </summary>
		static TdrError.ErrorType construct_stCSReqComposeEquip(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeEquip == null){
				obj.stCSReqComposeEquip = new CSReqComposeEquip();
			}
			ret = obj.stCSReqComposeEquip.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSResComposeEquip(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeEquip == null){
				obj.stCSResComposeEquip = new CSResComposeEquip();
			}
			ret = obj.stCSResComposeEquip.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Helpers for chat item detail come in a request and response pair, each guarding only its
		/// own field against null.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqChatItemDetail(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChatItemDetail == null){
				obj.stCSReqChatItemDetail = new CSReqChatItemDetail();
			}
			ret = obj.stCSReqChatItemDetail.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSResChatItemDetail(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChatItemDetail == null){
				obj.stCSResChatItemDetail = new CSResChatItemDetail();
			}
			ret = obj.stCSResChatItemDetail.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// No response helper for the sell request appears among these helpers. This one touches
		/// only stCSReqSellItem.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqSellItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSellItem == null){
				obj.stCSReqSellItem = new CSReqSellItem();
			}
			ret = obj.stCSReqSellItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// A repeated call does not stack state; the same CSReqEquipAddStar instance is simply
		/// constructed again.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqEquipAddStar(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipAddStar == null){
				obj.stCSReqEquipAddStar = new CSReqEquipAddStar();
			}
			ret = obj.stCSReqEquipAddStar.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSResEquipAddStar(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipAddStar == null){
				obj.stCSResEquipAddStar = new CSResEquipAddStar();
			}
			ret = obj.stCSResEquipAddStar.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The code returned is the member's construct() result, with no mapping or translation to
		/// another code.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqEquipPreviewTips(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipPreviewTips == null){
				obj.stCSReqEquipPreviewTips = new CSReqEquipPreviewTips();
			}
			ret = obj.stCSReqEquipPreviewTips.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSResEquipPreviewTips(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipPreviewTips == null){
				obj.stCSResEquipPreviewTips = new CSResEquipPreviewTips();
			}
			ret = obj.stCSResEquipPreviewTips.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The notify member is created on demand. A body that never calls this helper keeps the
		/// field at whatever it already held, possibly null.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyEquipSuiteInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyEquipSuiteInfo == null){
				obj.stCSNotifyEquipSuiteInfo = new CSNotifyEquipSuiteInfo();
			}
			ret = obj.stCSNotifyEquipSuiteInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqDismantleEquip(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDismantleEquip == null){
				obj.stCSReqDismantleEquip = new CSReqDismantleEquip();
			}
			ret = obj.stCSReqDismantleEquip.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// obj is the only input. The method has no other parameters, so nothing about the member's
		/// contents can be set here.
		/// </summary>
		static TdrError.ErrorType construct_stCSResDismantleEquip(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDismantleEquip == null){
				obj.stCSResDismantleEquip = new CSResDismantleEquip();
			}
			ret = obj.stCSResDismantleEquip.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqInlaidStone(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInlaidStone == null){
				obj.stCSReqInlaidStone = new CSReqInlaidStone();
			}
			ret = obj.stCSReqInlaidStone.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The response member is allocated before construct() runs, so even a failing construct()
		/// leaves the field non-null.
		/// </summary>
		static TdrError.ErrorType construct_stCSResInlaidStone(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResInlaidStone == null){
				obj.stCSResInlaidStone = new CSResInlaidStone();
			}
			ret = obj.stCSResInlaidStone.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqRemoveStone(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRemoveStone == null){
				obj.stCSReqRemoveStone = new CSReqRemoveStone();
			}
			ret = obj.stCSReqRemoveStone.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Each stone-removal helper guards its own field. Running the request helper first is not
		/// needed for this one to work.
		/// </summary>
		static TdrError.ErrorType construct_stCSResRemoveStone(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRemoveStone == null){
				obj.stCSResRemoveStone = new CSResRemoveStone();
			}
			ret = obj.stCSResRemoveStone.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqComposeOneGoods(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeOneGoods == null){
				obj.stCSReqComposeOneGoods = new CSReqComposeOneGoods();
			}
			ret = obj.stCSReqComposeOneGoods.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The member is created with its parameterless constructor. Any contents beyond what
		/// construct() sets come later, from whatever code fills the body.
		/// </summary>
		static TdrError.ErrorType construct_stCSResComposeOneGoods(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeOneGoods == null){
				obj.stCSResComposeOneGoods = new CSResComposeOneGoods();
			}
			ret = obj.stCSResComposeOneGoods.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqComposeAllGoods(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeAllGoods == null){
				obj.stCSReqComposeAllGoods = new CSReqComposeAllGoods();
			}
			ret = obj.stCSReqComposeAllGoods.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Same order as the others: allocate when null, then construct, then return the code
		/// unchanged.
		/// </summary>
		static TdrError.ErrorType construct_stCSResComposeAllGoods(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeAllGoods == null){
				obj.stCSResComposeAllGoods = new CSResComposeAllGoods();
			}
			ret = obj.stCSResComposeAllGoods.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqMoveStar(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveStar == null){
				obj.stCSReqMoveStar = new CSReqMoveStar();
			}
			ret = obj.stCSReqMoveStar.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Only stCSResMoveStar is written, and only when it is null; an existing instance keeps
		/// its identity.
		/// </summary>
		static TdrError.ErrorType construct_stCSResMoveStar(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveStar == null){
				obj.stCSResMoveStar = new CSResMoveStar();
			}
			ret = obj.stCSResMoveStar.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSNotifyGiftItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGiftItem == null){
				obj.stCSNotifyGiftItem = new CSNotifyGiftItem();
			}
			ret = obj.stCSNotifyGiftItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// TDR_NO_ERROR is the only value that signals success. Any other TdrError.ErrorType from
		/// construct() reaches the caller as it is.
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyRefreshItemTime(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRefreshItemTime == null){
				obj.stCSNotifyRefreshItemTime = new CSNotifyRefreshItemTime();
			}
			ret = obj.stCSNotifyRefreshItemTime.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Reuse means an instance filled by an earlier message is handed to construct() again
		/// rather than dropped.
		/// </summary>
		static TdrError.ErrorType construct_stCSResLookOtherPlayerPartInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayerPartInfo == null){
				obj.stCSResLookOtherPlayerPartInfo = new CSResLookOtherPlayerPartInfo();
			}
			ret = obj.stCSResLookOtherPlayerPartInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqSelectGift(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelectGift == null){
				obj.stCSReqSelectGift = new CSReqSelectGift();
			}
			ret = obj.stCSReqSelectGift.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Request helper for equipment upgrade. The response member is left alone and has its own
		/// helper directly below.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqEquipUpgrade(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipUpgrade == null){
				obj.stCSReqEquipUpgrade = new CSReqEquipUpgrade();
			}
			ret = obj.stCSReqEquipUpgrade.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSResEquipUpgrade(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipUpgrade == null){
				obj.stCSResEquipUpgrade = new CSResEquipUpgrade();
			}
			ret = obj.stCSResEquipUpgrade.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The field's type must match the new expression exactly, since the assignment is to a
		/// field declared as CSReqBatchUseItem.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqBatchUseItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBatchUseItem == null){
				obj.stCSReqBatchUseItem = new CSReqBatchUseItem();
			}
			ret = obj.stCSReqBatchUseItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSResBatchUseItem(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBatchUseItem == null){
				obj.stCSResBatchUseItem = new CSResBatchUseItem();
			}
			ret = obj.stCSResBatchUseItem.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// A notify member like this is never filled here; the helper only ensures it exists and
		/// has been through construct().
		/// </summary>
		static TdrError.ErrorType construct_stCSNotifyItemAddHP(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItemAddHP == null){
				obj.stCSNotifyItemAddHP = new CSNotifyItemAddHP();
			}
			ret = obj.stCSNotifyItemAddHP.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqFuseStone(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFuseStone == null){
				obj.stCSReqFuseStone = new CSReqFuseStone();
			}
			ret = obj.stCSReqFuseStone.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// On the first call the field is null and is allocated. On every later call the allocation
		/// is skipped and construct() runs on the stored instance.
		/// </summary>
		static TdrError.ErrorType construct_stCSResFuseStone(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFuseStone == null){
				obj.stCSResFuseStone = new CSResFuseStone();
			}
			ret = obj.stCSResFuseStone.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqSelectGiftInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelectGiftInfo == null){
				obj.stCSReqSelectGiftInfo = new CSReqSelectGiftInfo();
			}
			ret = obj.stCSReqSelectGiftInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// obj keeps the new instance after the call even if construct() reports an error, so the
		/// next call will reuse it.
		/// </summary>
		static TdrError.ErrorType construct_stCSResSelectGiftInfo(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSelectGiftInfo == null){
				obj.stCSResSelectGiftInfo = new CSResSelectGiftInfo();
			}
			ret = obj.stCSResSelectGiftInfo.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqEquipRefineRefresh(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipRefineRefresh == null){
				obj.stCSReqEquipRefineRefresh = new CSReqEquipRefineRefresh();
			}
			ret = obj.stCSReqEquipRefineRefresh.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// This helper keeps no state of its own and is static, so the only side effect is on the
		/// CSMsgBody passed in.
		/// </summary>
		static TdrError.ErrorType construct_stCSResEquipRefineRefresh(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipRefineRefresh == null){
				obj.stCSResEquipRefineRefresh = new CSResEquipRefineRefresh();
			}
			ret = obj.stCSResEquipRefineRefresh.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqRefreshMingJiang(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRefreshMingJiang == null){
				obj.stCSReqRefreshMingJiang = new CSReqRefreshMingJiang();
			}
			ret = obj.stCSReqRefreshMingJiang.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Response counterpart of the request helper above, with the same null check, allocation
		/// and construct() call on its own field.
		/// </summary>
		static TdrError.ErrorType construct_stCSResRefreshMingJiang(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRefreshMingJiang == null){
				obj.stCSResRefreshMingJiang = new CSResRefreshMingJiang();
			}
			ret = obj.stCSResRefreshMingJiang.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSReqSaveMingJiang(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSaveMingJiang == null){
				obj.stCSReqSaveMingJiang = new CSReqSaveMingJiang();
			}
			ret = obj.stCSReqSaveMingJiang.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The code from construct() is the sole result. A caller that ignores it still ends up
		/// with a non-null stCSResSaveMingJiang.
		/// </summary>
		static TdrError.ErrorType construct_stCSResSaveMingJiang(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSaveMingJiang == null){
				obj.stCSResSaveMingJiang = new CSResSaveMingJiang();
			}
			ret = obj.stCSResSaveMingJiang.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// No matching response helper for this request appears among these helpers. Only
		/// stCSReqGetMingJiang is read and written.
		/// </summary>
		static TdrError.ErrorType construct_stCSReqGetMingJiang(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMingJiang == null){
				obj.stCSReqGetMingJiang = new CSReqGetMingJiang();
			}
			ret = obj.stCSReqGetMingJiang.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}

		static TdrError.ErrorType construct_stCSNotifyMingJiangSuite(CSMsgBody obj)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMingJiangSuite == null){
				obj.stCSNotifyMingJiangSuite = new CSNotifyMingJiangSuite();
			}
			// As in every helper here, the outcome is decided by the member's construct(), and its
			// code is returned without change.
			ret = obj.stCSNotifyMingJiangSuite.construct();
			if (ret != TdrError.ErrorType.TDR_NO_ERROR){
				return ret;
			}
			return ret;
		}
	}
}
