/*
 * Binds the shared family-activity behaviour to the ZhongZhi activity ID in Start, and removes the
 * hooked manager events in OnDestroy.
 */
using net;
using UnityEngine;
using CyteTia.Framework;

///=============================================
/// File Name    : FamilyPlantTask.cs
/// Created Time : 2016年12月07日17:57
/// Describe     : 家族种植活动点击事件
///=============================================
namespace CyteTia
{
    //活动种植
    public class FamilyPlantTask : FamilyActTaskBase
    {
        void Start()
        {
            Init(enmFamilyActID.ZhongZhi);
        }

        void OnDestroy()
        {
            UnInit();
        }
    }
}
