/*
 * Describes the types of an update flow: a struct reporting a found version, enums for the update
 * and message-box kinds, and an interface of notices. The updater calls that interface for a new
 * version, progress, message boxes, package install, success, a source-version change and first
 * extraction.
 */
using System.Runtime.InteropServices;


namespace GCloud.Dolphin
{	
    /// <summary>
    /// Sequential layout with Ansi CharSet fixes the field order and marshals the string fields as
    /// ANSI text.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NewVersionInfo
    {
		public string versionStr;
        public uint needDownloadSize;
        public bool isForce;
        public UpdateType updateType; //回调内部逻辑,具体参见UpdateType。
        public string userDefineStr; //自定义返回信息
        public bool isCurrentNewest; // updatetype是source时，新资源是否是当前客户端程序的最新资源
    }

    /// <summary>
    /// Values start at 1, so zero names no update type.
    /// </summary>
    public enum UpdateType
    {
        /**
         * 表示需要更新资源文件
         */
        UpdateType_Source = 1,   
        /**
         * 表示需要更新程序
         */
        UpdateType_Program = 2
    }

    public enum UpdateInitType
    {
        UpdateInitType_OnlyProgram = 1,
        UpdateInitType_OnlySource = 2,
        UpdateInitType_Normal = 3
    }

    public enum MessageBoxType
    {
        MessageBoxType_Normal = 1,
        MessageBoxType_Retry = 2
    }

    public interface DolphinCallBackInterface
    {
        void OnNoticeNewVersionInfo(NewVersionInfo newVersionInfo);

        /// <summary>
        /// The sizes are unsigned, so compute a percentage in a wider type: nowSize * 100 overflows
        /// uint above about 42.9 million. For example, 512 of 2048 gives 25. A totalSize of 0 needs
        /// its own case.
        /// </summary>
        void OnUpdateProgressInfo(string msg,uint nowSize,uint totalSize,bool isDownloading);

        void OnUpdateMessageBoxInfo(string msg, MessageBoxType msgBoxType,bool isError,uint errorCode);

        void OnNoticeInstallApk(string apkPath);

        void OnNoticeUpdateSuccess();

        void OnNoticeChangeSourceVersion(string newVersionStr);

        void OnNoticeFirstExtractSuccess();
    }

}
