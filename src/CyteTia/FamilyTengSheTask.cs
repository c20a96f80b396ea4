/*
 * Ties the shared family-activity base to the TengShe activity ID in Start, and removes its event
 * hooks in OnDestroy.
 */
using net;
using UnityEngine;
using CyteTia.Framework;

///==============================================
/// File Name    : FamilyTengSheTask.cs
/// Created Time : 2016年12月07日17:15
/// Describe     : 家族藤蛇活动点击事件
///==============================================
namespace CyteTia
{
    //活动藤蛇
    public class FamilyTengSheTask : FamilyActTaskBase
    {
        void Start()
        {
            Init(enmFamilyActID.TengShe);
        }

        void OnDestroy()
        {
            UnInit();
        }
    }
}
