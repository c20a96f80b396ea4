/*
 * Drives one entry button in a war battle list from a WarBtnStatus object. Initialize stores the
 * status and applies the fixed parts: name, icon, name background colour, tips and help button
 * visibility. It then calls Refresh, which redraws whatever depends on the status: the
 * opposing-sides panel, the click binding, notice, button text, gray state, red or blue image, red
 * point and effect. OnClickBtn reads the same status to decide whether to call the handler, clear
 * the red point, deactivate the war status and close the entry window. UnInitialize clears the
 * status, which makes Refresh and both click methods no-ops.
 */
using UnityEngine;
using CyteTia.Framework;
using bralevan;
using net;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;

public class WarBattleBtnUI : MonoBehaviour
{
    public Image m_btnIconImg;
    public Image m_namebkgImg;
    public Text m_name;
    public Text m_tips;
    public GameObject m_btnObj;
    public GameObject m_btnImageRed;
    public GameObject m_btnImageBlue;
    public Text m_btnText;
    public Text m_notice;
    public GameObject m_FamilyWarObj;
    public Text m_AttackFamilyName;
    public Text m_DefenseFamilyName;

    public GameObject m_SGZObj;
    public Text m_AttackSGZName;
    public Text m_DefenseSGZName;

    public GameObject m_CountryWarObj;
    public Text m_AttackCountry;
    public Text m_DefenseCountry;

    public GameObject m_FamilyPkObj;
    public Text m_FamilyName1;
    public Text m_FamilyName2;

    public Text m_texFamilyPk;

    public GameObject m_effect;

    public GameObject m_helpBtn;

    /// <summary>
    /// Copied from the status on every Refresh and called with m_ClickParam from OnClickBtn;
    /// UnInitialize and OnDestroy set it to null.
    /// </summary>
    private OnWarBtnClickDelegate m_OnClickWarBattleBtnHandler;
    private object m_ClickParam;

    /// <summary>
    /// Set by Initialize and cleared by UnInitialize; while it is null, Refresh, OnClickBtn and
    /// OnClickHelpBtn return at once.
    /// </summary>
    public WarBtnStatus mStBtnStatus { get;  private set; }

