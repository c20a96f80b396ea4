/*
 * Holds three distance radii alongside squared-value fields; nothing here derives the squared
 * values from the radii.
 */
using UnityEngine;
using DG.Tweening;

namespace CyteTia
{
    class ActorManagePolicy
    {
        public float assetPrepareRadius;
        public float instantiateRadius;
        public float sightRadius;

        // 计算距离是使用平方计算，比开方节省资源，所以这里做一个优化
        public float assetPrepareRadiusSQ;
        public float instantiateRadiusSQ;
        public float sightRadiusSQ;

        /// <summary>
        /// Leaves every radius at zero.
        /// </summary>
        public ActorManagePolicy() { }
    }
}
