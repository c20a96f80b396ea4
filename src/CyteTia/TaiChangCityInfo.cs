/*
 * Plain data holders: one describes a map with its occupying family, master role, tax rate and
 * country, the other holds a country, map, start and end times and an attacking and defending
 * family name.
 */
namespace CyteTia
{
    public class TaiChangCityInfo
    {
        public int iMapID;
        public string szMapName;    //!< 地图名
        public ulong ullOccupyFamilyGID;
        public string szOccupyFamilyName;
        public ulong ullMasterRoleID;
        public string szMasterRoleName;
        public int iTaxRate;
        public byte btOccupyCountryID;
        public uint uiCutFlagNpcNo;
    }

    public class CutFlagInfo
    {
        public byte btCountryID;
        public int iMapID;
        public int iStartTime;
        public int iEndTime;
        public string szAttackFamilyName;
        public string szDefenseFamilyName;

        /// <summary>
        /// Sets every field back to the value a new instance holds: zero for the numbers and null
        /// for both names.
        /// </summary>
        public void Clear()
        {
            this.btCountryID = 0;
            this.iMapID = 0;
            this.iStartTime = 0;
            this.iEndTime = 0;
            this.szAttackFamilyName = null;
            this.szDefenseFamilyName = null;
        }
    }
}
