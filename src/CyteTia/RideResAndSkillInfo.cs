/*
 * Holds plain data about rides: static config per ride and per skill, shared level settings,
 * XiLian cost state, and the full per-ride RideInfo. RideInfo is built either from another
 * player's snapshot or from the player's own server ride record, and the two constructors fill
 * different subsets of fields. DeepCloneFrom copies one RideInfo into another, including a fresh
 * skill array. The query methods read forge counts, breed state and time, color and growth level.
 * CleanTemp and hasTempValue share 999999 as the marker for no pending temp value.
 */
using net;
using CyteTia.Framework;

namespace CyteTia {
    /*坐骑资料信息*/
    public class RideResInfo {
        public uint m_RideID;			///仅仅静态数据坐骑配置索引，真正客户端需要标识坐骑的唯一性
        public string m_strName;    ///坐骑名称
        /// <summary>
        /// Attribute ranges below are stored as Low/High pairs taken directly from static config.
        /// </summary>
        public byte m_LimitLevel;
        public string m_strModelPrefab;  ///预设地址
        public string m_strSkinPath;      ///皮肤地址
        public string m_strMaterialPath;
        public string m_strIconFile;
        public byte Generation;
        public byte Race;
        public byte Color;
        public uint TransferMedalID;
        public ushort Speed;
        public ushort StrengthLow;
        public ushort StrengthHigh;
        public ushort AgilityLow;
        public ushort AgilityHigh;
        public ushort IntelligenceLow;
        public ushort IntelligenceHigh;
        public ushort SpiritLow;
        public ushort SpiritHigh;
        public ushort PhysiqueLow;
        public ushort PhysiqueHigh;
    }

    /*坐骑技能静态信息*/
    public class RideSkillInfo {
        public uint m_SkillID;
        public string m_strSkillName;
        public string m_icon;
        public string m_strSkillDesc;
        public byte m_bySkillLevel;
        public byte m_Color;
    }

    /// <summary>
    /// Shared level and count settings for rides; this is a plain holder with no logic.
    /// </summary>
    public class RideGlobalInfo {
        public int m_iCurMaxRideCOunt;
        public int m_iForgeUnlockLevel;
        public int m_iSkillUnlockLevel;
        public int m_iBreedLevel;
        public int m_iSkillInheritLevel;
        public int m_iRefineInheritLevel;
    }

    /// <summary>
    /// Cost and count fields for one XiLian action. iMaxXiLianCnt has no initializer, so it starts
    /// at 0, and the money type defaults to silver.
    /// </summary>
    public class RideXiLianCfg {
        public int iXiLianItemNO = 0;
        public int iXiLianItemCnt = 0;
        public int iXiLianMoneyCnt = 0;
        public int iCurXiLianCnt = 0;
        public int iMaxXiLianCnt;
        public EnmMoneyType bXiLianMoneyType = EnmMoneyType.ENM_MONEY_TYPE_SILVER;
    }

    /*坐骑玩家拥有的信息，完整的坐骑信息*/
    public class RideInfo {
        public string m_strRideName;
        public ulong ullRideGID;			///坐骑唯一ID
        public int iRideID;	                ///坐骑的配置ID 

        public byte bRace;                 ///坐骑种族
        public byte iCarryLevel;			///坐骑的等级
        public byte iRideLevel;			///坐骑每阶段档次

        public byte bGender;				///坐骑的性别	

        public byte bGeneration;             ///坐骑的世代
        public byte bColor;	                ///坐骑的颜色
        public short uSpeed;				///坐骑的速度限制

        /// <summary>
        /// The default of 8 is replaced by the server value in both constructors.
        /// </summary>
        public byte bGrowthStarLevel = 8;

        public int iStrength;				///坐骑的力量属性值			
        public int iAgility;				///坐骑的敏捷属性值			
        public int iIntelligence;			///坐骑的智力属性值
        public int iSpirit;					///坐骑的体魄属性值
        public int iPhysique;				///坐骑的精神属性值

