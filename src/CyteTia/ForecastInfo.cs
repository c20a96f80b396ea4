/*
 * Plain data holders for city-war forecast views: a war entry with two family sides, each side's
 * family and touKao state, and a touKao application row. None of them has behavior beyond the
 * constructor that fills both sides.
 */
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// 家族信息(包括参加投考的)
    /// </summary>
    public class ForecastFamilyInfo
    {
        public ulong ullFamilyGID;
        public string szFamilyName;
        public bool bHasTouKao;
        public string szTouKaoFamilyName;
    }

    public class CityWarForecastInfo
    {
        public const int MAX_FORECAST_SIDE = 2;
        public int iCountryID;
        public int iMapID;
        public ulong ullWarGambleID;
        public ENMCityWarType eType;
        public ForecastFamilyInfo[] astForecastFamilyInfo = new ForecastFamilyInfo[MAX_FORECAST_SIDE];
        public bool bIfTouKao; //城战竞猜投考结果(区别于ForecastFamilyInfo中bHasTouKao, 这是一个自身是否投考过的结果)
        public bool bIs2v2;    //城战合作package(区别于MapData中的byPKType按场景系型决定, 这里按每次推送时最后一次值最为标准)
        public int iStartWarTime;//城战开战时间

        /// <summary>
        /// Fills both side slots with empty objects, so indexes 0 and 1 are non-null until a caller
        /// replaces them.
        /// </summary>
        public CityWarForecastInfo()
        {
            for (int i = 0; i < MAX_FORECAST_SIDE; i++)
            {
                astForecastFamilyInfo[i] = new ForecastFamilyInfo();
            }
        }
    }

    /// <summary>
    /// 投考信息
    /// </summary>
    public class FamilyTouKaoInfo
    {
        public ulong ullFamilyGID;
        public string szFamilyName;
        public string szMasterName;
        public int iProsperity; // 繁荣度
        public bool bPermit; // 投考状态
    }
}
