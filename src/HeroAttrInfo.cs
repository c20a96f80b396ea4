/*
 * Shows the hero's attributes on three tabbed panels and lets the player spread free attribute
 * points over five base stats before sending them to the game server. Start looks up the hero
 * once, subscribes to its int and long attribute events, and fills every label; OnDestroy removes
 * those same handlers. Pending choices live in five counters plus m_iLeftPoint. The Add/Cut
 * handlers move single points between them, UpdateLocalPoint redraws labels and buttons, and
 * UpdateServerPoint zeroes the counters from the hero's free-point attribute. OK asks for
 * confirmation and sends the counters, and the later server attribute change arrives through
 * OnIntAttrChange, which resets the pending state.
 */
using UnityEngine;

using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using net;
using ENMMESSIBOX = CyteTia.ENMMessageBoxType;
using ENMGTEXTID = CyteTia.ENMGameTextID;

public class HeroAttrInfo : MonoBehaviour {

    /// <summary>
    /// Tab panels: the three OnClick tab handlers keep exactly one of these active.
    /// </summary>
    public GameObject m_NorAttr;
    public GameObject m_JinjieAttr;
    public GameObject m_SpeAttr;

    //普通属性
    public Text m_textHP;

    public Text m_textWG;
    public Text m_textFG;
    public Text m_textWF;
    public Text m_textFF;

    public Text m_textQMSD;
    public Text m_textPBSD;

    public Text m_textZL;
    public Text m_textLL;
    public Text m_textJS;
    public Text m_textTZ;
    public Text m_textWFP;
    public Text m_textMJ;
    public Text m_textLv;
    public Button m_btnZL_Add;
    public Button m_btnZL_Cut;
    public Button m_btnLL_Add;
    public Button m_btnLL_Cut;
    public Button m_btnJS_Add;
    public Button m_btnJS_Cut;
    public Button m_btnTZ_Add;
    public Button m_btnTZ_Cut;
    public Button m_btnMJ_Add;
    public Button m_btnMJ_Cut;

    //进阶属性
    public Text m_textMZL;
    public Text m_textSBL;
    public Text m_textZJL;
    public Text m_textKZJL;
    public Text m_textBJL;
    public Text m_textKBJL;
    public Text m_textHXYJ;
    public Text m_textKHXYJ;
    public Text m_textWLZS;
    public Text m_textFSZS;
    public Text m_textWLJS;
    public Text m_textFSJS;
    public Text m_textBJFJ;
    public Text m_textBJHM;
    public Text m_textZJFJ;
    public Text m_textZJHM;

    //特色属性
    public Text m_textWX_FG;
    public Text m_textWX_FF;
    public Text m_textWX_HG;
    public Text m_textWX_HF;
    public Text m_textWX_SG;
    public Text m_textWX_SF;
    public Text m_textWX_TG;
    public Text m_textWX_TF;
    public Button m_btnAutoAdd;
    public Button m_btnClear;
    public Button m_btnOK;
    public Button m_btnCancel;

    //双倍
    public Sprite[] m_shuangbeiArr;
    public Image m_imgShuangbeiBug;
    public Button m_btnShuangBei;
    public GameObject m_goShuangBeiShow;
    public Text m_textShuangBei;

    public Image m_VIP;
    public GameObject m_goRecharge;

    public Text m_txRecharge;

    //private
    private uint m_uCurrentSpecAttrHelpID = 902;
    
    /// <summary>
    /// Pending points per stat, not yet sent. Add/Cut keep the sum of the five counters plus
    /// m_iLeftPoint equal to the free-point value read in UpdateServerPoint, and no counter goes
    /// below zero.
    /// </summary>
    private int m_iLL;
    private int m_iTZ;
    private int m_iZL;
    private int m_iJS;
    private int m_iMJ;
    /// <summary>
    /// Free points still unassigned locally; starts at the hero's free-point attribute and drops by
    /// one per Add click.
    /// </summary>
    private int m_iLeftPoint;
    /// <summary>
    /// Cached by OnEnable and read later by OnClickRecharge; stays 0 if OnEnable returns early at
    /// the gray check before it is ever set.
    /// </summary>
    private int vipLevel;
    