        public int iStrengthInit;			///坐骑的力量先天属性值  只读
        public int iAgilityInit;			///坐骑的敏捷先天属性值  只读
        public int iIntelligenceInit;		///坐骑的智力先天属性值  只读
        public int iSpiritInit;				///坐骑的体魄先天属性值  只读
        public int iPhysiqueInit;			///坐骑的精神先天属性值  只读

        public int iStrengthAddition;			///坐骑的力量属性系数	
        public int iAgilityAddition;			///坐骑的敏捷属性系数	
        public int iIntelligenceAddition;		///坐骑的智力属性系数
        public int iSpiritAddition;				///坐骑的体魄属性系数
        public int iPhysiqueAddition;			///坐骑的精神属性系数

        /// <summary>
        /// The defaults 6..10 are never set by either constructor and change only through
        /// DeepCloneFrom or direct assignment.
        /// </summary>
        public int iStrengthAdditionTemp = 6;			///坐骑的力量属性系数	
        public int iAgilityAdditionTemp = 7;			///坐骑的敏捷属性系数	
        public int iIntelligenceAdditionTemp = 8;		///坐骑的智力属性系数
        public int iSpiritAdditionTemp = 9;				///坐骑的体魄属性系数
        public int iPhysiqueAdditionTemp = 10;			///坐骑的精神属性系数

        /// <summary>
        /// IsRefined reports true when any of these five counts is above 0.
        /// </summary>
        public uint iStrengthForge;			///坐骑的力量炼骨次数			
        public uint iAgilityForge;			///坐骑的敏捷炼骨次数			
        public uint iIntelligenceForge;		///坐骑的智力炼骨次数
        public uint iSpiritForge;			///坐骑的体魄炼骨次数
        public uint iPhysiqueForge;			///坐骑的精神炼骨次数

        public uint iStrengthForgeMax;		///坐骑的力量炼骨最大值		
        public uint iAgilityForgeMax;			///坐骑的敏捷炼骨最大值			
        public uint iIntelligenceForgeMax;		///坐骑的智力炼骨最大值
        public uint iSpiritForgeMax;			///坐骑的体魄炼骨最大值
        public uint iPhysiqueForgeMax;			///坐骑的精神炼骨最大值

        /// <summary>
        /// 999999 in these fields means no pending value; CleanTemp writes it and hasTempValue
        /// tests for it.
        /// </summary>
        public int iStrengthForgeTemp;			///坐骑的力量炼骨次数			
        public int iAgilityForgeTemp;			///坐骑的敏捷炼骨次数			
        public int iIntelligenceForgeTemp;		///坐骑的智力炼骨次数
        public int iSpiritForgeTemp;			///坐骑的体魄炼骨次数
        public int iPhysiqueForgeTemp;			///坐骑的精神炼骨次数

        public byte bBaojiTemp;               ///坐骑重生变色保底次数

        public byte bColorChanged;            ///坐骑重生变色情况
        /// <summary>
        /// The defaults are 30, 10 and 100. The own-ride constructor overwrites the progress and
        /// the maximum but not the add step; the snapshot constructor overwrites none of them.
        /// </summary>
        public int iCurXiLianProgress = 30;
        public int iCurXiLianProgressAdd = 10;
        public int iCurMaxXiLianProgress = 100;

        public sbyte bRideState = 0;      ///坐骑状态:对ENM_RIDE_STATE_UNKOWN进行了扩展和定义
        public int iBreedStartTime = 0;    ///坐骑配种开始时间
        public ushort iNewRideID = 0;      ///坐骑新生时的ID
        public ushort iBreedRideID = 0;    ///坐骑配种时的ID
        public string strMatchedRoldName = null;//正在配种坐骑的名字（备用）

        /*技能信息*/
        public byte[] iSkillList;                 ///已掌握技能列表
        /// <summary>
        /// Set by both constructors; iNakeFight below is set only by the own-ride constructor.
        /// </summary>
        public int iFight;                    ///坐骑当前的战斗力

