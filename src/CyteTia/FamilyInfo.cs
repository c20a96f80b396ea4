/*
 * Defines two value types for family data on the client. FamilyData gathers one family's summary,
 * funds, recruiting state and ranking. RecruitPlayerInfo describes one candidate player offered
 * for recruitment. Both are structs, so assigning one copies every field, and Clear resets only
 * the variable it is called on, not copies taken earlier.
 */
using System;
namespace CyteTia
{
    /// <summary>
    /// 家族数据
    /// </summary>
    public struct FamilyData
    {
        public string szFamilyName;                         //家族名字
        public string szMasterName;                         //族长名字
        public byte btFamilyLevel;                          //家族等级
        public int iFamilyFund;                             //家族资金
        public int iProsperityDegree;                       //繁荣度
        public byte btRecruitStat;                          //是否在招募
        public int iApplyLevel;                             //申请等级
        public string szFamilyAnnouncement;                 //家族公告
        public int iTreasuryMoney;                          //家族金币库 （元宝库）
        public UInt32 uiMaintainFund;                       //家族维护费
        public byte bMaxTaiChgOfficialNormalPosNum;         //最大寨官普通任命人数
        public byte bMaxTaiChgOfficialHighPosNum;           //最大寨官高阶任命人数
        public int iRank;                                   // 排行
        public int iOccupyMapID;                            // 占领地
        public ulong ullMasterRoleID;                       // 族长ID
        public int iCityOutput;                             // 城池产量

        /// <summary>
        /// CLEAR
        /// </summary>
        public void Clear()
        {
            // Strings are reset to empty rather than null, unlike a default-constructed FamilyData
            // whose strings are null, so text fields can be read after Clear without a null check.
            szFamilyName = String.Empty;
            szMasterName = String.Empty;
            btFamilyLevel = 0;
            iFamilyFund = 0;
            iProsperityDegree = 0;
            btRecruitStat = 0;
            iApplyLevel = 0;
            szFamilyAnnouncement = string.Empty;
            iTreasuryMoney = 0;
            uiMaintainFund = 0;
            iRank = 0;
            iOccupyMapID = 0;
            ullMasterRoleID = 0;
            iCityOutput = 0;
        }
    }

    /// <summary>
    /// 招募玩家数据
    /// </summary>
    public struct RecruitPlayerInfo
    {
        public UInt64 ullRoleID;            //兵源ID
        public string szRoleName;			//兵源名称
        public int iLevel;					//兵源等级
        public net.EnmActorJobType eJob;	//兵源职业
        public net.ENMGender eGender;		//兵源性别
        public int iPersonalSalary;			//兵源预算
        public net.ENMOnlineStat eOnlineStat;	//在线情况
        /// <summary>
        /// Two entries are equal when their role IDs match, whatever their other fields hold; obj
        /// must be a boxed RecruitPlayerInfo, since it is cast without a type check.
        /// </summary>
        public override bool Equals(object obj)
        {
			return this.ullRoleID == ((RecruitPlayerInfo)obj).ullRoleID;
        }
    }
}
