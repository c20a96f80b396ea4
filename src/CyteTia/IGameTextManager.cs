/*
 * Declares the game text service. It resolves ENMGameTextID values or raw strings into text,
 * optionally formatted with params arguments or colored, and shows, cancels or formats it. It also
 * manages a cache of server dialogs by ENMDialogType: registration, unregistration, response and
 * retrieval, with EventOnCachedDialog as the FastEvent handle for cached dialogs.
 */
using net;
using CyteTia.Framework;
using Protocol;

namespace CyteTia
{
    public interface IGameTextManager
    {
        /// <summary>
        /// A get-only FastEvent handle using the OnCachedDialogCallBack delegate.
        /// </summary>
        FastEvent<OnCachedDialogCallBack> EventOnCachedDialog { get; }

        /// <summary>
        /// GetGameText has four overloads. The two that return bool hand the text back through an
        /// out parameter instead.
        /// </summary>
        string GetGameText(ENMGameTextID eTextID, params string[] paras);
        string GetGameTextWithColor(ENMGameTextID eTextID, params string[] paras);

        bool GetGameText(ENMGameTextID enmTextID, out string text, params string[] paras);

        bool GetGameText(ENMGameTextID enmTextID, out string text);

        /// <summary>
        /// ShowGameText has three overloads: by text id, by text id with format arguments, and by a
        /// raw string with area, color and scroll level.
        /// </summary>
        void ShowGameText(ENMGameTextID enmTextID);
        void ShowGameText(ENMGameTextID enmTextID, params string[] paras);
        /// <summary>
        /// 直接显示文本
        /// </summary>
        /// <param name="szNote"></param>
        /// <param name="eShowArea"></param>
        /// <param name="color"></param>
        /// <param name="scrollLevel">优先级数值越大显示时间越长</param>
        void ShowGameText(string szNote, enmGameTextShowAreaType eShowArea = enmGameTextShowAreaType.ENM_POPUP_AREA,eGameTextColor color = eGameTextColor.White, byte scrollLevel = 0);

        void SetCustomStringData(int iSetValueType, string strValue);

        /// <summary>
        /// 取消指定ID文本的滚动以及弹出
        /// </summary>
        /// <param name="eTextID"></param>
        void CancelGameText(ENMGameTextID eTextID);

        string GetServerText(CSNotifyClientText stNotifyClientText);

        string GetColorStringByID(eGameTextColor id);

        string GetGameText(ENMGameTextID enmGameTextID);

        void RegisterMsgHandler();

        /// <summary>
        /// Formats a caller-supplied string with the params arguments instead of looking up a text
        /// id.
        /// </summary>
        string GetGameFormatText(string strOrigText, params string[] paras);

        /// <summary>
        /// 注册隐藏的对话框的缓存
        /// </summary>
        /// <param name="eType"></param>
        void RegisterCacheNotifyDialog(ENMDialogType eType);

        /// <summary>
        /// 取消隐藏对话框的缓存
        /// </summary>
        /// <param name="eType"></param>
        void UnRegisterCacheNotifyDialog(ENMDialogType eType);

        /// <summary>
        /// 显示隐藏的对话框
        /// </summary>
        /// <param name="eType"></param>
        void ResponseDialog(ENMDialogType eType);

        /// <summary>
        /// 获取缓存的服务端下发的消息
        /// </summary>
        NotifyClientDialogCache GetCacheNotifyDialog(ENMDialogType eType);
    }
}