        public int iNakeFight;               ///坐骑裸身的战斗力
        //下次增加技能需要的材料类型
        public EnmMoneyType enmCurSkillMoneytype = EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER;

        //下次增加技能需要的消费
        public uint uiSkillCost = 0;

        //读取坐骑快照信息的时候使用
        public RideInfo(CSResLookOtherPlayer serverRideInfo) {
            // Snapshot constructor. It leaves the GID, forge counts and maxima, breed fields,
            // naked fight and temp fields at their defaults. Here iRideLevel comes from bLevel and
            // iCarryLevel from iLimitLevel.
            m_strRideName = StringUtility.UTF8BytesToString(ref serverRideInfo.szRideName);

            iRideID = serverRideInfo.iRideNO;     ///坐骑的配置ID 
            bRace = serverRideInfo.bRace;                 ///坐骑种族

            iRideLevel = serverRideInfo.bLevel;				///坐骑的等级
            iCarryLevel = serverRideInfo.iLimitLevel;			///坐骑的等级

            bGender = serverRideInfo.bRideGender;				///坐骑的性别	

            bGeneration = serverRideInfo.bGeneration;             ///坐骑的世代
            bColor = serverRideInfo.bColor;	                ///坐骑的颜色
            uSpeed = serverRideInfo.uSpeed;				///坐骑的速度

            bGrowthStarLevel = serverRideInfo.bRideGrowthStarLevel;

            iStrength = serverRideInfo.iStrength;				///坐骑的力量属性值			
            iAgility = serverRideInfo.iAgility;				///坐骑的敏捷属性值			
            iIntelligence = serverRideInfo.iIntelligence;			///坐骑的智力属性值
            iSpirit = serverRideInfo.iSpirit;					///坐骑的体魄属性值
            iPhysique = serverRideInfo.iPhysique;				///坐骑的精神属性值

            iStrengthInit = serverRideInfo.iBornStrength;			///坐骑的力量先天属性值  只读
            iAgilityInit = serverRideInfo.iBornAgility;			///坐骑的敏捷先天属性值  只读
            iIntelligenceInit = serverRideInfo.iBornIntelligence;			///坐骑的智力先天属性值  只读
            iSpiritInit = serverRideInfo.iBornSpirit;				///坐骑的体魄先天属性值  只读
            iPhysiqueInit = serverRideInfo.iBornPhysique;			///坐骑的精神先天属性值  只读

            iStrengthAddition = serverRideInfo.iStrengthAddition;			///坐骑的力量属性系数	
            iAgilityAddition = serverRideInfo.iAgilityAddition;			///坐骑的敏捷属性系数	
            iIntelligenceAddition = serverRideInfo.iIntelligenceAddition;		///坐骑的智力属性系数
            iSpiritAddition = serverRideInfo.iSpiritAddition;				///坐骑的体魄属性系数
            iPhysiqueAddition = serverRideInfo.iPhysiqueAddition;			///坐骑的精神属性系数

            iFight = serverRideInfo.iFight;

            // Copies only the first iSkillCnt entries; a count of 0 gives an empty array, which
            // hasSkill reports as false.
            iSkillList = new byte[serverRideInfo.iSkillCnt];
            for (int i = 0; i < serverRideInfo.iSkillCnt; i++) {
                iSkillList[i] = serverRideInfo.iSkillList[i];
            }
        }

