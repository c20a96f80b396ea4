/*
 * Service contracts for an SDK adapter over Apollo: social (invite, message, share, friend list),
 * push notifications, Midas payment and an in-game webview. Most operations report back through a
 * delegate that receives an ApolloResult or an untyped dictionary, and every interface extends
 * IApolloServiceBase.
 */
using MiniJSON;
using UnityEngine;
using Apollo;
using System.Collections.Generic;

namespace iMSDKAdapter
{
    #region SNS
    /// <summary>
    /// Shared completion callback for the social calls, carrying the raw response buffer.
    /// </summary>
    public delegate void OnSnsDelegate(ApolloResult result, ApolloBufferBase respInfo);
    public delegate void OnGetFriendsDelegate(ApolloResult result, IMSDKRelationCollection relationCollection);

    //SNS协议
    public interface IiMSDKSnsService : IApolloServiceBase
    {
        /// <summary>
        /// Returns a success flag; the callback is optional and defaults to null.
        /// </summary>
        bool Initialize(ApolloBufferBase initInfo, OnSnsDelegate callback = null);

        void Invite(ApolloBufferBase content, OnSnsDelegate callback);

        void SendMessage(ApolloBufferBase content, OnSnsDelegate callback);

        void Share(ApolloBufferBase content, OnSnsDelegate callback);

        /// <summary>
        /// Paging and filters are optional: page and pageSize default to 0, type to -1 and
        /// extraJson to null. Friends arrive as an IMSDKRelationCollection.
        /// </summary>
        void GetFriendList(string channel, OnGetFriendsDelegate callback,
            int page = 0, int pageSize = 0,
            int type = -1,
            string extraJson = null);
    }
    #endregion

    #region PUSH
    /// <summary>
    /// Called for incoming notifications once it is registered through SetNotifyListener.
    /// </summary>
    public delegate void PushNotifyCallback(IMSDKPushResult result);
    /// <summary>
    /// Completion callback for push operations; it carries only the result.
    /// </summary>
    public delegate void PushCallBack(ApolloResult result);

    public interface IiMSDKPushService : IApolloServiceBase
    {
        /// <summary>
        /// Sets up push for the given channel and returns a success flag.
        /// </summary>
        bool Initialize(string channel);

        /// <summary>
        /// 上传服务器账号进行绑定服务器账号和OpenID关系
        /// </summary>
        void Register(string account = "", PushCallBack callback = null);

        /// <summary>
        /// 取消Push智能推送服务，并解除服务器账号和OpenID的绑定关系
        /// </summary>
        void Unregister(string account = "", PushCallBack callback = null);

        /// <summary>
        /// 设置tag操作会添加tag。
        /// </summary>
        void SetTag(string tag, PushCallBack callback = null);

        /// <summary>
        /// 设置tag操作会添加tag。
        /// </summary>
        void SetTags(List<string> tags, PushCallBack callback = null);

        /// <summary>
        /// 删除tag。
        /// </summary>
        void DelTag(string tag, PushCallBack callback = null);

        /// <summary>
        /// 删除tag。
        /// </summary>
        void DelTags(List<string> tags, PushCallBack callback = null);

        /// <summary>
        /// 设置通知过来时的回调
        /// </summary>
        void SetNotifyListener(PushNotifyCallback callback);

        /// <summary>
        /// 增加定时的本地推送消息
        /// </summary>
        void AddLocalNotification(IMSDKLocalMessage message, Dictionary<string, string> userinfo = null, PushCallBack callback = null);

        /// <summary>
        /// 清除所有定时本地消息
        /// </summary>
        void ClearLocalNotifications(PushCallBack callback);

        /// <summary>
        /// 删除某个消息
        /// </summary>
        void DeleteLocalNotifications(string key);
    }
    #endregion

    #region PAY
    /// <summary>
    /// Visible only inside this assembly; names the purchase kinds game, goods and subscription.
    /// </summary>
    internal enum MidasPayType { Game, Goods, Subscribe };

    /// <summary>
    /// Signature of MidasInitalizeEvent, carrying the init response buffer.
    /// </summary>
    public delegate void OnApolloPayMidasInitHandle(ApolloBufferBase initResponseInfo);
    /// <summary>
    /// Both info lookups return their results as a string-keyed dictionary of untyped values.
    /// </summary>
    public delegate void GetInfoCallBack(Dictionary<string, object> result);
    public delegate void GetProductInfoCallBack(Dictionary<string, object> result);

    /// <summary>
    /// Extends IApolloPayService with an init event and with product and info queries.
    /// </summary>
    public interface IiMSDKPayService : IApolloServiceBase, IApolloPayService
    {
        event OnApolloPayMidasInitHandle MidasInitalizeEvent;

        /// <summary>
        /// Queries product details for a channel and a list of product identifiers.
        /// </summary>
        void GetProductInfo(string channel, List<string> productList, GetProductInfoCallBack callback);
        void GetInfo(string type, MidasBasePayInfo info, GetInfoCallBack callback);
    }
    #endregion

    #region WebView
    /// <summary>
    /// Signature of OpenUrlEvent, with an integer state alongside the result.
    /// </summary>
    public delegate void WebviewOpenUrlHandle(ApolloResult result, int state);
    public delegate void WebViewGetTicketCallback(ApolloResult result, string ticket);
    public delegate void WebViewGetStatusCallback(ApolloResult result, StatusInfo status);

    public interface IiMSDKWebviewService : IApolloServiceBase
    {
        event WebviewOpenUrlHandle OpenUrlEvent;

        /// <summary>
        /// Sets up the webview at the given position and returns a success flag.
        /// </summary>
        bool Initialize(WebviewPosition positon);

        /// <summary>
        /// settings is optional and defaults to null.
        /// </summary>
        void OpenUrl(string url, ExtraUrlInfo settings = null);

        void Close();

        void GoBack();

        void Forward();

        void Reload();

        /// <summary>
        /// The ticket and the status arrive through callbacks rather than return values.
        /// </summary>
        void GetTicket(WebViewGetTicketCallback callback);

        void GetStatus(WebViewGetStatusCallback callback);
    }
    #endregion
}
