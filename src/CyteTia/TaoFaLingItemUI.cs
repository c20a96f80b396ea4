/*
 * Draws one hunt-task entry from the server's task info and the config row looked up by its level
 * sequence. UpdateUI first maps the server status to a screen state with GetTaoFaStat, or, for a
 * null info, to NoTaoFa or AllFinished. It then sets each widget's visibility, text, color and
 * sprite for that state. Costs, experience and monster counts are picked per color from the config
 * row. The click handlers act on the state and sequence stored by the last UpdateUI: they open the
 * token picker, or send accept, reward, upgrade-to-purple or instant-finish requests through the
 * token manager.
 */
using UnityEngine;
using UnityEngine.UI;
using net;

/// <summary>
/// 讨伐令的Item界面
/// </summary>
namespace CyteTia
{
    /// <summary>
    /// 讨伐任务状态
    /// </summary>
    public enum eTaoFaItemStat
    {
        /// <summary>
        /// 没有讨伐令
        /// </summary>
        NoTaoFa = 3,
        /// <summary>
        /// 该食用讨伐令
        /// </summary>
        UseTaoFa = 6,
        /// <summary>
        /// 已经用完了
        /// </summary>
        AllFinished = 5,
        /// <summary>
        /// 已经完成，可以领取
        /// </summary>
        Finished = 0,
        /// <summary>
        /// 已经接受
        /// </summary>
        Accepted = 1,
        /// <summary>
        /// 可以接受
        /// </summary>
        CanAccept = 2,
        /// <summary>
        /// 已经提交服务器
        /// </summary>
        Commited = 4,
    }

	public class TaoFaLingItemUI : MonoBehaviour 
	{
        /// <summary>
        /// 讨伐令ID
        /// </summary>
        public uint taoFaSeq
        {
            // Set only by UpdateUI from a non-null info. A later null info keeps the previous
            // value.
            get { return m_uiTaoFaSeq; }
        }


         void Awake()
        {
            // Records the label's authored height before UpdateUI can move it, so non-purple tasks
            // can be put back there.
            if(ColorText != null)
            {
                m_fOrigColorTextY = ColorText.transform.localPosition.y;
            }
        }

        void OnDestroy()
        {
            // Drops every widget and data reference when the object is destroyed.
            IconBox = null;
            ColorText = null;
            DirectlyToPurpleButton = null;
            ToPurpleCostText = null;
            ToPurpleCostIcon = null;
            DescText = null;
            NumText = null;
            FuncButton = null;
            FuncButtonText = null;
            DirectlyFinishButton = null;
            FinishImage = null;
            FinishCostText = null;
            FinishCostIcon = null;

            m_TaoFaInfo = null;
            m_stTaoFaConf = null;
        }

