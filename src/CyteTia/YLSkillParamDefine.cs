/*
 * Enums for the states, hit behaviour and flight paths of skill actions and bullets, with the
 * display text of some members attached through Description.
 */
using System.ComponentModel;
using UnityEngine;

namespace CyteTia 
{
    /// <summary>
    /// 动作事件的状态
    /// </summary>
    public enum eActionEventState
    {
        eInit,
        ePosted,
        eReady,
        eProcessing,
        eDone,
    }

    /// <summary>
    /// 子弹状态
    /// </summary>
    public enum eBullectState
    {
        eNA,
        eFired,
        eDisfunction,
    }

    /// <summary>
    /// 子弹命中类型
    /// </summary>
    public enum eBulletHitType
    {
        /// <summary>
        /// Description comes from System.ComponentModel and carries display text that can be read
        /// back through reflection; it does not change the numeric values, which start at 0.
        /// </summary>
        [Description("停飞")]
        eEndFly,
        [Description("穿透")]
        eThrough,
    }

    public enum eBulletTrackType
    {
        [Description("无")]
        eNA,
        [Description("射线")]
        eLine,
        [Description("空降")]
        eFallen,
        [Description("上冲")]
        eUpthrow,
    }
} 
