/*
 * Drives the convey buttons on the HUD. Awake caches the CountryConvey and escort agency services
 * and reads two sets of five quality sprites from child images. Start shows buttons from the
 * convey state, and Update polls that state every frame. Update also runs a skill cooldown fill, a
 * real-time countdown whose expiry shows the change button and calls RequestGetCountryConveyInfo,
 * and the auto-hide clocks for the hurt guide and hurt effect. EnableButton works on partner
 * pairs, so showing convey hides follow and showing change hides insure, and the reverse.
 * NotifySilverCarHurt caches an OK callback and its parameter, which the click handlers later
 * invoke.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// 保镖功能按钮的一些显示分支,以及倒计时逻辑
/// </summary>
public class CountryConveyButton:MonoBehaviour
{
    /// <summary>
    /// Picks the button that EnableButton and DisableButton act on; the values are only compared in
    /// those switches.
    /// </summary>
    public enum eBtnType
    {
        eCountryConveyButton = 1,
        eFollowButton = 2,
        eInsureButton = 3,
        eChangeButton = 4
    }

    /// <summary>
    /// Fetched once in Awake from the activity system, and stays null if that service is not
    /// registered.
    /// </summary>
    private CyteTia.CountryConvey m_CountryConvey;
    private CyteTia.IEscortAgencySystem m_EscortAgencySystem;
    /// <summary>
    /// Button roots assigned in the scene; the Enable and Disable helpers toggle their active
    /// state.
    /// </summary>
    public GameObject m_CountryConveyButton;
    public GameObject m_InsureButton;
    public GameObject m_ChangeButton;
    public GameObject m_FollowButton;
    /// <summary>
    /// HP fill image for the follow button. It is shown only while IsSilverCarLeave is true, and
    /// UpdateBloodImage sets its fill.
    /// </summary>
    public GameObject m_HPImage;

    public GameObject m_ArmedEscortSkillButton;
    /// <summary>
    /// Its fillAmount is the remaining cooldown divided by m_nArmedEscortSkillCD, so it drains from
    /// 1 toward 0.
    /// </summary>
    public Image m_ArmedEscortSkillCDImage;
    /// <summary>
    /// Cooldown length in seconds, set by SetArmedEscortSkillCD and copied into m_fSkillCountdown
    /// on each accepted skill click.
    /// </summary>
    private int m_nArmedEscortSkillCD;
    /// <summary>
    /// True from an accepted skill click until the countdown reaches zero; while it is true,
    /// further skill clicks are ignored.
    /// </summary>
    private bool m_bStartSkillCountdown;
    private float m_fSkillCountdown;

    public GameObject m_ColorQualityImageGroup;
    /// <summary>
    /// Five sprites per quality, indexed by quality minus 1. m_PreColorQualitySprites is used
    /// before IsSilverCarLeave turns true, and m_ColorQualitySprites after.
    /// </summary>
    private Sprite[] m_ColorQualitySprites;
    private Sprite[] m_PreColorQualitySprites;
    /// <summary>
    /// Last quality applied to the follow button; Update re-skins when GetNPCQuality differs. It
    /// starts at 0, so the first Update re-applies any nonzero quality.
    /// </summary>
    private byte    m_LocalNpcQuality;

    //倒计时
    public GameObject m_Timer;
    /// <summary>
    /// Minute and second parts of the countdown, written by SetTimerText.
    /// </summary>
    public Text m_TimerMinText;
    public Text m_TimerSecText;
    /// <summary>
    /// Remaining seconds, recomputed each frame as m_RealTimeCountEnd minus realtimeSinceStartup
    /// rather than by summing deltaTime.
    /// </summary>
    private float m_TimerCountDown;
    private bool m_IsCountingTimer;
    /// <summary>
    /// Last whole second written to the texts; the texts are rewritten only when the truncated
    /// countdown moves by at least one second.
    /// </summary>
    private int m_lastCoutSeconds;

    //提示是否更换镖银颜色按钮
    public Material m_Material;
    /// <summary>
    /// Applied to the change button's child Image when RealCanChange is false; m_Material is
    /// applied otherwise.
    /// </summary>
    public Material m_GrayMaterial;

    /// <summary>
    /// Guide that is shown from the second hurt notification on; Update hides it after
    /// m_CountNotifyHurtThershold seconds.
    /// </summary>
    public GameObject m_HurtSilverCarGuide;
    public GameObject m_HurtEffect;
    public Text m_HurtGuideText;
    public Text m_DamageHurtText;
    /// <summary>
    /// Shows the current and maximum change counts as current/max.
    /// </summary>
    public Text m_ChangeCarLimit;

    /// <summary>
    /// Counts NotifySilverCarHurt calls that pass the null checks. Only the first opens a message
    /// box, and later ones show the guide. This class never resets it.
    /// </summary>
    private int m_CountNotifySilverCarHurt = 0;
    /// <summary>
    /// Accumulates Time.deltaTime, so it follows scaled game time, unlike the real-time countdown.
    /// </summary>
    private float m_CountNotifyHurtElapsed = 0f;
    private float m_CountNotifyHurtThershold = 10f;//持续10秒关闭快捷引导按钮
    /// <summary>
    /// Advances every frame whether or not the effect is shown; NotifySilverCarHurt zeroes it when
    /// it shows the effect, giving the effect a full threshold period.
    /// </summary>
    private float m_CountNotifyHurtEffectElapsed = 0f;
    private float m_CountNotifyHurtEffectTherhold = 15f;//持续15秒关闭特效按钮
    /// <summary>
    /// OK callback and parameter cached by NotifySilverCarHurt. OnClickFollowButton, the OK path of
    /// OnClickCountryConvey and OkToReponseNotify invoke them; only the first two clear them
    /// afterwards.
    /// </summary>
    CyteTia.MessageboxCallBack m_CacheHurtCallBack = null;
    object m_CacheHurtCallBackPara = null;

    /// <summary>
    /// Game text ids stored as ints and cast back to ENMGameTextID when they are looked up.
    /// </summary>
    private int strInsureTips = (int)(ENMGameTextID.GTID_TEMP_ESCORT_BUY_INSURE_TIPS);
    private int strBiaoShiCarHurt = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_BIAOSHI_CAR_HURT);
    private int strAlreadyPurple = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_ALREADY_PURPLE);
    private int strSelfCarHurtByQin = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_CAR_HURT_BY_QIN);
    private int strSelfCarHurtByYang = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_CAR_HURT_BY_YANG);
    private int strSelfCarHurtByJing = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_CAR_HURT_BY_JING);
    private int strSelfCarHurtByYi = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_CAR_HURT_BY_YI);
    private int strSelfCarHurtByYu = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_CAR_HURT_BY_YU);
    private int strBiaoShiCarHurtByQin = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_BIAOSHI_CAR_HURT_BY_QIN);
    private int strBiaoShiCarHurtByYang = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_BIAOSHI_CAR_HURT_BY_YANG);
    private int strBiaoShiCarHurtByJing = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_BIAOSHI_CAR_HURT_BY_JING);
    private int strBiaoShiCarHurtByYi = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_BIAOSHI_CAR_HURT_BY_YI);
    private int strBiaoShiCarHurtByYu = (int)(ENMGameTextID.GTID_ACTIVITY_CONVEY_BIAOSHI_CAR_HURT_BY_YU);

    /// <summary>
    /// Filled in Awake; NotifySilverCarHurt shows the hurt effect only for text codes found in
    /// m_SetSelfCarHurtTextId.
    /// </summary>
    private HashSet<int> m_SetSelfCarHurtTextId = new HashSet<int>();
    private HashSet<int> m_SetBiaoShiCarHurtTextId = new HashSet<int>();

    /// <summary>
    /// Builds the text id sets and caches services and sprites before Start runs, so Start and
    /// Update can read m_CountryConvey and the sprite arrays.
    /// </summary>
    void Awake()
    {
        m_SetSelfCarHurtTextId.Add(strSelfCarHurtByQin); 
        m_SetSelfCarHurtTextId.Add(strSelfCarHurtByYang);
        m_SetSelfCarHurtTextId.Add(strSelfCarHurtByJing);
        m_SetSelfCarHurtTextId.Add(strSelfCarHurtByYi);
        m_SetSelfCarHurtTextId.Add(strSelfCarHurtByYu);
        m_SetBiaoShiCarHurtTextId.Add(strBiaoShiCarHurtByQin);
        m_SetBiaoShiCarHurtTextId.Add(strBiaoShiCarHurtByYang);
        m_SetBiaoShiCarHurtTextId.Add(strBiaoShiCarHurtByJing);
        m_SetBiaoShiCarHurtTextId.Add(strBiaoShiCarHurtByYi);
        m_SetBiaoShiCarHurtTextId.Add(strBiaoShiCarHurtByYu);
        // A null activity system leaves m_CountryConvey null; the later null checks in this class
        // depend on that.
        IActivitySystem actSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
        if (actSys != null)
        {
            m_CountryConvey = actSys.GetCountryConvey();
        }

        m_EscortAgencySystem = (IEscortAgencySystem)GameKernel.Get(EServiceType.EscortAgencySystem);


        // The sprites come from children named "Image0" to "Image4" and "Image1_0" to "Image1_4".
        // If a child is missing, Find returns null and the .gameObject access throws.
        m_ColorQualitySprites = new Sprite[5];
        m_PreColorQualitySprites = new Sprite[5];

        for (int i = 0; i < 5; ++i)
        {
            GameObject imgGo = m_ColorQualityImageGroup.transform.Find("Image" + i).gameObject;
            Image img = imgGo.GetComponent<Image>();

            m_ColorQualitySprites[i] = img.sprite;

            GameObject imgGo1 = m_ColorQualityImageGroup.transform.Find("Image1_" + i).gameObject;

            Image img1 = imgGo1.GetComponent<Image>();

            m_PreColorQualitySprites[i] = img1.sprite;
        }
    }

    /// <summary>
    /// Hides the whole button object whenever it is enabled while isInFamilyPK is set. If there is
    /// no FamilyPKSys, the object stays visible.
    /// </summary>
    void OnEnable()
    {
        IFamilyPKSys familyPKSys = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
        if (familyPKSys != null)
        {
            if (familyPKSys.isInFamilyPK)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        //根据当前状态显示按钮
        SetButtonsByStatus();
        // Applies the current quality once at start; later changes are picked up by the quality
        // check in Update.
        SetSilverCarImg(m_CountryConvey.GetNPCQuality());
    }

    /// <summary>
    /// The sibling reorder in Update runs once: after m_waitTime (0.5 s) of scaled time, and only
    /// once FunclistUI_Stable.GetFunclistUI() returns non-null.
    /// </summary>
    private float m_lastTime = 0;
    private float m_waitTime = 0.5f;
    private bool m_isSetted = false;
    /// <summary>
    /// Unscaled seconds since startup, used for the countdown so time scaling and frame rate do not
    /// affect it.
    /// </summary>
    float m_RealTime
    {
        get { return Time.realtimeSinceStartup; }
    }
    /// <summary>
    /// Both stay -1 until EnableTimer records them.
    /// </summary>
    float m_RealTimeCountStart = -1;
    float m_RealTimeCountEnd = -1;
    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        // Scaled frame time, shared by the reorder delay and the hurt-guide and hurt-effect
        // clocks.
        float delta_t = Time.deltaTime;
        m_lastTime += delta_t;
        //保镖按钮与快捷引导走
        if (m_isSetted == false && m_lastTime > m_waitTime && FunclistUI_Stable.GetFunclistUI()!=null )
        {
            //设置紧跟着任务界面
            this.transform.SetSiblingIndex(FunclistUI_Stable.GetFunclistUI().transform.GetSiblingIndex());
            // Set only after the reorder succeeds, so the reorder is retried each frame until the
            // function list UI exists.
            m_isSetted = true;
        }

        // Quality can change without any call into this button; comparing with the cached value
        // re-skins only when it changes.
        if (m_CountryConvey != null && m_LocalNpcQuality != m_CountryConvey.GetNPCQuality())
        {
            m_LocalNpcQuality = m_CountryConvey.GetNPCQuality();
            //如果出现Quest之类的状态，保镖自动更换品质，需要在这里重制银镖按钮显示
            SetSilverCarImg(m_LocalNpcQuality);
        }

        if (m_bStartSkillCountdown)
        {
            // Counts down by scaled deltaTime, then clamps at 0 and stops the countdown, so the
            // fill ends at 0.
            if (m_fSkillCountdown >= 0)
            {
                m_fSkillCountdown -= Time.deltaTime;
                if (m_fSkillCountdown <= 0f)
                {
                    m_fSkillCountdown = 0f;
                    m_bStartSkillCountdown = false;
                }
            }

            // Example: with a CD of 10 and 4 seconds elapsed, m_fSkillCountdown is 6 and the fill
            // is 0.6.
            m_ArmedEscortSkillCDImage.fillAmount = m_fSkillCountdown / m_nArmedEscortSkillCD;
        }

        //处理倒计时
        if (m_IsCountingTimer && m_Timer.activeInHierarchy) {
            // Example: EnableTimer(90) at realtime 100 sets the end to 190. At realtime 130.4 the
            // countdown is 59.6, truncated to 59 and shown as 0 minutes 59 seconds.
            m_TimerCountDown = m_RealTimeCountEnd - m_RealTime;
            // On expiry the timer is hidden and the change button is shown through EnableButton,
            // which hides insure. Fresh convey info is then requested if a convey exists.
            if (m_TimerCountDown < 0) {
                DisableTimer();
                EnableButton(eBtnType.eChangeButton);
                if (m_CountryConvey!=null) {
                    m_CountryConvey.RequestGetCountryConveyInfo ();
                } 
            } else {
                // Math.Abs catches a change in either direction, so a restart with a larger value
                // also refreshes the text.
                if (Math.Abs(m_lastCoutSeconds - (int)m_TimerCountDown) >= 1) {
                    m_lastCoutSeconds = (int)m_TimerCountDown;
                    SetTimerText (m_lastCoutSeconds);
                }
            }
        }

        // The guide auto-hides only when more than one hurt notification has arrived, the same
        // case in which NotifySilverCarHurt shows it. The clock resets to 0 on hide and on each
        // new notification.
        if (m_HurtSilverCarGuide.activeInHierarchy)
        {
            //被挨打的label一段时间后就自动消失
            if (m_CountNotifyHurtElapsed < m_CountNotifyHurtThershold)
            {
                if (m_CountNotifySilverCarHurt > 1)
                {
                    m_CountNotifyHurtElapsed += delta_t;
                    if (m_CountNotifyHurtElapsed > m_CountNotifyHurtThershold)
                    {
                        m_HurtSilverCarGuide.SetActive(false);
                        m_CountNotifyHurtElapsed = 0f;
                    }
                }
            }
        }

        // Runs every frame regardless of visibility, so the effect is hidden at most one threshold
        // period after NotifySilverCarHurt last zeroed the clock.
        m_CountNotifyHurtEffectElapsed += delta_t;
        if (m_CountNotifyHurtEffectElapsed > m_CountNotifyHurtEffectTherhold)
        {
            m_HurtEffect.SetActive(false);
            m_CountNotifyHurtEffectElapsed = 0f;
        }
    }

    /// <summary>
    /// Sets the buttons by status.
    /// </summary> 
    public void SetButtonsByStatus()
    {
        // Reads m_CountryConvey without a null check. The convey button is shown while the
        // countdown has not ended and either a convey is in progress or fewer than 3 have been
        // joined. When IsJoinNow is true, the follow step below hides it again.
        if (m_CountryConvey.GetCountdownEnd() == false)
        {
            //如果运镖任务结束了,就不显示保镖按钮了
            if (m_CountryConvey.IsJoinNow() || (m_CountryConvey.IsJoinNow() == false && m_CountryConvey.GetJoinedActivityNumber() < 3))
            {
                //如果任务有剩余次数，显示保镖按钮，否则不显示
                EnableButton(CountryConveyButton.eBtnType.eCountryConveyButton);
            }
        }

        if (m_CountryConvey.IsJoinNow())
        {
            //如果镖银在身
            EnableButton(CountryConveyButton.eBtnType.eFollowButton);
        } else
        {
            DisableFollowButton();
        }

        // Change and insure are partners. When both flags are true, the insure step runs last and
        // wins. When CanInsure is false, the insure button is hidden either way.
        if (m_CountryConvey.GetCanChangeCountryConvey())
        {
            EnableButton(CountryConveyButton.eBtnType.eChangeButton);
        } else
        {
            DisableChangeButton();
        }

        if (m_CountryConvey.CanInsure())
        {
            EnableButton(CountryConveyButton.eBtnType.eInsureButton);
        }
        else
        {
            DisableInsureButton();
        }

        // The damage text follows isSilverCarDamage directly, and the limit text is refreshed on
        // every status pass.
        m_DamageHurtText.gameObject.SetActive(m_CountryConvey.isSilverCarDamage());
        UpdateChangeCarLimitText();
    }

    /// <summary>
    /// 设置计时器文本
    /// </summary>
    public void SetTimerText(int seconds)
    {
        // Example: 125 seconds gives min 2 and sec 5. Minutes are not wrapped into hours, so 3600
        // gives min 60 and sec 0.
        int min = seconds / 60;
        int sec = seconds - min * 60;

        m_TimerMinText.text = SystemTimeUI.IntToStrForTime(min);
        m_TimerSecText.text = SystemTimeUI.IntToStrForTime(sec);
    }

    /// <summary>
    /// 初始化按钮
    /// </summary>
    public void EnableButton(eBtnType btnType)
    {
        // Each case hides the partner button before showing the target: convey with follow, change
        // with insure.
        switch (btnType)
        {
            case eBtnType.eCountryConveyButton:
                {
                    DisableFollowButton();
                    EnableCountryConveyButton();
                    break;
                }
            case eBtnType.eChangeButton:
                {
                    DisableInsureButton();
                    EnableChangeButton();
                    break;
                }
            case eBtnType.eFollowButton:
                {
                    DisableCountryConveyButton();
                    EnableFollowButton();
                    break;
                }
            case eBtnType.eInsureButton:
                {
                    DisableChangeButton();
                    EnableInsureButton();
                    break;
                }
        }
    }

    /// <summary>
    /// Hides only the named button and leaves its partner unchanged.
    /// </summary>
    public void DisableButton(eBtnType btnType)
    {
        switch (btnType)
        {
            case eBtnType.eCountryConveyButton:
                {
                    DisableCountryConveyButton();
                    break;
                }
            case eBtnType.eChangeButton:
                {
                    DisableChangeButton();
                    break;
                }
            case eBtnType.eFollowButton:
                {
                    DisableFollowButton();
                    break;
                }
            case eBtnType.eInsureButton:
                {
                    DisableInsureButton();
                    break;
                }
        }
    }

    /// <summary>
    /// 总是显示时分秒计时
    /// </summary> 
    public void EnableTimer(int seconds = 3600)
    {
        // Start and end come from real time. When seconds is zero or negative, the times are still
        // recorded but the timer stays hidden and the counting flag is left unchanged.
        m_RealTimeCountStart = m_RealTime;
        m_RealTimeCountEnd = m_RealTimeCountStart + seconds;
        m_TimerCountDown = (float)seconds;

        if (seconds > 0)
        {
            m_Timer.SetActive(true);
            m_IsCountingTimer = true;
        }
    }

    /// <summary>
    /// Update's countdown block also requires m_Timer.activeInHierarchy, so hiding the timer stops
    /// countdown processing.
    /// </summary>
    public void DisableTimer()
    {
        m_TimerCountDown = 0;
        m_Timer.SetActive(false);
        m_IsCountingTimer = true;
    }

    /// <summary>
    /// 显示保险按钮
    /// </summary> 
    public void EnableInsureButton()
    {
        m_InsureButton.SetActive(true);
    }

    /// <summary>
    /// Disables the insure button.
    /// </summary>
    public void DisableInsureButton()
    {
        m_InsureButton.SetActive(false);
    }

    /// @breif show country convey button
	public void EnableCountryConveyButton()
    {
        // Raises OnConveyBtnStatChange with the new visibility before toggling the button; it
        // fires on every call, even when the state does not change.
        if ((null != m_CountryConvey) && (null != m_CountryConvey.OnConveyBtnStatChange))
        {
            m_CountryConvey.OnConveyBtnStatChange.Invoke(true);
        }

        m_CountryConveyButton.SetActive(true);
    }

    /// @breif hide country convey button
	public void DisableCountryConveyButton()
    {
        if ((null != m_CountryConvey) && (null != m_CountryConvey.OnConveyBtnStatChange))
        {
            m_CountryConvey.OnConveyBtnStatChange.Invoke(false);
        }

        m_CountryConveyButton.SetActive(false);
    }

    /// <summary>
    /// 镖师的镖银挨打引导是否正在显示
    /// </summary>
    /// <returns><c>true</c> if this instance is biao shi hurt guide on; otherwise, <c>false</c>.</returns>

    public bool IsBiaoShiHurtGuideOn()
    {
        // True only while the hurt guide is visible and IsBiaoShi reports true.
        // OnClickCountryConvey uses it to choose between the hurt dialog and opening the convey
        // UI.
        if (m_HurtSilverCarGuide != null && m_HurtSilverCarGuide.activeInHierarchy && m_CountryConvey != null && m_CountryConvey.IsBiaoShi())
            return true;
        return false;
    }

    /// <summary>
    /// Enables the change button.
    /// </summary>
    public void EnableChangeButton()
    {
        // Only the child "Image" receives the gray or normal material. The root Image is only
        // checked for presence, and a null convey leaves the material as it was.
        m_ChangeButton.SetActive(true);

        //不能更换时将子对象转换为灰色
        Image img = m_ChangeButton.GetComponent<Image>();
        Image img1 = null;
        Transform tr =m_ChangeButton.transform.Find("Image") ;
        if (tr != null)
            img1 = tr.GetComponent<Image>();
        if (img != null && m_CountryConvey != null)
        {
            Material Mat = !m_CountryConvey.RealCanChange () ? m_GrayMaterial : m_Material;
            if (img1 != null)
                img1.material = Mat;
        }
        UpdateChangeCarLimitText ();
    }
    /// <summary>
    /// Updates the change car limit text.
    /// </summary>
    public void UpdateChangeCarLimitText ()
    {
        if (m_CountryConvey != null) {
            // Example: 1 change used out of 3 allowed shows "1/3".
            m_ChangeCarLimit.text = string.Format("{0}/{1}",m_CountryConvey.GetCurChangeCarNum(),m_CountryConvey.GetMaxChangeCarNum());
        }
    }
    public void DisableChangeButton()
    {
        m_ChangeButton.SetActive(false);
    }

    /// <summary>
    /// Enables the follow button.
    /// </summary>
    public void EnableFollowButton()
    {
        // The HP bar appears only once IsSilverCarLeave is true. At that point the change button
        // is also shown, unless the insure button is visible.
        m_FollowButton.SetActive(true);

        m_HPImage.gameObject.SetActive(m_CountryConvey != null && m_CountryConvey.IsSilverCarLeave());

        if ((false == m_InsureButton.activeInHierarchy) && (null != m_CountryConvey) && m_CountryConvey.IsSilverCarLeave())
        {
            EnableChangeButton();
        }
    }

    /// <summary>
    /// Disables the follow button.
    /// </summary>
    public void DisableFollowButton()
    {
        m_FollowButton.SetActive(false);
        m_HPImage.SetActive(false);
    }


    /// <summary>
    /// Enables the escort skill button.
    /// </summary>
    public void EnableArmedEscortSkillButton()
    {
        // The cooldown image is shown and hidden together with the skill button.
        m_ArmedEscortSkillButton.SetActive(true);
        m_ArmedEscortSkillCDImage.gameObject.SetActive(true);
    }

    /// <summary>
    /// Disables the escort skill button.
    /// </summary>
    public void DisableArmedEscortSkillButton()
    {
        m_ArmedEscortSkillButton.SetActive(false);
        m_ArmedEscortSkillCDImage.gameObject.SetActive(false);
    }


    /// <summary>
    /// Sets the silver car image.
    /// </summary>
    /// <param name="silverColor">Silver color.</param>
    public void SetSilverCarImg(byte silverColor)
    {
        // Quality must be 1 to 5, mapping to array index 0 to 4; values outside that range leave
        // sprites and the HP bar untouched. Example: quality 3 after the car has left uses
        // m_ColorQualitySprites[2].
        if (silverColor >= 1 && silverColor <= 5)
        {
            Image img = m_FollowButton.GetComponent<Image>();
            if (img != null)
            {
                if (m_CountryConvey != null && !m_CountryConvey.IsSilverCarLeave())
                    img.sprite = m_PreColorQualitySprites[silverColor - 1];
                else
                    img.sprite = m_ColorQualitySprites[silverColor - 1];
            }

            // The child "Image" gets the same sprite choice as the root, so the two always match.
            Transform tr = m_FollowButton.transform.FindChild("Image");
            if (tr != null)
            {
                img = tr.GetComponent<Image>();
                if (img != null)
                {
                    if (m_CountryConvey != null && !m_CountryConvey.IsSilverCarLeave())
                        img.sprite = m_PreColorQualitySprites[silverColor - 1];
                    else
                        img.sprite = m_ColorQualitySprites[silverColor - 1];
                }
            }
            // Same visibility rule for the HP bar as in EnableFollowButton.
            m_HPImage.gameObject.SetActive(m_CountryConvey != null && m_CountryConvey.IsSilverCarLeave());
        }
    }

    /// @breif 设置换色按钮是否灰色
    public void SetChangeButtonGray(bool isGray)
    {
        // Greys the child "Image" through UISys.SetImageGrey, unlike EnableChangeButton, which
        // swaps materials. A missing child makes the .gameObject access throw.
        GameObject changeButton = null;
        changeButton = m_ChangeButton.transform.Find("Image").gameObject;
        Image img = changeButton.GetComponent<Image>();
        if (img != null && UISys.Instance != null)
        {
            UISys.Instance.SetImageGrey(img, isGray);
        }
    }

    /// <summary>
    /// Only stores the length. A running countdown keeps its current value, but the fill ratio then
    /// uses the new divisor.
    /// </summary>
    public void SetArmedEscortSkillCD(int nArmedEscortSkillCD)
    {
        m_nArmedEscortSkillCD = nArmedEscortSkillCD;
    }

    /// <summary>
    /// The value goes straight into fillAmount, so callers pass a ratio from 0 to 1.
    /// </summary>
    public void UpdateBloodImage(float fRemainBloodPercent)
    {
        Image img = m_HPImage.GetComponent<Image>();
        if (img != null)
        {
            img.fillAmount = fRemainBloodPercent;
        }
    }
    /// <summary>
    /// Raises the click insure event.
    /// </summary>
    public void OnClickInsure()
    {
        // Custom string slots 1 to 3 receive the cost, the exp factor as a percent and the agency
        // name before the insure text is fetched. OK looks up the escort agency system at click
        // time and calls OnRequestInsure; no cancel callback is passed.
        if (null != UISys.Instance && null != GameTextManager.Instance)
        {
            GameTextManager.Instance.SetCustomStringData(1, TextUtility.GetSilverStr(m_CountryConvey.GetInsureCost()));
            GameTextManager.Instance.SetCustomStringData(2, string.Format("{0}%", m_CountryConvey.GetInsureExpFactor()));
            GameTextManager.Instance.SetCustomStringData(3, m_CountryConvey.GetEscortAgencyName());

            string strTips = GameTextManager.Instance.GetGameText((ENMGameTextID)strInsureTips);

            UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strTips, false, new CyteTia.MessageboxCallBack((para) =>
            {
                IEscortAgencySystem escSys = GameKernel.Get(EServiceType.EscortAgencySystem) as IEscortAgencySystem;
                if (null != escSys)
                {
                    escSys.OnRequestInsure();
                }
            }), null);
        }
    }


    /// <summary>
    /// Raises the click country convey event.
    /// or hurt guide on
    /// </summary>

    public void OnClickCountryConvey()
    {
        // In the BiaoShi hurt-guide case with a cached callback and parameter, this confirms
        // through a dialog. Otherwise it opens the convey UI in finish or not-finish mode,
        // depending on the remaining count.
        if (IsBiaoShiHurtGuideOn() && m_CacheHurtCallBack != null && m_CacheHurtCallBackPara != null)
        {
            if (null != UISys.Instance)
            {
                // OK runs the cached callback, hides the guide and clears the cache, then requests
                // following msg.ullNpcGid through FollowSys and marks the data dirty. Cancel only
                // hides the guide and clears the cache.
                UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)strBiaoShiCarHurt, false, new CyteTia.MessageboxCallBack((para) =>
                {
                    m_CacheHurtCallBack(m_CacheHurtCallBackPara);
                    m_HurtSilverCarGuide.SetActive(false);
                    m_CacheHurtCallBack = null;
                    m_CacheHurtCallBackPara = null;
                    if (m_CountryConvey != null)
                    {
                        net.CSNotifyBiaoshiSilverCarHurted msg = m_CountryConvey.GetBiaoShiSilverCarHurtData();
                        if (msg != null)
                        {
                            IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
                            followSys.ReqFollow(msg.ullNpcGid, 1, 5f);
                            m_CountryConvey.MarkBiaoShiSilverCarDataDirty();
                        }
                    }
                }), null, new CyteTia.MessageboxCallBack((para) =>
                {
                    m_HurtSilverCarGuide.SetActive(false);
                    m_CacheHurtCallBack = null;
                    m_CacheHurtCallBackPara = null;
                }));
            }
        }
        else
        {
            if (null != m_CountryConvey)
            {
                IUISys sys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (null != sys)
                {
                    // A remaining count above 0 opens the UI with InitForNotFinish and requests
                    // fresh convey info; 0 or less uses InitForFinish and sends no request.
                    if (m_CountryConvey.GetRemainActivityNumber() > 0)
                    {
                        sys.ReqLoadUI(UIID.UIID_CountryConveyUI,
                            null,
                            null,
                            UILayer.UILayer_Dynamic,
                        new UILoadOKDelegate((para, go) =>
                    {
                        CountryConveyUI ccUI = go.GetComponent<CountryConveyUI>();
                        if (null != ccUI)
                        {
                            ccUI.InitForNotFinish();
                            m_CountryConvey.RequestGetCountryConveyInfo();
                        }
                    }), null);
                    }
                    else
                    {
                        sys.ReqLoadUI(UIID.UIID_CountryConveyUI,
                            null,
                            null,
                            UILayer.UILayer_Dynamic,
                        new UILoadOKDelegate((para, go) =>
                        {
                            CountryConveyUI ccFinishUI = go.GetComponent<CountryConveyUI>();
                            if (null != ccFinishUI)
                            {
                                ccFinishUI.InitForFinish();
                            }
                        }), null);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Raises the click change button event.
    /// hit three signals,three times warning : 1.silver car color warning; 2.from popup choose to change; 3.real change
    /// </summary>
    public void OnClickChangeButton()
    {
        // Checks run in order: the change limit, then quality 5 (the top of the 1 to 5 range),
        // then RealCanChange, which chooses between a direct change request and
        // ChangePrizeSys.SendCarMsg.
        if (m_CountryConvey.GetCurChangeCarNum() >= m_CountryConvey.GetMaxChangeCarNum())
        {//警告:不能更换镖银
            GameTextManager.Instance.ShowGameText((ENMGameTextID)(ENMGameTextID.GTID_ACTIVITY_OVER_CHANGE_LIMIT));
            return;
        }

        if (m_CountryConvey.GetNPCQuality() == 5)
        {
            UISys.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strAlreadyPurple, true);
            return;
        }
        if (m_CountryConvey.RealCanChange())
        {
            m_CountryConvey.RequestChangeCountryConvey();
        }
        else
        {
            IChangePrizeSys CPSys = GameKernel.Get<IChangePrizeSys>(EServiceType.ChangePrizeSys);
            if (CPSys != null)
                CPSys.SendCarMsg();
        }
    }


    public void OnClickFollowButton()
    {
        // Always requests following first. If the hurt guide is visible with a cached callback, it
        // also runs the callback, hides the guide and clears the cache.
        m_CountryConvey.RequestFollowSilverCar();
        if (m_CacheHurtCallBack != null && m_CacheHurtCallBackPara != null && m_HurtSilverCarGuide.activeInHierarchy)
        {
            m_CacheHurtCallBack(m_CacheHurtCallBackPara);
            m_HurtSilverCarGuide.SetActive(false);
            m_CacheHurtCallBack = null;
            m_CacheHurtCallBackPara = null;
        }
    }

    public void OnClickArmedEscortSkillButton()
    {
        // Ignored while a cooldown runs. The countdown starts at the stored CD right after the
        // request is sent, without waiting for any reply.
        if (false == m_bStartSkillCountdown)
        {
            m_EscortAgencySystem.OnRequestUseArmedEscortSkill();
            m_bStartSkillCountdown = true;
            m_fSkillCountdown = m_nArmedEscortSkillCD;
        }
    }

    /// <summary>
    /// Notifies the silver car hurt.
    /// </summary>
    public void NotifySilverCarHurt(CyteTia.MessageboxCallBack okCallBack, object para, int iTextCode = -1)
    {
        // The cast runs before any check, so a non-null object of another type throws. Callback
        // and para are cached even when the rest is skipped. The first notification opens an
        // OK/CANCEL box routed to OkToReponseNotify; later ones show the guide with the iTextCode
        // text and restart its clock.
        NotifyDlgHanderParam notifyDlgParam = (NotifyDlgHanderParam)para;
        m_CacheHurtCallBack = okCallBack;
        m_CacheHurtCallBackPara = para;

        if (notifyDlgParam != null && UISys.Instance != null)
        {
            // Only text codes in the self set show the hurt effect and restart its clock; any
            // other code leaves the effect as it was.
            if (m_SetSelfCarHurtTextId.Contains(iTextCode))
            {
                m_HurtEffect.SetActive(true);
                m_CountNotifyHurtEffectElapsed = 0f;
            }

            m_CountNotifySilverCarHurt++;

            if (m_CountNotifySilverCarHurt <= 1)
            {
                UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, notifyDlgParam.m_strNotifyText, false, new CyteTia.MessageboxCallBack(OkToReponseNotify), m_CacheHurtCallBackPara);
            }
            else
            {
                m_HurtSilverCarGuide.SetActive(true);
                if (null != m_HurtGuideText && null != GameTextManager.Instance)
                {
                    m_HurtGuideText.text = GameTextManager.Instance.GetGameText((ENMGameTextID)iTextCode);
                }

                // If both convey and follow are hidden, the convey button is shown so the guide
                // has a button to act on; EnableButton also hides follow.
                if (null != m_CountryConveyButton && null != m_FollowButton && false == m_CountryConveyButton.activeInHierarchy && false == m_FollowButton.activeInHierarchy)
                {
                    EnableButton(CountryConveyButton.eBtnType.eCountryConveyButton);
                }

                m_CountNotifyHurtElapsed = 0f;
            }
        }
    }

    /// <summary>
    /// Requests following and runs the cached callback, but does not clear the cache or hide the
    /// guide.
    /// </summary>
    private void OkToReponseNotify(object para)
    {
        if (m_CacheHurtCallBack != null && m_CacheHurtCallBackPara != null)
        {
            m_CountryConvey.RequestFollowSilverCar();
            m_CacheHurtCallBack(m_CacheHurtCallBackPara);
        }
    }
    //任务结束后，镖银没有被截获的情况下，弹出保险对话框，用于动态保险以及断线重连
    public void ShowInsureMessageBox()
    {
        // Shows the same insure dialog as OnClickInsure, but only when HasBiaoJu is true.
        if (m_CountryConvey != null && m_CountryConvey.HasBiaoJu() && null != UISys.Instance)
        {
            GameTextManager.Instance.SetCustomStringData(1, TextUtility.GetSilverStr(m_CountryConvey.GetInsureCost()));
            GameTextManager.Instance.SetCustomStringData(2, string.Format("{0}%", m_CountryConvey.GetInsureExpFactor()));
            GameTextManager.Instance.SetCustomStringData(3, m_CountryConvey.GetEscortAgencyName());

            string strTips = GameTextManager.Instance.GetGameText((ENMGameTextID)strInsureTips);

            UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strTips, false, new CyteTia.MessageboxCallBack((para) =>
            {
                IEscortAgencySystem escSys = GameKernel.Get(EServiceType.EscortAgencySystem) as IEscortAgencySystem;
                if (null != escSys)
                {
                    escSys.OnRequestInsure();
                }
            }), null);
        }
    }


    /// <summary>
    /// Drops references to scene objects, sprites, services and the cached callback when the object
    /// is destroyed; each sprite array is emptied slot by slot before it is released.
    /// </summary>
    void OnDestroy()
    {
        m_CountryConveyButton = null;
        m_InsureButton = null;
        m_ChangeButton = null;
        m_FollowButton = null;
        m_HPImage = null;
        m_ArmedEscortSkillButton = null;
        m_ArmedEscortSkillCDImage = null;
        m_ColorQualityImageGroup = null;
        m_Timer = null;
        m_TimerMinText = null;
        m_TimerSecText = null;
        m_Material = null;
        m_GrayMaterial = null;
        m_HurtSilverCarGuide = null;
        m_HurtEffect = null;
        m_HurtGuideText = null;
        m_DamageHurtText = null;

        if (m_ColorQualitySprites != null)
        {
            for (int i = 0; i < m_ColorQualitySprites.Length; ++i)
            {
                m_ColorQualitySprites[i] = null;
            }

            m_ColorQualitySprites = null;
        }

        if (m_PreColorQualitySprites != null)
        {
            for (int i = 0; i < m_PreColorQualitySprites.Length; ++i)
            {
                m_PreColorQualitySprites[i] = null;
            }

            m_PreColorQualitySprites = null;
        }

        m_CountryConvey = null;
        m_EscortAgencySystem = null;
        m_CacheHurtCallBack = null;
        m_CacheHurtCallBackPara = null;
        m_ChangeCarLimit = null;
    }
}