        public void DeepCloneFrom(RideInfo ride) {
            // Copies every field except bBaojiTemp and bColorChanged; strings are shared as
            // references.
            m_strRideName = ride.m_strRideName;

            ullRideGID = ride.ullRideGID;			///坐骑唯一ID
            iRideID = ride.iRideID;				///坐骑的配置ID 
            bRace = ride.bRace;                 ///坐骑种族

            iCarryLevel = ride.iCarryLevel;			///坐骑的等级
            iRideLevel = ride.iRideLevel;			///坐骑的等级
            bGender = ride.bGender;				///坐骑的性别	

            bGeneration = ride.bGeneration;             ///坐骑的世代
            bColor = ride.bColor;	                ///坐骑的颜色
            uSpeed = ride.uSpeed;				///坐骑的速度

            iStrength = ride.iStrength;				///坐骑的力量属性值			
            iAgility = ride.iAgility;				///坐骑的敏捷属性值			
            iIntelligence = ride.iIntelligence;			///坐骑的智力属性值
            iSpirit = ride.iSpirit;					///坐骑的体魄属性值
            iPhysique = ride.iPhysique;				///坐骑的精神属性值

            iStrengthInit = ride.iStrengthInit;			///坐骑的力量先天属性值  只读
            iAgilityInit = ride.iAgilityInit;			///坐骑的敏捷先天属性值  只读
            iIntelligenceInit = ride.iIntelligenceInit;			///坐骑的智力先天属性值  只读
            iSpiritInit = ride.iSpiritInit;				///坐骑的体魄先天属性值  只读
            iPhysiqueInit = ride.iPhysiqueInit;			///坐骑的精神先天属性值  只读

            iStrengthAddition = ride.iStrengthAddition;			///坐骑的力量属性系数	
            iAgilityAddition = ride.iAgilityAddition;			///坐骑的敏捷属性系数	
            iIntelligenceAddition = ride.iIntelligenceAddition;		///坐骑的智力属性系数
            iSpiritAddition = ride.iSpiritAddition;				///坐骑的体魄属性系数
            iPhysiqueAddition = ride.iPhysiqueAddition;			///坐骑的精神属性系数

            iStrengthForge = ride.iStrengthForge;			///坐骑的力量炼骨次数			
            iAgilityForge = ride.iAgilityForge;			///坐骑的敏捷炼骨次数			
            iIntelligenceForge = ride.iIntelligenceForge;		///坐骑的智力炼骨次数
            iSpiritForge = ride.iSpiritForge;			///坐骑的体魄炼骨次数
            iPhysiqueForge = ride.iPhysiqueForge;			///坐骑的精神炼骨次数

            iStrengthForgeMax = ride.iStrengthForgeMax;		///坐骑的力量炼骨最大值			
            iAgilityForgeMax = ride.iAgilityForgeMax;			///坐骑的敏捷炼骨最大值			
            iIntelligenceForgeMax = ride.iIntelligenceForgeMax;		///坐骑的智力炼骨最大值
            iSpiritForgeMax = ride.iSpiritForgeMax;			///坐骑的体魄炼骨最大值
            iPhysiqueForgeMax = ride.iPhysiqueForgeMax;			///坐骑的精神炼骨最大值

            iStrengthForgeTemp = ride.iStrengthForgeTemp;			///坐骑的力量炼骨次数			
            iAgilityForgeTemp = ride.iAgilityForgeTemp;			///坐骑的敏捷炼骨次数			
            iIntelligenceForgeTemp = ride.iIntelligenceForgeTemp;		///坐骑的智力炼骨次数
            iSpiritForgeTemp = ride.iSpiritForgeTemp;			///坐骑的体魄炼骨次数
            iPhysiqueForgeTemp = ride.iPhysiqueForgeTemp;			///坐骑的精神炼骨次数

            iStrengthAdditionTemp = ride.iStrengthAdditionTemp;
            iAgilityAdditionTemp = ride.iAgilityAdditionTemp;
            iIntelligenceAdditionTemp = ride.iIntelligenceAdditionTemp;
            iSpiritAdditionTemp = ride.iSpiritAdditionTemp;
            iPhysiqueAdditionTemp = ride.iPhysiqueAdditionTemp;
            bGrowthStarLevel = ride.bGrowthStarLevel;

            iCurXiLianProgress = ride.iCurXiLianProgress;
            iCurXiLianProgressAdd = ride.iCurXiLianProgressAdd;
            iCurMaxXiLianProgress = ride.iCurMaxXiLianProgress;

            bRideState = ride.bRideState;      ///坐骑状态:对ENM_RIDE_STATE_UNKOWN进行了扩展和定义
            iBreedStartTime = ride.iBreedStartTime;    ///坐骑配种开始时间
            iNewRideID = ride.iNewRideID;      ///坐骑新生时的ID
            iBreedRideID = ride.iBreedRideID;    ///坐骑配种时的ID
            strMatchedRoldName = ride.strMatchedRoldName;

            iFight = ride.iFight;
            iNakeFight = ride.iNakeFight;

            enmCurSkillMoneytype = ride.enmCurSkillMoneytype;
            uiSkillCost = ride.uiSkillCost;

            // The skill array is reallocated so that later edits to either object's list do not
            // affect the other; ride.iSkillList must not be null.
            iSkillList = new byte[ride.iSkillList.Length];
            for (int i = 0; i < ride.iSkillList.Length; i++) {
                iSkillList[i] = ride.iSkillList[i];
            }
        }

