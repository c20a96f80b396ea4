/*
 * Declares social features: a bound flag, sharing a message, VIP flag checks, a level query, a
 * start-source flag with get and set, join-VIP award info and its claim, and a quick-login notice.
 * OnShared and OnGameStartFromChanged are its FastEvents.
 */
using net;

namespace CyteTia
{
    public interface ISnsSys
    {
        FastEvent<OnSharedEvent> OnShared { get; }
        FastEvent<OnGameStartFromChangedEvent> OnGameStartFromChanged { get; }

        bool isBound { get; }

        /// <summary>
        /// bSessionMode defaults to true and bAssignGroup defaults to false.
        /// </summary>
        void ShareMsg(string shareTitle, string ShareText, EShareMsgType shareType, bool bSessionMode = true, bool bAssignGroup = false);

        bool IsQQVIP();
        bool CheckQQVIPFlag(QQVIPType type);

        int GetXinYueLevel();

        bool IsStartFromGameCenter();
        bool IsUsedStartFromGameCenter();
        void SetStartFromGameCenter(bool val);

        CSSnsNotifyJoinVipAwardInfo GetAwardInfo();
        void ReqGetAward(int type);
        void NotifyServerQuickLogin();
    }
}