    void Awake()
    {
        // Hidden when the gray-control service reports ENM_FUNCTION_ID_IOS_REVIEW as gray;
        // Initialize can also hide it when no help URL is configured, but it never shows it.
        if (m_helpBtn != null)
        {
            IGrayCtrlSys grayCtrl = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            if (grayCtrl.IsGray(ENMFunctionID.ENM_FUNCTION_ID_IOS_REVIEW))
            {
                m_helpBtn.SetActive(false);
            }
            else
            {
                m_helpBtn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Dropping the click handler here means a destroyed button no longer holds a reference to the
    /// handler's target.
    /// </summary>
    void OnDestroy()
    {
        m_btnIconImg = null;
        m_namebkgImg = null;
        m_name = null;
        m_tips = null;
        m_btnObj = null;
        m_btnImageRed = null;
        m_btnImageBlue = null;
        m_btnText = null;
        m_notice = null;
        m_FamilyWarObj = null;
        m_AttackFamilyName = null;
        m_DefenseFamilyName = null;

        m_CountryWarObj = null;
        m_AttackCountry = null;
        m_DefenseCountry = null;
        m_effect = null;

        m_OnClickWarBattleBtnHandler = null;
    }

    private void SetName(string name)
    {
        if (m_name != null)
        {
            m_name.text = name;
        }
    }

	private void SetNoticeText(WarBtnStatus stBtnStatus) 
	{
		if (m_notice == null || stBtnStatus == null)
			return;

		string _warNotice = stBtnStatus.mStrWarNoticeText;
		m_notice.text = _warNotice;
		// The text is always overwritten, but only a non-empty notice changes the colour, so an
		// empty notice keeps the colour set by an earlier call.
		if (!string.IsNullOrEmpty (_warNotice))
		{
			bool changeColor = true;
			// Sign-up-on and fighting show the notice in green; every other status uses the (126,
			// 213, 245) colour that Initialize also gives the SGZ name background.
			switch (stBtnStatus.m_iWarBattleStatus)
			{
				case (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_SIGN_UP_ON:
				case (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_FIGHTING:
					changeColor = false;
					break;
			}

			if (changeColor)
			{
                m_notice.color = new Color(126 / 255f, 213 / 255f, 245 / 255f);
			}
			else
                m_notice.color = Color.green;
		}
	}

	private void SetBtnText(WarBtnStatus stBtnStatus)
	{
		if (m_btnText == null)
			return;

		// Stays 0 when the status or its config is missing or the status matches no case, which
		// clears the button text below.
		int btnTextId = 0;
		if (stBtnStatus != null && stBtnStatus.mStConfData != null)
		{
			switch (stBtnStatus.m_iWarBattleStatus)
			{
				case (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_INITIAL:
					btnTextId = stBtnStatus.mStConfData.iInitialBtnTextID;
					break;
				case (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_SIGN_UP_OFF:
					btnTextId = stBtnStatus.mStConfData.iSignUpOffBtnTextID;
					break;
				case (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_SIGN_UP_ON:
					btnTextId = stBtnStatus.mStConfData.iSignUpOnBtnTextID;
					break;
				case (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_FIGHT_READY:
					btnTextId = stBtnStatus.mStConfData.iFightReadyBtnTextID;
					break;
				case (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_FIGHTING:
					btnTextId = stBtnStatus.mStConfData.iFightingBtnTextID;
					break;
			}
		}

		// With a positive ID but no text manager, the previous text is left as it was.
		if (btnTextId > 0)
		{
            IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
			if (gameTextMgr != null)
			{
				m_btnText.text = gameTextMgr.GetGameText((ENMGameTextID)btnTextId);
			}
		}
		else
		{
			m_btnText.text = string.Empty;
		}
	}

    private void SetEffect(bool bShow)
    {
        if (m_effect != null)
        {
            if (bShow)
            {
                // Turning the object off before on makes Unity run its disable and enable
                // callbacks again, so an effect that is already showing restarts.
                m_effect.SetActive(false);
                m_effect.SetActive(true);
            }
            else
                m_effect.SetActive(false);
        }
    }

	private void SetRedPoint(bool bShow)
	{
		if (m_btnObj != null)
		{
			UI_Utl.ShowRedPoint(m_btnObj, bShow, 10f, 13f);
		}
	}
	
	private void SetBtnGray(bool bGray)
	{
		if (m_btnObj != null)
		{
			UI_Utl.SetButtonGrey(m_btnObj.gameObject, bGray, null);
		}
	}

    private void SetClickHandler(OnWarBtnClickDelegate handler,object param)
    {
        m_OnClickWarBattleBtnHandler = handler;
        m_ClickParam = param;
    }

    public void Initialize(WarBtnStatus stBtnStatus)
    {
        // A null status leaves the previous status and display untouched.
        if (stBtnStatus == null)
            return;

        mStBtnStatus = stBtnStatus;

        SetName(stBtnStatus.GetWarBattleName());

        WarBtnConfData stBtnConf = stBtnStatus.mStConfData;
        // Without config, only the name is set before Refresh; icon, background, tips and help
        // button keep their earlier state.
        if (stBtnConf != null)
        {
            if (m_btnIconImg != null && WarBattleEnteryUI.Instance != null)
            {
                m_btnIconImg.sprite = WarBattleEnteryUI.Instance.GetIconSprite(stBtnConf);
            }

            if (m_namebkgImg != null)
            {
                // Country and family groups both use red, SGZ uses light blue and family PK uses
                // green; any other group type keeps the current colour. This reads the config's
                // iGroupType, while Refresh picks panels from the status's m_eGroupShowType.
                switch (stBtnConf.iGroupType)
                {
                    case (int)eWarBtnGroupShowType.eShowCountry:
                        m_namebkgImg.color = Color.red;
                        break;
                    case (int)eWarBtnGroupShowType.eShowFamily:
                        m_namebkgImg.color = Color.red;
                        break;
                    case (int)eWarBtnGroupShowType.eShowSGZ:
                        m_namebkgImg.color = new Color(126 / 255f, 213 / 255f, 245 / 255f);
                        break;
                    case (int)eWarBtnGroupShowType.eShowFamilyPk:
                        m_namebkgImg.color = Color.green;
                        break;
                }
            }

            if (m_tips != null)
            {
                IGameTextManager _gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (_gameTextMgr != null)
                {
                    m_tips.text = _gameTextMgr.GetGameText((ENMGameTextID)stBtnConf.iNoticeID);
                }
            }

            if ( m_helpBtn != null)
            {
                string urlConfString = null;
                IWarBtnSys sys = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
                if (sys != null)
                {
                    // strUrl is a key resolved through the war button system; with no system or an
                    // empty result, the help button is hidden.
                    urlConfString = sys.GetWarBtnConfString(stBtnConf.strUrl);
                }
                if (string.IsNullOrEmpty(urlConfString))
                {
                    m_helpBtn.SetActive(false);
                }
            }

        }

        // Refresh reads mStBtnStatus, so it must be assigned before this call.
        Refresh();
    }

    public void UnInitialize()
    {
        // Clearing the status makes later Refresh and click calls return early, so the red point
        // and effect are hidden here because Refresh will no longer reset them.
        mStBtnStatus = null;
        SetClickHandler(null, null);
        SetRedPoint(false);
        SetEffect(false);
    }

    public void Refresh()
    {
        if (mStBtnStatus == null)
            return;

        SetNoticeText(mStBtnStatus);
        SetBtnGray(mStBtnStatus.NeedSetBtnGray());
        SetBtnText(mStBtnStatus);
        // With either side's name missing, the country, family and family PK panels are hidden,
        // and the config's againstText is shown in m_texFamilyPk only when it is positive.
        // m_SGZObj is not touched in this branch and keeps the state from an earlier Refresh.
        if(string.IsNullOrEmpty(mStBtnStatus.m_bAttackerName) || string.IsNullOrEmpty(mStBtnStatus.m_bDefenserName))
        {
            if (m_CountryWarObj != null)
                m_CountryWarObj.SetActive(false);

            if (m_FamilyWarObj != null)
                m_FamilyWarObj.SetActive(false);
            if (m_FamilyPkObj != null)
                m_FamilyPkObj.SetActive(false);

            //  v2.2.2翰墨丹青，同时显示 进攻家族与防守家族   根据2.2.2策划需求修改

            int texId = mStBtnStatus.mStConfData != null ? mStBtnStatus.mStConfData.againstText : 0;

            if (texId > 0)
            {
                IGameTextManager _gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (_gameTextMgr != null)
                {
                    m_texFamilyPk.gameObject.SetActive(true);
                    m_texFamilyPk.text = _gameTextMgr.GetGameText((ENMGameTextID)texId);
                }
            }

            //end  v2.2.2翰墨丹青，同时显示 进攻家族与防守家族   根据2.2.2策划需求修改
        }
        else
        {
            // Each named case shows exactly one of the four panels and fills its attacker and
            // defender labels; the default hides all of them.
            switch (mStBtnStatus.m_eGroupShowType)
            {
                case eWarBtnGroupShowType.eShowCountry:
                    if (m_CountryWarObj != null)
                        m_CountryWarObj.SetActive(true);

                    if (m_FamilyWarObj != null)
                        m_FamilyWarObj.SetActive(false);
                    if (m_FamilyPkObj != null)
                        m_FamilyPkObj.SetActive(false);
                    if (m_texFamilyPk != null)
                        m_texFamilyPk.gameObject.SetActive(false);
                    if(m_SGZObj != null)
                        m_SGZObj.SetActive(false);

                    if (m_AttackCountry != null)
                        m_AttackCountry.text = mStBtnStatus.m_bAttackerName;

                    if (m_DefenseCountry != null)
                        m_DefenseCountry.text = mStBtnStatus.m_bDefenserName;

                    break;

                case eWarBtnGroupShowType.eShowFamily:
                    if (m_CountryWarObj != null)
                        m_CountryWarObj.SetActive(false);

                    if (m_FamilyWarObj != null)
                        m_FamilyWarObj.SetActive(true);
                    if (m_FamilyPkObj != null)
                        m_FamilyPkObj.SetActive(false);
                    if (m_texFamilyPk != null)
                        m_texFamilyPk.gameObject.SetActive(false);
                    if(m_SGZObj != null)
                        m_SGZObj.SetActive(false);

                    if (m_AttackFamilyName != null)
                        m_AttackFamilyName.text = mStBtnStatus.m_bAttackerName;

                    if (m_DefenseFamilyName != null)
                        m_DefenseFamilyName.text = mStBtnStatus.m_bDefenserName;

                    break;
                case eWarBtnGroupShowType.eShowSGZ:
                    if (m_CountryWarObj != null)
                        m_CountryWarObj.SetActive(false);

                    if (m_FamilyWarObj != null)
                        m_FamilyWarObj.SetActive(false);
                    if (m_FamilyPkObj != null)
                        m_FamilyPkObj.SetActive(false);
                    if (m_texFamilyPk != null)
                        m_texFamilyPk.gameObject.SetActive(false);
                    if(m_SGZObj != null)
                        m_SGZObj.SetActive(true);

                    if (m_AttackSGZName != null)
                        m_AttackSGZName.text = mStBtnStatus.m_bAttackerName;

                    if (m_DefenseSGZName != null)
                        m_DefenseSGZName.text = mStBtnStatus.m_bDefenserName;

                    break;
                case eWarBtnGroupShowType.eShowFamilyPk:

                    if (m_CountryWarObj != null)
                        m_CountryWarObj.SetActive(false);
                    if (m_FamilyWarObj != null)
                        m_FamilyWarObj.SetActive(false);
                    if (m_FamilyPkObj != null)
                        m_FamilyPkObj.SetActive(true);
                    if (m_texFamilyPk != null)
                        m_texFamilyPk.gameObject.SetActive(false);
                    if (m_SGZObj != null)
                        m_SGZObj.SetActive(false);
                    if (m_FamilyName1 != null)
                        m_FamilyName1.text = mStBtnStatus.m_bAttackerName;
                    if (m_FamilyName2 != null)
                        m_FamilyName2.text = mStBtnStatus.m_bDefenserName;

                    IFamilyPKSys familyPkSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
                    // During a group match, a label that does not contain the player's own family
                    // name is replaced with a fixed placeholder. For example, with own family
                    // Alpha, attacker Alpha and defender Beta, only the defender label changes.
                    if(familyPkSys != null && familyPkSys.isInGroupMatch())
                    {
                        IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                        if (familySys != null)
                        {
                            string familyName = familySys.familyData.szFamilyName;
                            if (!m_FamilyName1.text.Contains(familyName))
                            {
                                m_FamilyName1.text = "未知家族";
                            }
                            if (!m_FamilyName2.text.Contains(familyName))
                            {
                                m_FamilyName2.text = "未知家族";
                            }
                        }
                    }

                    break;

                default:
                    if (m_CountryWarObj != null)
                        m_CountryWarObj.SetActive(false);

                    if (m_FamilyWarObj != null)
                        m_FamilyWarObj.SetActive(false);
                    if (m_FamilyPkObj != null)
                        m_FamilyPkObj.SetActive(false);
                    if (m_texFamilyPk != null)
                        m_texFamilyPk.gameObject.SetActive(false);
                    if(m_SGZObj != null)
                        m_SGZObj.SetActive(false);
                    break;
            }
        }

        // Rebound on every Refresh so the handler and parameter follow the current status object.
        SetClickHandler(mStBtnStatus.m_OnClickHandler, mStBtnStatus.m_ClickPara);

        // Status value 5 selects the red image; every other value selects the blue one.
        if (mStBtnStatus.m_iWarBattleStatus == 5)
        {
            if (m_btnImageRed != null)
                m_btnImageRed.SetActive(true);
            if (m_btnImageBlue != null)
                m_btnImageBlue.SetActive(false);
        }
        else
        {
            if (m_btnImageRed != null)
                m_btnImageRed.SetActive(false);
            if (m_btnImageBlue != null)
                m_btnImageBlue.SetActive(true);
        }

        SetRedPoint(mStBtnStatus.mbShowRedPoint);
        // Runs on every Refresh, so a shown effect restarts each time, as SetEffect explains.
        SetEffect(mStBtnStatus.mbShowEffect);
    }

    public void OnClickBtn()
    {
        // Gray buttons ignore the click entirely, including the red point clearing below.
        if (mStBtnStatus == null || mStBtnStatus.NeedSetBtnGray())
        {
            return;
        }

        int nWarType = mStBtnStatus.m_iWarBattleType;
        int nWarStatus = mStBtnStatus.m_iWarBattleStatus;

        // Only checked for the fighting status; in any other status the handler may be called if
        // it is bound.
        bool bAlreadyInMap = false;
        if (nWarStatus == (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_FIGHTING)
        {
            IWarBtnSys warBtnSys = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
            if (warBtnSys != null)
            {
                bAlreadyInMap = warBtnSys.IsInWarfield(nWarType);
            }
        }

        if (!bAlreadyInMap && m_OnClickWarBattleBtnHandler != null)
        {
            // For the imperial war while fighting, a neutral side gets a notification instead of
            // the handler; if the emperor service is missing, neither happens.
            if (nWarType == (int)eWarBattleType.eWarBattleType_ImperialWar && nWarStatus == (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_FIGHTING)
            {
                IEmperorSys emperorSys = GameKernel.Get(EServiceType.EmperorSys) as IEmperorSys;
                if (emperorSys != null)
                {
                    if (emperorSys.atkOrDef == eEmperorAtkOrDef.Neutral)
                    {
                        if (Singleton<GameTextManager>.Instance != null)
                        {
                            Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_EMPEROR_ACCESS_PRECONDITION_NOFLAG_NOTIFY);
                        }
                    }
                    else
                    {
                        m_OnClickWarBattleBtnHandler(m_ClickParam);
                    }
                }
            }
            else
            {
                m_OnClickWarBattleBtnHandler(m_ClickParam);
            }
        }


        // Runs whether or not the handler was called, for example also after the neutral-side
        // notification or when the player is already in the battlefield.
        if (mStBtnStatus.mbShowRedPoint)
        {
            SetRedPoint(false);
            mStBtnStatus.DisableRedPoint();
            if(FunclistUI_Stable.Instance != null)
            {
                FunclistUI_Stable.Instance.OnRefreshWarBtnToggleRedPoint();
            }
        }

        // The status decides NeedCloseAfterClick, and the war system then deactivates this war
        // type using the type read before any handler ran.
        if (mStBtnStatus.NeedCloseAfterClick())
        {
            IWarBtnSys warBtnSys = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
            if (warBtnSys != null)
            {
                warBtnSys.DeActiveWarStatus(nWarType);
            }
        }

        // In the fighting status the entry window is destroyed when the UI service exists, after
        // either the handler call or the already-in-battle notice. Example: fighting and already
        // in the map means no handler, the notice is shown, and the window closes.
        if (nWarStatus == (int)ENM_WAR_BTN_STATUS.ENM_WAR_BTN_STATUS_FIGHTING)
        {
            if (bAlreadyInMap)
            {
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTextMgr != null)
                {
                    gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_ALREADY_IN_BATTLE_SCENE);
                }
            }

            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_WarBattleEnteryUI, false);
            }
        }
    }

    public void OnClickHelpBtn()
    {
        if (mStBtnStatus == null)
            return;

        WarBtnConfData confData = mStBtnStatus.mStConfData;

        if (confData != null)
        {
            // A positive iWxdeeplink makes OpenUrl use a deep link. The URL comes from the same
            // key lookup Initialize uses to hide the help button, and an empty result opens
            // nothing.
            bool needDeepLink = (confData.iWxdeeplink > 0) ? true : false;
            string urlConfString = null;
            IWarBtnSys urlMrg = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
            if (urlMrg != null)
            {
                urlConfString = urlMrg.GetWarBtnConfString(confData.strUrl);
            }
            if (!string.IsNullOrEmpty(urlConfString))
            {
                SysUtl.OpenUrl(urlConfString, needDeepLink, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
            }
        }
    }
}