        //读取自身坐骑信息的时候使用
        public RideInfo(net.RideInfo serverRideInfo) {
            // Own-ride constructor. iRideLevel is fixed at 0 and forge counts are cast to uint.
            // Forge maxima, temp fields, addition temps, bBaojiTemp, bColorChanged, the XiLian add
            // step and the skill cost fields keep their defaults.
            m_strRideName = StringUtility.UTF8BytesToString(ref serverRideInfo.szRideName);
            ullRideGID = serverRideInfo.ullRideGID;   ///坐骑唯一ID 				
            iRideID = serverRideInfo.iRideID;     ///坐骑的配置ID 				

            bRace = serverRideInfo.bRace;				///坐骑种族
            iCarryLevel = serverRideInfo.iLevel;			///坐骑的等级
            iRideLevel = 0;			///坐骑的等级
            bGender = serverRideInfo.bGender;				///坐骑的性别	

            bGeneration = serverRideInfo.bGeneration;			///坐骑的世代
            bColor = serverRideInfo.bColor;				///坐骑的颜色
            uSpeed = serverRideInfo.uSpeed;				///坐骑的速度

            iStrength = serverRideInfo.iStrength;				///坐骑的力量属性值			
            iAgility = serverRideInfo.iAgility;				///坐骑的敏捷属性值			
            iIntelligence = serverRideInfo.iIntelligence;			///坐骑的智力属性值
            iSpirit = serverRideInfo.iSpirit;					///坐骑的体魄属性值
            iPhysique = serverRideInfo.iPhysique;				///坐骑的精神属性值

            iStrengthInit = serverRideInfo.iBornStrength;			///坐骑的力量先天属性值  只读
            iAgilityInit = serverRideInfo.iBornAgility;			///坐骑的敏捷先天属性值  只读
            iIntelligenceInit = serverRideInfo.iBornIntelligence;			///坐骑的智力先天属性值  只读
            iSpiritInit = serverRideInfo.iBornSpirit;				///坐骑的体魄先天属性值  只读
            iPhysiqueInit = serverRideInfo.iBornPhysique;			///坐骑的精神先天属性值  只读

            iStrengthAddition = serverRideInfo.iStrengthAddition;			///坐骑的力量属性系数	
            iAgilityAddition = serverRideInfo.iAgilityAddition;			///坐骑的敏捷属性系数	
            iIntelligenceAddition = serverRideInfo.iIntelligenceAddition;		///坐骑的智力属性系数
            iSpiritAddition = serverRideInfo.iSpiritAddition;				///坐骑的体魄属性系数
            iPhysiqueAddition = serverRideInfo.iPhysiqueAddition;			///坐骑的精神属性系数

            iStrengthForge = (uint)serverRideInfo.iRefineStrength;			///坐骑的力量炼骨次数			
            iAgilityForge = (uint)serverRideInfo.iRefineAgility;			///坐骑的敏捷炼骨次数			
            iIntelligenceForge = (uint)serverRideInfo.iRefineIntelligence;		///坐骑的智力炼骨次数
            iSpiritForge = (uint)serverRideInfo.iRefineSpirit;			///坐骑的体魄炼骨次数
            iPhysiqueForge = (uint)serverRideInfo.iRefinePhysique;			///坐骑的精神炼骨次数
            bRideState = serverRideInfo.bRideState;
            iBreedStartTime = serverRideInfo.iBreedStartTime;
            iBreedRideID = serverRideInfo.iBreedRideID;
            iNewRideID = serverRideInfo.iNewRideID;
            strMatchedRoldName = StringUtility.UTF8BytesToString(ref serverRideInfo.szBreedRoleName);

            // Sized from iSkillCnt, as in the snapshot constructor, so iSkillList is never null
            // after either constructor.
            iSkillList = new byte[serverRideInfo.iSkillCnt];
            for (int i = 0; i < serverRideInfo.iSkillCnt; i++) {
                iSkillList[i] = serverRideInfo.iSkillList[i];
            }

            iFight = serverRideInfo.iFight;
            iNakeFight = serverRideInfo.iNakedFight;

            bGrowthStarLevel = serverRideInfo.bGrowthStarLevel;

            iCurXiLianProgress = serverRideInfo.iCurXiLianProgress;
            iCurMaxXiLianProgress = serverRideInfo.iCurMaxXiLianProgress;
        }

