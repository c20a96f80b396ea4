/*
 * Declares the equipment contract for composing, star upgrading, dismantling, refining, transfer,
 * stone fusing, blood-wen exchange and fostering, and equipment level-up. Preview and config
 * getters return GamePropsEquip values, percents or table rows from the bralevan namespace, looked
 * up by level, type or equipment object. Request methods take bag positions or IconBox items with
 * GIDs and return void. The events at the top are typed with bag types, ints, ItemPos, GameProps
 * or response messages.
 */
using System;
using System.Collections.Generic;
using pelnelix;
using CyteTia;
using UnityEngine;
using net;

namespace CyteTia
{
    /// <summary>
    /// 装备系统接口：【装备合成、装备精炼、装备拆解、装备升星、装备淬灵】
    /// </summary>
    public interface IEquipmentSys
    {
        // 装备升星成功:EnmBagType用于区分坐骑|其他装备
        event Action<EnmBagType, int> onEquipmentUpgrade;
        // 装备合成成功
        event Action<int, byte> OnItemComposed;
        // 宝石融合成功
        event Action<int, ItemPos, GameProps, byte> OnStoneFused;
        // 装备拆解成功
        event Action<int, byte> OnDismantled;
        // 装备转移成功
        event Action<int, int> OnEquipTransfered;
        // 装备精炼成功
        event Action<CSResEquipRefineRefresh> OnEquipRefined;
        // 兑换血纹成功
        event Action<CSResExchangeXueWen> OnBloodWenExchange;
        // 血纹培养成功
        event Action<CSResBreedXueWen> OnBloodWenFoster;
        // 血纹材料升级
        event Action<bool> CanBloodWenUpdate;

        // 低级装备合成范围的配置
        byte GetLowEquipLevelLimit_Min();
        /// <summary>
        /// Both bounds return byte, so each lies in 0 to 255 and is read separately from the other.
        /// </summary>
        byte GetLowEquipLevelLimit_Max();

        // 低级装备合成的概率和消耗相关信息
        bralevan.EquipComposeRateAndPrice GetLowEquipRateAndPrice(GamePropsEquip prop);

        // 获取高级装备合成所需配置信息
        bralevan.HighEquipComposeData GetHighEquipComposeData(GameProps prop);
        /// <summary>
        /// Looked up by star level and equipment type together, so one star level can map to
        /// different configs per type.
        /// </summary>
        bralevan.EquipAddStarRateConf GetEquipAddStarData(int iStarLevel, int iEquipType);

        //合成装备预览结果
        float GetLowPreviewPercent(GamePropsEquip[] arrEquip);
        /// <summary>
        /// Both low-compose previews take the same GamePropsEquip array: one returns a float
        /// percent, the other the resulting equipment.
        /// </summary>
        GamePropsEquip GetLowPreviewEquip(GamePropsEquip[] arrEquip);
        //高级合成
        GamePropsEquip GetHighPreviewEquip(GamePropsEquip equip);
        //判断主副装备是否满足合成条件
        bool IsFitHeChengCondition(GamePropsEquip mainEquip, GamePropsEquip otherEquip);

        // 装备升星服务器没有预览, 客户端预览修改本地数据,需要传递GamePropsEquip对象
        GamePropsEquip GetAddStarPreviewEquip(GamePropsEquip equip);

        // 计算装备拆解费用
        int GetEquipDismantleCost(int iLevel, bool bRideEquip);
        // 判断道具是否是材料
        bool IsEquipDismantleMaterial(GameProps props);
        // 加成和返还比例
        bralevan.EquipDismantleCoefficient GetEquipDismantleConf(int iQua, int iEquipType, int iLevel, int iEquipColor = 5);

