/*
 * Drives the login screen. Each login button first requires the user-agreement toggle, then starts
 * authentication through ApolloManager with OnAuthenticationEnd as the callback. Two flags gate
 * repeated attempts: m_bWaitAuthenticationResp is set while a request is pending, and
 * m_bWaitingLogin is set during a cool-down, which Update lifts once the stored wait has passed.
 * Failed attempts are counted in LocalSettings and turned into a wait of 0, 10 or 300 seconds that
 * survives restarts; a press during that wait starts a countdown message. On success the stored
 * counters are cleared and the account info is handed to EnterGamePanel to connect.
 */
using UnityEngine;
using System.Collections;
using CyteTia;
using UnityEngine.UI;
using CyteTia.Framework;
using System.Collections.Generic;
using Apollo;

public class LoginUI : MonoBehaviour
{
    public const int SOUND_ID_LOGIN = 10;
	public GameObject m_kLoginPc;
	public GameObject m_kLoginPhone;
	

	public GameObject m_kQQInput;
	public GameObject m_kQQPwdInput;
	public Button m_kLoginByQQ;
	public Button m_kLoginByWinXin;
	
	public Button m_kLoginGuset;
	public Button m_kLoginByQQ4Android;
    public Button m_kLoginByWeiXin4Android;
	
	
	public Button m_kPCLoginBtn;


    public GameObject m_kChangeLoginType;

    public Material m_kEntergameGreyMaterial;

    public Toggle m_Agree = null;
    public GameObject m_UserProtocolTips;
    public GameObject m_UserProtocol;

	// 登录校验时，置为true
	private bool m_bWaitAuthenticationResp =false;
    // 登录频繁时，置为true
    private bool m_bWaitingLogin = false;
    /// <summary>
    /// Starts at 1 so that Update checks the wait on its first frame after a cool-down begins;
    /// after that it carries the fractional remainder between checks.
    /// </summary>
    private float m_WaitingUpdateInterval = 1.0f;


    void Awake()
	{
		ApolloManager.Instance.InitializeMSDK();
		if(m_kLoginPhone!=null)
		{
			m_kLoginPhone.SetActive(false);
		}
		if(m_kLoginPc!=null)
		{
			m_kLoginPc.SetActive(true);
		}
        // Restores a cool-down saved by an earlier failed login so that a restart does not skip
        // it; both values default to 0, meaning no wait.
        m_lWaitingBegSeconds = LocalSettings.Instance.GetLong("LoginWaitBegSeconds", 0);
        m_iNeedWaitingSeconds = LocalSettings.Instance.GetInt("LoginNeedWaitSeconds", 0);
    }
	private void UpdateUI()
	{
		m_kLoginByWinXin.gameObject.SetActive(false);
		// From here on the field refers to the Android button, so the originally assigned button
		// stays hidden and later uses, including OnDestroy, act on the Android one.
		m_kLoginByWinXin = m_kLoginByWeiXin4Android;

        m_kLoginByQQ.gameObject.SetActive(true);
        m_kLoginByWinXin.gameObject.SetActive(true);
    }
	// Use this for initialization
	void Start () 
	{
		string strId = string.Empty;
		string strPwd = string.Empty;
    }

    void OnEnable()
    {
        // Any saved wait above 0 puts the screen into cool-down; Update clears it on its next
        // check if that wait has already expired.
        if (m_iNeedWaitingSeconds > 0)
        {
            SetLoginBtnState(false);
        }
        else
        {
            SetLoginBtnState(true);
        }
    }
    void Update()
    {
        if (!m_bWaitingLogin)
        {
            return;
        }
        // Frame time is accumulated so the wait is checked about once per second; subtracting 1
        // instead of zeroing keeps the remainder, so 1.02 becomes 0.02.
        m_WaitingUpdateInterval += Time.deltaTime;
        if (m_WaitingUpdateInterval >= 1.0f)
        {
            m_WaitingUpdateInterval -= 1.0f;
            long lCurSeconds = TimeNowSeconds();
            // The comparison is strict, so with a begin of 1000 and a wait of 10 the lock lifts at
            // second 1011 or later; with a wait of 0 it lifts at the next whole second.
            if (lCurSeconds > m_lWaitingBegSeconds + m_iNeedWaitingSeconds)
            {
                SetLoginBtnState(true);
                // 过了等待时间，启用登陆按钮
            }
        }
    }

    void OnDestroy()
	{
		// Drops the references to the inspector-assigned objects when this component is destroyed.
		m_kLoginPc = null;
		m_kLoginPhone = null;
		m_kQQInput = null;
		m_kQQPwdInput = null;
		m_kLoginByQQ = null;
		m_kLoginByWinXin = null;
		m_kLoginGuset = null;
		m_kLoginByQQ4Android = null;
        m_kLoginByWeiXin4Android = null;
        m_kPCLoginBtn = null;

        m_kChangeLoginType = null;
        m_kEntergameGreyMaterial = null;
        m_Agree = null;
        m_UserProtocolTips = null;
        m_UserProtocol = null;
	}
	
