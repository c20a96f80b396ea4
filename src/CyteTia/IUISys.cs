/*
 * Declares screen-placement and layer enums and the UI service. The service registers a UI id with
 * a resource path and layer, loads it on request with callbacks, finds and destroys it, and shows
 * message boxes, popups and slide messages. It also exposes the UI root, camera and event objects,
 * sub-layer bookkeeping, and switches between vertical and default screen layouts.
 */
using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

namespace CyteTia
{
    #region UIEnum
    public enum UIPlaceID
    {
        UI_LeftTop,		//左上角
        UI_TopMid,		//顶部正中间
        UI_RightTop,	//右上角
        UI_Left,		//左边
        MID,			//中间偏下位置
        UI_Right,		//右边
        UI_RightDown,	//右下角
        /// <summary>
        /// UI_Max is 7, the number of places declared before it, so it can size an array indexed by
        /// UIPlaceID.
        /// </summary>
        UI_Max,
    };
    public enum eUILayer
    {
        /// <summary>
        /// Members after UILayer_Background take the implicit values 1 through 20 (UILayer_Guide),
        /// which makes UILayer_Max 21. Inserting a member shifts every later value. The IUISys
        /// methods take a separate UILayer type, not this enum.
        /// </summary>
        UILayer_Illegal = -1,
        UILayer_Background = 0,         //背景，NPC对话模式下的背景图层
        UILayer_Normal,                 //普通模式，用于没有跳转页面的弹出窗口
        UILayer_NormalFollowView,       //跟随主层，用于没有跳转页面的弹出窗口 而且 位置会跟随主层
        UILayer_Main,                   //主场景功能
        UILayer_MainTalk,               //主场景对话层
        UILayer_Divine,                 //神器UI层
        UILayer_War,                    //攻城界面
        UILayer_SpringWalkNoTransparent,//灵泉行走切换按钮  灵泉组队不透明
        UILayer_Trans,                  //转职UI
        UILayer_Market,					//市场购买界面
        UILayer_TeamRecruitItem,		//组队招募单例
        UILayer_QingGongHud,	        //轻功
        UILayer_Matching,               //WarBtn选择战区页面
        UILayer_MatchingEnroll,         //WarBtn报名页面
        UILayer_Background_InServer,    //进入区服界面等待界面
        UILayer_MessageBox,             //NotifyMessage
        UILayer_SlideMessageBox,        //SlideMessage
        UILayer_TopLoading,             //顶层loading界面
        UILayer_Error,                  //顶层错误信息
        UILayer_MonkeyPosView,          //猴子位置显示界面
        UILayer_Guide,		            //引导文本层
        UILayer_Max,
    };

    #endregion UIEnum

    public delegate void MessageboxCallBack(object para);

    public interface IUISys
    {
        GameObject GetUIEvent();
        GameObject GetUIRoot();
        GameObject GetUICamera();
        Dictionary<int, UIData> GetUIs();

        void NotifyMessage(MessageBoxUI para);
        /// <summary>
        /// There are four overloads. This one takes free text, with gameTextID defaulting to 0; the
        /// next one takes an ENMGameTextID. A call with only a type and an ENMGameTextID binds to
        /// that next overload, because the last one has no defaults and needs all nine arguments.
        /// </summary>
        void NotifyMessage(ENMMessageBoxType type, string note, bool bFullScreen = true, MessageboxCallBack OKcallBack = null, object OKpara = null, MessageboxCallBack CancelCallBack = null, object Cancelpara = null, bool bQuit = false, bool bCountDown = true, int countDownTime = 30, UILoadOKDelegate loadok = null, object loadokPara = null, bool bNoRemind = false, MessageboxCallBack NoRemindCallBack = null, bool bToggleNoRemindTrue = true, uint gameTextID = 0);
        void NotifyMessage(ENMMessageBoxType type, ENMGameTextID enmGameTextID, bool bIsFullScreen = true, MessageboxCallBack OKCallBack = null, object OKpara = null, MessageboxCallBack CancelCallBack = null, object Cancelpara = null, bool bQuit = false, bool bCountDown = true, int countDownTime = 30, UILoadOKDelegate loadok = null, object loadokPara = null, bool bNoRemind = false, MessageboxCallBack NoRemindCallBack = null, bool bToggleNoRemindTrue = true);
        /// <summary>
        /// The argument order differs from the overload above: both callbacks come first and then
        /// both parameters, so a positional call must follow this order.
        /// </summary>
        void NotifyMessage(ENMMessageBoxType type, ENMGameTextID enmGameTextID, bool bIsFullScreen, MessageboxCallBack okCall, MessageboxCallBack cancelCall, object okCallParam, object cancelCallParam, bool showCheckToggle, bool autoCloseMessageBox);
        void NotifyMessageForMixedPay(string note, MessageboxCallBack OKcallBack = null, System.Action OKCallAction = null, object OKpara = null, bool bCountDown = true, int countDownTime = 30);
        void PopupMessage(string message);
        void SlideMessage(uint uiTextID, string message, float fStayTime, string strHead);

        void CancelSlideMessage(uint uiTextID);
        Transform GetDynamicUIRoot();
        /// <summary>
        /// RegisterUI is the member here that pairs a UIID with a resource path; ReqLoadUI takes
        /// only the UIID. Cache use defaults to NoCache.
        /// </summary>
        void RegisterUI(UIID uID, string strResPath, UILayer uiLayer, bool bIsWindowsUI = false, EUIReleaseResourcesType releaseType = EUIReleaseResourcesType.NONE, EUIRenderType renderType = EUIRenderType.NormalRenderType, EUICloseType closeType = EUICloseType.DoNothing, EUICacheType useCache = EUICacheType.NoCache);
        /// <summary>
        /// loadOK and loadOK_NextFrame each take their own parameter object. uiLayer defaults to
        /// UILayer_Illegal when no layer is given.
        /// </summary>
        void ReqLoadUI(UIID uID, UILoadOKDelegate loadOK = null, object para = null, UILayer uiLayer = UILayer.UILayer_Illegal, UILoadOKDelegate loadOK_NextFrame = null, object para_NextFrame = null);

        void DestroyUI(UIID uID, bool bDestroyCache = false);

        void SlideMessageFadeOut();
        GameObject GetUI(UIID uID);
        /// <summary>
        /// T is constrained to Component, so this form returns a component rather than the
        /// GameObject.
        /// </summary>
        T GetUI<T>(UIID uId) where T : Component;

        void NotifyConnecting();
        void NotifyDestroyConnecting();
        void SetImageGrey(Image img, bool ifGrey);

        FontsType GetTextFontType(Text text);
        bool IsMainUIShowing();
        void NotifyGuideState(bool bIsGuiding);
        bool IsParentMenuShowing(GameObject obj);
        void EnableParentMenu(GameObject obj);
        bool IsWindowsUIOpening();
        void SetUILayer(UIID uID, UILayer uiLayer, bool bFirstSubIndex = false);

        void SwitchToVerticalScreen();
        void SwitchToDeaultScreen();

        void ShowStableUI(bool bShow);

        void AddSubLayer(UIData data);
        void RemoveSubLayer(UIData data);
    }
}
