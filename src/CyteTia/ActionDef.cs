using net;

namespace CyteTia
{
    /// <summary>
    /// app问题上报打点枚举
    /// </summary>
    public enum eReportEvent
    {
        /// <summary>
        /// 1测击时内存打点
        /// </summary>
        CyteTia_Memory_Android,
        /// <summary>
        /// ios测击时内存打点
        /// </summary>
        CyteTia_Memory_IOS,
        /// <summary>
        /// 打点描述格式为版本号+设备型号+低fps时间点+低fps值，每秒低于20上报，累计20次尝试一次上报
        /// </summary>
        CyteTia_LowFPS_Android,
        /// <summary>
        /// Same report format as CyteTia_LowFPS_Android, on iOS.
        /// </summary>
        CyteTia_LowFPS_IOS,
        /// <summary>
        /// 描述格式为网络类型+重连时间
        /// </summary>
        CyteTia_NetworkType,
        /// <summary>
        /// 描述格式为渠道+包大小
        /// </summary>
        CyteTia_NetworkReconnect,
        /// <summary>
        /// 描述格式为IP+ping值
        /// </summary>
        CyteTia_NetworkPing,
        /// <summary>
        /// 描述格式为本地版本+更新到版本+更新耗时（秒）+资源更新失败原因或‘CyteTia_VersionUpdate_sucess’，详细超时枚举请参考log
        /// </summary>
        CyteTia_VersionUpdate,
        /// <summary>
        /// FPS打点
        /// </summary>
        CyteTia_FPS,
        /// <summary>
        /// 包体大小打点
        /// </summary>
        CyteTia_Package,
        /// <summary>
        /// 语聊丢包率
        /// </summary>
        CyteTia_ApolloVoice_LostRate,
        /// <summary>
        /// 电台主播信息
        /// </summary>
        CyteTia_Anchor_Info
    };

    /// <summary>
    /// 上传日志类型
    /// </summary>
    public enum eReportType
    {
        /// <summary>
        /// 数据日志
        /// </summary>
        eDataLog = 1,
        /// <summary>
        /// UI日志
        /// </summary>
        eUILog = 2,
        /// <summary>
        /// 场景日志
        /// </summary>
        eSceneLog = 3,
        /// <summary>
        /// 网络日志
        /// </summary>
        eNetMsgLog = 4,
        /// <summary>
        /// 快捷按键使用情况日志
        /// </summary>
        eQGameKitLog = 5,
    };
};