	public void OnTWLogin()
	{
        // The agreement toggle must be on for every login path; otherwise only the protocol tip is
        // shown.
        if (!m_Agree.isOn)
        {
            m_UserProtocolTips.SetActive(true);
            return;
        }

        // While a request is pending, ShowLimitLoginMsg returns at once, so only a cool-down
        // produces the countdown message.
        if (m_bWaitingLogin || m_bWaitAuthenticationResp)
        {
            ShowLimitLoginMsg();
        }
        else
        {
            m_bWaitAuthenticationResp = true;
            // Marks the cool-down flag before the request; Update lifts it once the wait recorded
            // in the in-memory fields has passed.
            SetLoginBtnState(false);
            // Unlike LoginByPlatform, this path does not store the platform in EnterGameData, so a
            // rejection message uses whatever platform was stored earlier.
            ApolloManager.Instance.AuthenticateMobile(ApolloPlatform.LD, OnAuthenticationEnd);
            if (EnterGamePanel.Instance != null)
            {
                EnterGamePanel.Instance.ShowJuHuaMsg(true, "正在登錄中...");
            }
            if (Singleton<CyteTia.AudioManager>.Instance != null)
            {
                Singleton<CyteTia.AudioManager>.Instance.PlayEvent(SOUND_ID_LOGIN);
            }
        }
    }
	public void OnWinQQLogin()
	{
        if (!m_Agree.isOn)
        {
            m_UserProtocolTips.SetActive(true);
            return;
        }

        string strId = string.Empty;
        string strPwd = string.Empty;
        if(m_kQQInput != null)
		{
			InputField inputText = m_kQQInput.GetComponent<InputField>();
			if(inputText!=null)
			{
				strId = inputText.text;
			}
		}
		if(m_kQQPwdInput != null)
		{
			InputField inputText = m_kQQPwdInput.GetComponent<InputField>();
			if(inputText!=null)
			{
				strPwd = inputText.text;
			}
		}
		// Both fields must be non-empty; otherwise the press does nothing at all.
		if(!string.IsNullOrEmpty(strId) &&!string.IsNullOrEmpty(strPwd))
        {
            // 防止短时间内重复登陆
            if (m_bWaitingLogin || m_bWaitAuthenticationResp)
            {
                ShowLimitLoginMsg();
            }
            else
            {
                m_bWaitAuthenticationResp = true;
                SetLoginBtnState(false);
                uint uID;
                // A non-numeric or out-of-range id, such as "abc" or "5000000000", undoes both
                // flags and returns without a request or a message.
                if (!uint.TryParse(strId, out uID))
                {
                    m_bWaitAuthenticationResp = false;
                    SetLoginBtnState(true);
                    return;
                }

                ApolloManager.Instance.AuthenticatePC(uID, strPwd, OnAuthenticationEnd);
                if (EnterGamePanel.Instance != null)
                {
                    EnterGamePanel.Instance.ShowJuHuaMsg(true, "正在登錄中...");
                }
            }
        }
    }
	
	
	public void OnPhoneQQLogin()
	{
        if (!m_Agree.isOn)
        {
            m_UserProtocolTips.SetActive(true);
            return;
        }

        LoginByPlatform(ApolloPlatform.QQ);
        Resources.UnloadUnusedAssets();
    }

    public void OnIOSGuestLogin()
    {
        if (!m_Agree.isOn)
        {
            m_UserProtocolTips.SetActive(true);
            return;
        }

		string msg = "敬爱的玩家，您正在使用游客模式进行游戏，游客模式下的游戏数据（包含付费数据）会在删除游戏、更换设备后清空。为了保障您的虚拟财产安全，以及让您获得更完善的游戏体验，我们建议您使用QQ/微信登录进行游戏！\r\n                                                                     \n                                                                    《御龙在天》运营团队";
		// The login itself runs only from the OK callback DoGuestLogin, after the player
		// acknowledges the guest-mode notice.
		EnterGamePanel.Instance.ShowNotifyMessage(ENMMessageBoxType.OK, msg, true, DoGuestLogin,null,null,null,null,null,true,TextAnchor.MiddleLeft);
    }

	void DoGuestLogin(object para)
	{
		LoginByPlatform(ApolloPlatform.Guest);
	}

