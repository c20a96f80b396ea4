/*
 * Plain data holder for one family member's identity, online state, combat stats and family
 * standing. Equality compares only ullRoleID, so two records of the same role with different names
 * or levels count as equal.
 */
using System;
using UnityEngine;

//家族成員信息
namespace CyteTia
{
    public class FamilyMemberInfo
    {
        public UInt64 ullRoleID;                 //角色ID
        public string szRoleName;               //角色名称
        public byte btOnlineStat;               //角色是否在线1:在线
        public Int32 iLevel;                    //角色等级
        public byte btOfficialPos;              //家族职位
        public byte btTaiChangePos;             // 是否是太常成员 0:不是 1:兩太常 2:左太常 3:右太常
        public byte btSex;                      //角色性别
        public Int32 iPower;                    //角色战力
        public byte btJob;                      //角色职业
        public Int32 iContribute;               //家族贡献
        public Int32 iLastLogoutTime;           //最后登出时间
        public Int32 iTitleLevel;
        public byte bBackFlowTag;			    //回流標記

        public override bool Equals(object obj)
        {
            // Every field other than the role ID is ignored when comparing.
            return ullRoleID == (obj as FamilyMemberInfo).ullRoleID;
        }
    }
}
