/*
 * Drives one UI row for reclaiming offline experience or rewards of a single task type. UpdateInfo
 * stores an ExpFindInfo record in m_info and fills the labels from it. That stored record is then
 * read by the cost calculations, the click handlers and the finish methods, so UpdateInfo must run
 * first. Each button opens an OK/Cancel confirmation, and confirming sends CS_REQ_GET_LIXIAN_EXP
 * to the game server with money type 0 (free) or GOLD. FinishFindExp and FinishAll then update the
 * labels and record progress in the task system. While the row is enabled, a hero level change
 * recomputes the shown experience.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using CyteTia.Framework;


namespace CyteTia
{
    public class ExpFindItem : MonoBehaviour
    {
        /// <summary>
        /// Parameterless callback type for FindSuccessCallBack, which OnDestroy clears.
        /// </summary>
        public delegate void FindSuccess();
        public Text Title;
        public Text TextUnFinCountText;
        public GameObject ExpInfo;
        public Text ItemNum;
        public Image ItemIcon;
        public IconBox IconBox;

        public Text IconBoxNum;
        public Button FreeBtn;
        public Button BGoldbtn;
        public Text BGoldNum;
        public Image BGoldSprite;
        public GameObject GotObj;   //领过按钮

        public FindSuccess FindSuccessCallBack;

        /// <summary>
        /// Copied from info.taskType in UpdateInfo and sent as iType in both requests; it also
        /// picks the free confirmation text (16, 19, 17 or 18, anything else).
        /// </summary>
        public int taskType;

        /// <summary>
        /// Fetched lazily by FinishAll and FinishFindExp on first use, then reused.
        /// </summary>
        ITaskSystem m_iTaskSys = null;
        /// <summary>
        /// Shared by both click handlers, so a click on either button within 0.5 seconds of the
        /// last accepted click on either one is rejected.
        /// </summary>
        float m_LastClickTime = 0.0f;
        const float m_ClickIntervelThreshold = 0.5f;
        ExpFindPanel.ExpFindInfo m_info;
        /// <summary>
        /// Taken from ExpFindPanel.GOLD when the instance is created; used as the money type for
        /// cost, request and confirmation text.
        /// </summary>
        private net.EnmMoneyType   GOLD = ExpFindPanel.GOLD;

        /// <summary>
        /// Registration here pairs with the unregistration in OnDisable. If no hero exists at
        /// enable time, no handler is attached.
        /// </summary>
        void OnEnable()
        {
            IActorManager iActorManager = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (iActorManager != null)
            {
                SceneActor hero = iActorManager.GetHero();
                if (hero != null)
                {
                    hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(_OnLevelAttriChange);
                }

            }
        }


        /// <summary>
        /// Looks the hero up again, so the handler comes off whichever hero is current when the row
        /// is disabled.
        /// </summary>
        void OnDisable()
        {
            IActorManager iActorManager = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (iActorManager != null)
            {
                SceneActor hero = iActorManager.GetHero();
                if (hero != null)
                {
                    hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(_OnLevelAttriChange);
                }

            }
        }

        //消耗免费次数
        public void OnClickFreeFind()
        {
            // Throttle: a too-fast click shows a hint and leaves m_LastClickTime unchanged.
            if (Time.time - m_LastClickTime < m_ClickIntervelThreshold)
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_CLICK_TOO_FAST_HINT);
                return;
            }
            // Type 16 shows the item count, 19 shows the count plus the item name, and 17 or 18
            // show the task name. Any other type shows the free find rate from
            // GetFindRateByType(0) with a "%" appended.
            string sConttent = string.Empty;
            if (taskType == 16)
            {
                Singleton<GameTextManager>.Instance.SetCustomStringData(1, m_info.retrieveItem.ItemNum.ToString());
                Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_TASK_FIND_INTEXP_FREE, out sConttent);
            }
            else if (taskType == 19)
            {
                Singleton<GameTextManager>.Instance.SetCustomStringData(1, m_info.retrieveItem.ItemNum.ToString());
                IGamePropsSys iGamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                string itemName = iGamePropsSys.GetPropsItemNameByItemID(m_info.retrieveItem.ItemID);
                Singleton<GameTextManager>.Instance.SetCustomStringData(2, itemName);
                Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_TASK_FIND_LINGDAN_FREE, out sConttent);
            }
            else if (taskType == 17 || taskType == 18)
            {
                Singleton<GameTextManager>.Instance.SetCustomStringData(1, m_info.taskName);
                Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_TASK_FIND_TIP_FREE, out sConttent);
            }
            else
            {
                Singleton<GameTextManager>.Instance.SetCustomStringData(1, (GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem).GetFindRateByType(0) + "%");
                Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_TASK_FIND_FREE, out sConttent);
            }

            IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            iUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, sConttent, true, OKToFindFree);

            // Stamped only after a dialog is shown, so rejected clicks do not extend the wait.
            m_LastClickTime = Time.time;
        }

        //消耗绑定铜钱
        public void OnClickFindByGold()
        {
            if (Time.time - m_LastClickTime < m_ClickIntervelThreshold)
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_CLICK_TOO_FAST_HINT);
                return;
            }

            string sContent ;
            // String overload: slot 1 gets the price with the currency name removed, and slot 2
            // gets the gold find rate.
            string sCost = CalNeedMoney(GOLD);

            Singleton<GameTextManager>.Instance.SetCustomStringData(1, sCost);
            Singleton<GameTextManager>.Instance.SetCustomStringData(2, (GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem).GetFindRateByType((int)GOLD).ToString() + "%");
            Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)ExpFindPanel.GetTextID(GOLD), out sContent);

            IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            iUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, sContent, true, OkToFindByGold);

            m_LastClickTime = Time.time;
        }


        void OkToFindByGold(object para)
        {
            // The request is built inside the callback given to CheckMoneyIsEnough, so whether it
            // is sent is left to that balance check.
            uint cost = CalNeedMoney();
            Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(GOLD, cost, () =>
            {
                net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_LIXIAN_EXP);

                msg.stBody.stCSReqGetLiXianExp.bMoneyType = (byte)GOLD;
                msg.stBody.stCSReqGetLiXianExp.iType = this.taskType;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            });



        }

        void OKToFindFree(object para)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_LIXIAN_EXP);

            // Money type 0 marks the free find; the gold path sends (byte)GOLD instead.
            msg.stBody.stCSReqGetLiXianExp.bMoneyType = 0;
            msg.stBody.stCSReqGetLiXianExp.iType = this.taskType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);


        }

        /// <summary>
        /// Money rewards show the currency icon, while item rewards hide ItemIcon and draw the item
        /// in IconBox. Both branches hide the gold button; any other reward type leaves its state
        /// unchanged.
        /// </summary>
        public void UpdateInfo(ExpFindPanel.ExpFindInfo info)
        {
            m_info = info;
            Title.text = info.taskName;
            TextUnFinCountText.text = info.unFinCout.ToString();
            if (info.retrieveItem.retriType == ExpFindPanel.ExpFindInfo.RetrieveType.Money)
            {
                ICurrencySys currencySys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
                if (currencySys != null)
                {
                    Sprite sprite = currencySys.GetCurrencyIcon((enmClientMoneyType)info.retrieveItem.ItemID);
                    ItemIcon.sprite = sprite;
                    ItemIcon.material = PublicResource.data.CommonMaterial;
                    ItemIcon.SetNativeSize();
                }

                BGoldbtn.gameObject.SetActive(false);
            }
            //道具
            else if (info.retrieveItem.retriType == ExpFindPanel.ExpFindInfo.RetrieveType.Item)
            {
                ItemIcon.enabled = false;
                GameProps prop = Singleton<GamePropsSys>.Instance.BuildGameProps(info.retrieveItem.ItemID);
                IconBox.SetProps(prop, 7);
                IconBox.transform.localPosition = new Vector3(0f, 0f);

                // With IconBoxNum present, the count moves to that label and ItemNum is hidden.
                // ItemNum still receives the text below.
                if (IconBoxNum != null)
                {
                    ItemNum.gameObject.SetActive(false);
                    IconBoxNum.text = info.retrieveItem.ItemNum.ToString();
                    IconBoxNum.gameObject.SetActive(true);
                }
                BGoldbtn.gameObject.SetActive(false);
            }
            ItemNum.text = info.retrieveItem.ItemNum.ToString();
            // Minute display uses integer division, so unFinCout 150 becomes "2分". This replaces
            // the text set above.
            if (info.IsShowInMinute(info.taskType))
            {
                TextUnFinCountText.text = (info.unFinCout / 60).ToString() + "分";

            }

            taskType = info.taskType;

            // Both buttons turn grey when nothing is left to reclaim.
            if (info.unFinCout == 0)
            {
                SetButtonsGray(true);

                
            }
            else
            {
                SetButtonsGray(false);

                
            }
            // Reads the m_info just stored, so the price matches this record.
            BGoldNum.text = CalNeedMoney().ToString();
            ICurrencySys iCurrencySys = GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
            if (iCurrencySys != null)
            {
                BGoldSprite.sprite = iCurrencySys.GetCurrencyIcon(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD);
            }
        }


        /// <summary>
        /// GotObj changes only when maxTimes is not -1 and hasGot is set. It is then shown when
        /// greyed and hidden otherwise; in every other case it is left as it was.
        /// </summary>
        public void SetButtonsGray(bool isGray)
        {
            IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (BGoldbtn != null)
            {
                UI_Utl.SetButtonGrey(BGoldbtn.gameObject, isGray, null);
            }
            if (FreeBtn != null)
            {
                UI_Utl.SetButtonGrey(FreeBtn.gameObject, isGray, null);
            }

            if (GotObj != null)
            {
                if (m_info.maxTimes != -1 && m_info.hasGot)
                {
                    GotObj.gameObject.SetActive(isGray);
                }
            }
        }

        public void FinishAll()
        {
            ItemNum.text = "0";

            // The old text is read before it is overwritten, so a minute-based count keeps its "分"
            // suffix as "0分".
            string oldCountText = TextUnFinCountText.text;
            TextUnFinCountText.text = "0";
            if (oldCountText.Contains("分"))
            {
                TextUnFinCountText.text = "0分";
            }

            if (m_iTaskSys == null)
            {
                m_iTaskSys = (ITaskSystem)Framework.GameKernel.Get(EServiceType.TaskSystem);

            }

            m_iTaskSys.SetFindLiXianExpFinished(taskType);
        }

        //修改找回一次的经验值
        public void FinishFindExp()
        {
            // Set before branching, so SetButtonsGray can later show GotObj even for an
            // unrecognised getTimes.
            m_info.hasGot = true;
            // getTimes 1 claims one unit per request. The local count drops by one but never below
            // zero (3 becomes 2; 0 stays 0), and the labels are refreshed from the task system's
            // remaining count and per-claim experience.
            if (m_info.getTimes == 1)
            {
                if (m_iTaskSys == null)
                {
                    m_iTaskSys = (ITaskSystem)Framework.GameKernel.Get(EServiceType.TaskSystem);
                }

                m_iTaskSys.FinishLiXianExpOnce(taskType);
                m_info.unFinCout = m_info.unFinCout <= 0 ? m_info.unFinCout : m_info.unFinCout - 1;
                TextUnFinCountText.text = m_iTaskSys.GetLiXianExpInfoByType(taskType).bLeftNum.ToString();
                ItemNum.text = m_iTaskSys.GetSingleLiXianExpByType(taskType).ToString();
                
            }
            else if (m_info.getTimes == 2)
            {
                ItemNum.text = "0";
                string oldCountText = TextUnFinCountText.text;
                TextUnFinCountText.text = "0";
                if (oldCountText.Contains("分"))
                {
                    TextUnFinCountText.text = "0分";
                }

                if (m_iTaskSys == null)
                {
                    m_iTaskSys = (ITaskSystem)Framework.GameKernel.Get(EServiceType.TaskSystem);

                }

                m_iTaskSys.SetFindLiXianExpFinished(taskType);

            }
            else
            {
                Debug.Error("离线经验找回类型配置错误！ name:{0}  type:{1} getType:{2}", m_info.taskName, m_info.taskType, m_info.getTimes);
            }
        }

        /// <summary>
        /// Cost is exp divided by the Coefficient of conf 0, times the GOLD unit, truncated to
        /// uint. For example, exp 5000, Coefficient 1000 and unit 2 give 10. Conf 0 is used
        /// whatever the task type, and the cost is 0 if the task system is missing.
        /// </summary>
        public uint CalNeedMoney()
        {
            uint cost = 0;
            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                int exp = m_info.exp;
                pelnelix.C_LiXianExpConf confInfo = taskSys.GetLiXianConf(0);
                cost = (uint)((exp * 1.0f / confInfo.Coefficient) * taskSys.GetLixianUnit((int)GOLD));
            }

            return cost;
        }
        /// <summary>
        /// The cost is 0 once the task type is marked finished. For getTimes 1 the per-claim cost
        /// is multiplied by the remaining count, so 10 with 3 left gives 30.
        /// </summary>
        public uint CalAllNeedMoney()
        {
            uint cost = 0;
            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                if (taskSys.IsFindLiXianExpFinished(m_info.taskType))
                {
                    cost = 0;
                }
                else
                {


                    int exp = m_info.exp;
                    pelnelix.C_LiXianExpConf confInfo = taskSys.GetLiXianConf(0);
                    cost = (uint)((exp * 1.0f / confInfo.Coefficient) * taskSys.GetLixianUnit((int)GOLD));
                }

                if (m_info.getTimes == 1)
                {
                    cost *= (uint)m_info.unFinCout;
                }
            }

            return cost;
        }

        /// <summary>
        /// Same formula as the uint overload, with an int cost. moneyType only affects formatting,
        /// since the unit always comes from GOLD, and the GOLD currency name is stripped from the
        /// formatted price.
        /// </summary>
        public string CalNeedMoney(net.EnmMoneyType moneyType)
        {
            int cost = 0;
            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                int exp = m_info.exp;
                pelnelix.C_LiXianExpConf confInfo = taskSys.GetLiXianConf(0);
                cost = (int)((exp * 1.0f / confInfo.Coefficient) * taskSys.GetLixianUnit((int)GOLD));
            }
            string showText = TextUtility.GetPriceStr(moneyType, cost, true);
            showText = showText.Replace(TextUtility.GetCurrencyTypeStr(GOLD), string.Empty);

            return showText;
        }

        /// <summary>
        /// Only level changes react. The precondition is that m_info is already set by UpdateInfo;
        /// ItemNum then shows the recomputed exp.
        /// </summary>
        void _OnLevelAttriChange(int iType, int iOld, int iNew)
        {
            if (iType == (int)enActorAttribute.eCA_Level)
            {
                m_info.ReCalExps();
                ItemNum.text = m_info.exp.ToString();
            }
        }

        /// <summary>
        /// Returns false until UpdateInfo has supplied a record.
        /// </summary>
        public bool IsFinish()
        {
            if (m_info != null && m_info.unFinCout == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Drops every reference held by the row, including the stored record and the cached task
        /// system.
        /// </summary>
        void OnDestroy()
        {
            Title = null;
            TextUnFinCountText = null;
            ExpInfo = null;
            ItemNum = null;
            ItemIcon = null;
            IconBox = null;
            IconBoxNum = null;
            FreeBtn = null;
            BGoldbtn = null;
            BGoldNum = null;
            BGoldSprite = null;
            GotObj = null;
            FindSuccessCallBack = null;
            m_iTaskSys = null;
            m_info = null;
        }

    }
}