        public bool IsRefined() {
            return (iStrengthForge > 0 || iAgilityForge > 0 || iIntelligenceForge > 0 || iSpiritForge > 0 || iPhysiqueForge > 0);
        }

        public bool IsBreeding() {
            // Compares the state byte with the breeding value of EnmRideState; any other state
            // counts as not breeding.
            if (bRideState == (sbyte)EnmRideState.ENM_RIDE_STATE_BREEDING)
                return true;
            else
                return false;
        }
        /// <summary>
        /// 坐骑是否可以洗炼
        /// </summary>
        public bool CanXiLian() {
            // Allowed from generation 2 upward, except at growth star 11 or more together with
            // RIDE_COLOR14. For example, generation 1 gives false, generation 2 at star 10 gives
            // true, and generation 2 at star 11 with RIDE_COLOR14 gives false.
            if (bGeneration > 1
                && !(bGrowthStarLevel >= 11 && bColor == (byte)RideColorType.RIDE_COLOR14))
                return true;
            else
                return false;
        }
        public bool IsBreeded() {
            // Only a ride that is currently breeding can have finished breeding.
            if (false == IsBreeding()) {
                return false;
            }

            IRideSystem rideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            if (rideSys == null) {
                CyteTia.Debug.Error("Unnown error!");
                return false;
            }

            double serverNow = CyteTia.Framework.Singleton<CyteTia.NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            float breedDuration = rideSys.GetBreedDuration();
            // The remaining time is the duration minus the elapsed server seconds, truncated to
            // int. For example, a duration of 3600 with start 1000 and server time 5000 gives
            // -400, which is below zero, so it returns true.
            float leftTime = (int)((breedDuration - (serverNow - iBreedStartTime)));
            if (leftTime < 0) {
                return true;
            }

            return false;
        }

        //检测是否有洗练过程中的属性值。目前在 坐骑外观属性界面会用到。
        public bool hasTempValue() {
            // Any temp field that differs from the 999999 marker counts. A freshly built RideInfo
            // holds 0 in these fields, so this returns true until CleanTemp has run.
            if (iStrengthForgeTemp != 999999 || iAgilityForgeTemp != 999999 || iIntelligenceForgeTemp != 999999 || iSpiritForgeTemp != 999999 || iPhysiqueForgeTemp != 999999) {
                return true;
            }
            return false;
        }

        //检测坐骑是否有技能
        public bool hasSkill() {
            // Relies on iSkillList being allocated, which both constructors and DeepCloneFrom do.
            return iSkillList.Length > 0 ? true : false;
        }

        public void CleanTemp() {
            // Writes the 999999 marker into all five temp fields, after which hasTempValue returns
            // false.
            iStrengthForgeTemp = 999999;
            iAgilityForgeTemp = 999999;
            iIntelligenceForgeTemp = 999999;
            iSpiritForgeTemp = 999999;
            iPhysiqueForgeTemp = 999999;
        }
    }
}
