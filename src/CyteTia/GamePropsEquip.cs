/*
 * An equipment item built on GameProps. BuildGameProps fills it from a server CSItemInfo: it takes
 * the fight power and the per-operation counters from the equip detail, and it fetches the static
 * config record from GamePropsSys by item number, or makes a placeholder named after that number
 * when none exists. It also clones the base attribute block and, whenever their exist flags equal
 * 1, the random, star, refine, MingJiang and stone blocks. Most overridden properties read through
 * m_kEquipBaseInfo, so they expect BuildGameProps to have set it first.
 */
using System;
using pelnelix;
using net;
using CyteTia.Framework;
// 游戏道具子类 - 装备道具

namespace CyteTia
{
    public class GamePropsEquip : GameProps
    {
        /// <summary>
        /// Taken from dwFightPower in BuildGameProps; when the item has no equip detail it is left
        /// as it was.
        /// </summary>
        public int m_iFightPower;

        /// <summary>
        /// The config record behind the name, atlas, level, price and wear position getters. Apart
        /// from PropsTypeString, those getters use it without a null check.
        /// </summary>
        public ClientEquipBaseInfo m_kEquipBaseInfo;

        public CSEquipBaseAttr m_kEquipBaseAttr;

        public CSEquipRandAttr m_kEquipRandAttr;

        public CSEquipAddStarAttr m_kCSEquipAddStarAttr;

        public CSEquipMingJiangAttr m_kEquipMingJiangAttr;

        public CSEquipStoneAttr m_kEquipStoneAttr;

        public CSEquipRefineAttr m_propRefineAttr;

        public GamePropsEquip() :
            base()
        {
            // Tags the instance as equipment so that code working through the base type can tell
            // it apart.
            m_enmGamePropsType = EnmItemType.ITEM_TYPE_EQUIP;
        }

		/// <summary>
		/// Indexed directly by WearPos. Entry 0 is empty, so positions 1 to 12 map to the twelve
		/// labels at indices 1 to 12.
		/// </summary>
		static string[] EquipPosNameList = new string[]{
			string.Empty,
			"項鍊",
			"武器",
			"戒指",
			"手套",
			"頭盔",
			"副手",
			"衣服",
			"褲子",
			"鞋子",
			"時裝",
			"血紋",
            "玉佩"
		};

        /// <summary>
        /// Indexed by WearPos minus (iRideWearPosStart + 1). With a start of 29, positions 30 to 35
        /// map to entries 0 to 5.
        /// </summary>
        static string[] RideEquipPosNameList = new string[]{
            "馬鞍",
            "馬鐙",
            "馬蹄",
            "馬鞭",
            "韁繩",
            "時裝"
        };

        /// <summary>
        /// Ride positions begin one past this value, and PropsTypeString subtracts it to find the
        /// ride label index.
        /// </summary>
        static int iRideWearPosStart = 29;

        /// <summary>
        /// This counter and the five below it return values copied in BuildGameProps from iOpTimes,
        /// iUpgradeTimes, iMJRefreshTimes, iStarTimes, iComposeTimes and iLingYuanValue. They read
        /// 0 until an item carrying equip detail has been built.
        /// </summary>
        public int RefineUseTime
        {
            get
            {
				return m_iRefineUseTime;
            }
        }

        public int UpgradeUseTime
        {
            get
            {
                return m_iUpgradeUseTime;
            }
        }

        public int MJUseTime
        {
            get
            {                
                return m_iMJUseTime;
            }
        }

        public int StarUseTime
        {
            get
            {
                return m_iStarUseTime;
            }
        }

        public int HeChengUseTime
        {
            get
            {
                return m_iHeChengUseTime;
            }
        }

        public int LingYuanValue
        {
            get
            {
                return m_iLingYuanValue;
            }
        }

        private int m_iRefineUseTime = 0;
        private int m_iUpgradeUseTime = 0;
        private int m_iMJUseTime = 0;
        private int m_iStarUseTime = 0;
        private int m_iHeChengUseTime = 0;
        private int m_iLingYuanValue = 0;


        public int FightPower
        {
            get
            {
                return m_iFightPower;
            }
        }

        public byte LevelSec
        {
            get
            {
                // Rounds up to the next multiple of 10 strictly above the level, using integer
                // division. Level 35 gives (3+1)*10 = 40, level 40 gives 50, and level 0 gives 10.
                // In the default unchecked context, results above 255 wrap when cast to byte:
                // level 250 gives 260, which becomes 4.
                return (byte)((PropsUseLevel / 10 + 1) * 10);
            }
        }

        public byte EquipType
        {
            get
            {
                return m_kEquipBaseInfo.Type;
            }
        }