    /// <summary>
    /// Null when no hero existed at Start; every method that reads attributes returns early in that
    /// case.
    /// </summary>
    CyteTia.SceneActor m_hero;

    /// <summary>
    /// Set after the first auto-add info request and not cleared anywhere in this class.
    /// </summary>
    public bool m_bAlreadyReqAutoAddInfo = false;

    /// <summary>
    /// Level label format; {0} receives the level number as a string.
    /// </summary>
    private string strLvFmt = "{0}級";

    // Use this for initialization
    
    void OnEnable()
    {
        // Built and sent on every enable, before the gray check, so the request goes out even when
        // the recharge entry is hidden.
        CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_STORE_DOUBLE_EXP);
        Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);

        var graySys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
        // A missing gray service counts the same as the function being hidden: the entry is turned
        // off and the label and vipLevel updates below are skipped.
        if (graySys == null || graySys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_TEQUAN_BUTTON_HIDE) == true)
        {
            m_goRecharge.gameObject.SetActive(false);
            return;
        }

        // Only this platform turns the entry on; on others its active state is left as it was.
        if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.QQ)
        {
            m_goRecharge.gameObject.SetActive(true);
        }

        //2为超级会员
        //1为普通会员
        //0为免费玩家
        vipLevel = CyteTia.PrivilegeUI.GetVipLevel();
        // Any value other than 2 or 1 falls through to the last label.
        if (vipLevel == 2)
        {
            m_txRecharge.text = "續費超級會員";
        }
        else if (vipLevel == 1)
        {
            m_txRecharge.text = "續費會員";
        }
        else
        {
            m_txRecharge.text = "充值會員";
        }
    }

    void Start()
    {
        // The hero is read once, so a hero that appears after Start is not picked up by this
        // panel.
        m_hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();  
        if (m_hero != null)
        {
            // These handlers must be removed with the same delegates in OnDestroy, or the hero's
            // events keep calling into a destroyed component.
            m_hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnIntAttrChange);
            m_hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnLongAttrChange);
            // HP is a long attribute, so it is filled here and then only updated by
            // OnLongAttrChange, never by InitIntAttr.
            m_textHP.text = m_hero.Attribute.GetLongAttribute((int)ENMAttributeType.NMAT_MAXHP).ToString();
        }
        // InitIntAttr fills the display labels; UpdateServerPoint then zeroes the pending counters
        // and draws the stat labels and buttons.
        InitIntAttr();
        UpdateServerPoint();  
    }

    void OnDestroy()
    {
        if (m_hero != null)
        {
            m_hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnIntAttrChange);
            m_hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnLongAttrChange);
        }
		
		// The handlers are unregistered above before any field is cleared; m_hero itself is not
		// cleared.
		m_NorAttr = null;
        m_JinjieAttr = null;
        m_SpeAttr = null;
        m_textHP = null;

        m_textWG = null;
        m_textFG = null;
        m_textWF = null;
        m_textFF = null;

        m_textQMSD = null;
        m_textPBSD = null;

        m_textZL = null;
        m_textLL = null;
        m_textJS = null;
        m_textTZ = null;
        m_textWFP = null;
        m_textMJ = null;
        m_textLv = null;
        m_btnZL_Add = null;
        m_btnZL_Cut = null;
        m_btnLL_Add = null;
        m_btnLL_Cut = null;
        m_btnJS_Add = null;
        m_btnJS_Cut = null;
        m_btnTZ_Add = null;
        m_btnTZ_Cut = null;
        m_btnMJ_Add = null;
        m_btnMJ_Cut = null;

        m_textMZL = null;
        m_textSBL = null;
        m_textZJL = null;
        m_textKZJL = null;
        m_textBJL = null;
        m_textKBJL = null;
        m_textHXYJ = null;
        m_textKHXYJ = null;
        m_textWLZS = null;
        m_textFSZS = null;
        m_textWLJS = null;
        m_textFSJS = null;
        m_textBJFJ = null;
        m_textBJHM = null;
        m_textZJFJ = null;
        m_textZJHM = null;

        m_textWX_FG = null;
        m_textWX_FF = null;
        m_textWX_HG = null;
        m_textWX_HF = null;
        m_textWX_SG = null;
        m_textWX_SF = null;
        m_textWX_TG = null;
        m_textWX_TF = null;
        m_btnAutoAdd = null;
        m_btnClear = null;
        m_btnOK = null;
        m_btnCancel = null;
        m_VIP = null;
        m_goRecharge = null;
        m_txRecharge = null;
    }

    void OnDisable()
    {
        // Closing the double-exp popup on disable means it starts hidden the next time the panel
        // opens.
        m_goShuangBeiShow.SetActive(false);
    }

    void InitIntAttr()
    {
        if (m_hero == null)
        {
            return;
        }

        m_textLv.text = string.Format(strLvFmt, m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_LEVEL).ToString());

        // Minimum and maximum are joined as a range, e.g. 120 and 150 give "120 - 150".
        m_textWG.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_ATTACK_MIN).ToString()
            + " - " + m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_ATTACK_MAX).ToString();
        m_textFG.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_MGATTACK_MIN).ToString()
            + " - " + m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_MGATTACK_MAX).ToString();
        m_textWF.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_DEF).ToString();
        m_textFF.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_MGDEF).ToString();

        // Mount speed comes from the major ride info rather than the hero's attributes; with no
        // ride the label reads "0".
        CyteTia.RideInfo rideInfo = Singleton<RideSystem>.Instance.GetMajorRideInfo();
        if (rideInfo != null)
        {
            m_textQMSD.text = rideInfo.uSpeed.ToString();
        }
        else
        {
            m_textQMSD.text = "0";
        }

        m_textPBSD.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_SPEED_TEST).ToString();

        // fPercent is a float, so dividing by 100 keeps the fraction: a stored 1250 shows as
        // "12.5%", where integer division would give 12.
        float fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_REBATTER_RATE);//万分比          
        m_textMZL.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_REBATTER_VALUE);
        m_textSBL.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_CRITICAL_RATE);//万分比        
        m_textZJL.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_ANTI_CRITICAL_RATE);//万分比        
        m_textKZJL.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_DODGE_RATE);//万分比        
        m_textBJL.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_ANTI_DODGE_RATE);//万分比        
        m_textKBJL.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_DECRITICAL_RATE);//万分比        
        m_textHXYJ.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_ANTI_DECRITICAL_RATE);//万分比        
        m_textKHXYJ.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_V_ATK_RATE);//万分比       
        m_textWLZS.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_M_ATK_RATE);//万分比        
        m_textFSZS.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_V_DEF_RATE);//万分比        
        m_textWLJS.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_M_DEF_RATE);//万分比        
        m_textFSJS.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_AVOID_CRITICALATK_RATE);//万分比        
        m_textBJFJ.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_REDUCE_CRITICALATK_RATE);//万分比        
        m_textBJHM.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_AVOID_DECRITICALATK_RATE);//万分比        
        m_textZJFJ.text = (fPercent/100).ToString() + "%";
        fPercent = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_REDUCE_DECRITICALATK_RATE);//万分比        
        m_textZJHM.text = (fPercent/100).ToString() + "%";

        // Element attack and defence values are shown raw, without percent scaling.
        m_textWX_FG.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_GRASS_ATK).ToString();
        m_textWX_FF.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_GRASS_DEF).ToString();
        m_textWX_HG.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_FIRE_ATK).ToString();
        m_textWX_HF.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_FIRE_DEF).ToString();
        m_textWX_SG.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_WATER_ATK).ToString();
        m_textWX_SF.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_WATER_DEF).ToString();
        m_textWX_TG.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_SOIL_ATK).ToString();
        m_textWX_TF.text = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_SOIL_DEF).ToString();

        // Hidden first, so the icon stays off unless one of the platform branches below turns it
        // on.
        m_VIP.gameObject.SetActive(false);

        ISnsSys snsSys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;

        if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.QQ)
        {
            // The higher flag is checked first, so a player with both flags gets the QQSVIP
            // sprite.
            if (snsSys.CheckQQVIPFlag(QQVIPType.Super))
            {
                m_VIP.gameObject.SetActive(true);
                m_VIP.sprite = PublicResource.data.QQSVIP;
                m_VIP.material = PublicResource.data.MainUIMaterial;
            }
            else if (snsSys.CheckQQVIPFlag(QQVIPType.Normal))
            {
                m_VIP.gameObject.SetActive(true);
                m_VIP.sprite = PublicResource.data.QQVIP;
                m_VIP.material = PublicResource.data.MainUIMaterial;
            }
        }
        else if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Wechat)
        {
            // A current launch and a past launch from the game center show the same sprite but
            // with the normal versus grey material.
            if (snsSys.IsStartFromGameCenter())
            {
                m_VIP.gameObject.SetActive(true);
                m_VIP.sprite = PublicResource.data.WXVIP;
                m_VIP.material = PublicResource.data.CommonMaterial;
            }
            else if (snsSys.IsUsedStartFromGameCenter())
            {
                m_VIP.gameObject.SetActive(true);
                m_VIP.sprite = PublicResource.data.WXVIP;
                m_VIP.material = PublicResource.data.CommonGreyMaterial;
            }
        }

        IGrayCtrlSys gray = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
        // Checked last so a hidden function overrides whatever the platform branches set; unlike
        // OnEnable, a missing gray service leaves the icon as is.
        if (gray != null && gray.IsGray(ENMFunctionID.ENM_FUNCTION_ID_PROPERTY_WINDOW_TEQUAN_HIDE))
        {
            m_VIP.gameObject.SetActive(false);
        }
    }

    void OnIntAttrChange(int iAttrType, int iOldValue, int iNewValue)
    {
        // Changes to base stats, free points or reset points discard any pending allocation and
        // reread free points, e.g. after the server applies an OK request.
        if (iAttrType == (int)ENMAttributeType.NMAT_BASIC_STRENGT ||
            iAttrType == (int)ENMAttributeType.NMAT_BASIC_STAMINA ||
            iAttrType == (int)ENMAttributeType.NMAT_BASIC_INTELLECT ||
            iAttrType == (int)ENMAttributeType.NMAT_BASIC_SPRITE ||
            iAttrType == (int)ENMAttributeType.NMAT_BASIC_AGILITY ||
            iAttrType == (int)ENMAttributeType.NMAT_FREEDOM_POINT ||
            iAttrType == (int)ENMAttributeType.NMAT_RESET_POINT)        
        {            
            UpdateServerPoint();
        }
        else
        {                        
            // Any other int attribute change redraws every label and the VIP icon.
            InitIntAttr(); 
        }
    }

    void OnLongAttrChange(int iAttrType, long lOldValue, long lNewValue)
    {
        // Only max HP is handled; other long attributes are ignored here.
        if (iAttrType == (int)ENMAttributeType.NMAT_MAXHP)
        {
            m_textHP.text = lNewValue.ToString();
        }
    }

    public void OnClickNorBtn()
    {
        m_NorAttr.SetActive(true);
        m_JinjieAttr.SetActive(false);
        m_SpeAttr.SetActive(false);
    }

    public void OnClickJinjieBtn()
    {
        m_NorAttr.SetActive(false);
        m_JinjieAttr.SetActive(true);
        m_SpeAttr.SetActive(false);
    }

    public void OnClickSpeBtn()
    {
        m_NorAttr.SetActive(false);
        m_JinjieAttr.SetActive(false);
        m_SpeAttr.SetActive(true);
    }

    public void OnClickShuangBeiBtn()
    {
        m_goShuangBeiShow.SetActive(true);        
    }

    public void OnClickShuangBeiBtnClose()
    {
        m_goShuangBeiShow.SetActive(false);
    }

    /// <summary>
    /// Auto-add needs free points on the server side (pending local choices are not counted) and a
    /// positive remaining-days attribute; each failure shows its own numbered game text.
    /// </summary>
    public void OnClickAutoAdd()
    {
        if (m_hero == null)
        {
            return;
        }
        int iLeftPoint = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_FREEDOM_POINT);
        if (iLeftPoint > 0)
        {
            int iRemainDay = m_hero.Attribute.GetIntAttribute((int)net.ENMAttributeType.NMAT_AUTOASSIGN_DAYS);
            if (iRemainDay > 0)
            {
                // Because the flag is never reset in this class, later clicks send nothing unless
                // other code clears it.
                if (!m_bAlreadyReqAutoAddInfo)
                {
                    CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_AUTO_ADD_ATTR_INFO);
                    msg.stBody.stCSReqAutoAddAttrInfo.bReserve = 0;
                    Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
                    m_bAlreadyReqAutoAddInfo = true;
                }
            }
            else
            {
                Singleton<UISys>.Instance.NotifyMessage(ENMMESSIBOX.OK, (ENMGTEXTID)100023, true, null);
            }            
        }
        else
        {
            Singleton<UISys>.Instance.NotifyMessage(ENMMESSIBOX.OK, (ENMGTEXTID)100029, true, null);
        }
    }

    public void OnClickClear()
    {
        // Sent with no local check; UpdateButtonState greys this button when the reset-point
        // attribute is zero.
        Singleton<GamePropsSys>.Instance.ReqClearPoint();
    }

    public void OnClickOK()
    {
        if (m_hero == null)
        {
            return;
        }
        // Checks the server free-point value, not the pending counters; the OK button is only
        // active while some counter is above zero (see UpdateButtonState).
        int iLeftPoint = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_FREEDOM_POINT);
        if (iLeftPoint > 0)
        {
            // The confirmation text gets one phrase per non-zero counter in a fixed order:
            // strength, stamina, intellect, spirit, agility; e.g. m_iLL = 2 and m_iMJ = 1 add two
            // phrases.
            string strText = "您確定將";

            if (m_iLL > 0)
            {
                strText += string.Format("{0}點加到力量", m_iLL);
            }
            if (m_iTZ > 0)
            {
                strText += string.Format("{0}點加到體質", m_iTZ);
            }
            if (m_iZL > 0)
            {
                strText += string.Format("{0}點加到智力", m_iZL);
            }
            if (m_iJS > 0)
            {
                strText += string.Format("{0}點加到精神", m_iJS);
            }
            if (m_iMJ > 0)
            {
                strText += string.Format("{0}點加到敏捷", m_iMJ);
            }

            strText += "嗎？確定後將不能重置";

            // ClickOKCallBack is handed to the message box; the request is built there, not here.
            Singleton<UISys>.Instance.NotifyMessage(ENMMESSIBOX.OK_CANCEL, strText, true,
                new MessageboxCallBack(ClickOKCallBack));
        }
        else
        {
            Singleton<UISys>.Instance.NotifyMessage(ENMMESSIBOX.OK, (ENMGTEXTID)100029, true, null);
        }
    }

    private void ClickOKCallBack(object para)
    {
        // All five counters are sent, zeros included. They are not reset here; they reset when the
        // server's attribute change reaches OnIntAttrChange.
        CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_ASSIGN_ADD_ATTR);
        msg.stBody.stCSReqAssignAddAttr.stAddedPoint.iStrengthAdd = m_iLL;
        msg.stBody.stCSReqAssignAddAttr.stAddedPoint.iStaminaAdd = m_iTZ;
        msg.stBody.stCSReqAssignAddAttr.stAddedPoint.iIntellectAdd = m_iZL;
        msg.stBody.stCSReqAssignAddAttr.stAddedPoint.iSpiritAdd = m_iJS;
        msg.stBody.stCSReqAssignAddAttr.stAddedPoint.iAgilityAdd = m_iMJ;
        Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
    }

    public void OnClickCancelAddPoint()
    {
        // Cancel just reloads from the server value, dropping every pending point.
        UpdateServerPoint();
    }

    /// <summary>
    /// Each Add handler moves one point from m_iLeftPoint to its stat and does nothing at zero
    /// left; each Cut handler moves one back and does nothing when its stat counter is zero.
    /// </summary>
    public void AddZL_Click()
    {
        if (m_iLeftPoint > 0)
        {
            m_iZL++;
            m_iLeftPoint--;
            UpdateLocalPoint();
        }
    }
    public void CutZL_Click()
    {
        if (m_iZL > 0)
        {
            m_iZL--;
            m_iLeftPoint++;
            UpdateLocalPoint();
        }
    }
    public void AddLL_Click()
    {
        if (m_iLeftPoint > 0)
        {
            m_iLL++;
            m_iLeftPoint--;
            UpdateLocalPoint();
        }
    }
    public void CutLL_Click()
    {
        if (m_iLL > 0)
        {
            m_iLL--;
            m_iLeftPoint++;
            UpdateLocalPoint();
        }
    }
    public void AddJS_Click()
    {
        if (m_iLeftPoint > 0)
        {
            m_iJS++;
            m_iLeftPoint--;
            UpdateLocalPoint();
        }
    }
    public void CutJS_Click()
    {
        if (m_iJS > 0)
        {
            m_iJS--;
            m_iLeftPoint++;
            UpdateLocalPoint();
        }
    }
    public void AddTZ_Click()
    {
        if (m_iLeftPoint > 0)
        {
            m_iTZ++;
            m_iLeftPoint--;
            UpdateLocalPoint();
        }
    }
    public void CutTZ_Click()
    {
        if (m_iTZ > 0)
        {
            m_iTZ--;
            m_iLeftPoint++;
            UpdateLocalPoint();
        }
    }
    public void AddMJ_Click()
    {
        if (m_iLeftPoint > 0)
        {
            m_iMJ++;
            m_iLeftPoint--;
            UpdateLocalPoint();
        }
    }
    public void CutMJ_Click()
    {
        if (m_iMJ > 0)
        {
            m_iMJ--;
            m_iLeftPoint++;
            UpdateLocalPoint();
        }
    }

    public void OnClickRecharge()
    {
        // Uses the level cached at the last OnEnable; level 2 passes one numeric argument to Pay
        // and every other level passes the other.
        if (vipLevel == 2)
        {
            GameKernel.Get<IPaySys>(EServiceType.PaySys).Pay(0x10, 0);//续费超会
        }
        else
        {
            GameKernel.Get<IPaySys>(EServiceType.PaySys).Pay(8, 0);//超会，续费普会，普会
        }
    }

    public void OnClickSpecAttrHelpBtn()
    {
        // If the help service is absent the click does nothing.
        IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (helpSys != null)
        {
            helpSys.ActiveHelpPage(m_uCurrentSpecAttrHelpID);
        }
    }

    private void UpdateServerPoint()
    {
        if (m_hero == null)
        {
            return;
        }
        // Pending counters are zeroed before m_iLeftPoint is reread, so the sum rule from the
        // field comments holds again.
        m_iLL = 0;
        m_iZL = 0;
        m_iTZ = 0;
        m_iJS = 0;
        m_iMJ = 0;
        m_iLeftPoint = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_FREEDOM_POINT);

        UpdateLocalPoint();
    }

    private void UpdateLocalPoint()
    {
        if (m_hero == null)
        {
            return;
        }
        // Labels show base value plus pending points, e.g. base strength 20 with m_iLL = 3 shows
        // "23", coloured green below.
        m_textLL.text = (m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_BASIC_STRENGT) + m_iLL).ToString();
        m_textZL.text = (m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_BASIC_INTELLECT) + m_iZL).ToString();
        m_textTZ.text = (m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_BASIC_STAMINA) + m_iTZ).ToString();
        m_textJS.text = (m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_BASIC_SPRITE) + m_iJS).ToString();
        m_textMJ.text = (m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_BASIC_AGILITY) + m_iMJ).ToString();

        m_textWFP.text = m_iLeftPoint.ToString();

        // All five Add buttons share one state: greyed with the common grey material once no
        // points are left.
        if (m_iLeftPoint > 0)
        {
            UI_Utl.SetButtonGrey(m_btnZL_Add.gameObject, false, null);
            UI_Utl.SetButtonGrey(m_btnLL_Add.gameObject, false, null);
            UI_Utl.SetButtonGrey(m_btnJS_Add.gameObject, false, null);
            UI_Utl.SetButtonGrey(m_btnTZ_Add.gameObject, false, null);
            UI_Utl.SetButtonGrey(m_btnMJ_Add.gameObject, false, null);
        }
        else
        {
            UI_Utl.SetButtonGrey(m_btnZL_Add.gameObject, true, PublicResource.data.CommonGreyMaterial);
            UI_Utl.SetButtonGrey(m_btnLL_Add.gameObject, true, PublicResource.data.CommonGreyMaterial);
            UI_Utl.SetButtonGrey(m_btnJS_Add.gameObject, true, PublicResource.data.CommonGreyMaterial);
            UI_Utl.SetButtonGrey(m_btnTZ_Add.gameObject, true, PublicResource.data.CommonGreyMaterial);
            UI_Utl.SetButtonGrey(m_btnMJ_Add.gameObject, true, PublicResource.data.CommonGreyMaterial);
        }

        // Each Cut button and label colour follow its own counter: greyed with white text at zero,
        // active with green text otherwise.
        if (m_iZL > 0)
        {
            UI_Utl.SetButtonGrey(m_btnZL_Cut.gameObject, false, null);
            m_textZL.color = Color.green;
        }
        else
        {
            UI_Utl.SetButtonGrey(m_btnZL_Cut.gameObject, true, PublicResource.data.CommonGreyMaterial);
            m_textZL.color = Color.white;
        }

        if (m_iLL > 0)
        {
            UI_Utl.SetButtonGrey(m_btnLL_Cut.gameObject, false, null);
            m_textLL.color = Color.green;
        }
        else
        {
            UI_Utl.SetButtonGrey(m_btnLL_Cut.gameObject, true, PublicResource.data.CommonGreyMaterial);
            m_textLL.color = Color.white;
        }

        if (m_iJS > 0)
        {
            UI_Utl.SetButtonGrey(m_btnJS_Cut.gameObject, false, null);
            m_textJS.color = Color.green;
        }
        else
        {
            UI_Utl.SetButtonGrey(m_btnJS_Cut.gameObject, true, PublicResource.data.CommonGreyMaterial);
            m_textJS.color = Color.white;
        }

        if (m_iTZ > 0)
        {
            UI_Utl.SetButtonGrey(m_btnTZ_Cut.gameObject, false, null);
            m_textTZ.color = Color.green;
        }
        else
        {
            UI_Utl.SetButtonGrey(m_btnTZ_Cut.gameObject, true, PublicResource.data.CommonGreyMaterial);
            m_textTZ.color = Color.white;
        }


        if (m_iMJ > 0)
        {
            UI_Utl.SetButtonGrey(m_btnMJ_Cut.gameObject, false, null);
            m_textMJ.color = Color.green;
        }
        else
        {
            UI_Utl.SetButtonGrey(m_btnMJ_Cut.gameObject, true, PublicResource.data.CommonGreyMaterial);
            m_textMJ.color = Color.white;
        }

        // Runs last because it reads the counters and m_iLeftPoint just drawn.
        UpdateButtonState();
    }

    private void UpdateButtonState()
    {
        if (m_hero == null)
        {
            return;
        }

        // With nothing pending the panel is in idle mode: auto-add and clear are shown, and OK and
        // cancel are hidden.
        if (m_iLL <= 0 && m_iTZ <= 0 && m_iZL <= 0 && m_iJS <= 0 && m_iMJ <= 0)
        {
            m_btnAutoAdd.gameObject.SetActive(true);
            m_btnClear.gameObject.SetActive(true);
            m_btnCancel.gameObject.SetActive(false);
            m_btnOK.gameObject.SetActive(false);

            if (m_iLeftPoint > 0)
            {
                UI_Utl.SetButtonGrey(m_btnAutoAdd.gameObject, false, null);
            }
            else
            {
                // Greyed with a null material, unlike the stat buttons, which pass the common grey
                // material.
                UI_Utl.SetButtonGrey(m_btnAutoAdd.gameObject, true, null);
            }

            // The reset-point attribute decides whether clearing is offered.
            int iClearPoint = m_hero.Attribute.GetIntAttribute((int)ENMAttributeType.NMAT_RESET_POINT);            
            if (iClearPoint > 0)
            {
                UI_Utl.SetButtonGrey(m_btnClear.gameObject, false, null);
            }
            else
            {
                UI_Utl.SetButtonGrey(m_btnClear.gameObject, true, null);
            }
        }
        else
        {
            // With any point pending, only OK and cancel are shown, so auto-add and clear cannot
            // be used until the choices are sent or cancelled.
            m_btnAutoAdd.gameObject.SetActive(false);
            m_btnClear.gameObject.SetActive(false);
            m_btnCancel.gameObject.SetActive(true);
            m_btnOK.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 点击属性帮助按钮
    /// </summary>
    public void OnClickAttrHelpBtn() 
    {
        // Uses the HelpSys singleton with a fixed page ID and no null check, unlike
        // OnClickSpecAttrHelpBtn, which gets the help service through GameKernel.
        Singleton<HelpSys>.Instance.ActiveHelpPage(901);
    }
}
