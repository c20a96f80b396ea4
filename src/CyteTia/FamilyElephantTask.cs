/*
 * Binds the shared family-activity behaviour to the Elephant activity ID when Start runs, and
 * drops its event hooks again in OnDestroy.
 */
using net;
using UnityEngine;
using CyteTia.Framework;

///==============================================
/// File Name    : FamilyElephantTask.cs
/// Created Time : 2016年12月06日16:44
/// Describe     : 大象活动点击事件脚本
///==============================================
namespace CyteTia
{
    //活动大象
    public class FamilyElephantTask : FamilyActTaskBase
    {
        void Start()
        {
            Init(enmFamilyActID.Elephant);
        }

        void OnDestroy()
        {
            UnInit();
        }
    }
}