        public byte Gender
        {
            get
            {
                return m_kEquipBaseInfo.Gender;
            }
        }

        public int Para
        {
            get
            {
                return m_kEquipBaseInfo.Para;
            }
        }

        /// <summary>
        /// This override and the name, atlas, description and level overrides below simply return
        /// fields of the config record.
        /// </summary>
        public override string PropsName
        {
            get
            {
                return m_kEquipBaseInfo.EquipName;
            }
        }

        public override string PropsImgAtlas
        {
            get
            {
                return m_kEquipBaseInfo.ResAtlas;
            }
        }

        public override string PropsImgAtlasKey
        {
            get
            {
                return m_kEquipBaseInfo.ResKey;
            }
        }

        public override string PropsDesc
        {
            get
            {
                return m_kEquipBaseInfo.Describe;
            }
        }

        public override int PropsUseLevel
        {
            get
            {
                return m_kEquipBaseInfo.Level;
            }
        }

        public override string PropsSellMoneyDesc
        {
            get
            {
                // Formats the corrected sell price from PropsSellMoney as a silver amount text.
                return TextUtility.GetSilverStr(PropsSellMoney);
            }
        }

        public override byte SellType
        {
            get { return m_kEquipBaseInfo.MoneyType; }
        }

        public override byte ConsignmentType
        {
            // Every equipment item reports consignment type 0, unlike goods, which read theirs
            // from config.
            get { return 0; }
        }

        public override int PropsSellMoney
        {
            get 
            {
                // The config Price passes through the base class's GetCorrPrice before it is shown
                // or used.
                return GetCorrPrice(m_kEquipBaseInfo.Price);
            }
        }

        public override bool CanUseProps
        {
            get 
            {
                // Equipment always counts as usable, and its cooldown type below is always 0.
                return true;
            }
        }

        public override int CooldownType
        {
            get 
            {
                return 0;
            }
        }

        public override string PropsTypeString
        {
            get 
            {
                // WearPos 1 to 12 reads the main table. WearPos 30 to 35 (above 29 and below
                // 29+6+1 = 36) reads the ride table, where 31 gives index 1. Any other value, such
                // as 0, 13 to 29, or 36 and above, returns the number followed by a fixed error
                // text, and a null config returns an empty string. The placeholder built for an
                // unknown item has WearPos 0, so it lands in that error text.
                if (m_kEquipBaseInfo != null && m_kEquipBaseInfo.WearPos > 0 && m_kEquipBaseInfo.WearPos < EquipPosNameList.Length)
                    return EquipPosNameList[m_kEquipBaseInfo.WearPos];
                else if (m_kEquipBaseInfo != null && m_kEquipBaseInfo.WearPos > iRideWearPosStart && m_kEquipBaseInfo.WearPos < iRideWearPosStart + RideEquipPosNameList.Length + 1)
                    return RideEquipPosNameList[m_kEquipBaseInfo.WearPos - iRideWearPosStart - 1];
                else
                    return m_kEquipBaseInfo != null ? m_kEquipBaseInfo.WearPos + "非法裝備位，請策劃檢查 裝備配置表.xls-裝備基本資訊 裝備位置值，只能是1-12" : string.Empty;
            }
        }

        public int wearPos
        {
            get
            {
                return m_kEquipBaseInfo.WearPos;
            }
        }

		public string EquipModel
		{
			get { return m_kEquipBaseInfo.ResModel; }
		}        
       
        public bool IsWeapon
        {
            // These checks compare WearPos with single enum values; note that the weapon and
            // clothes checks use EnmEquipPos while the others use EquipPos.
            get { return m_kEquipBaseInfo.WearPos == (int)EnmEquipPos.EQUIP_POS_WEAPON; }
		}
		
		public bool IsCloth
		{
			get { return m_kEquipBaseInfo.WearPos == (int)EnmEquipPos.EQUIP_POS_CLOTHES; }
		}
		
		public bool IsFashionCloth
		{
			get { return m_kEquipBaseInfo.WearPos == (int)EquipPos.EQUIP_POS_SKIN; }
		}

		public bool IsBloodWen
		{
			get { return m_kEquipBaseInfo.WearPos == (int)EquipPos.EQUIP_POS_BLOOD; }
		}

        public bool IsRideEquip
        {
            get 
            { 
                // The ride range is inclusive on both ends, from EQUIP_POS_RIDE_SADDLE to
                // EQUIP_POS_RIDE_QIAN_NENG_4; the upper bound is written as "not greater than".
                return m_kEquipBaseInfo.WearPos >= (int)EquipPos.EQUIP_POS_RIDE_SADDLE &&
                    !(m_kEquipBaseInfo.WearPos > (int)EquipPos.EQUIP_POS_RIDE_QIAN_NENG_4);
            }
        }

