/*
 * Client-side service for the lucky-money (bonus) feature: the Req methods build request packets
 * and send them through NetworkSys, and the server's replies and notifications come back through
 * the handlers registered in _RegisterMsgHandlers. Initialize must run before anything else, since
 * it resolves the actor and game-text managers that registration and several handlers use;
 * UnInitialize removes the same handlers. Five of the ten handlers pass their payload unchanged to
 * subscribers of the public events. The others cache the bonus config or bonus count, close the
 * set-up UI, or refresh the function-list button. Every handler drops packets whose result is not
 * NoError.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    // 发红包系统
    public class LuckyMoneySys : Singleton<LuckyMoneySys>, IInitializeable, ILuckyMoneySys
    {
        #region IInitializeable
        /// <summary>
        /// Services are resolved before handlers are registered because _RegisterMsgHandlers calls
        /// m_ActorManager.GetHero(); reversing the order would use an unassigned manager. The state
        /// is marked Initialized only after registration succeeds.
        /// </summary>
        public void Initialize()
        {
            m_ActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            m_gameTextMgr  = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            // 注册协议监听
            _RegisterMsgHandlers();

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// It needs the actor manager and the hero, like registration, so it only works after
        /// Initialize has run.
        /// </summary>
        public void UnInitialize()
        {        
            _UnRegisterMsgHandlers();
            m_eServiceState = eServiceState.Shutdown;
        }
        public eServiceState GetServiceState() { 
            return m_eServiceState; 
        }
        #endregion

        #region ILuckyMoneySys

        /// <summary>
        /// Each event accessor forwards to a private delegate field, which the matching response
        /// handler invokes only when it is non-null.
        /// </summary>
        public event LuckyListEvent ResGetBonusList
        {
            add
            {
                m_onGetBonusList += value;
            }
            remove
            {
                m_onGetBonusList -= value;
            }
        }
        public event NewBonusEvent ResNewBonus
        {
            add
            {
                m_onNewBonus += value;
            }
            remove
            {
                m_onNewBonus -= value;
            }
        }
        public event OpenBonusEvent ResOpenBonus
        {
            add
            {
                m_onOpenBonus += value;
            }
            remove
            {
                m_onOpenBonus -= value;
            }
        }
        public event ViewBonusEvent ResViewBonus
        {
            add
            {
                m_onViewBonus += value;
            }
            remove
            {
                m_onViewBonus -= value;
            }
        }
        public event MyselfBonusEvent ResMyselfBonus
        {
            add
            {
                m_onMyselfBonus += value;
            }
            remove
            {
                m_onMyselfBonus -= value;
            }
        }
        /// <summary>
        /// Replaced in full by each CS_NOTIFY_BONUS_CONF notification; nothing else in this class
        /// assigns it.
        /// </summary>
        public CSNotifyBonusConf m_bonusConf { get; set; }//红包的配置
        /// <summary>
        /// Overwritten by each CS_NOTIFY_MY_BONUS_NUM notification.
        /// </summary>
        public int m_MyBonusNum { get; set; }

        public bool m_ShowTips { get; set; }               //聊天界面是否显示过红包字样

        public uint uiServiceLevel{
            get;
            set;
        }//红包操作等级限制

        //打开详情界面
        public void ReqOpenBonus(UInt64 id)
        {
            // Every request method follows this pattern: build a packet for the command ID, fill
            // the request-specific body field, and send it by ref. The reply arrives later through
            // a registered handler, never as a return value.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_OPEN_BONUS, 0u);
            msg.stBody.stCSReqOpenBonus.ullBonusGID = id;
            NetworkSys.Instance.SendCSMsg(ref msg);
        }

        //查看详情
        public void ReqViewBonus(UInt64 id) {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_BONUS_INFO, 0u);
            msg.stBody.stCSReqGetBonusInfo.ullBonusGID = id;
            NetworkSys.Instance.SendCSMsg(ref msg);
        }

        //请求与{0}的对话
        public void ReqMyselfBonus(UInt64 id) {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_MY_BONUS_INFO, 0u);
            msg.stBody.stCSReqGetMyBonusInfo.ullBonusGID = id;
            NetworkSys.Instance.SendCSMsg(ref msg);
        }

        //再发一个
        public void ReqSendAgain(UInt64 id)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SEND_BONUS_AGAIN, 0u);
            msg.stBody.stCSReqSendBonusAgain.ullBonusGID = id;
            NetworkSys.Instance.SendCSMsg(ref msg);
        }

        //请求发红包
        public void ReqSendLuckyMoney(net.CSReqSendBonus sendBonus) {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SEND_BONUS, 0u);
            // The caller's whole request struct is placed into the packet body, so the caller
            // fills every field.
            msg.stBody.stCSReqSendBonus = sendBonus;
            NetworkSys.Instance.SendCSMsg(ref msg);
        }

        public static readonly int iBonusLevel = 40;

        //请求红包列表
        public void ReqGetLuckyMoney(net.EnmBonusStat stat, int no)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_GET_BONUS_LIST, 0u);
            // Both values are narrowed to a byte. An out-of-range page wraps, so 256 is sent as 0
            // and -1 as 255.
            msg.stBody.stCSReqGetBonusList.bBonusStat = (byte)stat;
            msg.stBody.stCSReqGetBonusList.bPageNO = (byte)no;
            NetworkSys.Instance.SendCSMsg(ref msg);
        }

        //请求红包按钮显示状态
        public void ReqLuckyMoneyButtonStates() {
            // The request has no body fields; the reply is handled by _OnResponseBonusIconInfo.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BONUS_ICON_SHOW_INFO, 0u);
            NetworkSys.Instance.SendCSMsg(ref msg);
        }


        public void ReqOpenSetLuckyMoney(AreaEnum area) {
            // Opens the set-up UI locally; no packet is sent here.
            SetLuckyMoneyUI.OpenSetLuckyMoney(area);
        }

        //打开领取红包界面
        public void ReqOpenGetluckyMonayUI(net.EnmBonusStat stat = net.EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN,UInt64 bonusGid= 0 )
        {
            // With no arguments it opens on the not-opened status with bonus GID 0.
            GetLuckyMoneyUI.OpenGetLuckyMoney(stat, bonusGid);
        }

        #endregion

        #region 注册协议
        /// <summary>
        /// Each registration here has a matching unregistration in _UnRegisterMsgHandlers. The two
        /// lists must stay in step, or a handler left registered keeps firing after shutdown.
        /// </summary>
        private void _RegisterMsgHandlers()
        {
            //领取红包列表
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_BONUS_LIST, _OnResponseGetBonusList);
            //通知收到新红包
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_NEW_BONUS, _OnResponseNotifyNewBonus);
            //红包详情
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_OPEN_BONUS, _OnResponseOpenBonus);
            //查看别人红包详情
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_BONUS_INFO, _OnResponseViewBonus);
            //我的红包列表
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_MY_BONUS_INFO, _OnResponseMyselfBonus);
            //红包配置
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BONUS_CONF, _OnResponseBonusConf);
            //红包数量
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MY_BONUS_NUM, _OnResponseMyBonusNum);
            //显示特效
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_SCREEN_EFFECT, _OnResponseNotifyEffect);
            //发送红包
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_SEND_BONUS, _OnResponseSendBonus);
            //请求红包按钮
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RSP_BONUS_ICON_SHOW_INFO, _OnResponseBonusIconInfo);

            // Subscribes to the hero's short-attribute changes, so a hero must already exist when
            // Initialize runs.
            m_ActorManager.GetHero().Attribute.OnModifyShortAttributeEvent.RegisterHandler(_OnBonusNumChange);
        }
        private void _UnRegisterMsgHandlers()
        {
            //领取红包列表
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_BONUS_LIST, _OnResponseGetBonusList);
            //通知收到新红包
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_NEW_BONUS, _OnResponseNotifyNewBonus);
            //红包详情
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_OPEN_BONUS, _OnResponseOpenBonus);
            //查看别人红包详情
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_BONUS_INFO, _OnResponseViewBonus);
            //我的红包列表
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_GET_MY_BONUS_INFO, _OnResponseMyselfBonus);
            //红包配置
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BONUS_CONF, _OnResponseBonusConf);
            //红包数量
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_MY_BONUS_NUM, _OnResponseMyBonusNum);
            //显示特效
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_SCREEN_EFFECT, _OnResponseNotifyEffect);
            //发送红包
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_SEND_BONUS, _OnResponseSendBonus);
            //请求红包按钮
            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RSP_BONUS_ICON_SHOW_INFO, _OnResponseBonusIconInfo);

            m_ActorManager.GetHero().Attribute.OnModifyShortAttributeEvent.UnregisterHandler(_OnBonusNumChange);
        }
        #endregion
        // 收到红包按鈕 标志
        private void _OnResponseBonusIconInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var stCSRspBonusIconShowInfo = msg.stBody.stCSRspBonusIconShowInfo;
            // Passes the server's show flag through; the other refresh paths use the default flag
            // of 1.
            ReFreshLuckyMoneyBtn(stCSRspBonusIconShowInfo.bShowFlag);
        }
        // 发送红包返回
        private void _OnResponseSendBonus(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var stCSRspSendBonus = msg.stBody.stCSRspSendBonus;
            // A bResult of 0 means success. In that case the set-up UI is closed if it is open,
            // and a confirmation text is shown. Any other value is ignored without feedback.
            if (stCSRspSendBonus.bResult == 0) {
                var uiSystem = (IUISys)GameKernel.Get(EServiceType.UISys);
                // Checking GetUI first means DestroyUI is called only when the set-up UI actually
                // exists.
                if (uiSystem != null && null != uiSystem.GetUI(UIID.UIID_SetLuckyMoneyUI))
                {
                    uiSystem.DestroyUI(UIID.UIID_SetLuckyMoneyUI);
                }
                m_gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_LUCKYMONEY_SEND_BONUS_OK);
            }
            
        }

        /// <summary>
        /// It only checks the result; no further action is taken for this notification.
        /// </summary>
        private void _OnResponseNotifyEffect(CSMsgResult result, CSPKG msg)
        {

            if (result != CSMsgResult.NoError)
            {
                return;
            }

        }

        private void _OnResponseMyBonusNum(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var stCSNotifyMyBonusNum = msg.stBody.stCSNotifyMyBonusNum;
            m_MyBonusNum = stCSNotifyMyBonusNum.iNum;
            // The button is refreshed with flag 1 whatever the count is, so the count itself is
            // not passed to the UI.
            ReFreshLuckyMoneyBtn();

        }

        // 刷新红包按钮
        private static void ReFreshLuckyMoneyBtn(byte flag=1) {
            if (FunclistUI_Stable.Instance != null) {
                FunclistUI_Stable.Instance.InitGetLuckyMoneyIcon(flag);
            }
        }

        private void _OnResponseBonusConf(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var stCSNotifyBonusConf = msg.stBody.stCSNotifyBonusConf;
            // The reference from the packet body is stored as it stands, replacing any earlier
            // config.
            m_bonusConf = stCSNotifyBonusConf;
        }


        private void _OnResponseOpenBonus(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var stCSRspOpenBonus = msg.stBody.stCSRspOpenBonus;
            // The null check avoids invoking a delegate that has no subscribers; the same guard
            // appears in each forwarding handler.
            if (m_onOpenBonus != null)
            {
                m_onOpenBonus(stCSRspOpenBonus);
            }
        }

        private void _OnResponseViewBonus(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var stCSRspGetBonusInfo = msg.stBody.stCSRspGetBonusInfo;
            if (m_onViewBonus != null)
            {
                m_onViewBonus(stCSRspGetBonusInfo);
            }
        }

        private void _OnResponseMyselfBonus(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var stCSRspGetMyBonusInfo = msg.stBody.stCSRspGetMyBonusInfo;
            if (m_onMyselfBonus != null)
            {
                m_onMyselfBonus(stCSRspGetMyBonusInfo);
            }
        }

        private void _OnResponseGetBonusList(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError) {
                return;
            }

            var stCSRspGetBonusList = msg.stBody.stCSRspGetBonusList;
            if (m_onGetBonusList != null) {
                m_onGetBonusList(stCSRspGetBonusList);
            }
        }

        private void _OnResponseNotifyNewBonus(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var stCSNotifyNewBonus = msg.stBody.stCSNotifyNewBonus;
            // The sender's role ID is compared with the hero's role-ID attribute. The voice cue
            // plays only for bonuses sent by someone else, but subscribers are notified in both
            // cases.
            if (stCSNotifyNewBonus.ullSenderRoleID != m_ActorManager.GetHero().Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID))
            {
                //别人
                AudioManager.Instance.PlayEvent("Play_vox_hongbaolaile");
            }
            if (m_onNewBonus != null)
            {
                m_onNewBonus(stCSNotifyNewBonus);
            }
        }

        /// <summary>
        /// Unlike ReFreshLuckyMoneyBtn, this calls FunclistUI_Stable.Instance without a null check,
        /// so that instance must exist when it runs.
        /// </summary>
        static void UpdateLuckyMoneyMainIcon()
        {
            //告诉大厅，刷新红包显示
            FunclistUI_Stable.Instance.ShowLuckyMoneyBtn(true);
        }

        /// <summary>
        /// The hero reports changes for every short attribute. Only the to-open-bonus count
        /// triggers a refresh, and the old and new values are not used.
        /// </summary>
        private void _OnBonusNumChange(int iAttrType,short oldValue,short newValue) {
            if (iAttrType == MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_SHORT_TO_OPEN_BONUS_NUM) {
                ReFreshLuckyMoneyBtn();
            }
        }

        #region 参数属性

        /// <summary>
        /// Set only by Initialize and UnInitialize; GetServiceState reports it.
        /// </summary>
        protected eServiceState m_eServiceState;
        
        private IActorManager m_ActorManager;
        private IGameTextManager m_gameTextMgr;
        /// <summary>
        /// These delegate fields back the public events and stay null while nobody is subscribed.
        /// </summary>
        private LuckyListEvent m_onGetBonusList;
        private NewBonusEvent m_onNewBonus;
        private OpenBonusEvent m_onOpenBonus;
        private ViewBonusEvent m_onViewBonus;
        private MyselfBonusEvent m_onMyselfBonus;


        #endregion



    }
}
