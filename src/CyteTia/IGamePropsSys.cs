/*
 * Declares the props and bag contract. It covers item name, icon and config lookups, and building
 * GameProps objects from server data or config ids. It also covers equipment comparison, gem and
 * MingJiang suit queries, item counts, and void requests that unlock, use, drop, move and sort bag
 * or warehouse slots. Changes are announced through plain C# events and through get-only FastEvent
 * handles, one of which is named for Lua use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using DataCenter;
using bralevan;
using pelnelix;
using DG.Tweening;

namespace CyteTia
{
    public interface IGamePropsSys
    {
        /// <summary>
        /// Handlers receive the bag type, an int slot index and a bool lock state.
        /// </summary>
        event Action<EnmBagType, int, bool> OnBagSlotLockState;
        event Action<GameProps, EnmBagType, int> OnPropsUse;
        event Action OnRefreshBag;
        event Action<EnmBagType> OnBagShowPageChange;
        event Action<GameProps, EnmBagType, int> OnAddPropsToBag;
        event Action<EnmBagType, int, EnmBagType, int> OnEquipMoveEvent;
        event Action<CSResMoveItemOfBank> OnWarehouseMove;
        event Action<MingJiangSuiteInfo> OnMingjiangSuitEvent;

        GamePropsMgr PropsMgr { get; }
        string GetPropsItemNameByItemID(uint uiItemID);
        string GetPropsItemIconRes(uint uiItemID);
        ClientGoodsBaseInfo GetPropsItemBaseAttrByItemID(uint uiItemID);
        ClientEquipBaseInfo GetPropsEquipBaseAttrByItemID(uint uiItemID);
        EquipDataConf GetPropsEquipData(uint uiItemID, int iColor, int iQuality);

        byte GetRideClothSkeletonType(uint uiItemID);

        List<CSItemDetail> GetPropsItemGift();

        List<SelectGiftInfo> GetChooseGiftItems();

        eCompareResult CompareWithCurEquip(GamePropsEquip equip);
        eCompareResult CompareWithCurRideEquip(GamePropsEquip equip);

        int GetEquipAttrById(int id, GamePropsEquip equip);
        eAttrCompareResult CompareEquipsAttrs(GamePropsEquip A, GamePropsEquip B);
        bool IsMainSubEquipMatch(uint mainEquipType, uint subEquipType);
        C_StoneAttr GetStoneAttrById(uint itemId);
        string GetStoneTypeStrDef(C_StoneAttr attr);
        /// <summary>
        /// Quality defaults to -1 when omitted.
        /// </summary>
        List<C_StoneAttr> GetStoneForInlaind(int holeIndex, int Quality = -1);
        bool IsStone(GameProps item);
        byte GetStoneInlaidLevel(uint itemId);
        /// <summary>
        /// 获得一个最小相对等级的其他宝石，用于指示玩家镶嵌或替换
        /// 返回空则无宝石可替换（此时仍有可能有空洞）
        /// </summary>
        /// <param name="equip"></param>
        /// <param name="holeIndex"></param>
        /// <returns></returns>
        GameProps GetGuideStoneForEquipInlaid(GamePropsEquip equip, int holeIndex);


		/// <summary>
		/// Props can be built from a server CSItemInfo, from a config id, or by virtual id.
		/// Equipment can be built with explicit color and quality, and BuildGamePropsForMallUI is a
		/// separate entry used for mall display.
		/// </summary>
		GameProps BuildGameProps(CSItemInfo kCSItemInfo);
        GameProps BuildGamePropsForMallUI(uint uiPropsID);
        GameProps BuildGameProps(uint uiPropsID);
        GamePropsEquip BuildGameEquip(uint uiPropsID, int iColor, int iQuality);
        
        GameProps GetProps(EnmBagType enmBagType, int iGrid);
        EnmEquipBagSlot GetEquipBagSlot(GamePropsEquip equipment);
        RideEquipPsition GetEquipRideSlot(GamePropsEquip kGamePropsEquip);
        PackBase GetPack(EnmBagType enmBagType);
        /// <summary>
        /// This generic overload is constrained to PackBase, so callers receive a typed pack
        /// without casting the result of the non-generic GetPack.
        /// </summary>
        T GetPack<T>(EnmBagType enmBagType) where T : PackBase;
        EnmItemType GetItemTypeFromItemID(uint uiItemID);
        C_BankSlotOpenConf GetWarehouseUnlockCost();

        CSNotifyBreedXueWenAttr GetBloodWenFosterInfo();
        void SetBloodWenFosterInfo(CSNotifyBreedXueWenAttr info);
        CSNotifyMingJiangSuite GetMingjiangInfo();
        MingJiangSuiteInfo GetMingJiangSuitInfoByID(int ID);
        string GetMingJiangNameByID(int iMingJiangID);
        /// <summary>
        /// ignoreSlot defaults to EnmEquipBagSlot.INVAILD_GRID and hasSelf defaults to false.
        /// GetMingJiangSuitNumString takes the same arguments.
        /// </summary>
        int GetMingJiangSuitNum(int suitID, EnmEquipBagSlot ignoreSlot = EnmEquipBagSlot.INVAILD_GRID, bool hasSelf = false);
        string GetMingJiangSuitNumString(int suitID, EnmEquipBagSlot ignoreSlot = EnmEquipBagSlot.INVAILD_GRID, bool hasSelf = false);
        int[] GetMingJiangSuitKeys(int suitID);
        /// <summary>
        /// Indexed single-value forms sit beside the array-returning GetMingJiangSuitKeys and
        /// GetMingJiangSuitValues, taking an extra int index.
        /// </summary>
        int GetMingJiangSuitKey(int suitID, int index);
        int GetMingJiangSuitValue(int suitID, int LevelID, EnmMingJiangSuiteType suitType, int index);
        int[] GetMingJiangSuitValues(int suitID, int LevelID, EnmMingJiangSuiteType suitType);
        int GetMingJiangLevelSec(int level);

        VirtualItemInfo GetVirtualItemInfo(uint uiVItemID);
        GameProps BuildGamePropsByVID(uint uiVPropsID);
        float GetCooldownInfoByType(int iCdType);
        /// <summary>
        /// GetItemNumInPack also filters by a byte bind status, while GetItemNum takes only the
        /// config id.
        /// </summary>
        int GetItemNumInPack(uint uiConfigID, byte bindStatus);
        int GetItemNum(uint uiConfigId);

        int GetServerAttrIDFromConfAttrID(EnmResActorAttrType eConfigID);
        void ReqWearEquip(short iBagSlot);

        bool ItemCanUse(GamePropsItem itemProps);
        uint GetTenLevelUpItemID(GamePropsEquip itemProps);
        /// <summary>
        /// The defaults are bag BAG_TYPE_PROP, bExtraExist 0 and stExtraInfo null, the same
        /// defaults OnReqUseItem uses.
        /// </summary>
        void UseItemByID(uint uiItemID, EnmBagType bagType = EnmBagType.BAG_TYPE_PROP, byte bExtraExist = (byte)0, UseItemExtraInfo stExtraInfo = null);
        /// <summary>
        /// Unlike the void use requests, this returns a bool to the caller.
        /// </summary>
        bool UseItemByFunID(int iFunID, GamePropsItem item, EnmBagType enmBagType, short siBagSlot);

        void ReqClearPoint();

        /// <summary>
        /// These are get-only FastEvent handles. OnAddPropsToBagLua has the same three parameters
        /// as the OnAddPropsToBag event.
        /// </summary>
        FastEvent<Action<EnmBagType, int>> OnPropsChange { get; }
        FastEvent<Action<GameProps, EnmBagType, int>> OnAddPropsToBagLua { get; }
        FastEvent<OnStoneStatusChange> EventOnStoneStatusChange { get; }
        #region 请求上行

        void OnReqUnlockBagSlot(EnmBagType enmBagType, short iSlot);
        void OnReqUnlockWarehouseSlot();
        void OnReqUseItem(EnmBagType enmBagType, short iSlot, byte bExtraExist = (byte)0, UseItemExtraInfo stExtraInfo = null);
        /// <summary>
        /// The slot is a short, while the use count iUseItem is an int.
        /// </summary>
        void OnReqBatchUseItem(EnmBagType enmBagType, short iSlot, int iUseItem);
        void OnReqDropItem(EnmBagType enmBagType, short iSlot);
        void OnReqMoveItem(EnmBagType enmSrcBagType, short iSrcSlot, EnmBagType enmDesBagType, short iDesSlot);
        /// <summary>
        /// The destination is given by a ulong gid instead of a slot index, unlike OnReqMoveItem.
        /// </summary>
        void OnReqMoveWarehouseItem(EnmBagType enmSrcBagType, short iSrcSlot, EnmBagType enmDesBagType, ulong gid);
        void OnReqSortBag(EnmBagType enmBagType);

        int GetWarehouseSlotNum();
        int GetWarehouseCanUnlockCellNum();
        #endregion
    }
}
