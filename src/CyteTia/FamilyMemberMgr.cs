/*
 * Keeps the client's copy of the family roster, keyed by role ID, plus a separate record for the
 * local player. Server member details arrive through AddNormalFamilyMember or
 * UpdateNormalFamilyMember, which convert the UTF-8 name bytes to a string; join, leave and update
 * operations add, remove or patch dictionary entries. Queries look members up by ID or name, or
 * scan the dictionary for counts. SetFamilyMemberTaiChangeOfficalInfo copies members into free
 * TaiChange post slots, and ClearMemberInfo empties the roster and resets the self record in
 * place.
 */
using bralevan;
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{

    /// <summary>
    /// 家族成员数据
    /// </summary>
    internal class FamilyMemberMgr
    {
        public bool m_bNewApplier;//家族是否有新的申请者

        /// <summary>
        /// This SelfFamilyInfo instance is never replaced, only reset field by field, so a
        /// reference from GetSelfFamilyInfo keeps pointing at the current state.
        /// </summary>
        public SelfFamilyInfo m_stSelfFamilyInfo = new SelfFamilyInfo();

        public class SelfFamilyInfo
        {
            public FamilyMemberInfo stSelfData;                 //自己的家族信息
            public int iAppointPosTime = 0;

            public SelfFamilyInfo()
            {
                stSelfData = new FamilyMemberInfo();
            }
        }

        //家族成员列表
        Dictionary<UInt64, FamilyMemberInfo> m_dicFamilyMember = new Dictionary<UInt64, FamilyMemberInfo>();
        

        public FamilyMemberMgr()
        {
        }

        public void ClearMemberInfo()
        {
            if (m_dicFamilyMember != null) m_dicFamilyMember.Clear();
            // Fields are zeroed in place instead of assigning a new FamilyMemberInfo, so any code
            // holding this stSelfData object sees the reset too.
            this.m_stSelfFamilyInfo.stSelfData.ullRoleID = 0;
            this.m_stSelfFamilyInfo.stSelfData.szRoleName = string.Empty;
            this.m_stSelfFamilyInfo.stSelfData.btOnlineStat = 0;
            this.m_stSelfFamilyInfo.stSelfData.iLevel = 0;
            this.m_stSelfFamilyInfo.stSelfData.btOfficialPos = 0;
            this.m_stSelfFamilyInfo.stSelfData.btTaiChangePos = 0;
            this.m_stSelfFamilyInfo.stSelfData.btJob = 0;
            this.m_stSelfFamilyInfo.stSelfData.btSex = 0;
            this.m_stSelfFamilyInfo.stSelfData.iPower = 0;
            this.m_stSelfFamilyInfo.stSelfData.iContribute = 0;
            this.m_stSelfFamilyInfo.stSelfData.iLastLogoutTime = 0;
            this.m_stSelfFamilyInfo.stSelfData.iTitleLevel = 0;
            this.m_stSelfFamilyInfo.stSelfData.bBackFlowTag = 0;
            this.m_stSelfFamilyInfo.iAppointPosTime = 0;
        }

        public void SetSelfFamilyInfo(net.ClientFamilyMemberDetail stSelfFamilyInfo)
        {
			if (null == stSelfFamilyInfo) return;
			
			this.m_stSelfFamilyInfo.stSelfData.ullRoleID = stSelfFamilyInfo.ullRoleID;
			this.m_stSelfFamilyInfo.stSelfData.szRoleName = StringUtility.UTF8BytesToString(ref stSelfFamilyInfo.szRoleName);
			// The online state is set to 1 instead of copied from bOnlineStat, so the self record
			// always reads as online after this call.
			this.m_stSelfFamilyInfo.stSelfData.btOnlineStat = 1;
			this.m_stSelfFamilyInfo.stSelfData.iLevel = stSelfFamilyInfo.iLevel;
			this.m_stSelfFamilyInfo.stSelfData.btOfficialPos = stSelfFamilyInfo.bOfficialPos;
			this.m_stSelfFamilyInfo.stSelfData.btTaiChangePos = stSelfFamilyInfo.bTaiChgOfficialPos;
			this.m_stSelfFamilyInfo.stSelfData.btSex = stSelfFamilyInfo.bGender;
			this.m_stSelfFamilyInfo.stSelfData.btJob = stSelfFamilyInfo.bJob;
			this.m_stSelfFamilyInfo.stSelfData.iPower = stSelfFamilyInfo.iFightPower;
			this.m_stSelfFamilyInfo.stSelfData.iContribute = stSelfFamilyInfo.iContribution;
			this.m_stSelfFamilyInfo.stSelfData.iLastLogoutTime = stSelfFamilyInfo.iLastLogoutTime;
			this.m_stSelfFamilyInfo.stSelfData.iTitleLevel = stSelfFamilyInfo.stFamilyTitleInfo.iFamilyTitleLevel;
			this.m_stSelfFamilyInfo.stSelfData.bBackFlowTag = stSelfFamilyInfo.bBackflowFlag;
		}

        //家族成员表
        public void SetFamilyMemberTaiChangeOfficalInfo(ref List<FamilyTaiChangeOfficalData> listFamilyTaiChangeOfficalData)
        {
            // For each member holding a TaiChange post (nonzero btTaiChangePos), the first entry
            // with the same m_iPos and owner ID 0 gets that member's name and ID; entries filled
            // earlier keep their owner. Example: two members at post 3 and entries [3, 3, 5] fill
            // both pos-3 entries and leave pos 5 empty, with the member-to-entry pairing following
            // dictionary order.
            foreach (KeyValuePair<UInt64, FamilyMemberInfo> kvPair in m_dicFamilyMember)
            {
                if (kvPair.Value.btTaiChangePos <= 0) continue;

                for (int i = 0; i < listFamilyTaiChangeOfficalData.Count; ++i)
                {
                    if (listFamilyTaiChangeOfficalData[i].m_iPos == kvPair.Value.btTaiChangePos && listFamilyTaiChangeOfficalData[i].m_ullOwnerRoleID == 0)
                    {
						listFamilyTaiChangeOfficalData[i].m_strOwnerRoleName = kvPair.Value.szRoleName;
						listFamilyTaiChangeOfficalData[i].m_ullOwnerRoleID = kvPair.Value.ullRoleID;
						// Stopping at the first free match gives each member at most one entry; a
						// member with no free matching entry is left out.
						break;
                    }
                }
            }
        }

        public void AddNormalFamilyMember(net.ClientFamilyMemberDetail stFamilyMemberInfo)
        {
            // A fresh object is built on every call, so an existing entry for the same role is
            // replaced rather than patched, and holders of the old object stop seeing later
            // updates.
            FamilyMemberInfo stNormalMemberInfo = new FamilyMemberInfo();
            stNormalMemberInfo.ullRoleID = stFamilyMemberInfo.ullRoleID;
            stNormalMemberInfo.szRoleName = StringUtility.UTF8BytesToString(ref stFamilyMemberInfo.szRoleName);
            stNormalMemberInfo.btOnlineStat = stFamilyMemberInfo.bOnlineStat;
            stNormalMemberInfo.iLevel = stFamilyMemberInfo.iLevel;
            stNormalMemberInfo.btOfficialPos = stFamilyMemberInfo.bOfficialPos;
            stNormalMemberInfo.btTaiChangePos = stFamilyMemberInfo.bTaiChgOfficialPos;
            stNormalMemberInfo.btSex = stFamilyMemberInfo.bGender;
            stNormalMemberInfo.btJob = stFamilyMemberInfo.bJob;
            stNormalMemberInfo.iPower = stFamilyMemberInfo.iFightPower;
            stNormalMemberInfo.iContribute = stFamilyMemberInfo.iContribution;
            stNormalMemberInfo.iLastLogoutTime = stFamilyMemberInfo.iLastLogoutTime;
            stNormalMemberInfo.iTitleLevel = stFamilyMemberInfo.stFamilyTitleInfo.iFamilyTitleLevel;
            stNormalMemberInfo.bBackFlowTag = stFamilyMemberInfo.bBackflowFlag;

            // Acts as an upsert: a repeated role ID overwrites the old entry instead of throwing
            // as Dictionary.Add would.
            if (m_dicFamilyMember.ContainsKey(stNormalMemberInfo.ullRoleID))
            {
                m_dicFamilyMember[stNormalMemberInfo.ullRoleID] = stNormalMemberInfo;
            }
            else
            {
                m_dicFamilyMember.Add(stNormalMemberInfo.ullRoleID, stNormalMemberInfo);
            }
        }

        public List<FamilyMemberInfo> GetFamilyMemberList()
        {
            // Each call returns a new list that callers may sort or edit freely, but the member
            // objects inside are the same ones the dictionary holds.
            if (m_dicFamilyMember != null)
                return new List<FamilyMemberInfo>(m_dicFamilyMember.Values);

            return null;
        }

        public FamilyMemberInfo GetFamilyMemberInfo(UInt64 roleId)
        {
            // Role ID 0 returns null without a lookup; an unknown ID also yields null because
            // TryGetValue leaves the out value at its default.
            if (roleId == 0) return null;
			FamilyMemberInfo stFamilyMemberInfo = null;
            m_dicFamilyMember.TryGetValue(roleId, out stFamilyMemberInfo);
            return stFamilyMemberInfo;
        }

		public FamilyMemberInfo GetFamilyMemberInfoByName(string strName)
		{
            if (strName == null || strName == string.Empty) return null;
			FamilyMemberInfo res = null;
			// The scan does not stop at a match, so if two members share a name the last one in
			// dictionary order is returned.
			foreach (KeyValuePair<UInt64, FamilyMemberInfo> info in m_dicFamilyMember)
			{
				if (info.Value.szRoleName == strName)
				{
					res = info.Value;
				}
			}
			return res;
		}

        public void DeleteNormalFamilyMember(UInt64 ullRoleID)
        {
            m_dicFamilyMember.Remove(ullRoleID);
        }

        /// <summary>
        /// JOIN adds or replaces through AddNormalFamilyMember, LEAVE removes by ID (a missing ID
        /// is ignored), UPDATE patches an existing entry, and any other op value does nothing.
        /// </summary>
        public void UpdateNormalFamilyMember(net.ClientFamilyMemberDetail stNormalMemberInfo, net.ENMFamilyMemberUpdateOp type)
        {
            // 添加操作
            if (type == net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_JOIN)
            {
                AddNormalFamilyMember(stNormalMemberInfo);
            }
                // 删除操作
            else if (type == net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_LEAVE)
            {
                DeleteNormalFamilyMember(stNormalMemberInfo.ullRoleID);
            }
                // 更新操作
            else if (type == net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_UPDATE)
            {
                UInt64 ullRoleID = stNormalMemberInfo.ullRoleID;
                FamilyMemberInfo memberInfo;
                // An UPDATE for a role not in the roster is dropped rather than added; the role ID
                // key itself is never changed.
                if(m_dicFamilyMember.TryGetValue(ullRoleID, out memberInfo))
                { 
                    memberInfo.szRoleName = StringUtility.UTF8BytesToString(ref stNormalMemberInfo.szRoleName);
                    memberInfo.btOnlineStat = stNormalMemberInfo.bOnlineStat;
                    memberInfo.iLevel = stNormalMemberInfo.iLevel;
                    memberInfo.btOfficialPos = stNormalMemberInfo.bOfficialPos;
                    memberInfo.btTaiChangePos = stNormalMemberInfo.bTaiChgOfficialPos;
                    memberInfo.iContribute = stNormalMemberInfo.iContribution;
                    memberInfo.iPower = stNormalMemberInfo.iFightPower;
                    memberInfo.btSex = stNormalMemberInfo.bGender;
                    memberInfo.btJob = stNormalMemberInfo.bJob;
                    memberInfo.iLastLogoutTime = stNormalMemberInfo.iLastLogoutTime;
                    memberInfo.iTitleLevel = stNormalMemberInfo.stFamilyTitleInfo.iFamilyTitleLevel;
                    memberInfo.bBackFlowTag = stNormalMemberInfo.bBackflowFlag;
                    m_dicFamilyMember[ullRoleID] = memberInfo;

                    // 如果是自己
                    if (ullRoleID == m_stSelfFamilyInfo.stSelfData.ullRoleID)
                    {
                        m_stSelfFamilyInfo.stSelfData = memberInfo;
                    }
                }               
            }
        }

        public SelfFamilyInfo GetSelfFamilyInfo()
        {
            // Returns the live instance, not a copy; changes made through it alter the manager's
            // state.
            return m_stSelfFamilyInfo;
        }

        public bool IsContainHero(UInt64 ullRoleID)
        {
            bool bIsContain = false;
            if (m_dicFamilyMember != null)
            {
                bIsContain = m_dicFamilyMember.ContainsKey(ullRoleID);
            }

            return bIsContain;
        }

        public byte GetMyFamilyOfficialPos()
        {
            return m_stSelfFamilyInfo.stSelfData.btOfficialPos;
        }

        public bool IsContainHeroByName(string roleName)
        {
            // Linear scan with exact, case-sensitive comparison; a null name matches members whose
            // name is null.
            foreach (KeyValuePair<UInt64, FamilyMemberInfo> kvPair in m_dicFamilyMember)
            {
                if (kvPair.Value.szRoleName == roleName) return true;
            }
            return false;
        }

        /// <summary>
        /// 在线成员数量
        /// </summary>
        public int GetOnlineMemberNum()
        {
            int iNum = 0;
            foreach (KeyValuePair<UInt64, FamilyMemberInfo> kvPair in m_dicFamilyMember)
            {
                // Any nonzero btOnlineStat counts as online; the local player is counted only if
                // also present in the dictionary.
                if (kvPair.Value.btOnlineStat != 0) iNum++;
            }
            return iNum;
        }

        public int GetTotalMemberNum()
        {
            int iNum = 0;
            if (m_dicFamilyMember != null) iNum = m_dicFamilyMember.Count;
            return iNum;
        }

        public net.ENMFamilyOfficialPosition GetFamilyOfficialPosByRoleID(UInt64 ullRoleID)
        {
            FamilyMemberInfo familyMember;
            if (m_dicFamilyMember.TryGetValue(ullRoleID, out familyMember))
            {
                // The stored byte is cast straight to the enum, so a value with no named member
                // passes through unchanged; an unknown role yields ENM_FAMILY_POS_INVALID.
                return (net.ENMFamilyOfficialPosition)familyMember.btOfficialPos;
            }
            return net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_INVALID;
        }
    }
}
