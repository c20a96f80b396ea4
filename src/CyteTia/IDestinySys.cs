/*
 * Declares the destiny and level-seal contract. It includes requests for destiny and seal info,
 * and getters for opened destiny data and for configs addressed by type, quality and order.
 * Several settable bool properties hold UI state that any caller can read or change. Three events
 * push red-point and exp-lock changes to subscribers.
 */
using System;
using System.Collections.Generic;
using CyteTia;
using pelnelix;
using net;

namespace CyteTia
{
    public interface IDestinySys
    {
        /// <summary>
        /// Delivers a List&lt;int&gt;, the same shape GetDestinyRedPointList returns, so a listener
        /// and a poller read one data format.
        /// </summary>
        event Action<List<int>> eventDestinyRedPoint;

        /// <summary>
        /// Both this event and eventLockExpUI pass only a bool, so subscribers learn the new on or
        /// off state but not its cause.
        /// </summary>
        event Action<bool> eventShowExpWishRedPoint;

        event Action<bool> eventLockExpUI;

        /// <summary>
        /// Readable and writable by any caller, unlike levelSealStatus and LevelSealInfo, which are
        /// read-only.
        /// </summary>
        bool IsUnLockLevel { get; set; }

        /// <summary>
        /// 是否在封印状态
        /// </summary>
        /// <returns></returns>
        bool IsLevelSealing();

        /// <summary>
        /// Read-only access to a net notify message type.
        /// </summary>
        CSNotifyCurrentLevelSealInfo LevelSealInfo { get; }

        /// <summary>
        /// 是否锁住了经验获取
        /// </summary>
        /// <returns></returns>
        bool IsExpAddLocked();

        // 界面从点击按钮打开, 请求数据完返回后才打开
        bool firstShowLevelSealBtn { get; set; }

        // 主界面不显示闪烁效果
        bool WillBreakSeal { get; set; }

        // 天命红点
        bool showDestinyRedPoint { get; set; }

        // 显示普通封印
        bool showNormalLevelSeal { get; }

        /// <summary>
        /// Getter only; the seal status cannot be set through this interface.
        /// </summary>
        EnmLevelSealStatus levelSealStatus { get; }
        
        // 查看天命时, 如果还没请求数据, 等请求回来再打开
        bool waitOpenPanel { get; set;}

        // 获取已开启的天命
        Dictionary<byte, CSOneTianmingMonster> GetTianmingOpenInfo();

        List<int> GetDestinyRedPointList();

        // 获取经验祝福当前拥有经验
        long GetExpWishOwnExp();

        // 请求天命信息
        void ReqGetDestinyInfo();

        // 请求升阶
        void ReqUpgradeDestinyInfo(byte type);

        // 封印解印数据
        void ReqCurrentLevelSealInfo();

        //获取节点信息
        void GetDestinyOpenInfo(byte type, ref byte quality, ref byte order);

        // 获取指定类型，指定品阶和顺序的天命配置
        DestinyConf GetDestinyConf(byte type, byte realQuality, byte order);

        // 获取同种类命运的下一级配置
        DestinyConf GetNextDestinyConfInSameType(byte type, byte quality, byte order);

        // 获取某个天命星宿的信息
        CSOneTianmingMonster GetOneTianmingMonsterInfo(byte type);

        // 获取同种类命运的上一级配置
        DestinyConf GetLastDestinyConfInSameType(byte type, byte quality, byte order);

        // 获取同类型命运中已开启的天命配置, 用以计算属性加成, 需将当前当前配置也添加进去
        List<DestinyConf> GetOpenedDestinyList(byte type, byte quality, byte order);

        // 判断天命数据中是否能升级下一级
        bool CanOpenDestiny(byte type);

        // 获取当前可操作的天命类型
        EnmDestinyType GetCurrentDestinyType();

        // 获取经验时是否有经验祝福加成
        bool CanGetDestinyValueAdd();
    }
}