    public void OnPhoneWeixinLogin()
    {
        if (!m_Agree.isOn)
        {
            m_UserProtocolTips.SetActive(true);
            return;
        }

        // Uses the app-based platform when it is installed and falls back to the QR-code variant
        // otherwise.
        if (Apollo.ApolloAccountService.Instance.IsPlatformInstalled(Apollo.ApolloPlatform.Wechat))
        {
            LoginByPlatform(ApolloPlatform.Wechat);
        }
        else
        {
            LoginByPlatform(ApolloPlatform.QRWechat);
        }
    }

    void LoginByPlatform(ApolloPlatform platform)
    {
        
        // 防止短时间内重复登陆
        if (m_bWaitingLogin || m_bWaitAuthenticationResp)
        {
            ShowLimitLoginMsg();
        }
        else
        {
            m_bWaitAuthenticationResp = true;
            SetLoginBtnState(false);

            // Stored so that ShowAuthenticationErroMsg can choose the cancel message for this
            // platform.
            EnterGameData.m_ePlatForm = platform;
            ApolloManager.Instance.AuthenticateMobile(platform, OnAuthenticationEnd);
            if (EnterGamePanel.Instance != null)
            {
                EnterGamePanel.Instance.ShowJuHuaMsg(true, "正在登錄中...");
            }
            if (Singleton<CyteTia.AudioManager>.Instance != null)
            {
                Singleton<CyteTia.AudioManager>.Instance.PlayEvent(SOUND_ID_LOGIN);
            }
           
        }

    }

    // 设置登录按钮
    private void SetLoginBtnState(bool bBtnEnable)
    {
        // Only sets the cool-down flag; no button is changed here, so "enabled" means that login
        // presses are accepted.
        m_bWaitingLogin = !bBtnEnable;
    }