        public bool IsRideFashionCloth
        {
            get { return m_kEquipBaseInfo.WearPos == (int)EquipPos.EQUIP_POS_RIDE_SKIN; }
        }

        public bool IsRideQianNeng
        {
            get 
            { 
                // A sub-range of the ride range, from QIAN_NENG_1 to QIAN_NENG_4 inclusive.
                return m_kEquipBaseInfo.WearPos >= (int)EquipPos.EQUIP_POS_RIDE_QIAN_NENG_1 &&
                    !(m_kEquipBaseInfo.WearPos > (int)EquipPos.EQUIP_POS_RIDE_QIAN_NENG_4);
            }
        }

        public long MinPhysicAttack
        {
            get
            {
                // Scans only the first bAttrNum entries of astAttr and returns the iValue of the
                // first entry with the matching attribute id. It returns 0 when there is no match
                // or no base block. The three getters below work the same way with other ids.
                if (m_kEquipBaseAttr != null)
                {
                    for (int i = 0; i < m_kEquipBaseAttr.bAttrNum; ++i)
                    {
                        if (m_kEquipBaseAttr.astAttr[i].iAttrId == (int)AttrPropIndex.ROLE_PROP_PHYSIC_ATTACK_MIN)
                        {
                            return m_kEquipBaseAttr.astAttr[i].iValue;
                        }
                    }
                }
                return 0;
            }
        }

        public long MaxPhysicAttack
        {
            get
            {
                // The same scan as above, for the maximum physical attack id.
                if (m_kEquipBaseAttr != null)
                {
                    for (int i = 0; i < m_kEquipBaseAttr.bAttrNum; ++i)
                    {
                        if (m_kEquipBaseAttr.astAttr[i].iAttrId == (int)AttrPropIndex.ROLE_PROP_PHYSIC_ATTACK_MAX)
                        {
                            return m_kEquipBaseAttr.astAttr[i].iValue;
                        }
                    }
                }
                return 0;
            }
        }

        public long MinMagicAttack
        {
            get
            {
                // The same scan, for the minimum magic attack id.
                if (m_kEquipBaseAttr != null)
                {
                    for (int i = 0; i < m_kEquipBaseAttr.bAttrNum; ++i)
                    {
                        if (m_kEquipBaseAttr.astAttr[i].iAttrId == (int)AttrPropIndex.ROLE_PROP_MAGIC_ATTACK_MIN)
                        {
                            return m_kEquipBaseAttr.astAttr[i].iValue;
                        }
                    }
                }
                return 0;
            }
        }        

        public long MaxMagicAttack
        {
            get
            {
                // The same scan, for the maximum magic attack id.
                if (m_kEquipBaseAttr != null)
                {
                    for (int i = 0; i < m_kEquipBaseAttr.bAttrNum; ++i)
                    {
                        if (m_kEquipBaseAttr.astAttr[i].iAttrId == (int)AttrPropIndex.ROLE_PROP_MAGIC_ATTACK_MAX)
                        {
                            return m_kEquipBaseAttr.astAttr[i].iValue;
                        }
                    }
                }
                return 0;
            }
        }