        // 低级装备合成请求
        void ReqLowCompose(ItemPos mainItem, ItemPos[] arrItemPos, ulong ullGID, EnmEquipComposeType eType, byte bNewColor, byte bNewQuality);
        // 装备升星请求
        void ReqUpgradeStar(ItemPos mainItem, ulong ullGID, uint uMaterialNo, uint uBaoDiMatID);
        // 装备星升预览请求
        void ReqStarPreviewEquip(ItemPos mainItem);
        // 打开装备升星界面
        void ReqOpenEquipUpgradeWnd(int iSlot);
        // 打开装备升星界面(宝石镶嵌)
        void ReqOpenEquipUpgradeForStoneInlaid(int equipSlot);
        // 装备拆解请求
        void ReqDismantleEquip(ItemPos equipItem, ulong ullGID);
        // 高级合成请求
        void ReqComposeItem(uint composeId, int bindStatus);
        // 道具全合成
        void ReqComposeItemAll(uint composeId, int bindStatus);
        // 装备精炼请求
        void ReqPropRefine(int iBag, int iSlot, ulong ullEquipGID, int index, int iMaterialItemNo);
        // 两个同类型宝石融合请求
        void ReqFuseStone(int bag0, int slot0, ulong gid0, int bag1, int slot1, ulong gid1);
        // 装备转移请求
        void ReqEquipTransfer(IconBox srcEquip, IconBox destEquip, IconBox material, bool isMoveStar, bool isMoveStone,bool usebaodifu);
        /// <summary>
        /// ReqEquipTransfer takes its items as IconBox instances plus move and baodifu flags, while
        /// this getter keys transfer config by star level and TransferType.
        /// </summary>
        EquipTransfer GetEquipTransfer(int starLv, TransferType tType);
        // 获取道具合成配置
        ClientItemComposition GetClientItemComposition(uint configId);
        // 铭匠刷新请求
        void ReqRefMingJiang(ItemPos equipItem, ulong ullEquipGID, uint uiMatID);
        // 铭匠保存请求
        void ReqSaveMingJiang(ItemPos equipItem, byte bType, ulong ullEquipGID);
        // 兑换血纹请求
        void ReqExchangeBloodWen(int itemID);
        // 血纹培养
        void ReqFosterBloodWen(ulong GID, int times);
        // 获取配置中的全部血纹等级
        List<int> GetBloodWenLevels();
        // 根据Prop计算血纹战斗力	
        int GetBloodWenFightValueByID(GamePropsEquip prop);
        // 计算血纹总体战斗力
        int GetMyBloodWenFightValue();
        // 获取血纹培养配置
        C_BloodWenFosterConf GetBloodWenFosterConf();
        //获取等级与血纹点关系
        int GetBloodWenConvert(int ID, bool isFromClient = true);
        //获取血纹列表
        List<C_BloodWenItemConf> GetBloodWenItemList();
        // 计算血纹状态(外部调用时在任意位置都可调用, 并不只是英雄面板上的, true可以闪, false停止闪)
        void CalcBloodWenState();
        //铭匠
        int GetEquipMingJiangCost(int iMatID);
        /// <summary>
        /// Takes the item position and equipment GID together, the pairing used by the other
        /// requests here, plus the baodifu flag also taken by ReqEquipTransfer.
        /// </summary>
        void ReqUpgradeEquipment(ItemPos equipItem, ulong ullEquipGID, bool usebaodifu);
        /// <summary>
        /// Returns the upgrade config for a given equipment object rather than for an ID.
        /// </summary>
        bralevan.EquipUpgradeConf GetEquipmentUpgradeConf(GamePropsEquip equip);
        /// <summary>
        /// Both optional flags default to false, so a call with only equip and eType passes false
        /// for bUpgradeOrange and bSelToPurple.
        /// </summary>
        bralevan.EquipComposeWithSpar GetEquipComposeWithSparConf(GamePropsEquip equip, eEquipHeChengShowType eType, bool bUpgradeOrange = false, bool bSelToPurple = false);
        /// <summary>
        /// The limit depends only on whether the equipment is ride equipment, not on a particular
        /// item.
        /// </summary>
        int GetEquipmentUpgradeLimitLevel(bool bIsRideEquip);
        GamePropsEquip GetTenLevelUpEquip(GamePropsEquip equip);
        GamePropsEquip GetClientLocalEquip(GamePropsEquip equip);
        /// <summary>
        /// Returns the resulting level as an int, where GetTenLevelUpEquip above returns a whole
        /// GamePropsEquip.
        /// </summary>
        int GetEquipLevelUpResultLevel(GamePropsEquip equip);
        /// <summary>
        /// The caller supplies two Transforms, one for showing the number and one for the pool.
        /// </summary>
        void ShowFightPower(int iFightValue, Transform tranShowNum, Transform tranPool);
        /// <summary>
        /// Keyed by a byte ID, so at most 256 distinct materials can be addressed.
        /// </summary>
        PropMaterialMeta GetPropMaterialMeta(byte id);

        // 颜色和品质转换为连续编码
        int ConverQuality(int equipColor, int equipQuality);
        // 获取最高等级橙色装备的id
        uint GetOrangeEquipMaxQuality();
        // 能否合成橙色装备
        bool CanComposeOrangeEquip(int equipLevel);

        /// <summary>
        /// Compares two color and quality pairs passed as separate ints, first pair then second.
        /// ConverQuality above turns one such pair into a single int.
        /// </summary>
        int CompareEquipColorAndQuality(int color0, int quality0, int color1, int quality1);
    }
}
