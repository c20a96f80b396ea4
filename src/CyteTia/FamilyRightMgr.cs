/*
 * Loads the FamilyRight table into a map from position ID to a name and a fixed array of 20
 * permission flags, and answers whether a position holds a given permission. Until Init runs,
 * IfHasRight returns false and GetPositionName an empty string. UnInit clears the map so Init can
 * run again; a second Init without UnInit throws when Dictionary.Add meets an existing position
 * ID. The shared instance is taken from the FamilySys singleton.
 */
using System.Collections.Generic;
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
    public class FamilyRightMgr
    {
        // 家族职位定义
        public enum enmFamilyPosition
        {
            /// <summary>
            /// Members take values 0 upward in order, so INVALID is 0 and MASTER is 1.
            /// </summary>
            INVALID,
            MASTER,			// 家长
            VICE_MASTER,	// 副族长
            HANJIANG,		// 汗将
            ELITE,			// 精英
            MEMBER,			// 族人
            MAX_COUNT
        }

        // 该族拥有的权限数量
        const int m_iRightCount = 20;

        // Pos和它的职位号对应关系
        Dictionary<uint, RightInfo> m_dicPos2Right = new Dictionary<uint, RightInfo>();
        
        public static FamilyRightMgr Instance
        {
            get
            {
                return CyteTia.Framework.Singleton<FamilySys>.Instance.familyRightMgr;
            }
        }

        public void Init()
        {
            ReadBin();
        }

        public void UnInit()
        {
            m_dicPos2Right.Clear();
        }

        private bool ReadBin()
        {
            bool bRes = false;
            // The table manager comes from the game kernel's DataCenter service; with no manager
            // the map stays empty.
            IDataCenter dataCenter = (IDataCenter)CyteTia.Framework.GameKernel.Get(EServiceType.DataCenter);
            TableDataManager tManager = dataCenter.GetTableManager();
            if (tManager == null) return false;

            TableData tablePopularity = tManager.GetTable<FamilyRight>();
            if (tablePopularity != null)
            {
                int iCount = tablePopularity.GetSize();
                // Rows are fetched by IDs 1 through the table size, so rows outside that range are
                // not loaded; missing rows are skipped.
                for (uint i = 1; i <= iCount; i++)
                {
                    FamilyRight table = (FamilyRight)tablePopularity.GetData(i, 0);
                    if (table != null)
                    {
                        RightInfo rigntInfo = new RightInfo();
                        rigntInfo.PositionID = table.uiPositionID;
                        rigntInfo.PosName = StringUtility.UTF8BytesToString(ref table.szPositionName);
						// Each column fills a fixed slot, and that slot index is the iRightID
						// callers pass to IfHasRight; slot 14 is never filled, so it stays 0 and
						// reads as no right.
						rigntInfo.RightList[0] = table.bRecruit;
						rigntInfo.RightList[1] = table.bKick;
						rigntInfo.RightList[2] = table.bAppoint;
						rigntInfo.RightList[3] = table.bReleaseAnnouncement;
						rigntInfo.RightList[4] = table.bReleaseRecruit;
						rigntInfo.RightList[5] = table.bFamilyLevelUp;
						rigntInfo.RightList[6] = table.bOpenTaoNi;
						rigntInfo.RightList[7] = table.bOpenShuoGuo;
						rigntInfo.RightList[8] = table.bOpenTengShe;
						rigntInfo.RightList[9] = table.bOpenQunYing;
						rigntInfo.RightList[10] = table.bRequestCityWar;
						rigntInfo.RightList[11] = table.bGiveUpCityWar;
						rigntInfo.RightList[12] = table.bAllocFund;
						rigntInfo.RightList[13] = table.bRechargeFund;
						rigntInfo.RightList[15] = table.bReserchSkill;
						rigntInfo.RightList[16] = table.bOpenYangMa;
						rigntInfo.RightList[17] = table.bShowManageFundBtn;
                        rigntInfo.RightList[18] = table.bElephantRight;
                        rigntInfo.RightList[19] = table.bDriveElephantRight;

                        m_dicPos2Right.Add(rigntInfo.PositionID, rigntInfo);
                    }
                }
            }
            return bRes;
        }

        // 判断该职位有没有改权限
        public bool IfHasRight(uint uiPosition, int iRightID)
        {
            bool bRes = false;

            // Only the upper bound is checked, so iRightID must lie in 0..19; an unknown position
            // yields false.
            if (iRightID >= m_iRightCount) return bRes;

            RightInfo rightInfo;
            if (m_dicPos2Right.TryGetValue(uiPosition, out rightInfo))
            {
                // Only a stored 1 grants the right; a flag of 0 or 2 returns false.
                if (rightInfo.RightList[iRightID] == 1) bRes = true;
            }
            return bRes;
        }

        public string GetPositionName(byte btPosition)
        {
            string sPositionName = string.Empty;
            RightInfo rightInfo;
            // The byte widens to the uint key; an unknown position returns an empty string.
            if (m_dicPos2Right.TryGetValue(btPosition, out rightInfo) && rightInfo != null)
            {
                return rightInfo.PosName;
            }
            return sPositionName;
        }

        /// <summary>
        /// Holds one table row: position ID, display name and a 20-entry flag array that each
        /// instance allocates for itself, all zero until ReadBin fills it.
        /// </summary>
        private class RightInfo
        {
            /// <summary>
            /// 职位号
            /// </summary>
            private uint uiPositionID;
            public uint PositionID
            {
                get{ return uiPositionID;}
                set{ uiPositionID = value;}
            }

            /// <summary>
            /// 职位名
            /// </summary>
            private string szPosName;
            public string PosName
            {
                get{ return szPosName;}
                set{ szPosName = value;}
            }

            /// <summary>
            /// 权限集合
            /// </summary>
            private byte[] btRightList = new byte[m_iRightCount];
            public byte[] RightList
            {
                get { return btRightList; }
                set { btRightList = value; }
            }
        }
    }
}
