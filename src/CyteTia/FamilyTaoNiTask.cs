/*
 * Ties the shared family-activity base to the TaoNi activity ID when Start runs, and unhooks its
 * manager events again in OnDestroy.
 */
using net;
using UnityEngine;
using CyteTia.Framework;

///=====================================================
/// File Name    : FamilyTaoNiTask.cs
/// Created Time : 2016年12月06日15:05
/// Describe     : 活动捣泥点击事件
///=====================================================
namespace CyteTia
{
    //活动捣泥
    public class FamilyTaoNiTask : FamilyActTaskBase
    {
        void Start()
        {
            Init(enmFamilyActID.TaoNi);
        }

        void OnDestroy()
        {
            UnInit();
        }
    }
}