		#region public methods
        /// <summary>
        /// 根据讨伐状态刷新UI
        /// </summary>
        public void UpdateUI(CSTaoFaInfo info)
        {
            // State and config are stored before any early return, so the click handlers follow
            // this info even if nothing is drawn.
            m_TaoFaInfo = info;
            m_eTaoFaItemStat = GetTaoFaStat(info);
            if(info != null)
            {
                m_stTaoFaConf = TaoFaLing.Instance.GetTaoFaConf(info.bLevelSeq);
                m_uiTaoFaSeq = m_TaoFaInfo.dwSeq;
            }
            else
            {
                m_stTaoFaConf = null;
            }

            // Without the text manager nothing is drawn, because most descriptions come from it.
            IGameTextManager gameTextMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if(gameTextMgr == null)
            {
                return;
            }


            // Task states need both the info and its config row. If either is missing, every
            // widget keeps what the previous call drew. The two empty states draw without them.
            if(m_eTaoFaItemStat != eTaoFaItemStat.NoTaoFa && m_eTaoFaItemStat != eTaoFaItemStat.AllFinished)
            {
                if(m_TaoFaInfo == null || m_stTaoFaConf == null)
                {
                    return;
                }
            }

            if(IconBox != null)
            {
                // In the two empty states info may be null, so the icon and the color label below
                // are hidden and info is not read.
                if(m_eTaoFaItemStat == eTaoFaItemStat.NoTaoFa || m_eTaoFaItemStat == eTaoFaItemStat.AllFinished)
                {
                    IconBox.gameObject.SetActive(false);
                }
                else
                {
                    IconBox.gameObject.SetActive(true);
                    uint itemID = TaoFaLing.GetItemIDByColor((EnmColorQuality)info.bColor);
                    IconBox.SetPropsByItemID(itemID, 3);
                }
                
            }

            if(ColorText != null)
            {
                if (m_eTaoFaItemStat == eTaoFaItemStat.NoTaoFa || m_eTaoFaItemStat == eTaoFaItemStat.AllFinished)
                {
                    ColorText.gameObject.SetActive(false);
                }
                else
                {
                    ColorText.gameObject.SetActive(true);
                    ColorText.text = TextUtility.GetChineseColorString((EnmColorQuality)info.bColor) + "色討伐任務";
                    ColorText.color = UI_Utl.GetColorByEnm((EnmColorQuality)info.bColor);
                    var colorTextTransform = ColorText.transform;
                    // Purple labels are placed at y 0 and other colors go back to the y saved in
                    // Awake. Both branches set y, so switching colors on a reused row cannot leave
                    // a stale offset.
                    if(m_TaoFaInfo.bColor == (byte)EnmColorQuality.ENM_COLOR_QUALITY_PURPLE)
                    {
                        colorTextTransform.localPosition = new Vector3(colorTextTransform.localPosition.x, 0, colorTextTransform.localPosition.z);
                    }
                    else
                    {
                        colorTextTransform.localPosition = new Vector3(colorTextTransform.localPosition.x, m_fOrigColorTextY, colorTextTransform.localPosition.z);
                    }
                    
                }
                
            }

            if (DescText != null)
            {
                switch (m_eTaoFaItemStat)
                {
                    case eTaoFaItemStat.NoTaoFa:
                        {
                            // Passes 5 minus todayUseCount as the text argument: with
                            // todayUseCount 2 the argument is "3".
                            DescText.text = gameTextMgr.GetGameText(ENMGameTextID.ENM_TEXT_ID_TaoFaDesc1, (5-TaoFaLing.Instance.todayUseCount).ToString());
                            DescText.color = UI_Utl.GetColorByEnm(EnmColorQuality.ENM_COLOR_QUALITY_GREEN);

                        }
                        break;
                    case eTaoFaItemStat.AllFinished:
                        {

                            DescText.text = gameTextMgr.GetGameText(ENMGameTextID.ENM_TEXT_ID_AllTaoFaFinished);
                            DescText.color = Color.red;
                        }
                        break;
                    case eTaoFaItemStat.Finished:
                    case eTaoFaItemStat.Accepted:
                    case eTaoFaItemStat.CanAccept:
                        {
                            // The experience number is wrapped in a rich-text color tag in the
                            // task's quality color, then passed with the needed monster count and
                            // the config's monster level.
                            Color expColor = UI_Utl.GetColorByEnm((EnmColorQuality)m_TaoFaInfo.bColor);
                            string expString = "<color=" + UI_Utl.GetColorString(expColor) + ">"
                                + _GetExp((EnmColorQuality)m_TaoFaInfo.bColor).ToString() + "</color>";
                            DescText.text = gameTextMgr.GetGameText(ENMGameTextID.ENM_TEXT_ID_TaoFaDesc3, _GetNeedMonsNum((EnmColorQuality)m_TaoFaInfo.bColor).ToString(),
                                m_stTaoFaConf.iMonsLevel.ToString(), expString);
                            DescText.color = Color.white;
                        }
                        break;
                    // Submitted tasks show a ranking-reward message instead of task details.
                    case eTaoFaItemStat.Commited:
                        {
                            DescText.text = gameTextMgr.GetGameText(ENMGameTextID.ENM_TEXT_ID_RecivingTaoFaRank);
                            DescText.color = Color.white;
                        }
                        break;
                }
                
            }

            if(NumText != null)
            {
                switch(m_eTaoFaItemStat)
                {
                    // Progress shows kills over the needed count. With iAlreadyKillNum 4 and a
                    // config count of 10 the arguments are "4" and "10".
                    case eTaoFaItemStat.Finished:
                    case eTaoFaItemStat.Accepted:
                        {
                            NumText.gameObject.SetActive(true);
                            NumText.text = gameTextMgr.GetGameText(ENMGameTextID.ENM_TEXT_ID_TaoFaDesc4,
                                m_TaoFaInfo.iAlreadyKillNum.ToString(), _GetNeedMonsNum((EnmColorQuality)m_TaoFaInfo.bColor).ToString());
                        }
                        break;
                    case eTaoFaItemStat.NoTaoFa:
                    case eTaoFaItemStat.Commited:
                    case eTaoFaItemStat.AllFinished:
                        {
                            NumText.gameObject.SetActive(false);
                        }
                        break;
                    // Before acceptance, progress is shown only for purple tasks.
                    case eTaoFaItemStat.CanAccept:
                        {
                            if(m_TaoFaInfo.bColor == (byte)EnmColorQuality.ENM_COLOR_QUALITY_PURPLE)
                            {
                                NumText.gameObject.SetActive(true);
                                NumText.text = gameTextMgr.GetGameText(ENMGameTextID.ENM_TEXT_ID_TaoFaDesc4,
                                    m_TaoFaInfo.iAlreadyKillNum.ToString(), _GetNeedMonsNum((EnmColorQuality)m_TaoFaInfo.bColor).ToString());
                            }
                            else
                            {
                                NumText.gameObject.SetActive(false);
                            }
                            
                        }
                        break;

                }
            }

            

            // This block is skipped entirely if any of its three widgets is missing, leaving the
            // button as it was.
            if(DirectlyToPurpleButton != null && ToPurpleCostText != null && ToPurpleCostIcon != null)
            {
                switch(m_eTaoFaItemStat)
                {
                    case eTaoFaItemStat.CanAccept:
                    case eTaoFaItemStat.Accepted:
                        {
                            // Offered only below purple. The cost comes from the per-color config
                            // field, and the icon from the config's money type.
                            if(m_TaoFaInfo.bColor != (byte)EnmColorQuality.ENM_COLOR_QUALITY_PURPLE)
                            {
                                DirectlyToPurpleButton.gameObject.SetActive(true);
                                ToPurpleCostText.text = _GetToPurpleCost((EnmColorQuality)m_TaoFaInfo.bColor).ToString();

                                ICurrencySys icurrencySys = CyteTia.Framework.GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
                                if(icurrencySys != null)
                                {
                                    ToPurpleCostIcon.sprite = icurrencySys.GetCurrencyIcon((enmClientMoneyType)m_stTaoFaConf.bToPurpleCostMoneyType);
                                }
                            }
                            else
                            {
                                DirectlyToPurpleButton.gameObject.SetActive(false);
                            }
                        }
                        break;
                    default:
                        DirectlyToPurpleButton.gameObject.SetActive(false);
                        break;
                }
               
            }

            // Instant finish is offered only while the task is accepted and still running.
            if(DirectlyFinishButton != null && FinishCostText != null && FinishCostIcon != null)
            {
                switch(m_eTaoFaItemStat)
                {
                    case eTaoFaItemStat.Accepted:
                        {
                            DirectlyFinishButton.gameObject.SetActive(true);
                            FinishCostText.text = _GetFinishCost((EnmColorQuality)m_TaoFaInfo.bColor).ToString();
                            ICurrencySys icurrencySys = CyteTia.Framework.GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
                            if (icurrencySys != null)
                            {
                                FinishCostIcon.sprite = icurrencySys.GetCurrencyIcon((enmClientMoneyType)m_stTaoFaConf.bFinishCostMoneyType);
                            }
                        }
                        break;
                    default:
                        DirectlyFinishButton.gameObject.SetActive(false);
                        break;
                }
            }

            if(FuncButton != null && FuncButtonText != null)
            {
                // The button's sprite changes by state, so the block does nothing without an Image
                // on the button.
                var image = FuncButton.GetComponent<Image>();
                if(image != null)
                {
                    switch (m_eTaoFaItemStat)
                    {
                        case eTaoFaItemStat.NoTaoFa:
                            {
                                FuncButton.gameObject.SetActive(true);
                                image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_green_RGB");
                                CyteTia.UI_Utl.SetButtonGrey(FuncButton.gameObject, false, PublicResource.data.CommonGreyMaterial);
                                FuncButtonText.text = "使用討伐令";
                            }
                            break;
                        // Same sprite and label as NoTaoFa but greyed; OnClickFuncButton has no
                        // branch for AllFinished, so a click does nothing.
                        case eTaoFaItemStat.AllFinished:
                            {
                                FuncButton.gameObject.SetActive(true);
                                image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_green_RGB");
                                CyteTia.UI_Utl.SetButtonGrey(FuncButton.gameObject, true, PublicResource.data.CommonGreyMaterial);
                                FuncButtonText.text = "使用討伐令";
                            }
                            break;
                        case eTaoFaItemStat.CanAccept:
                            {
                                FuncButton.gameObject.SetActive(true);
                                image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_blue_RGB");
                                CyteTia.UI_Utl.SetButtonGrey(FuncButton.gameObject, false, PublicResource.data.CommonGreyMaterial);
                                FuncButtonText.text = "接受任務";
                            }
                            break;
                        // Accepted and Commited hide the button; progress and the finish image
                        // speak for those states.
                        case eTaoFaItemStat.Accepted:
                            FuncButton.gameObject.SetActive(false);
                            break;
                        case eTaoFaItemStat.Finished:
                            FuncButton.gameObject.SetActive(true);
                            image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_blue_RGB");
                            CyteTia.UI_Utl.SetButtonGrey(FuncButton.gameObject, false, PublicResource.data.CommonGreyMaterial);
                            FuncButtonText.text = "領取獎勵";
                            break;
                        case eTaoFaItemStat.Commited:
                            FuncButton.gameObject.SetActive(false);
                            break;
                    }
                }
            }
            

            if(FinishImage != null)
            {
                switch(m_eTaoFaItemStat)
                {
                    // The finish image appears only for submitted tasks.
                    case eTaoFaItemStat.Commited:
                        FinishImage.gameObject.SetActive(true);
                        break;
                    default:
                        FinishImage.gameObject.SetActive(false);
                        break;
                }
            }

        }
        
