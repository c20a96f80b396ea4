/*
 * Decodes single members of a CSMsgBody from a TDR read buffer, one private static helper per
 * member, covering request, response, notify and other members from CSReqInlaidStone through
 * CSReqClientDialogAnswer. Every helper takes the body to fill, the read buffer by reference and a
 * cut version. It creates its member field only if that field is null, then hands all decoding to
 * the member's own unpack. Because srcBuf is passed by ref, any change the nested unpack makes to
 * it, including replacing it, is visible to whoever called the helper. The helpers share no state
 * except the body they fill, and each returns the nested TdrError code as it is.
 */
namespace net
{
    public partial class CSMsgBody
    {
		/// <summary>
		/// Fills obj.stCSReqInlaidStone from srcBuf. If obj already holds an instance, that
		/// instance is reused and unpacked in place, so decoding into the same body again does not
		/// allocate a new member. Otherwise a fresh CSReqInlaidStone is created first. The value
		/// returned is whatever the nested unpack reports, TDR_NO_ERROR on success.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqInlaidStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			// ret keeps the success value only until the nested unpack result replaces it below.
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Without this null check, a body built with unset members would throw a null
			// dereference at the unpack call instead of returning a TDR error code.
			if (obj.stCSReqInlaidStone == null){
				obj.stCSReqInlaidStone = new CSReqInlaidStone();
			}
			
			// cutVer goes through unchanged, so any version handling belongs to
			// CSReqInlaidStone.unpack, and srcBuf stays shared with the caller through ref.
			ret = obj.stCSReqInlaidStone.unpack(ref srcBuf,cutVer);
			// On failure the instance stays assigned to obj.stCSReqInlaidStone, so the caller can
			// still see a member object even though decoding stopped early.
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// Both exits return the same ret, so the result is exactly the code the nested unpack
			// produced.
			return ret;
        }
	
