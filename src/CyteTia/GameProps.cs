/*
 * Turns server item records into client item objects and deep-copies the nested detail records
 * they carry. GamePropsItem.BuildGameProps first fills the shared fields through
 * GameProps.BuildGameProps. It then fetches table base info from the props service and clones the
 * goods detail through PropsDataCloneHelper. Each clone helper returns on a null source, allocates
 * a fresh target, copies scalars, and copies arrays capped at the smaller of the stated count and
 * the real length. Most GamePropsItem properties read the table base info without a null check, so
 * BuildGameProps must have run before they are used.
 */
#define YLM_LOG_ERROR_ON
using System;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Static deep-copy helpers. In every method the ref target stSrc or stSrcArray is replaced
    /// with a new object and stDes or stDesArray is only read, so the caller's old target is
    /// swapped out rather than updated in place.
    /// </summary>
    internal class PropsDataCloneHelper
    {
        public PropsDataCloneHelper()
        {
        }

        /// <summary>
        /// 克隆CSAttrPairInfo数组
        /// </summary>
        /// <param name="stSrcArray">克隆【到】数组</param>
        /// <param name="stDesArray">克隆【从】数组</param>
        /// <param name="iDesNum">克隆【从】数组数量</param>
        /// <returns>克隆个数</returns>
        public static int CloneCSAttrPairInfoArray(
            ref net.CSAttrPairInfo[] stSrcArray,
            ref net.CSAttrPairInfo[] stDesArray,
            int iDesNum
            )
        {
            // A null source array returns 0 and leaves the target reference holding whatever it
            // held before.
            if (stDesArray == null) { return 0; }
            int iRealNum = 0;
            // A zero or negative count also leaves the target untouched and returns 0, so callers
            // that store the result as a length get 0.
            if (iDesNum > 0)
            {
                //克隆个数为：最小数组长度和数量的最小值
                iRealNum = stDesArray.Length <= iDesNum ? stDesArray.Length : iDesNum;
                // Copies min(length, count). A source of length 5 with count 3 gives a 3-element
                // target; length 2 with count 8 gives 2, so an oversized count never indexes past
                // the source array.
                stSrcArray = new net.CSAttrPairInfo[iRealNum];
                for (int i = 0; i < iRealNum; ++i)
                {
                    //克隆结构，通过值来复制
                    CloneCSAttrPairInfo(ref stSrcArray[i], ref stDesArray[i]);
                }
            }
            // The result is the number actually copied. The equip-attribute clones cast it to byte
            // as their new bAttrNum, which fits because it never exceeds the byte count they pass
            // in.
            return iRealNum;
        }

        /// <summary>
        /// 克隆CSAttrPairInfo
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSAttrPairInfo(
            ref net.CSAttrPairInfo stSrc,
            ref net.CSAttrPairInfo stDes
            )
        {
            // With a null source the target is left as it was; for an element of a freshly
            // allocated array that means the slot stays null.
            if (stDes == null) { return; }
            // A new object is made on each call, so the copy shares no reference with the source
            // and later edits to one do not show in the other.
            stSrc = new net.CSAttrPairInfo();
            stSrc.iAttrId = stDes.iAttrId;
            stSrc.iValue = stDes.iValue;
        }

        /// <summary>
        /// 克隆CSRideMedalAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSRideMedalAttr(
            ref net.CSRideMedalAttr stSrc,
            ref net.CSRideMedalAttr stDes
            )
        {
            if (stDes == null) { return; }
            // Every field copied below is assigned directly from the source, field by field.
            stSrc = new net.CSRideMedalAttr();
            stSrc.iRideID = stDes.iRideID;
            stSrc.bGender = stDes.bGender;
            stSrc.iBornStrength = stDes.iBornStrength;
            stSrc.iBornAgility = stDes.iBornAgility;
            stSrc.iBornIntelligence = stDes.iBornIntelligence;
            stSrc.iBornSpirit = stDes.iBornSpirit;
            stSrc.iBornPhysique = stDes.iBornPhysique;
            stSrc.iStrengthAddition = stDes.iStrengthAddition;
            stSrc.iAgilityAddition = stDes.iAgilityAddition;
            stSrc.iIntelligenceAddition = stDes.iIntelligenceAddition;
            stSrc.iSpiritAddition = stDes.iSpiritAddition;
            stSrc.iPhysiqueAddition = stDes.iPhysiqueAddition;
            stSrc.bGrowthStarLevel = stDes.bGrowthStarLevel;
        }

        /// <summary>
        /// 克隆CSEngageRingAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEngageRingAttr(
            ref net.CSEngageRingAttr stSrc,
            ref net.CSEngageRingAttr stDes
            )
        {
            if (stDes == null) { return; }
            stSrc = new net.CSEngageRingAttr();
            // bNameCnt is copied first because it also sizes the row array allocated below.
            stSrc.bNameCnt = stDes.bNameCnt;
            //处理子节点数组
            stSrc.aszMemberName = new byte[stDes.bNameCnt][];
            // Rows are counted from bNameCnt, not from the source array's length, and each row has
            // the fixed LENGTH_aszMemberName size. The source must therefore hold at least that
            // many rows and bytes per row for these loops to stay in range.
            for (int i = 0; i < stDes.bNameCnt; ++i )
            {
                stSrc.aszMemberName[i] = new byte[net.CSEngageRingAttr.LENGTH_aszMemberName];
                for (int j = 0; j < net.CSEngageRingAttr.LENGTH_aszMemberName; ++j )
                {
                    // Copying byte by byte gives each name row its own buffer instead of sharing
                    // the source's byte arrays.
                    stSrc.aszMemberName[i][j] = stDes.aszMemberName[i][j];
                }
            }
        }

        /// <summary>
        /// 克隆CSGoodsDataDetail
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSGoodsDataDetail(
            ref net.CSGoodsDataDetail stSrc,
            ref net.CSGoodsDataDetail stDes
            )
        {
            if (stDes == null) { return; }
            stSrc = new net.CSGoodsDataDetail();
            stSrc.iReserve = stDes.iReserve;
            // Nested records go through their own clone methods. A null ride medal or engage ring
            // in the source leaves the matching field as the new object's constructor set it.
            CloneCSRideMedalAttr(ref stSrc.stRideMedalAttr, ref stDes.stRideMedalAttr);
            CloneCSEngageRingAttr(ref stSrc.stEngageRingAttr, ref stDes.stEngageRingAttr);
        }

        /// <summary>
        /// 克隆CSGoodsDetail
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSGoodsDetail(
            ref net.CSGoodsDetail stSrc,
            ref net.CSGoodsDetail stDes
            )
        {
            if (stDes == null) { return; }
            stSrc = new net.CSGoodsDetail();
            // chSelectType is copied with the detail. PropsDesc later checks it for the value 2
            // before it reads the engage ring names.
            stSrc.chSelectType = stDes.chSelectType;
            CloneCSGoodsDataDetail(ref stSrc.stDataDetail, ref stDes.stDataDetail);
        }

        /// <summary>
        /// 克隆CSEquipBaseAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEquipBaseAttr(
            ref net.CSEquipBaseAttr stSrc,
            ref net.CSEquipBaseAttr stDes
            )
        {
            if (stDes == null) { return; }
            // bAttrNum is set from the count actually copied, so it matches the new astAttr length
            // even when the source's count and array length differ. When nothing is copied,
            // astAttr stays as the constructor set it.
            stSrc = new net.CSEquipBaseAttr();
            //结构数组
            stSrc.bAttrNum = (byte)CloneCSAttrPairInfoArray(ref stSrc.astAttr, ref stDes.astAttr, stDes.bAttrNum);
        }

        /// <summary>
        /// 克隆CSEquipRandAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEquipRandAttr(
            ref net.CSEquipRandAttr stSrc,
            ref net.CSEquipRandAttr stDes
            )
        {
            if (stDes == null) { return; }
            // Same pattern as the base attributes: bAttrNum takes the number of pairs really
            // cloned.
            stSrc = new net.CSEquipRandAttr();
            //结构数组
            stSrc.bAttrNum = (byte)CloneCSAttrPairInfoArray(ref stSrc.astAttr, ref stDes.astAttr, stDes.bAttrNum);
        }

        /// <summary>
        /// 克隆CSEquipMingJiangAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEquipMingJiangAttr(
            ref net.CSEquipMingJiangAttr stSrc,
            ref net.CSEquipMingJiangAttr stDes
            )
        {
            if (stDes == null) { return; }
            // stBaseAttr is written through without being allocated here, so this relies on the
            // new object's constructor providing it.
            stSrc = new net.CSEquipMingJiangAttr();
            stSrc.bMingJiangID = stDes.bMingJiangID;
            stSrc.stBaseAttr.bMingJiangColor = stDes.stBaseAttr.bMingJiangColor;
            //结构数组
            stSrc.stBaseAttr.bAttrNum = (byte)CloneCSAttrPairInfoArray(
                    ref stSrc.stBaseAttr.astAttr,
                    ref stDes.stBaseAttr.astAttr,
                    stDes.stBaseAttr.bAttrNum
                );
        }

        /// <summary>
        /// 克隆CSEquipAddStarAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEquipAddStarAttr(
            ref net.CSEquipAddStarAttr stSrc,
            ref net.CSEquipAddStarAttr stDes
            )
        {
            if (stDes == null) { return; }
            stSrc = new net.CSEquipAddStarAttr();
            // The two star counters are plain copies; only the attribute count below is derived
            // from the clone result.
            stSrc.bCurrStar = stDes.bCurrStar;
            stSrc.bStarBeforeMove = stDes.bStarBeforeMove;
            //结构数组
            stSrc.bAttrNum = (byte)CloneCSAttrPairInfoArray(ref stSrc.astAttr, ref stDes.astAttr, stDes.bAttrNum);
        }

        /// <summary>
        /// 克隆CSEquipRefineAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEquipRefineAttr(
            ref net.CSEquipRefineAttr stSrc,
            ref net.CSEquipRefineAttr stDes
            )
        {
            if (stDes == null) { return; }
            // Same capped array copy, with bAttrNum taken from the clone result.
            stSrc = new net.CSEquipRefineAttr();
            //结构数组
            stSrc.bAttrNum = (byte)CloneCSAttrPairInfoArray(ref stSrc.astAttr, ref stDes.astAttr, stDes.bAttrNum);
        }

        /// <summary>
        /// 克隆CSEquipStoneAttr
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEquipStoneAttr(
            ref net.CSEquipStoneAttr stSrc,
            ref net.CSEquipStoneAttr stDes
            )
        {
            if (stDes == null) { return; }
            stSrc = new net.CSEquipStoneAttr();
            stSrc.bHoleNum = stDes.bHoleNum;
            // bStoneNum is copied from the source, not derived. The stone array is cloned using
            // its own full length as the count, so every slot present is copied.
            stSrc.bStoneNum = stDes.bStoneNum;
            //结构数组
            CloneCSEquipDetailArray(ref stSrc.astStone, ref stDes.astStone, stDes.astStone.Length);
        }

        /// <summary>
        /// 克隆CSEquipDetail数组
        /// </summary>
        /// <param name="stSrcArray">克隆【到】数组</param>
        /// <param name="stDesArray">克隆【从】数组</param>
        /// <param name="iDesNum">克隆【从】数组数量</param>
        /// <returns>克隆个数</returns>
        public static int CloneCSEquipDetailArray(
            ref net.CSEquipStoneDetail[] stSrcArray,
            ref net.CSEquipStoneDetail[] stDesArray,
            int iDesNum
            )
        {
            // Same null and count rules as the attribute pair array copy, applied to stone detail
            // records.
            if (stDesArray == null) { return 0; }
            int iRealNum = 0;
            if (iDesNum > 0)
            {
                //克隆个数为：最小数组长度和数量的最小值
                iRealNum = stDesArray.Length <= iDesNum ? stDesArray.Length : iDesNum;
                // A source of length 4 with count 4 yields 4 fresh stone records; a null element
                // in the source leaves a null slot here.
                stSrcArray = new net.CSEquipStoneDetail[iRealNum];
                for (int i = 0; i < iRealNum; ++i)
                {
                    //克隆结构，通过值来复制
                    CloneCSEquipDetail(ref stSrcArray[i], ref stDesArray[i]);
                }
            }
            return iRealNum;
        }

        /// <summary>
        /// 克隆CSEquipDetail
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneCSEquipDetail(
            ref net.CSEquipStoneDetail stSrc,
            ref net.CSEquipStoneDetail stDes
            )
        {
            if (stDes == null) { return; }
            stSrc = new net.CSEquipStoneDetail();
            stSrc.bHoleNo = stDes.bHoleNo;
            // After the hole number and item number, the stone's own attribute pairs are copied
            // through the AttrPairInfo array helper.
            stSrc.dwItemNo = stDes.dwItemNo;
            //结构数组
            stSrc.bAttrNum = (byte)CloneAttrPairInfoArray(ref stSrc.astAttr, ref stDes.astAttr, stDes.bAttrNum);
        }

        /// <summary>
        /// 克隆AttrPairInfo数组
        /// </summary>
        /// <param name="stSrcArray">克隆【到】数组</param>
        /// <param name="stDesArray">克隆【从】数组</param>
        /// <param name="iDesNum">克隆【从】数组数量</param>
        /// <returns>克隆个数</returns>
        public static int CloneAttrPairInfoArray(
            ref net.AttrPairInfo[] stSrcArray,
            ref net.AttrPairInfo[] stDesArray,
            int iDesNum
            )
        {
            // Same capped copy as the CSAttrPairInfo version, but for the AttrPairInfo type whose
            // value field is llValue.
            if (stDesArray == null) { return 0; }
            int iRealNum = 0;
            if (iDesNum > 0)
            {
                //克隆个数为：最小数组长度和数量的最小值
                iRealNum = stDesArray.Length <= iDesNum ? stDesArray.Length : iDesNum;
                stSrcArray = new net.AttrPairInfo[iRealNum];
                for (int i = 0; i < iRealNum; ++i)
                {
                    //克隆结构，通过值来复制
                    CloneAttrPairInfo(ref stSrcArray[i], ref stDesArray[i]);
                }
            }
            return iRealNum;
        }

        /// <summary>
        /// 克隆AttrPairInfo
        /// </summary>
        /// <param name="stSrc">克隆【到】结构</param>
        /// <param name="stDes">克隆【从】结构</param>
        public static void CloneAttrPairInfo(
            ref net.AttrPairInfo stSrc,
            ref net.AttrPairInfo stDes
            )
        {
            if (stDes == null) { return; }
            // A fresh object is made, then the ID and the llValue field are assigned from the
            // source.
            stSrc = new net.AttrPairInfo();
            stSrc.iAttrId = stDes.iAttrId;
            stSrc.llValue = stDes.llValue;
        }
    }
    /// <summary>
    /// Abstract client item. BuildGameProps fills the protected fields from a server record;
    /// subclasses supply name, icon, price, use level and cooldown through the abstract members.
    /// </summary>
    public abstract class GameProps
    {
        protected ulong m_ulPropsID;
        protected uint m_uiItemConfigID;
        protected net.EnmItemType m_enmGamePropsType;
        /// <summary>
        /// Zero means unbound; GetBindStr and BindConfirm treat any other value as bound.
        /// </summary>
        protected byte m_bBindStatus;
        /// <summary>
        /// Read by GetBindStr only while unbound; the values 0, 1 and 2 each select a label.
        /// </summary>
        protected int m_iBindAttr;
        protected int m_iCount;
        protected byte m_bColor;
        protected byte m_bQuality;
        /// <summary>
        /// Nonzero marks a time-limited item (see IsLimitTime).
        /// </summary>
        protected byte m_bLeftTimeType;
        /// <summary>
        /// Filled from the record's iValidSec, converted from int to float.
        /// </summary>
        protected float m_fLeftTimeSec;
        protected bool m_bActive;
        protected Boolean m_IsOriginalItem = true;
        protected Boolean m_StarIsMoved = false;   // 人物装备、坐骑装备是否发生过移星，发生过为true；未发生过为false

        protected GameProps()
        { }

        public ulong PropsID
        {
            get
            {
                return m_ulPropsID;
            }
        }
        /// <summary>
        /// Changing the config ID also changes the results of the ID range checks further down.
        /// </summary>
        public uint ItemConfigID
        {
            set
            {
                m_uiItemConfigID = value;
            }
            get
            {
                return m_uiItemConfigID;
            }
        }
        /// <summary>
        /// Set from the server record's chSelectType in BuildGameProps, which overrides any value a
        /// subclass constructor set.
        /// </summary>
        public net.EnmItemType PropsType
        {
            get
            {
                return m_enmGamePropsType;
            }
        }
        public byte BindStatus
        {
            get
            {
                return m_bBindStatus;
            }
        }
        public int BindAttr
        {
            set
            {
                m_iBindAttr = value;
            }
            get
            {
                return m_iBindAttr;
            }
        }
        public int Count
        {
            set
            {
                m_iCount = value;
            }
            get
            {
                return m_iCount;
            }
        }
        public byte Color
        {
            set
            {
                m_bColor = value;
            }
            get
            {
                return m_bColor;
            }
        }
        public byte Quality
        {
            set
            {
                m_bQuality = value;
            }
            get
            {
                return m_bQuality;
            }
        }
        /// <summary>
        /// True for any nonzero time type, not only one specific value.
        /// </summary>
        public bool IsLimitTime
        {
            get
            {
                return m_bLeftTimeType != 0;
            }
        }
        /// <summary>
        /// Write-only; the value is read back only through IsLimitTime.
        /// </summary>
        public byte LeftTimeType
        {
            set
            {
                m_bLeftTimeType = value;
            }
        }
        public float LeftTime
        {
            set
            {
                m_fLeftTimeSec = value;
            }
            get
            {
                return m_fLeftTimeSec;
            }
        }
        public bool IsAlreadyActive { get { return m_bActive; } }
        public abstract string PropsName { get; }
        public abstract string PropsImgAtlas { get; }
        public abstract string PropsImgAtlasKey { get; }
        public abstract string PropsDesc { get; }
        public abstract string PropsSellMoneyDesc { get; }
        public abstract int PropsSellMoney { get; }
        public abstract byte SellType { get; }
        public abstract byte ConsignmentType { get; }
        public abstract int PropsUseLevel { get; }
        public abstract bool CanUseProps { get; }
        public abstract string PropsTypeString { get;}
        public abstract int CooldownType { get; }
        /// <summary>
        /// 是不是原始创建的物品，
        /// 如果是原始物品，當装备強化界面打开的时候不会播放反复播放强化音效，
        /// 如果是打开装备强化界面之后从包里获得的物品为非原始物品，则获得当前装备的时候，会播放强化音效
        /// </summary>
        public Boolean IsOriginalItem
        {
            get {
                return this.m_IsOriginalItem;
            }
        }

        public Boolean StarIsMoved { // 人物装备、坐骑装备是否发生过移星
            get
            {
                return m_StarIsMoved;
            }
        }

        /// <summary>
        /// The base class never reports a cooldown; GamePropsItem overrides this with a service
        /// query.
        /// </summary>
        public virtual bool IsCoolingdown(int cdType)
        {
            return false;
        }

        /// <summary>
        /// These are fixed config ID tests: the range bounds are inclusive, so 110574, 110575 and
        /// 110576 all match, along with the two single IDs listed.
        /// </summary>
        public bool IsMingJiangRefreshProps()
        {
            return
                   (m_uiItemConfigID >= 110574u
                   && m_uiItemConfigID <= 110576u)
                   || m_uiItemConfigID == 1108112u
                   || m_uiItemConfigID == 1108113u;
        }

        // 是否是人物装备的移星道具
        public Boolean IsHeroEquipStarTranItem()
        {
            // Inclusive bounds cover 16 IDs, from 110911 to 110926.
            return m_uiItemConfigID >= 110911 && m_uiItemConfigID <= 110926;
        }

        // 是否是坐骑装备的移星道具
        public Boolean IsRideEquipStarTranItem()
        {
            // Also 16 IDs. This range begins right after the hero range, so no ID can pass both
            // checks.
            return m_uiItemConfigID >= 110927 && m_uiItemConfigID <= 110942;
        }

        // 是否是移星道具
        public Boolean IsEquipStarTranItem()
        {
            return IsHeroEquipStarTranItem() || IsRideEquipStarTranItem();
        }

        /// <summary>
        /// Same effect as writing the field directly; BindStatus itself has no setter.
        /// </summary>
        public void SetBindStatus(byte status)
        {
            m_bBindStatus = status;
        }
        public void SetBindAttr(int attr)
        {
            m_iBindAttr = attr;
        }

        /// <summary>
        /// Scales a price by the quality correction table row keyed by this item's Color and
        /// Quality. CorrValue is in units of 1/10000.
        /// </summary>
        public int GetCorrPrice(int basePrice)
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            // If no row matches, the base price is returned unchanged.
            pelnelix.QualityCorrection qualityCorrection = dataCenter.GetTableDataEx<pelnelix.QualityCorrection>(this.Color, this.Quality);
            if (qualityCorrection != null)
            {
                // For example, basePrice 200 with CorrValue 5000 gives 200 × 0.5 = 100. The cast
                // truncates toward zero.
                int result = (int)(basePrice * (qualityCorrection.CorrValue / 10000f));
                // Any result of zero or below is raised to 1. For example, basePrice 1 with
                // CorrValue 5000 gives 0.5, which truncates to 0 and so becomes 1.
                if (result <= 0)
                    result = 1;
                return result;
            }
            return basePrice;
        }

        public virtual void BuildGameProps(net.CSItemInfo kCSItemInfo)
        {
            // A null record returns early and leaves every field as it was, so a reused object
            // keeps its previous item's data.
            if (kCSItemInfo == null)
            {
                return;
            }
            m_ulPropsID = kCSItemInfo.ullItemGID;
            m_uiItemConfigID = kCSItemInfo.dwItemNo;
            m_enmGamePropsType = (net.EnmItemType)kCSItemInfo.chSelectType;
            m_iCount = kCSItemInfo.iCount;
            m_bBindStatus = kCSItemInfo.bBindStatus;
            m_iBindAttr = kCSItemInfo.iBindAttr;
            m_bColor = kCSItemInfo.bColor;
            m_bQuality = kCSItemInfo.bQuality;
            m_bLeftTimeType = kCSItemInfo.bTimeSpanType;
            m_fLeftTimeSec = kCSItemInfo.iValidSec;
            // Any nonzero byte counts as active.
            m_bActive = kCSItemInfo.bActive != 0; 
        }

        //包裹界面道具的绑定标签
        public string GetBindStr()
        {
            // When unbound and m_iBindAttr is not 0, 1 or 2, the empty string is returned, so the
            // bag view shows no label.
            string bindString = string.Empty;

            if (m_bBindStatus == 0)
            {
                switch (m_iBindAttr)
                {
                    case 0:
                        {
                            bindString = "獲得後綁定";
                        }
                        break;
                    case 1:
                        {
                            bindString = "未綁定";
                        }
                        break;
                    case 2:
                        {
                            bindString = "使用後綁定";
                        }
                        break;
                }
            }
            else
            {
                // Any nonzero bind status shows the same bound label, whatever m_iBindAttr holds.
                bindString = "綁定"; 
            }

            return bindString;
        }

        //绑定物品确认
        public static bool BindConfirm(GameProps[] props, bool showTips = false, MessageboxCallBack okCallBack = null, MessageboxCallBack cancelCallBack = null)
        {
            // Returns true when the items do not all share the bound or unbound state of the first
            // one.
            bool bindMismatch = false;
            bool firstBound = false;
            // Fewer than two items cannot mismatch, so false is returned without checking
            // anything.
            if (props == null || props.Length < 2)
            {
                return false;
            }

            if (props[0] != null)
            {
                firstBound = (props[0].BindStatus == 0 ? false : true);
            }
            else
            {
                Debug.Error("porps0 is null");
                return false;
            }

            // Each later item is compared with the first. The loop stops at the first mismatch, so
            // a null item after that point is never reached.
            for (int i = 1; i < props.Length; i++)
            {
                if (props[i] != null)
                {
                    if (((props[i].BindStatus == 0 ? false : true)) != firstBound)
                    {
                        bindMismatch = true;
                        break;
                    }
                }
                else
                {
                    // A null item before any mismatch is logged and makes the whole check return
                    // false.
                    Debug.Error("props" + i + "is null");
                    return false;
                }
            }

            if (bindMismatch)
            {
                // The OK/Cancel prompt is shown only when asked for. The return value is the same
                // either way, so callers can test for a mismatch silently.
                if (showTips == true)
                {
                    Singleton<UISys>.Instance.NotifyMessage(
                        ENMMessageBoxType.OK_CANCEL, 
                        ENMGameTextID.TEXTID_BIND_TIP, 
                        true, 
                        okCallBack,
                        null,
                        cancelCallBack,
                        null
                        );
                }
            }

            return bindMismatch;
        }
    }

    /// <summary>
    /// Goods-type item whose display, sale and use data come from the table base info fetched in
    /// BuildGameProps.
    /// </summary>
    public class GamePropsItem : GameProps
    {
        /// <summary>
        /// Null until BuildGameProps runs with the props service available. The properties below
        /// read it without a null check, so they need that call first.
        /// </summary>
        public ClientGoodsBaseInfo m_kGoodsBaseInfo = null;
        /// <summary>
        /// Deep copy of the server's goods detail, made by the clone helper so it does not share
        /// references with the incoming record.
        /// </summary>
        public net.CSGoodsDetail m_kCSGoodsDetail = null;

        public GamePropsItem()
        {
            // Only a starting value: BuildGameProps overwrites it from the record's chSelectType.
            m_enmGamePropsType = net.EnmItemType.ITEM_TYPE_GOODS;
        }

        public bool TimeLimitProps
        {
            get
            {
                return m_kGoodsBaseInfo.ValidTimeType != 0;
            }
        }

        public EnmPropsItemMainType PropsMainType
        {
            get
            {
                return (EnmPropsItemMainType)m_kGoodsBaseInfo.Type;
            }
        }

        public EnmPropsItemSubType PropsSubType
        {
            get
            {
                return (EnmPropsItemSubType)m_kGoodsBaseInfo.SubType;
            }
        }

        public override string PropsName
        {
            get
            {
                return m_kGoodsBaseInfo.ItemName;
            }
        }

        public override string PropsImgAtlas
        {
            get
            {
                return m_kGoodsBaseInfo.ResAtlas;
            }
        }

        public override string PropsImgAtlasKey
        {
            get
            {
                return m_kGoodsBaseInfo.ResKey;
            }
        }

        public override string PropsDesc
        {
            get
            {
                string desText = string.Empty;

                // Ring-style text is used only when the select type is 2 and at least two member
                // names exist; otherwise the table description is shown as it is.
                if (m_kCSGoodsDetail != null
                    && m_kCSGoodsDetail.chSelectType == 2
                    && m_kCSGoodsDetail.stDataDetail != null
                    && m_kCSGoodsDetail.stDataDetail.stEngageRingAttr != null
                    && m_kCSGoodsDetail.stDataDetail.stEngageRingAttr.bNameCnt > 1
                   )
                {
                    // The first two name rows are decoded as UTF-8 and passed in that order as the
                    // two format arguments.
                    string manName = StringUtility.UTF8BytesToString(ref m_kCSGoodsDetail.stDataDetail.stEngageRingAttr.aszMemberName[0]);
                    string womanName = StringUtility.UTF8BytesToString(ref m_kCSGoodsDetail.stDataDetail.stEngageRingAttr.aszMemberName[1]);

                    desText = Singleton<GameTextManager>.Instance.GetGameFormatText(m_kGoodsBaseInfo.Describe, new string[] { manName, womanName});
                }
                else
                {
                    desText = m_kGoodsBaseInfo.Describe;
                }
                return desText;
            }
        }

        public byte IsImportant
        {
            get
            {
                return m_kGoodsBaseInfo.IsImportant;
            }
        }

        public override int PropsUseLevel
        {
            get
            {
                GamePropsSys gamePropsSys = Singleton<GamePropsSys>.Instance;
                // A stone reports its inlay level from the props system; any other item reports
                // its table minimum level.
                if (null != gamePropsSys && gamePropsSys.IsStone(this))
                {
                    return gamePropsSys.GetStoneInlaidLevel(ItemConfigID);
                }
                return m_kGoodsBaseInfo.MinLevel;
            }
        }

        public override string PropsSellMoneyDesc
        {
            get
            {
                return TextUtility.GetSilverStr(PropsSellMoney);
            }
        }

        public override int PropsSellMoney
        {
            get
            {
                return m_kGoodsBaseInfo.Price;
            }
        }

        public override byte SellType
        {
            get
            {
                return m_kGoodsBaseInfo.MoneyType;
            }
        }

        public override byte ConsignmentType
        {
            get
            {
                return m_kGoodsBaseInfo.ConsignmentType;
            }
        }

        public override bool CanUseProps
        {
            get
            {
                // Any nonzero use type marks the item as usable.
                return m_kGoodsBaseInfo.UseType != 0;
            }
        }

        public override string PropsTypeString
        {
            get
            {
                // The hero range is checked first; the ranges do not overlap, so the order does
                // not change the result.
                if (IsHeroEquipStarTranItem())
                {
                    return "人裝移星";
                }
                else if (IsRideEquipStarTranItem())
                {
                    return "馬裝移星";
                }
                else
                {
                    return "物品道具";
                }

            }
        }

        public override int CooldownType
        {
            get
            {
                return m_kGoodsBaseInfo.CoolDownType;
            }
        }

        public override void BuildGameProps(net.CSItemInfo kCSItemInfo)
        {
            // Returns on a null record before the base call, so neither the base fields nor the
            // base info are touched.
            if (kCSItemInfo == null)
            {
                return;
            }
            base.BuildGameProps(kCSItemInfo);

            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                // If the props service is unavailable, m_kGoodsBaseInfo keeps its earlier value,
                // which is null on a fresh object.
                m_kGoodsBaseInfo = gamePropsSys.GetPropsItemBaseAttrByItemID(kCSItemInfo.dwItemNo);

                if (m_kGoodsBaseInfo == null)
                {
                    // An unknown ID gets a placeholder base info whose name includes the numeric
                    // ID, so the properties do not dereference null.
                    m_kGoodsBaseInfo = new ClientGoodsBaseInfo();
                    m_kGoodsBaseInfo.ItemName = "未知的物品 ID =" + kCSItemInfo.dwItemNo.ToString();
                }
            }

            // Overwrites m_kCSGoodsDetail with a fresh copy. If the incoming goods detail is null,
            // the old copy stays.
            PropsDataCloneHelper.CloneCSGoodsDetail(ref m_kCSGoodsDetail, ref kCSItemInfo.stDataDetail.stGoodsDataDetail);

            if (m_kGoodsBaseInfo != null)
            {
                // The table color replaces the color from the server record, so Color and the
                // price correction in GetCorrPrice follow the table value.
                m_bColor = m_kGoodsBaseInfo.Color;
            }


        }

        public override bool IsCoolingdown(int cdType)
        {
            bool coolingDown = false;

            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                // Any remaining cooldown time above zero counts as cooling down; a missing service
                // reports false.
                float remainTime = gamePropsSys.GetCooldownInfoByType(CooldownType);
                if (remainTime > 0)
                {
                    coolingDown = true;
                }
            }

            return coolingDown;
        }

        public int GetFuncID()
        {
            int funcID = 0;

            if (m_kGoodsBaseInfo != null && m_kGoodsBaseInfo.FuncParams != null && m_kGoodsBaseInfo.FuncParams.Length > 0)
            {
                // Only the first function parameter entry is read; with no entries, or a null one,
                // the result is 0.
                pelnelix.FuncParam funcParam = m_kGoodsBaseInfo.FuncParams[0];
                if (funcParam != null)
                {
                    funcID = funcParam.FauncID;
                }
            }

            return funcID;
        }

        public int GetFuncVal()
        {
            int funcVal = 0;

            if (m_kGoodsBaseInfo != null && m_kGoodsBaseInfo.FuncParams != null && m_kGoodsBaseInfo.FuncParams.Length > 0)
            {
                pelnelix.FuncParam funcParam = m_kGoodsBaseInfo.FuncParams[0];
                // The value is the first number of the first function parameter entry, or 0 when
                // either level is missing or empty.
                if (funcParam != null && funcParam.value != null && funcParam.value.Length > 0)
                {
                    funcVal = funcParam.value[0];
                }
            }

            return funcVal;
        }
    }
}
