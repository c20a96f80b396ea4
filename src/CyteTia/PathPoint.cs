/*
 * 
 * @file  : Scripts/Graphic/PathPoint.cs
 * @brief : 寻路点
 * 
 */

using System;

namespace CyteTia
{
    /// <summary>
    /// Target of a pathfinding request: country, map, X/Z position, an arrival distance, an
    /// optional teleporter flag, and a callback with its argument.
    /// </summary>
    public class PathPoint
    {
        /// <summary> 国家 </summary>
        public eCountryType m_CountryType = eCountryType.eCountryType_None;

        /// <summary> 地图Id </summary>
        public int m_MapId = 0;

        /// <summary> 坐标 </summary>
        public int m_PosX;
        /// <summary>
        /// Only X and Z are stored; there is no height.
        /// </summary>
        public int m_PosZ;

        /// <summary> epsDisance </summary>
        public float m_EpsDistance = 0.0f;

        /// <summary> 寻路结束回调 </summary>
        public Action<SceneActor, object> m_OnFindPathFinished = null;

        /// <summary> 回调参数 </summary>
        public object m_OnFindPathFinishedParams = null;

        /// <summary> 是否是传送点</summary>
        public bool m_IsTeleporter = false;
    };
}
