// Stand-in for the QGameKit recording and live-streaming SDK: no streaming service or camera is here, so nothing is broadcast.
using System;
using System.Collections.Generic;

namespace QGameKit
{
    public enum Environment
    {
        Release = 0,
    }

    [Flags]
    public enum CaptureType
    {
        CAPTURE_SCREEN_THEN_CAMERA = 1,
        CAPTURE_GAME_MIC = 2,
    }

    public enum LoginPlatform
    {
        Guest = 0,
        QQ = 1,
        WeChat = 2,
    }

    public enum LiveStatus
    {
        Unknown = 0,
        Infoing = 1,
        Broadcasting = 2,
        Error = 3,
    }

    public enum WebViewStatus
    {
        UNKNOWN = 0,
    }

    public enum CommentType
    {
        System = 0,
        Gift = 1,
        Welcome = 2,
        Vip = 3,
        LoginVisitor = 4,
        Anchor = 5,
        RoomManager = 6,
        LiveManager = 7,
        SuperManager = 8,
        Edit = 9,
    }

    public class UserAccount
    {
        public LoginPlatform platform;
        public string appId;
        public string id;
        public string token;
    }

    public class ShareContent
    {
        public string fopenId;
    }

    public class LiveComment
    {
        public CommentType type;
        public string nick;
        public string content;
    }

    public delegate UserAccount UserAccountDelegate();
    public delegate void LiveStatusChangedDelegate(LiveStatus status);
    public delegate void CommentReceiveDelegate(List<LiveComment> comments);
    public delegate void ShareDelegate(ShareContent content);
    public delegate void WebViewStatusChangedDelegate(WebViewStatus status);

    public static class QGameKit
    {
        /// <summary>
        /// Always reports success. The handlers passed to the Set...Delegate methods are dropped,
        /// so no live-status, comment, share or web-view event ever reaches the game, unlike the
        /// real kit.
        /// </summary>
        public static bool Setup(string gameId, string gameTag, CaptureType captureType, UserAccountDelegate accountDelegate, Environment environment)
        {
            return true;
        }

        public static void TearDown()
        {
        }

        public static void SetLiveStatusDelegate(LiveStatusChangedDelegate handler)
        {
        }

        public static void SetCommentReceiveDelegate(CommentReceiveDelegate handler)
        {
        }

        public static void SetShareDelegate(ShareDelegate handler)
        {
        }

        public static void SetWebViewStatusChangedDelegate(WebViewStatusChangedDelegate handler)
        {
        }

        public static void SetDanmakuEnabled(bool enabled)
        {
        }

        public static void UpdateUserAccount(UserAccount account)
        {
        }

        public static LiveStatus GetLiveBroadcastStatus()
        {
            return LiveStatus.Unknown;
        }

        public static int GetErrorCode()
        {
            return 0;
        }

        public static void Reset()
        {
        }

        public static void DoOnPause()
        {
        }

        public static void DoOnResume()
        {
        }

        public static void DoOnDestroy()
        {
        }

        public static bool IsSupportLiveHall()
        {
            return false;
        }

        public static void EnterLiveHallInGame()
        {
        }

        public static void StopLiveBroadcast()
        {
        }

        public static void ShareLiveBroadcast()
        {
        }

        public static bool IsSupportCamera()
        {
            return false;
        }

        public static bool ShowCamera()
        {
            return false;
        }

        public static void HideCamera()
        {
        }

        public static void SetVideoTexture(int nativeTexture, int width, int height)
        {
        }

        public static void InitVideoPlayer()
        {
        }

        public static void UpdateTexture()
        {
        }
    }
}