		#endregion

        #region imp
        //直接到紫色讨伐任务消耗
        int _GetToPurpleCost(EnmColorQuality color)
        {
            // Returns 0 with no config row, for purple, or for an unlisted color. For white it
            // returns iWhiteCost.
            if(m_stTaoFaConf == null)
            {
                return 0;
            }
            switch(color)
            {
                case EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                    return m_stTaoFaConf.iWhiteCost;
                case EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                    return m_stTaoFaConf.iBlueCost;
                case EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                    return m_stTaoFaConf.iYellowCost;
                case EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                    return m_stTaoFaConf.iGreenCost;
                case EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Per-color instant-finish cost from the config row, with 0 when there is no row or the
        /// color is unlisted.
        /// </summary>
        int _GetFinishCost(EnmColorQuality color)
        {
            if(m_stTaoFaConf  == null)
            {
                return 0;
            }

            switch (color)
            {
                case EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                    return m_stTaoFaConf.iFinishCostWhite;
                case EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                    return m_stTaoFaConf.iFinishCostBlue;
                case EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                    return m_stTaoFaConf.iFinishCostYellow;
                case EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                    return m_stTaoFaConf.iFinishCostGreen;
                case EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                    return m_stTaoFaConf.iFinishCostPurple;
            }
            return 0;
        }


        //讨伐任务经验
        int _GetExp(EnmColorQuality color)
        {
            // Per-color experience reward from the config row, with 0 when there is no row or the
            // color is unlisted.
            if(m_stTaoFaConf == null)
            {
                return 0;
            }
            switch (color)
            {
                case EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                    return m_stTaoFaConf.iWhiteExp;
                case EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                    return m_stTaoFaConf.iBlueExp;
                case EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                    return m_stTaoFaConf.iYellowExp;
                case EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                    return m_stTaoFaConf.iGreenExp;
                case EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                    return m_stTaoFaConf.iPurpleExp;
            }
            return 0;
        }
        /// <summary>
        /// Per-color number of monsters to kill, with 0 when there is no row or the color is
        /// unlisted. It feeds both the description and the progress text.
        /// </summary>
        int _GetNeedMonsNum(EnmColorQuality color)
        {
            if(m_stTaoFaConf == null)
            {
                return 0;
            }
            switch (color)
            {
                case EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                    return m_stTaoFaConf.iWhiteMonsNum;
                case EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                    return m_stTaoFaConf.iBlueMonsNum;
                case EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                    return m_stTaoFaConf.iYellowMonsNum;
                case EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                    return m_stTaoFaConf.iGreenMonsNum;
                case EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                    return m_stTaoFaConf.iPurpleMonsNum;
            }
            return 0;
        }


        #endregion


        /// <summary>
        /// Static, so any caller can classify an info the same way. Null info means no task:
        /// AllFinished once the manager reports every token used, otherwise NoTaoFa. An unlisted
        /// server status also falls back to NoTaoFa.
        /// </summary>
        public static eTaoFaItemStat GetTaoFaStat(CSTaoFaInfo info)
        {
            if (info == null)
            {
                if (TaoFaLing.Instance.useAllTaoFa)
                {
                    return eTaoFaItemStat.AllFinished;
                }
                else
                {
                    return eTaoFaItemStat.NoTaoFa;
                }
            }

            switch ((enmTaoFaStatus)info.bStatus)
            {
                case enmTaoFaStatus.TAOFA_STATUS_CAN_ACCEPT:
                    return eTaoFaItemStat.CanAccept;
                case enmTaoFaStatus.TAOFA_STATUS_ACCEPTED:
                    return eTaoFaItemStat.Accepted;
                case enmTaoFaStatus.TAOFA_STATUS_WAIT_COMMIT:
                    return eTaoFaItemStat.Finished;
                case enmTaoFaStatus.TAOFA_STATUS_COMMITED:
                    return eTaoFaItemStat.Commited;
            }

            return eTaoFaItemStat.NoTaoFa;
        }


        #region Event handler
        /// <summary>
        /// 立即达到紫色
        /// </summary>
        public void OnClickDirectlyToPurpleButton()
        {
            // The money check uses bind gold and the per-color upgrade cost. The request is sent
            // only if the check calls back.
            if(m_TaoFaInfo != null)
            {
                MoneyManager.Instance.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, _GetToPurpleCost((EnmColorQuality)m_TaoFaInfo.bColor), _ToPurpleMoneyEnoughCallback);
            }
        }
        private void _ToPurpleMoneyEnoughCallback()
        {
            // Reads m_uiTaoFaSeq when the callback runs, so an UpdateUI in between changes which
            // task is upgraded.
            TaoFaLing.Instance.RequestTaoFaToPurple(m_uiTaoFaSeq);
        }


        /// <summary>
        /// 立即完成
        /// </summary>
        public void OnClickDirectlyFinishButton()
        {
            // Sends the request with the stored sequence; no money check is made here.
            TaoFaLing.Instance.RequestFinishTaoFa(m_uiTaoFaSeq);    
        }


        /// <summary>
        /// 功能按钮
        /// </summary>
        public void OnClickFuncButton()
        {
            // Dispatches on the state stored by the last UpdateUI. NoTaoFa opens the token picker
            // panel, and AllFinished, Accepted, Commited and UseTaoFa do nothing.
            switch (m_eTaoFaItemStat)
            {
                case eTaoFaItemStat.NoTaoFa:
                    {
                        IUISys iUISys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
                        if (iUISys != null)
                        {
                            iUISys.ReqLoadUI(UIID.UIID_SelectTaoFaUI);
                        }
                    }
                    break;
                case eTaoFaItemStat.CanAccept:
                    {
                        TaoFaLing.Instance.RequestAcceptTaoFa(m_uiTaoFaSeq);
                    }
                    break;
                case eTaoFaItemStat.Accepted:
                    break;
                case eTaoFaItemStat.Finished:
                    TaoFaLing.Instance.RequestTaoFaAward(m_uiTaoFaSeq);
                    break;
            }
        }

        #endregion

        #region members
        [SerializeField]  IconBox IconBox = null;
        [SerializeField] Text ColorText = null;

        [SerializeField] Button DirectlyToPurpleButton = null;
        [SerializeField]  Text ToPurpleCostText = null;
        [SerializeField] Image ToPurpleCostIcon = null;

        [SerializeField]  Text DescText = null;
        [SerializeField]  Text NumText = null;
        [SerializeField] Button FuncButton = null;
        [SerializeField]  Text FuncButtonText = null;

        [SerializeField] Button DirectlyFinishButton = null;
        [SerializeField] Image FinishImage = null;
        [SerializeField] Text FinishCostText = null;
        [SerializeField] Image FinishCostIcon = null;


        /// <summary>
        /// Server sequence of the shown task; every request uses it as the task key.
        /// </summary>
        private uint m_uiTaoFaSeq = 0;
        CSTaoFaInfo m_TaoFaInfo = null;
        /// <summary>
        /// Defaults to NoTaoFa, so a click before any UpdateUI opens the picker.
        /// </summary>
        eTaoFaItemStat m_eTaoFaItemStat = eTaoFaItemStat.NoTaoFa;
        /// <summary>
        /// 讨伐任务配置表
        /// </summary>
        bralevan.TaoFaInfo m_stTaoFaConf = null;

        /// <summary>
        /// 讨伐令原始y值
        /// </summary>
        float m_fOrigColorTextY = 0;

        #endregion
    }   
}