		/// <summary>
		/// Reuses obj.stCSResInlaidStone or creates it when null, then lets CSResInlaidStone.unpack
		/// read it from srcBuf with cutVer and returns that call's error code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResInlaidStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResInlaidStone == null){
				obj.stCSResInlaidStone = new CSResInlaidStone();
			}
			
			ret = obj.stCSResInlaidStone.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Same lazy create and delegate steps for obj.stCSReqRemoveStone. A failure code from
		/// CSReqRemoveStone.unpack is returned while the instance stays on obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqRemoveStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRemoveStone == null){
				obj.stCSReqRemoveStone = new CSReqRemoveStone();
			}
			
			ret = obj.stCSReqRemoveStone.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResRemoveStone. An existing instance is decoded in place rather than
		/// replaced, so other references to it see the new values.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResRemoveStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRemoveStone == null){
				obj.stCSResRemoveStone = new CSResRemoveStone();
			}
			
			ret = obj.stCSResRemoveStone.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSReqComposeOneGoods through CSReqComposeOneGoods.unpack after making sure
		/// the field is not null. The buffer and cutVer pass straight through.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqComposeOneGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeOneGoods == null){
				obj.stCSReqComposeOneGoods = new CSReqComposeOneGoods();
			}
			
			ret = obj.stCSReqComposeOneGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Handles obj.stCSResComposeOneGoods. The result is TDR_NO_ERROR only when the nested
		/// unpack reports it, because nothing here checks or changes the code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResComposeOneGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeOneGoods == null){
				obj.stCSResComposeOneGoods = new CSResComposeOneGoods();
			}
			
			ret = obj.stCSResComposeOneGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSReqComposeAllGoods, creating a CSReqComposeAllGoods only on first use,
		/// then returns the nested unpack's error code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqComposeAllGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqComposeAllGoods == null){
				obj.stCSReqComposeAllGoods = new CSReqComposeAllGoods();
			}
			
			ret = obj.stCSReqComposeAllGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSResComposeAllGoods in place. Whatever the nested unpack does to srcBuf
		/// is seen by the caller through ref.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResComposeAllGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResComposeAllGoods == null){
				obj.stCSResComposeAllGoods = new CSResComposeAllGoods();
			}
			
			ret = obj.stCSResComposeAllGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Lazily creates obj.stCSReqMoveStar and delegates to CSReqMoveStar.unpack. Both exit
		/// paths give back the same code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqMoveStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveStar == null){
				obj.stCSReqMoveStar = new CSReqMoveStar();
			}
			
			ret = obj.stCSReqMoveStar.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResMoveStar from srcBuf. If unpack fails, the member stays assigned and
		/// the failure code goes back to the caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResMoveStar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveStar == null){
				obj.stCSResMoveStar = new CSResMoveStar();
			}
			
			ret = obj.stCSResMoveStar.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes the notify member obj.stCSNotifyGiftItem with the same null check and delegation
		/// used by the request and response helpers.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyGiftItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyGiftItem == null){
				obj.stCSNotifyGiftItem = new CSNotifyGiftItem();
			}
			
			ret = obj.stCSNotifyGiftItem.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSNotifyRefreshItemTime, reusing an existing CSNotifyRefreshItemTime when
		/// one is present instead of allocating again.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyRefreshItemTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyRefreshItemTime == null){
				obj.stCSNotifyRefreshItemTime = new CSNotifyRefreshItemTime();
			}
			
			ret = obj.stCSNotifyRefreshItemTime.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes obj.stCSResLookOtherPlayerPartInfo. Only a response helper exists for this
		/// member here; the steps match every other helper.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResLookOtherPlayerPartInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayerPartInfo == null){
				obj.stCSResLookOtherPlayerPartInfo = new CSResLookOtherPlayerPartInfo();
			}
			
			ret = obj.stCSResLookOtherPlayerPartInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Creates obj.stCSReqSelectGift if it is null, then passes srcBuf and cutVer to
		/// CSReqSelectGift.unpack and returns its result.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSelectGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelectGift == null){
				obj.stCSReqSelectGift = new CSReqSelectGift();
			}
			
			ret = obj.stCSReqSelectGift.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSReqEquipUpgrade. Because the field is checked for null, callers need not
		/// pre-allocate members before unpacking.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqEquipUpgrade(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipUpgrade == null){
				obj.stCSReqEquipUpgrade = new CSReqEquipUpgrade();
			}
			
			ret = obj.stCSReqEquipUpgrade.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSResEquipUpgrade in place and forwards the nested unpack's TdrError value
		/// unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResEquipUpgrade(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipUpgrade == null){
				obj.stCSResEquipUpgrade = new CSResEquipUpgrade();
			}
			
			ret = obj.stCSResEquipUpgrade.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Handles obj.stCSReqBatchUseItem. Version handling, if any, happens inside
		/// CSReqBatchUseItem.unpack, since cutVer is only passed along here.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBatchUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBatchUseItem == null){
				obj.stCSReqBatchUseItem = new CSReqBatchUseItem();
			}
			
			ret = obj.stCSReqBatchUseItem.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResBatchUseItem, creating it on first use. On error the instance remains
		/// on obj with whatever unpack managed to set.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBatchUseItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBatchUseItem == null){
				obj.stCSResBatchUseItem = new CSResBatchUseItem();
			}
			
			ret = obj.stCSResBatchUseItem.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes the notify member obj.stCSNotifyItemAddHP through its own unpack after the usual
		/// lazy creation.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyItemAddHP(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyItemAddHP == null){
				obj.stCSNotifyItemAddHP = new CSNotifyItemAddHP();
			}
			
			ret = obj.stCSNotifyItemAddHP.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSReqFuseStone. A non-null member is reused, so repeated decodes into the
		/// same body reuse one object.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqFuseStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqFuseStone == null){
				obj.stCSReqFuseStone = new CSReqFuseStone();
			}
			
			ret = obj.stCSReqFuseStone.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSResFuseStone from srcBuf with cutVer and returns the nested code without
		/// inspecting it.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResFuseStone(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResFuseStone == null){
				obj.stCSResFuseStone = new CSResFuseStone();
			}
			
			ret = obj.stCSResFuseStone.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Lazily creates obj.stCSReqSelectGiftInfo and hands decoding to
		/// CSReqSelectGiftInfo.unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSelectGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSelectGiftInfo == null){
				obj.stCSReqSelectGiftInfo = new CSReqSelectGiftInfo();
			}
			
			ret = obj.stCSReqSelectGiftInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResSelectGiftInfo. The caller gets TDR_NO_ERROR or the first failure
		/// reported by the nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSelectGiftInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSelectGiftInfo == null){
				obj.stCSResSelectGiftInfo = new CSResSelectGiftInfo();
			}
			
			ret = obj.stCSResSelectGiftInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes obj.stCSReqEquipRefineRefresh, allocating a CSReqEquipRefineRefresh only when
		/// the field is null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqEquipRefineRefresh(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqEquipRefineRefresh == null){
				obj.stCSReqEquipRefineRefresh = new CSReqEquipRefineRefresh();
			}
			
			ret = obj.stCSReqEquipRefineRefresh.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Handles obj.stCSResEquipRefineRefresh in place. Changes made to srcBuf inside unpack
		/// carry back to the caller by ref.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResEquipRefineRefresh(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResEquipRefineRefresh == null){
				obj.stCSResEquipRefineRefresh = new CSResEquipRefineRefresh();
			}
			
			ret = obj.stCSResEquipRefineRefresh.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSReqRefreshMingJiang by delegating to CSReqRefreshMingJiang.unpack after
		/// the null check.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqRefreshMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqRefreshMingJiang == null){
				obj.stCSReqRefreshMingJiang = new CSReqRefreshMingJiang();
			}
			
			ret = obj.stCSReqRefreshMingJiang.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSResRefreshMingJiang. The error code passes straight through from the
		/// nested unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResRefreshMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResRefreshMingJiang == null){
				obj.stCSResRefreshMingJiang = new CSResRefreshMingJiang();
			}
			
			ret = obj.stCSResRefreshMingJiang.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Creates obj.stCSReqSaveMingJiang on first use and decodes it from srcBuf with the given
		/// cutVer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqSaveMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqSaveMingJiang == null){
				obj.stCSReqSaveMingJiang = new CSReqSaveMingJiang();
			}
			
			ret = obj.stCSReqSaveMingJiang.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResSaveMingJiang. A failed unpack still leaves the member object attached
		/// to obj.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResSaveMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResSaveMingJiang == null){
				obj.stCSResSaveMingJiang = new CSResSaveMingJiang();
			}
			
			ret = obj.stCSResSaveMingJiang.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSReqGetMingJiang. Only a request helper exists for this member here; it
		/// follows the shared pattern.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqGetMingJiang(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqGetMingJiang == null){
				obj.stCSReqGetMingJiang = new CSReqGetMingJiang();
			}
			
			ret = obj.stCSReqGetMingJiang.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes the notify member obj.stCSNotifyMingJiangSuite, reusing any existing
		/// CSNotifyMingJiangSuite instance.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyMingJiangSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyMingJiangSuite == null){
				obj.stCSNotifyMingJiangSuite = new CSNotifyMingJiangSuite();
			}
			
			ret = obj.stCSNotifyMingJiangSuite.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSReqExchangeXueWen through CSReqExchangeXueWen.unpack and returns its error
		/// code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqExchangeXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqExchangeXueWen == null){
				obj.stCSReqExchangeXueWen = new CSReqExchangeXueWen();
			}
			
			ret = obj.stCSReqExchangeXueWen.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSResExchangeXueWen in place, creating it only when the field is still
		/// null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResExchangeXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResExchangeXueWen == null){
				obj.stCSResExchangeXueWen = new CSResExchangeXueWen();
			}
			
			ret = obj.stCSResExchangeXueWen.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Handles obj.stCSReqBreedXueWen. srcBuf and cutVer are forwarded untouched to the nested
		/// unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqBreedXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqBreedXueWen == null){
				obj.stCSReqBreedXueWen = new CSReqBreedXueWen();
			}
			
			ret = obj.stCSReqBreedXueWen.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResBreedXueWen. Either return path yields the same code the nested unpack
		/// produced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResBreedXueWen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResBreedXueWen == null){
				obj.stCSResBreedXueWen = new CSResBreedXueWen();
			}
			
			ret = obj.stCSResBreedXueWen.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes the notify member obj.stCSNotifyBreedXueWenAttr with the same lazy creation and
		/// delegation.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyBreedXueWenAttr(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyBreedXueWenAttr == null){
				obj.stCSNotifyBreedXueWenAttr = new CSNotifyBreedXueWenAttr();
			}
			
			ret = obj.stCSNotifyBreedXueWenAttr.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSResLookOtherPlayerNewPartInfo, a separate member from
		/// stCSResLookOtherPlayerPartInfo with its own type and unpack.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResLookOtherPlayerNewPartInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayerNewPartInfo == null){
				obj.stCSResLookOtherPlayerNewPartInfo = new CSResLookOtherPlayerNewPartInfo();
			}
			
			ret = obj.stCSResLookOtherPlayerNewPartInfo.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes obj.stCSReqActiveStrengthenSuite, allocating a CSReqActiveStrengthenSuite only
		/// when none is present.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqActiveStrengthenSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqActiveStrengthenSuite == null){
				obj.stCSReqActiveStrengthenSuite = new CSReqActiveStrengthenSuite();
			}
			
			ret = obj.stCSReqActiveStrengthenSuite.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResActiveStrengthenSuite from srcBuf. A failure leaves the member assigned
		/// and returns the code.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResActiveStrengthenSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResActiveStrengthenSuite == null){
				obj.stCSResActiveStrengthenSuite = new CSResActiveStrengthenSuite();
			}
			
			ret = obj.stCSResActiveStrengthenSuite.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes the notify member obj.stCSNotifyActiveStrengthenSuite through its own unpack
		/// with the shared cutVer.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyActiveStrengthenSuite(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyActiveStrengthenSuite == null){
				obj.stCSNotifyActiveStrengthenSuite = new CSNotifyActiveStrengthenSuite();
			}
			
			ret = obj.stCSNotifyActiveStrengthenSuite.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Handles obj.stCSReqOpenBankSlot. A non-null existing member is unpacked in place instead
		/// of being replaced.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqOpenBankSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqOpenBankSlot == null){
				obj.stCSReqOpenBankSlot = new CSReqOpenBankSlot();
			}
			
			ret = obj.stCSReqOpenBankSlot.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResOpenBankSlot and returns the nested unpack's TdrError value as is.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResOpenBankSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResOpenBankSlot == null){
				obj.stCSResOpenBankSlot = new CSResOpenBankSlot();
			}
			
			ret = obj.stCSResOpenBankSlot.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes the notify member obj.stCSNotifyOpenBankSlot after creating it if the field is
		/// null.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyOpenBankSlot(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyOpenBankSlot == null){
				obj.stCSNotifyOpenBankSlot = new CSNotifyOpenBankSlot();
			}
			
			ret = obj.stCSNotifyOpenBankSlot.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSReqMoveItemOfBank by delegating to CSReqMoveItemOfBank.unpack with the
		/// caller's buffer by ref.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqMoveItemOfBank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqMoveItemOfBank == null){
				obj.stCSReqMoveItemOfBank = new CSReqMoveItemOfBank();
			}
			
			ret = obj.stCSReqMoveItemOfBank.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSResMoveItemOfBank. Success depends only on what the nested unpack
		/// reports.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResMoveItemOfBank(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResMoveItemOfBank == null){
				obj.stCSResMoveItemOfBank = new CSResMoveItemOfBank();
			}
			
			ret = obj.stCSResMoveItemOfBank.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Creates obj.stCSReqActiveStrengthenPrice when needed and decodes it from srcBuf.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqActiveStrengthenPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqActiveStrengthenPrice == null){
				obj.stCSReqActiveStrengthenPrice = new CSReqActiveStrengthenPrice();
			}
			
			ret = obj.stCSReqActiveStrengthenPrice.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResActiveStrengthenPrice in place, forwarding cutVer so the nested type
		/// handles any version differences.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResActiveStrengthenPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResActiveStrengthenPrice == null){
				obj.stCSResActiveStrengthenPrice = new CSResActiveStrengthenPrice();
			}
			
			ret = obj.stCSResActiveStrengthenPrice.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes obj.stCSResLookOtherPlayerNew, a separate member from the PartInfo variants,
		/// using the same null check and delegation.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResLookOtherPlayerNew(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResLookOtherPlayerNew == null){
				obj.stCSResLookOtherPlayerNew = new CSResLookOtherPlayerNew();
			}
			
			ret = obj.stCSResLookOtherPlayerNew.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSReqChangeGender, allocating a CSReqChangeGender only on first use.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqChangeGender(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqChangeGender == null){
				obj.stCSReqChangeGender = new CSReqChangeGender();
			}
			
			ret = obj.stCSReqChangeGender.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Decodes obj.stCSResChangeGender and returns the nested error code unchanged.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResChangeGender(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResChangeGender == null){
				obj.stCSResChangeGender = new CSResChangeGender();
			}
			
			ret = obj.stCSResChangeGender.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Handles obj.stCSReqDismantleGoods. Any change to srcBuf made by its unpack is seen by
		/// the caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqDismantleGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqDismantleGoods == null){
				obj.stCSReqDismantleGoods = new CSReqDismantleGoods();
			}
			
			ret = obj.stCSReqDismantleGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	
		/// <summary>
		/// Fills obj.stCSResDismantleGoods. On failure the member stays on obj and the error goes
		/// back to the caller.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSResDismantleGoods(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSResDismantleGoods == null){
				obj.stCSResDismantleGoods = new CSResDismantleGoods();
			}
			
			ret = obj.stCSResDismantleGoods.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes obj.stCSEquipOpTimesChg. Its name has no Req, Res or Notify part, but it is
		/// unpacked exactly like the others.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSEquipOpTimesChg(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSEquipOpTimesChg == null){
				obj.stCSEquipOpTimesChg = new CSEquipOpTimesChg();
			}
			
			ret = obj.stCSEquipOpTimesChg.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSEquipMaxOpTimes through CSEquipMaxOpTimes.unpack, reusing an existing
		/// instance when one is set.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSEquipMaxOpTimes(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSEquipMaxOpTimes == null){
				obj.stCSEquipMaxOpTimes = new CSEquipMaxOpTimes();
			}
			
			ret = obj.stCSEquipMaxOpTimes.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Decodes the notify member obj.stCSNotifyClientText after the usual lazy creation.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyClientText(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClientText == null){
				obj.stCSNotifyClientText = new CSNotifyClientText();
			}
			
			ret = obj.stCSNotifyClientText.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Fills obj.stCSNotifyClientDialog from srcBuf and returns the code the nested unpack
		/// gives.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSNotifyClientDialog(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSNotifyClientDialog == null){
				obj.stCSNotifyClientDialog = new CSNotifyClientDialog();
			}
			
			ret = obj.stCSNotifyClientDialog.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }

		/// <summary>
		/// Last helper here: decodes obj.stCSReqClientDialogAnswer, creating it if null, and
		/// returns its unpack result.
		/// </summary>
		private static TdrError.ErrorType unpack_stCSReqClientDialogAnswer(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (obj.stCSReqClientDialogAnswer == null){
				obj.stCSReqClientDialogAnswer = new CSReqClientDialogAnswer();
			}
			
			ret = obj.stCSReqClientDialogAnswer.unpack(ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			return ret;
        }
	}
}