        public override void BuildGameProps(CSItemInfo kCSItemInfo)
        {
            // A null item returns before the base class runs, so earlier state is kept as it was.
            if (kCSItemInfo == null)
            {
                return;
            }

            // The base fills the shared item fields first; later steps rely on it, for example on
            // ItemConfigID in the BloodWen branch.
            base.BuildGameProps(kCSItemInfo);
            if (kCSItemInfo.stDataDetail != null && kCSItemInfo.stDataDetail.stEquipDataDetail != null)
            {
                m_iFightPower = kCSItemInfo.stDataDetail.stEquipDataDetail.dwFightPower;
            }

            
            IGamePropsSys kGamePropsSys = Singleton<GamePropsSys>.Instance;
            if (kGamePropsSys != null)
            {
                // When GamePropsSys has no instance, this lookup is skipped and m_kEquipBaseInfo
                // keeps its previous value.
                m_kEquipBaseInfo = kGamePropsSys.GetPropsEquipBaseAttrByItemID(kCSItemInfo.dwItemNo);
                if (null == m_kEquipBaseInfo)
                {
                    // The placeholder has only a name; its level, price and WearPos are all 0.
                    m_kEquipBaseInfo = new ClientEquipBaseInfo();
                    m_kEquipBaseInfo.EquipName = "未配置裝備 ID =" + kCSItemInfo.dwItemNo.ToString();
                }
               

            }

            if (kCSItemInfo.stDataDetail != null && kCSItemInfo.stDataDetail.stEquipDataDetail != null)
            {
                // The base block is cloned for every item with equip detail. The other blocks are
                // cloned only when their exist byte equals exactly 1.
                PropsDataCloneHelper.CloneCSEquipBaseAttr(ref m_kEquipBaseAttr, ref kCSItemInfo.stDataDetail.stEquipDataDetail.stBaseAttr);
                if (kCSItemInfo.stDataDetail.stEquipDataDetail.bRandAttrExist == 1)
                {
                    PropsDataCloneHelper.CloneCSEquipRandAttr(ref m_kEquipRandAttr, ref kCSItemInfo.stDataDetail.stEquipDataDetail.stRandAttr);
                }

                if (kCSItemInfo.stDataDetail.stEquipDataDetail.bAddStarAttrExist == 1)
                {
                    // Only a star block with at least one attribute and a current star above 0
                    // clears the original flag. Nothing in this method sets the flag back to true.
                    if (kCSItemInfo.stDataDetail.stEquipDataDetail.stAddStarAttr.bAttrNum > 0
                        && kCSItemInfo.stDataDetail.stEquipDataDetail.stAddStarAttr.bCurrStar > 0)
                    {
                        this.m_IsOriginalItem = false;
                    }

                    // The star block is cloned even when the check above leaves the flag
                    // untouched.
                    PropsDataCloneHelper.CloneCSEquipAddStarAttr(ref m_kCSEquipAddStarAttr, ref kCSItemInfo.stDataDetail.stEquipDataDetail.stAddStarAttr);
                }

                if (kCSItemInfo.stDataDetail.stEquipDataDetail.bRefineAttrExist == 1)
                {
                    PropsDataCloneHelper.CloneCSEquipRefineAttr(ref m_propRefineAttr, ref kCSItemInfo.stDataDetail.stEquipDataDetail.stRefineAttr);
                }

                m_iRefineUseTime = kCSItemInfo.stDataDetail.stEquipDataDetail.iOpTimes;
                m_iUpgradeUseTime = kCSItemInfo.stDataDetail.stEquipDataDetail.iUpgradeTimes;
                m_iMJUseTime = kCSItemInfo.stDataDetail.stEquipDataDetail.iMJRefreshTimes;
                m_iStarUseTime = kCSItemInfo.stDataDetail.stEquipDataDetail.iStarTimes;
                m_iHeChengUseTime = kCSItemInfo.stDataDetail.stEquipDataDetail.iComposeTimes;
                m_iLingYuanValue = kCSItemInfo.stDataDetail.stEquipDataDetail.iLingYuanValue;

                if (kCSItemInfo.stDataDetail.stEquipDataDetail.bMingJiangAttrExist == 1)
                {
                    PropsDataCloneHelper.CloneCSEquipMingJiangAttr(ref m_kEquipMingJiangAttr, ref kCSItemInfo.stDataDetail.stEquipDataDetail.stMingJiangAttr);
                }
                
                if (kCSItemInfo.stDataDetail.stEquipDataDetail.bStoneAttrExist == 1)
                {
                    // Any set stone, meaning bStoneNum above 0, marks the item as no longer
                    // original.
                    if (kCSItemInfo.stDataDetail.stEquipDataDetail.stStoneAttr.bStoneNum > 0)
                    {
                        this.m_IsOriginalItem = false;
                    }
                    PropsDataCloneHelper.CloneCSEquipStoneAttr(ref m_kEquipStoneAttr, ref kCSItemInfo.stDataDetail.stEquipDataDetail.stStoneAttr);
                }

                // 是否已经迁移过
                if (kCSItemInfo.stDataDetail.stEquipDataDetail.stAddStarAttr.bStarBeforeMove > 0)
                {
                    // Reads bStarBeforeMove even when bAddStarAttrExist is not 1, and any positive
                    // value counts.
                    this.m_StarIsMoved = true;
                }
                else
                {
                    this.m_StarIsMoved = false;
                }
            }

            // 血纹，读取颜色信息
            if (IsBloodWen)
            {
                // Runs whether or not equip detail was present. Color is overwritten only when a
                // BloodWen item config exists for ItemConfigID; its value is cast to byte.
                var equipSys = Singleton<EquipmentSys>.Instance;
                if (null != equipSys)
                {
                    pelnelix.C_BloodWenItemConf kItemConf = Singleton<EquipmentSys>.Instance.GetBloodWenItemByID((int)ItemConfigID);
                    if (kItemConf != null)
                    {
                        Color = (byte)kItemConf.Color;
                    }
                }
            }
        }
    }
}