    public void OnAuthenticationEnd(ApolloResult result,ApolloAccountInfo accountInfo)
	{
		CyteTia.Debug.Error("OnAuthenticationEnd Result:"+result.RetCode.ToString());
		if(EnterGamePanel.Instance !=null)
		{
			EnterGamePanel.Instance.ShowJuHuaMsg(false, null);
		}

        // Runs for every result: it shows the LD service's float view when that service is
        // available, and it registers push.
        iMSDKAdapter.IiMSDKLDService _service = Apollo.IApollo.Instance.GetService((uint)ApolloServiceType.LD) as iMSDKAdapter.IiMSDKLDService;
        if (_service != null)
        {
            _service.ShowFloatView(0, 40);
        }

         
		ApolloManager.Instance.RegisterPushService();

        // Clearing the pending flag lets the next press through; the handler is then removed from
        // the account service's LoginEvent so that a later event does not call it again.
        m_bWaitAuthenticationResp = false;
		iMSDKAdapter.IiMSDKAccountService accountService = Apollo.IApollo.Instance.GetService( (uint)ApolloServiceType.ACCOUNT ) as iMSDKAdapter.IiMSDKAccountService;
		if( accountService != null){ accountService.LoginEvent -= OnAuthenticationEnd; }
		
		// On success only the persisted counters are reset; the in-memory wait values are left as
		// they are.
		if(result == ApolloResult.Success)
		{
			// validation success
			// clear login limited
			LocalSettings.Instance.SetLong("LoginWaitBegSeconds", 0);
			LocalSettings.Instance.SetInt("LoginNeedWaitSeconds", 0);
			LocalSettings.Instance.SetInt("LoginFiailTimes", 0);
			
			if(EnterGamePanel.Instance != null)
			{
				EnterGamePanel.Instance.HideNotifyMessage();
				EnterGamePanel.Instance.TryConnectToAccSvr(accountInfo);
			}
		}
		else
		{
			// validation failed
			// cacl next login enable time
			int iFailTimes = LocalSettings.Instance.GetInt("LoginFiailTimes", 0)+1;
			// The fail count includes this attempt: attempts 1 and 2 get no wait, 3 to 5 wait 10
			// seconds, and 6 or more wait 300. For example, a third failure at second 1000 blocks
			// logins until second 1011.
			if( iFailTimes >= 6) 
			{
				m_iNeedWaitingSeconds = 300;
			}  
			else if( iFailTimes >= 3 )
			{
				m_iNeedWaitingSeconds = 10;
			}
			else
			{
				m_iNeedWaitingSeconds = 0;
			}
            m_lWaitingBegSeconds = TimeNowSeconds();

            // The flag is set even when the wait is 0, so a press in the same second is refused
            // silently until Update clears it.
            SetLoginBtnState(false);

            LocalSettings.Instance.SetLong("LoginWaitBegSeconds", m_lWaitingBegSeconds);
			LocalSettings.Instance.SetInt("LoginNeedWaitSeconds", m_iNeedWaitingSeconds);
			LocalSettings.Instance.SetInt("LoginFiailTimes", iFailTimes);

			ShowAuthenticationErroMsg(result);
		}

	}
	
	
	//显示登录校验未通过的信息
	private void ShowAuthenticationErroMsg(ApolloResult result)
	{
		// Nothing is shown when the panel does not exist.
		if(EnterGamePanel.Instance == null)
			return;
		
		string strErroMsgContent = string.Empty;
		switch(result)
		{
			// A rejection reads the platform from EnterGameData to name what was cancelled; any
			// other result shows its enum name in a generic retry message.
			case ApolloResult.AUTHENTICATION_RET_REJECT:
			{
				if(EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
				{
					strErroMsgContent = "登入失敗：您取消了QQ授權";
				}
				else if(EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
				{
					strErroMsgContent = "登入失敗：您取消了微信登入";
				}
				else
				{
					strErroMsgContent = "登入失敗：您取消了登入";
				}
				break;
			}
			default:
			{
				strErroMsgContent = string.Format("登錄失敗[{0}]，請稍候重試。",result.ToString());
				break;
			}
		}
		EnterGamePanel.Instance.ShowNotifyMessage(ENMMessageBoxType.OK, strErroMsgContent, true, null,null,null,null,null,null,true,TextAnchor.MiddleCenter);
	}

	private long TimeNowSeconds()
	{
		// DateTime ticks are 100-nanosecond units, so dividing by 10,000,000 gives whole seconds
		// of local time; only differences between these values are used.
		long lTicks = System.DateTime.Now.Ticks;
		return lTicks / 10000000;
	}
    public void OnAgree()
    {
        // Closes the protocol panel after setting the toggle; OnDisagree does the same with the
        // toggle off.
        m_Agree.isOn = true;
        m_UserProtocol.SetActive(false);
    }
    public void OnDisagree()
    {
        m_Agree.isOn = false;
        m_UserProtocol.SetActive(false);
    }
    #region 显示登陆等待时间
    private long m_lWaitingBegSeconds = 0;
    private int m_iNeedWaitingSeconds = 0;

    private IEnumerator m_kCorutineShowLimitLoginMsg = null;
    private void ShowLimitLoginMsg()
    {
        // No countdown is shown while a request is pending; the press is simply ignored.
        if (m_bWaitAuthenticationResp)
        {
            return;
        }
        long lCurSeconds = TimeNowSeconds();
        // For example, a begin of 1000, a wait of 10 and a current time of 1004 leave 6 seconds; a
        // result of zero or less shows nothing.
        long lLeftWaitSeconds = (m_lWaitingBegSeconds + m_iNeedWaitingSeconds) - lCurSeconds;
        if (lLeftWaitSeconds > 0)
        {
            if(m_kCorutineShowLimitLoginMsg != null)
            {
                // Any running countdown is stopped first, so a second press restarts the countdown
                // instead of running two side by side.
                StopCoroutine(m_kCorutineShowLimitLoginMsg);
            }
            m_kCorutineShowLimitLoginMsg = CorutineShowLimitLoginMsg(lLeftWaitSeconds);
            StartCoroutine(m_kCorutineShowLimitLoginMsg);
        }
    }
    IEnumerator CorutineShowLimitLoginMsg(long lLeftWaitSeconds)
    {
        if (EnterGamePanel.Instance != null)
        {
            bool bFirstFlag = true;
            while (lLeftWaitSeconds  > 0)
            {
                string strMsg = string.Format("請等待{0}秒後再登錄", lLeftWaitSeconds);
                // The first pass opens the box with the click handler, and later passes only
                // update its text once per second. With 6 seconds left it shows 6, 5 and so on
                // down to 1, then hides the box.
                if (bFirstFlag)
                {
                    bFirstFlag = false;
                    EnterGamePanel.Instance.ShowNotifyMessage(ENMMessageBoxType.OK, strMsg, true, OnClickLimitLoginMessageboxHandler, null, null, null, null, null, true, TextAnchor.MiddleCenter);
                }
                else
                {
                    EnterGamePanel.Instance.UpdateNotifyMessage(strMsg);
                }
                lLeftWaitSeconds--;
                yield return new WaitForSeconds(1.0f);
            }
            EnterGamePanel.Instance.HideNotifyMessage();
        }
    }
    /// <summary>
    /// Pressing OK stops the countdown so it no longer updates or hides the box; the cool-down
    /// itself stays in force.
    /// </summary>
    void OnClickLimitLoginMessageboxHandler(object para)
    {
        if (m_kCorutineShowLimitLoginMsg != null)
        {
            StopCoroutine(m_kCorutineShowLimitLoginMsg);
            m_kCorutineShowLimitLoginMsg = null;
        }
    }
    #endregion

    public void OnChangeLoginType()
    {
        UpdateUI();
        // Switches to the alternative login buttons and hides the switch so it cannot be pressed
        // again.
        m_kChangeLoginType.SetActive(false);
    }
}
