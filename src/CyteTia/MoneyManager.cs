/*
 * Checks whether the local hero has enough of a given currency. If so, it runs the caller's
 * continuation; if not, it shows a recharge prompt, a mixed-payment prompt or an
 * acquisition-channel guide. CheckMoneyIsEnough fetches the actor manager, UI system and text
 * manager from GameKernel on every call and reads balances from the hero's attributes, so the
 * class keeps no balances of its own. Confirming the mixed-payment prompt returns through
 * MixRechargeOKCallback, which sends a set-mixed-pay request to the game server.
 * GetPlayerMoneyCount and the two ChangeMoneyType overloads translate between EnmMoneyType and the
 * server role-attribute ids in the constants, and read balances by those ids.
 */
using UnityEngine;

using net;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Singleton money service whose only mutable state is the service state; every amount it
    /// reports or compares is read from the hero at call time.
    /// </summary>
    public class MoneyManager : Singleton<MoneyManager>, IInitializeable, IMoneyManager
    {


        /// <summary>
        /// Reported by GetServiceState and written only by Initialize and UnInitialize; none of the
        /// money methods consult it.
        /// </summary>
        protected eServiceState m_eServiceState;

        /** 返回模块的状态。**/
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        //服务端角色属性值, 表示某游戏货币。
        const int ENM_ROLE_ATTRI_GOLD = 911; //金子
        /// <summary>
        /// These ids are passed straight to the hero's attribute getters by GetPlayerMoneyCount and
        /// are mapped to and from EnmMoneyType by the ChangeMoneyType overloads.
        /// </summary>
        const int ENM_ROLE_ATTRI_BIND_GOLD = 912; //绑定金子
        const int ENM_ROLE_ATTRI_SILVER = 913; //银子
        const int ENM_ROLE_ATTRI_BIND_SILVER = 914; //绑定银子
        const int ENM_ROLE_ATTRI_ARM_MERIT = 916; //军团功勋
        /// <summary>
        /// Family salary is the one id read with GetIntAttribute instead of GetLongAttribute in
        /// GetPlayerMoneyCount.
        /// </summary>
        const int ENM_ROLE_ATTRI_FAMILY_SALARY = 156; //帮会俸禄


        public uint uiServiceLevel
        {
            get;
            set;
        }




        //函数

        /** 初始化 **/
        public void Initialize()
        {
            // Only the state changes; no attributes or UI are touched, and the money queries below
            // work whatever the state is.
            m_eServiceState = eServiceState.Initialized;
        }

        /** 注销。**/
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
        }
        #region 检查相关的货币是否已经足够，如果不够，则进行提示


        /// <summary>
        /// 充值金子提示框回调
        /// </summary>
        /// <param name="parm"></param>
        private void GoldRechargeOKCallback(object parm)
        {
            // Runs when the player confirms the recharge prompt; the parameter is ignored and the
            // recharge UI is opened, while the purchase that triggered the prompt is not resumed.
            CyteTia.RechargeUI.Show();
        }
       

        /// <summary>
        /// 弹出充值提示对话框
        /// </summary>
        public void ShowGoldRechargeWindow(string msgTip)
        {
            // The UI system is looked up on each call; if it is not registered, no prompt appears
            // and the caller gets no other feedback.
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                // GoldRechargeOKCallback is the only handler supplied, so confirming leads to the
                // recharge UI, and the caller's continuation is never run from this path.
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, msgTip, true, new MessageboxCallBack(GoldRechargeOKCallback), null, null);
            }
        }

        #region QQ音乐
        /// <summary>
        /// Confirm handler for the exchange-ticket shortfall prompt; it ignores its parameter and
        /// asks the UI system to load the UI with the numeric id given here.
        /// </summary>
        private void QTTickOkCallBack(object parm)
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
                uiSys.ReqLoadUI((UIID)200018);

        }
        #endregion

        private void ShowMixPayWindow(string msgTip, System.Action CheckSuccessCallBack,ENMMixedPayType type)
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                // The OK handler, the caller's continuation and the pay type narrowed to a byte
                // all go to the UI system; MixRechargeOKCallback expects its parameter to arrive
                // as that boxed byte.
                uiSys.NotifyMessageForMixedPay(msgTip, MixRechargeOKCallback, CheckSuccessCallBack,(byte)type);
            
            }
        }
        private void MixRechargeOKCallback(object para)
        {
            // A null parameter sends no request.
            if (para != null)
            { 
                // Unboxing needs an actual boxed byte; a boxed int or enum value here would throw
                // InvalidCastException.
                byte mixPayType=(byte)para;
                RequestOpenMixedPay(mixPayType);
            }
        }
        /// <summary>
        /// 请求开启混合支付
        /// </summary>
        /// <param name="type"></param>
        public void RequestOpenMixedPay(byte type)
        {
            //消息
            CSPKG msg = ProtocolUtility.BuildCSMsg(7061u);
            // The mixed-pay type is written into the request body of the package just built,
            // before it is sent.
            CSReqSetMixedPay msgBody = msg.stBody.stCSReqSetMixedPay;
            msgBody.bMixedPayType = type;
            // The package goes by ref over the game-server connector; the hero's local mix-pay
            // setting is not changed here.
            NetworkSys.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        /// <summary>
        /// 显示获取货币的按钮
        /// </summary>
        /// <param name="moneyType"></param>
        private void ShowGetGuide(EnmMoneyType moneyType)
        {
            // Used for shortfalls that have no recharge path; the money type goes to the
            // achieve-channel system as its int value, and nothing happens if that system is not
            // registered.
            IAchieveChannelSys  rechargeSys = GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;
            if(null != rechargeSys)
            {
                rechargeSys.ShowAchieveChannel((int)moneyType);
            }
        } 
        /// <summary>
        /// 检查某种特定的货币是否已经足够
        /// </summary>
        public void CheckMoneyIsEnough(EnmMoneyType moneyType, long llMoneyCount,System.Action CheckSuccessCallBack)
        {
            // If the actor manager or the hero is missing, the method returns without running the
            // continuation or showing any prompt.
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr == null)
                return;
            SceneActor hero = actorMgr.GetHero();
            if (hero == null)
                return;

       


            // Each branch compares a balance with llMoneyCount using >=, so an equal balance is
            // enough. The continuation runs synchronously only on success, and a null continuation
            // is allowed. Example: a cost of 0 with a balance of 0 passes.
            switch (moneyType)
            {
                case EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                    {
                        // Plain gold has no fallback: any shortfall shows the recharge prompt.
                        long gold = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_gold);
                        if (gold >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            ShowGoldRechargeWindow("您的金子不足，是否前往充值？");
                        }
                        break;
                    }
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
                    {
                        long bindgold = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_bindgold);
                        if (bindgold >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            // Bound gold falls back to bound plus plain gold. Example: cost 100,
                            // bound 60, gold 50 gives 110 >= 100, so mixed payment is possible.
                            // With gold 30 the total is 90 and the recharge prompt appears
                            // instead.
                            long gold = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_gold);
                            if (bindgold + gold >= llMoneyCount)
                            {
                                // If the hero's first mix-pay setting is nonzero, the purchase
                                // goes ahead at once; otherwise the player is asked to enable
                                // mixed payment first.
                                byte isOpen = hero.Attribute.GetByteAttribute((int)eActorAttributeEx.attr_settingmixpay1);
                                if (isOpen > 0)//打开了混合支付
                                {
                                    if (null != CheckSuccessCallBack)
                                    {
                                        CheckSuccessCallBack();
                                    }
                                }
                                else
                                {
                                    // The price shown is the part bound gold cannot cover: 100 -
                                    // 60 = 40 in the example above. It is narrowed to int for the
                                    // price text.
                                    long mixPayCount = llMoneyCount - bindgold;
                                    IGameTextManager textMan = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                                    // Without the text manager, no prompt is shown and the
                                    // continuation does not run.
                                    if (textMan != null)
                                    {
                                        string tipStr = textMan.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_MIXPAY_GOLD, TextUtility.GetPriceStr(moneyType, (int)mixPayCount));
                                        // The continuation is handed to the UI system, so whether
                                        // it runs after mixed pay is enabled is decided there.
                                        ShowMixPayWindow(tipStr, CheckSuccessCallBack, ENMMixedPayType.ENM_MIXED_PAY_TYPE_GOLD);
                                    }
                                }
                            }
                            else
                            {
                                ShowGoldRechargeWindow("您的金券不足，是否前往充值？");
                            }
                        }
                        break;
                    }
                case EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                    {
                        // Silver shortfalls show the acquisition guide, not a recharge prompt.
                        long silver = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_silver);
                        if (silver >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            ShowGetGuide(moneyType);
                        }
                        break;
                    } 
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                    {
                        long bindSilver = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_bindsilver);
                        if (bindSilver >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            // Same fallback as bound gold, but it uses plain silver and the second
                            // mix-pay setting; a shortfall in the combined total shows the guide.
                            long silver = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_silver);
                            if (bindSilver + silver >= llMoneyCount)
                            {
                                byte isOpen = hero.Attribute.GetByteAttribute((int)eActorAttributeEx.attr_settingmixpay2);
                                if (isOpen > 0)//打开了混合支付
                                {
                                    if (null != CheckSuccessCallBack)
                                    {
                                        CheckSuccessCallBack();
                                    }
                                }
                                else
                                {
                                    // Example: cost 500 with bound silver 200 and silver 400 gives
                                    // a combined 600, and the prompt quotes 300.
                                    long mixPayCount = llMoneyCount - bindSilver;
                                    IGameTextManager textMan = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                                    if (textMan != null)
                                    {
                                        string tipStr = textMan.GetGameText(ENMGameTextID.TEXTID_CONSIGNMENT_MIXPAY_SILVER, TextUtility.GetPriceStr(moneyType, (int)mixPayCount));
                                        ShowMixPayWindow(tipStr, CheckSuccessCallBack, ENMMixedPayType.ENM_MIXED_PAY_TYPE_SILVER);
                                    }
                                }
                            }
                            else
                            {
                                ShowGetGuide(moneyType);
                            }
                        }
                        break;
                    }
                case EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT:
                    {
                        // Arm merit has no fallback; any shortfall shows the guide.
                        long armMerit = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_armmarit);
                        if (armMerit >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            ShowGetGuide(moneyType);
                        }
                        break;
                    }
                case EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY:
                    {
                        // Read as an int, then widened to long for the comparison.
                        int familySalary = hero.Attribute.GetIntAttribute((int)eActorAttribute.attr_familysalary);
                        if (familySalary >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            ShowGetGuide(moneyType);
                        }
                        break;
                    }
                // QQ音乐兑换券
                case EnmMoneyType.ENM_MONEY_TYPE_QB_TICKET:
                    {
                        // This is the only branch whose shortfall prompt leads to QTTickOkCallBack
                        // instead of the recharge window or the guide.
                        long qqMusicTicket = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_qqmusictiket);
                        if (qqMusicTicket >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                            if (uiSys != null)
                                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "您的兌換券不足，是否前往獲得？", true, new MessageboxCallBack(QTTickOkCallBack), null, null);
                        }
                        break;
                    }
                case EnmMoneyType.ENM_MONEY_TYPE_KUAFU_ARMMERIT:
                    {
                           // Has its own attribute and no fallback; a shortfall shows the guide.
                           long value = hero.Attribute.GetLongAttribute((int)eActorAttributeEx.attr_kuafumarit);
                        if (value >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            ShowGetGuide(moneyType);
                        }
                        break;
                    }
                default:
                    {
                        //剩下的是分了绑定和非绑定两种类型
                        long existMoney = ActorUtility.GetActorMoneyByType(hero, moneyType);
                        if (existMoney >= llMoneyCount)
                        {
                            if (null != CheckSuccessCallBack)
                            {
                                CheckSuccessCallBack();
                            }
                        }
                        else
                        {
                            ShowGetGuide(moneyType);
                        }
                        break;
                    }

            }
        }
        #endregion
        /// <summary>
        /// 获取货币数量
        /// 货币类型为ENM_ROLE_ATTRI_GOLD、ENM_ROLE_ATTRI_BIND_GOLD、ENM_ROLE_ATTRI_SILVER、ENM_ROLE_ATTRI_BIND_SILVER、ENM_ROLE_ATTRI_ARM_MERIT、ENM_ROLE_ATTRI_FAMILY_SALARY之一的，当mix为true时，绑定金子会加上金子，绑定银子会加上银子
        /// </summary>
        /// <param name="netMoneyType">服务端角色属性值ENM_ROLE_ATTRI_GOLD、ENM_ROLE_ATTRI_BIND_GOLD、ENM_ROLE_ATTRI_SILVER、ENM_ROLE_ATTRI_BIND_SILVER、ENM_ROLE_ATTRI_ARM_MERIT、ENM_ROLE_ATTRI_FAMILY_SALARY中的某游戏货币类型</param>
        /// <param name="mix">是否混合计算</param>
        /// <returns></returns>
        public long GetPlayerMoneyCount(int netMoneyType, bool mix=false) {
            // Returns 0 when the actor manager or hero is unavailable, so callers cannot tell this
            // apart from an empty balance.
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
			if (actorMgr == null)
				return 0;
			SceneActor hero = actorMgr.GetHero();
			if (hero == null)
				return 0;
            // Family salary is read as an int and returned before the mix step, so mix has no
            // effect on it.
            if(netMoneyType == ENM_ROLE_ATTRI_FAMILY_SALARY)
            {
                return hero.Attribute.GetIntAttribute(netMoneyType);
            }

            // Every id other than family salary is read as a long attribute, including ids outside
            // the constants.
            long money = hero.Attribute.GetLongAttribute(netMoneyType);
            // With mix, only the two bound ids gain their unbound counterpart: bound gold 60 plus
            // gold 50 gives 110. With mix on any other id, the single balance is returned.
            if (mix) {
                if (netMoneyType == ENM_ROLE_ATTRI_BIND_GOLD) {
                    money += hero.Attribute.GetLongAttribute(ENM_ROLE_ATTRI_GOLD);
                }
                else if (netMoneyType == ENM_ROLE_ATTRI_BIND_SILVER) {
                    money += hero.Attribute.GetLongAttribute(ENM_ROLE_ATTRI_SILVER);
                }
            }
            return money;
        }

    /// <summary>
    /// 获取主角某服务端货币属性值数量
    /// </summary>
    /// <param name="moneyType">服务端角色属性值ENM_ROLE_ATTRI_GOLD、ENM_ROLE_ATTRI_BIND_GOLD、ENM_ROLE_ATTRI_SILVER、ENM_ROLE_ATTRI_BIND_SILVER、ENM_ROLE_ATTRI_ARM_MERIT、ENM_ROLE_ATTRI_FAMILY_SALARY中的某游戏货币类型</param>
    /// <param name="mix">是否混合计算</param>
    /// <returns></returns>
        public long GetPlayerMoneyCount(EnmMoneyType moneyType, bool mix=false)
        {
            // Types without a mapping become -1, which is then passed on as the attribute id.
            int attribType = ChangeMoneyType(moneyType);
            return GetPlayerMoneyCount(attribType, mix);
        }
        /// <summary>
        /// 游戏货币类型转换
        /// </summary>
        /// <param name="enmType"> 货币类型为ENM_ROLE_ATTRI_GOLD、ENM_ROLE_ATTRI_BIND_GOLD、ENM_ROLE_ATTRI_SILVER、ENM_ROLE_ATTRI_BIND_SILVER、ENM_ROLE_ATTRI_ARM_MERIT、ENM_ROLE_ATTRI_FAMILY_SALARY某游戏货币类型</param>
        /// <returns></returns>
        public int ChangeMoneyType(EnmMoneyType enmType)
        {
            // Only six types are mapped; every other EnmMoneyType yields -1.
            int netType = -1;
            switch (enmType)
            {
                case EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                    netType = ENM_ROLE_ATTRI_GOLD;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
                    netType = ENM_ROLE_ATTRI_BIND_GOLD;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT:
                    netType = ENM_ROLE_ATTRI_ARM_MERIT;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                    netType = ENM_ROLE_ATTRI_SILVER;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                    netType = ENM_ROLE_ATTRI_BIND_SILVER;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY:
                    netType = ENM_ROLE_ATTRI_FAMILY_SALARY;
                    break;
                default:
                    netType = -1;
                    break;
            }
            return netType;
        }
        /// <summary>
        /// 游戏货币类型转换
        /// </summary>
        /// <param name="iNetType">某游戏货币类型</param>
        /// <returns></returns>
        public EnmMoneyType ChangeMoneyType(int iNetType)
        {
            // The silver start value is always overwritten, because unknown ids reach the default
            // case and return ENM_MONEY_TYPE_INVALID.
            EnmMoneyType enmType = EnmMoneyType.ENM_MONEY_TYPE_SILVER;
            switch (iNetType)
            {
                // The case labels are the class constants, so for these six ids this undoes the
                // other overload: 912 becomes ENM_MONEY_TYPE_BIND_GOLD, which maps back to 912.
                case ENM_ROLE_ATTRI_GOLD:
                    enmType = EnmMoneyType.ENM_MONEY_TYPE_GOLD;
                    break;
                case ENM_ROLE_ATTRI_BIND_GOLD:
                    enmType = EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD;
                    break;
                case ENM_ROLE_ATTRI_ARM_MERIT:
                    enmType = EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT;
                    break;
                case ENM_ROLE_ATTRI_SILVER:
                    enmType = EnmMoneyType.ENM_MONEY_TYPE_SILVER;
                    break;
                case ENM_ROLE_ATTRI_BIND_SILVER:
                    enmType = EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER;
                    break;
                case ENM_ROLE_ATTRI_FAMILY_SALARY:
                    enmType = EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY;
                    break;
                default:
                    enmType = EnmMoneyType.ENM_MONEY_TYPE_INVALID;
                    break;
            }
            return enmType;
        }
    }

}
