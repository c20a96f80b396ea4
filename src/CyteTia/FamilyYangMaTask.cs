/*
 * Binds the shared family-activity behaviour to the YangMa activity ID when Start runs, and drops
 * the hooked manager events in OnDestroy.
 */
using net;
using UnityEngine;
using CyteTia.Framework;

///=============================================
/// File Name    : FamilyYangMaTask.cs
/// Created Time : 2016年12月07日15:51
/// Describe     : 活动养蚂蟥点击事件
///=============================================
namespace CyteTia
{
    //活动养蚂蟥
    public class FamilyYangMaTask : FamilyActTaskBase
    {
        void Start()
        {
            Init(enmFamilyActID.YangMa);
        }

        void OnDestroy()
        {
            UnInit();
        }
    }
}
