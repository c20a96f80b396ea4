/*
 * Holds a tracked enemy's location, built once from raw protocol values and read through get-only
 * properties.
 */
using net;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 定位追踪基本信息
    /// </summary>
    public class PosLinkInfo
    {
        /// <summary>
        /// 敌国ID
        /// </summary>
        private int iEnemyCountryID;

        public int EnemyCountryID
        {
            get { return iEnemyCountryID; }
        }

        /// <summary>
        /// 敌对玩家名字
        /// </summary>
        private string strEnemyName;

        public string EnemyName
        {
            get { return strEnemyName; }
        }

        /// <summary>
        /// 连斩次数
        /// </summary>
        private int iLianZhanCnt;

        public int LianZhanCnt
        {
            get { return iLianZhanCnt; }
        }

        /// <summary>
        /// 地图静态ID
        /// </summary>
        private int iMapStaticID;

        public int MapStaticID
        {
            get { return iMapStaticID; }
        }

        /// <summary>
        /// 寻路PoxX
        /// </summary>
        private int iPosX;

        public int PosX
        {
            get { return iPosX; }
        }

        /// <summary>
        /// 寻路PoxZ
        /// </summary>
        private int iPosZ;

        public int PosZ
        {
            get { return iPosZ; }
        }

        public PosLinkInfo(int iEnemyCountryID, byte[] szEnemyName, int iLianZhanCnt, int iMapStaticID, int iPosX, int iPosZ)
        {
            this.iEnemyCountryID = iEnemyCountryID;
            // The name arrives as a UTF-8 byte buffer and is decoded to a string once, here.
            this.strEnemyName = StringUtility.UTF8BytesToString(ref szEnemyName);
            this.iLianZhanCnt = iLianZhanCnt;
            this.iMapStaticID = iMapStaticID;
            // Both coordinates are divided by 100 using integer division, which truncates toward
            // zero; for example, 12345 becomes 123 and -150 becomes -1.
            this.iPosX = iPosX / 100;
            this.iPosZ = iPosZ / 100;
        }
    }
}
