/*
 * Deserializes one message-body variant into the matching member of a CSMsgBody, with one static
 * helper per variant, from CSNotifyHelpKilled through CSReqSaveMingJiang. Each helper takes the
 * body object, the read buffer by reference and a cut version. It creates the member only while
 * that member is still null, then hands the buffer and version to the member's own load method.
 * The only state a helper touches is that one member field on obj and whatever the nested load
 * does to the buffer. The nested load's error code comes back unchanged, so TDR_NO_ERROR means the
 * member was read and any other code is passed up as is.
 */
namespace net
{
	public partial class CSMsgBody
	{
		/// <summary>
		/// Every helper in this class follows this pattern. obj must not be null, because its field
		/// is read before anything else. A member left over from an earlier load is reused, not
		/// replaced, so the nested load writes into the existing instance.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyHelpKilled(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The initial TDR_NO_ERROR is overwritten by the nested load before it is ever
			// compared, so this starting value never decides the result.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The null check has to come before the load call. Without it, a body whose member was
			// never set would throw a NullReferenceException instead of returning an error code.
			if (obj.stCSNotifyHelpKilled == null) {obj.stCSNotifyHelpKilled = new CSNotifyHelpKilled();}
			// srcBuf is passed on by reference, so whatever the nested load does to the caller's
			// buffer variable carries back out. cutVer is forwarded unchanged; this helper makes
			// no check of its own on it.
			iRet = obj.stCSNotifyHelpKilled.load(ref srcBuf, cutVer);
			// On failure the code is returned at once, but the member stays assigned to obj.
			// Callers must go by the returned code, not by the field being non-null, to know
			// whether the load succeeded.
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// Reached only when the nested load succeeded, so iRet equals TDR_NO_ERROR here. Both
			// exits return the same variable, so the result is exactly what the nested load
			// produced.
			return iRet;
		}
		/// <summary>
		/// Same shape as the helper above, applied to stCSNotifyEnemyLianZhan. Only this one member
		/// of obj is created or changed, and a failure leaves every other member as it was.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyEnemyLianZhan(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// If obj already holds a CSNotifyEnemyLianZhan from a previous message, no new
			// instance is allocated. The old object is handed to load again.
			if (obj.stCSNotifyEnemyLianZhan == null) {obj.stCSNotifyEnemyLianZhan = new CSNotifyEnemyLianZhan();}
			iRet = obj.stCSNotifyEnemyLianZhan.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqUseItem. The first call on a fresh body allocates the member; a second call
		/// on the same body reuses it, so two loads in a row cost one allocation.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUseItem == null) {obj.stCSReqUseItem = new CSReqUseItem();}
			// Any code other than TDR_NO_ERROR from CSReqUseItem.load flows straight back to the
			// caller without being translated or logged.
			iRet = obj.stCSReqUseItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResUseItem into obj with the same lazy-create, load and return steps; its
		/// success and failure behave exactly like the earlier helpers.
		/// </summary>
		private static TdrError.ErrorType load_stCSResUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUseItem == null) {obj.stCSResUseItem = new CSResUseItem();}
			iRet = obj.stCSResUseItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqMoveItem. Like every helper here it reads nothing from srcBuf itself, so
		/// the byte layout is decided entirely by CSReqMoveItem.load.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqMoveItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveItem == null) {obj.stCSReqMoveItem = new CSReqMoveItem();}
			iRet = obj.stCSReqMoveItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResMoveItem into obj, creating it on first use and returning the nested result
		/// code unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSResMoveItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveItem == null) {obj.stCSResMoveItem = new CSResMoveItem();}
			iRet = obj.stCSResMoveItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyItems. The helper holds no local state beyond iRet, so repeated calls
		/// with different bodies do not affect one another.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyItems(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItems == null) {obj.stCSNotifyItems = new CSNotifyItems();}
			iRet = obj.stCSNotifyItems.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqDropItem. If obj.stCSReqDropItem is already non-null, no allocation happens
		/// and only the nested load runs.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqDropItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDropItem == null) {obj.stCSReqDropItem = new CSReqDropItem();}
			iRet = obj.stCSReqDropItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResDropItem, forwarding srcBuf by reference and cutVer by value, then returns
		/// the nested load's code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDropItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDropItem == null) {obj.stCSResDropItem = new CSResDropItem();}
			iRet = obj.stCSResDropItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqUnlockBagSlot. A failing load still leaves the new instance on obj, as with
		/// every helper in this class.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqUnlockBagSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqUnlockBagSlot == null) {obj.stCSReqUnlockBagSlot = new CSReqUnlockBagSlot();}
			iRet = obj.stCSReqUnlockBagSlot.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResUnlockBagSlot with the same create-if-null step, so it is never called on a
		/// null member.
		/// </summary>
		private static TdrError.ErrorType load_stCSResUnlockBagSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResUnlockBagSlot == null) {obj.stCSResUnlockBagSlot = new CSResUnlockBagSlot();}
			iRet = obj.stCSResUnlockBagSlot.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyBagSlotLockInfo. The method is static and takes the body as obj, so it
		/// works on whichever CSMsgBody instance it is given, not on this.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBagSlotLockInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBagSlotLockInfo == null) {obj.stCSNotifyBagSlotLockInfo = new CSNotifyBagSlotLockInfo();}
			iRet = obj.stCSNotifyBagSlotLockInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyCoolDownInfo; the returned code is whatever CSNotifyCoolDownInfo.load
		/// reported, TDR_NO_ERROR on success.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyCoolDownInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyCoolDownInfo == null) {obj.stCSNotifyCoolDownInfo = new CSNotifyCoolDownInfo();}
			iRet = obj.stCSNotifyCoolDownInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyItemDropInfo, lazily creating the member and passing the buffer on by
		/// reference.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyItemDropInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItemDropInfo == null) {obj.stCSNotifyItemDropInfo = new CSNotifyItemDropInfo();}
			iRet = obj.stCSNotifyItemDropInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqPickUpItem. Every helper shares one signature (CSMsgBody, ref TdrReadBuf,
		/// uint) returning TdrError.ErrorType, so they fit a single delegate shape.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqPickUpItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqPickUpItem == null) {obj.stCSReqPickUpItem = new CSReqPickUpItem();}
			iRet = obj.stCSReqPickUpItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyBagItemChange; because the instance is reused across loads, any value
		/// the nested load does not overwrite stays from the previous message.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyBagItemChange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBagItemChange == null) {obj.stCSNotifyBagItemChange = new CSNotifyBagItemChange();}
			iRet = obj.stCSNotifyBagItemChange.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResPickUpItem, returning the nested load's code with no extra checks.
		/// </summary>
		private static TdrError.ErrorType load_stCSResPickUpItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResPickUpItem == null) {obj.stCSResPickUpItem = new CSResPickUpItem();}
			iRet = obj.stCSResPickUpItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqLookOtherPlayer into obj, creating the member only when it is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqLookOtherPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqLookOtherPlayer == null) {obj.stCSReqLookOtherPlayer = new CSReqLookOtherPlayer();}
			iRet = obj.stCSReqLookOtherPlayer.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResLookOtherPlayer. Its companion stCSResLookOtherPlayerPartInfo further down
		/// is a separate field with its own helper, so loading one does not touch the other.
		/// </summary>
		private static TdrError.ErrorType load_stCSResLookOtherPlayer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayer == null) {obj.stCSResLookOtherPlayer = new CSResLookOtherPlayer();}
			iRet = obj.stCSResLookOtherPlayer.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqSortBag with the same null check, nested load and early return on error.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSortBag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSortBag == null) {obj.stCSReqSortBag = new CSReqSortBag();}
			iRet = obj.stCSReqSortBag.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqComposeEquip; obj.stCSReqComposeEquip is guaranteed non-null once this
		/// returns, whatever the result code.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqComposeEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeEquip == null) {obj.stCSReqComposeEquip = new CSReqComposeEquip();}
			iRet = obj.stCSReqComposeEquip.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResComposeEquip, forwarding cutVer unchanged to the nested load.
		/// </summary>
		private static TdrError.ErrorType load_stCSResComposeEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeEquip == null) {obj.stCSResComposeEquip = new CSResComposeEquip();}
			iRet = obj.stCSResComposeEquip.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqChatItemDetail. No exception is caught here, so anything the constructor or
		/// nested load throws propagates to the caller.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqChatItemDetail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChatItemDetail == null) {obj.stCSReqChatItemDetail = new CSReqChatItemDetail();}
			iRet = obj.stCSReqChatItemDetail.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResChatItemDetail into obj and returns the nested code.
		/// </summary>
		private static TdrError.ErrorType load_stCSResChatItemDetail(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChatItemDetail == null) {obj.stCSResChatItemDetail = new CSResChatItemDetail();}
			iRet = obj.stCSResChatItemDetail.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqSellItem, creating it on first use.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSellItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSellItem == null) {obj.stCSReqSellItem = new CSReqSellItem();}
			iRet = obj.stCSReqSellItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqEquipAddStar; the early return on error and the final return yield the same
		/// value, so the code reaching the caller is always the nested one.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqEquipAddStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipAddStar == null) {obj.stCSReqEquipAddStar = new CSReqEquipAddStar();}
			iRet = obj.stCSReqEquipAddStar.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResEquipAddStar, reusing any existing instance on obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSResEquipAddStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipAddStar == null) {obj.stCSResEquipAddStar = new CSResEquipAddStar();}
			iRet = obj.stCSResEquipAddStar.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqEquipPreviewTips with the shared pattern.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqEquipPreviewTips(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipPreviewTips == null) {obj.stCSReqEquipPreviewTips = new CSReqEquipPreviewTips();}
			iRet = obj.stCSReqEquipPreviewTips.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResEquipPreviewTips and passes srcBuf by reference, so the caller sees the
		/// buffer as the nested load left it.
		/// </summary>
		private static TdrError.ErrorType load_stCSResEquipPreviewTips(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipPreviewTips == null) {obj.stCSResEquipPreviewTips = new CSResEquipPreviewTips();}
			iRet = obj.stCSResEquipPreviewTips.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyEquipSuiteInfo, lazily creating the member.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyEquipSuiteInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyEquipSuiteInfo == null) {obj.stCSNotifyEquipSuiteInfo = new CSNotifyEquipSuiteInfo();}
			iRet = obj.stCSNotifyEquipSuiteInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqDismantleEquip into obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqDismantleEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDismantleEquip == null) {obj.stCSReqDismantleEquip = new CSReqDismantleEquip();}
			iRet = obj.stCSReqDismantleEquip.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResDismantleEquip; a non-null result on obj does not by itself mean this load
		/// succeeded.
		/// </summary>
		private static TdrError.ErrorType load_stCSResDismantleEquip(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDismantleEquip == null) {obj.stCSResDismantleEquip = new CSResDismantleEquip();}
			iRet = obj.stCSResDismantleEquip.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqInlaidStone, allocating it only while the field is null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqInlaidStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqInlaidStone == null) {obj.stCSReqInlaidStone = new CSReqInlaidStone();}
			iRet = obj.stCSReqInlaidStone.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResInlaidStone and returns the nested code unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSResInlaidStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResInlaidStone == null) {obj.stCSResInlaidStone = new CSResInlaidStone();}
			iRet = obj.stCSResInlaidStone.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqRemoveStone with the shared steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqRemoveStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRemoveStone == null) {obj.stCSReqRemoveStone = new CSReqRemoveStone();}
			iRet = obj.stCSReqRemoveStone.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResRemoveStone, forwarding buffer and version.
		/// </summary>
		private static TdrError.ErrorType load_stCSResRemoveStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRemoveStone == null) {obj.stCSResRemoveStone = new CSResRemoveStone();}
			iRet = obj.stCSResRemoveStone.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqComposeOneGoods. It is separate from the ComposeAllGoods helpers below,
		/// each writing only its own field.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqComposeOneGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeOneGoods == null) {obj.stCSReqComposeOneGoods = new CSReqComposeOneGoods();}
			iRet = obj.stCSReqComposeOneGoods.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResComposeOneGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeOneGoods == null) {obj.stCSResComposeOneGoods = new CSResComposeOneGoods();}
			iRet = obj.stCSResComposeOneGoods.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqComposeAllGoods into obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqComposeAllGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeAllGoods == null) {obj.stCSReqComposeAllGoods = new CSReqComposeAllGoods();}
			iRet = obj.stCSReqComposeAllGoods.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResComposeAllGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeAllGoods == null) {obj.stCSResComposeAllGoods = new CSResComposeAllGoods();}
			iRet = obj.stCSResComposeAllGoods.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqMoveStar, creating it on first use.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqMoveStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveStar == null) {obj.stCSReqMoveStar = new CSReqMoveStar();}
			iRet = obj.stCSReqMoveStar.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResMoveStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveStar == null) {obj.stCSResMoveStar = new CSResMoveStar();}
			iRet = obj.stCSResMoveStar.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyGiftItem with the create-if-null step.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyGiftItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGiftItem == null) {obj.stCSNotifyGiftItem = new CSNotifyGiftItem();}
			iRet = obj.stCSNotifyGiftItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyRefreshItemTime, returning the nested code.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyRefreshItemTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRefreshItemTime == null) {obj.stCSNotifyRefreshItemTime = new CSNotifyRefreshItemTime();}
			iRet = obj.stCSNotifyRefreshItemTime.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResLookOtherPlayerPartInfo into its own field, independent of
		/// stCSResLookOtherPlayer.
		/// </summary>
		private static TdrError.ErrorType load_stCSResLookOtherPlayerPartInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayerPartInfo == null) {obj.stCSResLookOtherPlayerPartInfo = new CSResLookOtherPlayerPartInfo();}
			iRet = obj.stCSResLookOtherPlayerPartInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqSelectGift. stCSReqSelectGiftInfo further down is a different field with a
		/// different type and helper.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSelectGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelectGift == null) {obj.stCSReqSelectGift = new CSReqSelectGift();}
			iRet = obj.stCSReqSelectGift.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqEquipUpgrade with the shared pattern.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqEquipUpgrade(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipUpgrade == null) {obj.stCSReqEquipUpgrade = new CSReqEquipUpgrade();}
			iRet = obj.stCSReqEquipUpgrade.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResEquipUpgrade(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipUpgrade == null) {obj.stCSResEquipUpgrade = new CSResEquipUpgrade();}
			iRet = obj.stCSResEquipUpgrade.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqBatchUseItem, a field separate from stCSReqUseItem, so loading one leaves
		/// the other untouched.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqBatchUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBatchUseItem == null) {obj.stCSReqBatchUseItem = new CSReqBatchUseItem();}
			iRet = obj.stCSReqBatchUseItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResBatchUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBatchUseItem == null) {obj.stCSResBatchUseItem = new CSResBatchUseItem();}
			iRet = obj.stCSResBatchUseItem.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSNotifyItemAddHP into obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSNotifyItemAddHP(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItemAddHP == null) {obj.stCSNotifyItemAddHP = new CSNotifyItemAddHP();}
			iRet = obj.stCSNotifyItemAddHP.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqFuseStone, creating it only while null.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqFuseStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFuseStone == null) {obj.stCSReqFuseStone = new CSReqFuseStone();}
			iRet = obj.stCSReqFuseStone.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResFuseStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFuseStone == null) {obj.stCSResFuseStone = new CSResFuseStone();}
			iRet = obj.stCSResFuseStone.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqSelectGiftInfo and returns the nested code.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSelectGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelectGiftInfo == null) {obj.stCSReqSelectGiftInfo = new CSReqSelectGiftInfo();}
			iRet = obj.stCSReqSelectGiftInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResSelectGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSelectGiftInfo == null) {obj.stCSResSelectGiftInfo = new CSResSelectGiftInfo();}
			iRet = obj.stCSResSelectGiftInfo.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqEquipRefineRefresh with the shared steps.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqEquipRefineRefresh(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipRefineRefresh == null) {obj.stCSReqEquipRefineRefresh = new CSReqEquipRefineRefresh();}
			iRet = obj.stCSReqEquipRefineRefresh.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		private static TdrError.ErrorType load_stCSResEquipRefineRefresh(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipRefineRefresh == null) {obj.stCSResEquipRefineRefresh = new CSResEquipRefineRefresh();}
			iRet = obj.stCSResEquipRefineRefresh.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqRefreshMingJiang, reusing any instance already on obj.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqRefreshMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRefreshMingJiang == null) {obj.stCSReqRefreshMingJiang = new CSReqRefreshMingJiang();}
			iRet = obj.stCSReqRefreshMingJiang.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSResRefreshMingJiang, forwarding srcBuf by reference and cutVer unchanged.
		/// </summary>
		private static TdrError.ErrorType load_stCSResRefreshMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRefreshMingJiang == null) {obj.stCSResRefreshMingJiang = new CSResRefreshMingJiang();}
			iRet = obj.stCSResRefreshMingJiang.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
		/// <summary>
		/// Loads stCSReqSaveMingJiang, the last helper here. Like the others, it leaves the member
		/// allocated on obj even when load fails, and it returns exactly what
		/// CSReqSaveMingJiang.load reports.
		/// </summary>
		private static TdrError.ErrorType load_stCSReqSaveMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSaveMingJiang == null) {obj.stCSReqSaveMingJiang = new CSReqSaveMingJiang();}
			iRet = obj.stCSReqSaveMingJiang.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			return iRet;
		}
	}
}
