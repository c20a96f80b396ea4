/*
 * Runs the control panel for country, family, big battle and XIYAN voice rooms. Awake subscribes
 * to the voice system's summon-cooldown and room-model events and reads the background volume, and
 * OnDestroy removes those subscriptions. Start loads a music player prefab asynchronously under
 * m_MusicPlayRootTrans. Init, which depends on the service fetched in Awake, sets the title, the
 * microphone slider, the model slider and the summon button. A coroutine counts the summon
 * cooldown down in 0.2-second steps while the button is greyed out. The two sliders act as 0/1
 * toggles whose rounded values are turned into voice system requests.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;

public class UIRealtimeVoiceConsole : MonoBehaviour
{

	#region Properties
	public Text     m_TitleText;
	public GameObject   m_SummonBtnGo;
	public Material m_GrayMat;
	public Text     m_SummonCDText;
	public GameObject   m_RoomModelToggleGo;
	public Slider   m_MicToggle;
	public Slider   m_RoomModelToggle;
	public Transform m_MusicPlayRootTrans;
	public Slider   m_BgVolSlider;
    #endregion

    #region Constants
	public const string COUNTRY_ROOM_NAME           = "實時語音-指揮";
	public const string FAMILY_ROOM_NAME            = "實時語音-家族";
	public const string BIG_BATTLE_ROOM_NAME        = "實時語音-戰場";
	public const string XIYAN_ROOM_NAME        = "即時語音-喜宴";
	/// <summary>
	/// Prefab loaded once in Start and placed under m_MusicPlayRootTrans.
	/// </summary>
	public const string MUSIC_PLAYER_PREFAB_PATH    = "Resources/UI/Prefabs/Voice/MusicPlayer.prefab";
	private const float COUNT_DOWN_INTERVER         = 0.2f;
    #endregion

	private ENMVoiceRoomType    m_RoomType;
	private IVoiceSystem        m_VoiceSystem;
	/// <summary>
	/// Remaining cooldown in seconds, kept as a float so the coroutine can subtract 0.2 at a time.
	/// </summary>
	private float               m_SummonCD;
	/// <summary>
	/// Handle to the running countdown, so a new cooldown can stop it before starting another.
	/// </summary>
	private Coroutine           m_CountDownCoroutine;

	/// <summary>
	/// Returns null when the UI service is unavailable; otherwise it returns whatever the UI
	/// service holds for this id.
	/// </summary>
	public static UIRealtimeVoiceConsole GetInstance()
	{
		IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
		if (uiSys != null)
		{
			return uiSys.GetUI<UIRealtimeVoiceConsole>(UIID.UIID_RealtimeVoice_Console);
		}
		else
		{
			return null;
		}
	}

	// Use this for initialization
	void Awake ()
	{
		m_VoiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
        if (m_VoiceSystem != null)
        {
            m_VoiceSystem.m_OnResGetSummonVoiceRoomCD += _OnResGetSummonVoiceRoomCD;
            m_VoiceSystem.m_OnResGetVoiceRoomModel += _OnResGetVoiceRoomModel;

            // The stored volume is mapped onto a 0–1 slider by dividing by 50 and capping at 1, so
            // 25 becomes 0.5 and 80 becomes 1. OnBGMusicVolChanged applies the inverse.
            int bgVoice = m_VoiceSystem.GetBGMusicVol();
            float bgVolume = bgVoice / 50.0f;
           
            m_BgVolSlider.value = bgVolume <= 1 ? bgVolume : 1;
        }
	
		// The summon button starts greyed out with no countdown text until a cooldown arrives
		// through Init or the event.
		UI_Utl.SetButtonGrey(m_SummonBtnGo, true, m_GrayMat);
		m_SummonCDText.gameObject.SetActive(false);
	}

	void Start()
	{
		IResourceManager resourceMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
		if (resourceMgr != null)
		{
			// If the load returns no resource, nothing is created. Passing false to SetParent
			// keeps the prefab's local layout under the root.
			resourceMgr.LoadResource(MUSIC_PLAYER_PREFAB_PATH, typeof(GameObject), (resource, error, resourcePath, customParam) =>
				{
					if(resource != null)
					{
						GameObject musicPlayerGo = Instantiate(resource) as GameObject;
						musicPlayerGo.transform.SetParent(m_MusicPlayRootTrans, false);					
					}
				}, null, true);
		}
	}

	void OnDestroy()
	{
        if (m_VoiceSystem != null)
        {
            m_VoiceSystem.m_OnResGetSummonVoiceRoomCD -= _OnResGetSummonVoiceRoomCD;
            m_VoiceSystem.m_OnResGetVoiceRoomModel -= _OnResGetVoiceRoomModel;
        }

        // This also stops the summon countdown coroutine.
        StopAllCoroutines();

		m_TitleText         = null;
		m_SummonBtnGo       = null;
		m_GrayMat           = null;
		m_SummonCDText      = null;
		m_RoomModelToggleGo = null;
		m_MicToggle         = null;
		m_RoomModelToggle   = null;
		m_MusicPlayRootTrans= null;
		m_BgVolSlider       = null;
	}

	#region CALLBACKS
	public void Init(ENMVoiceRoomType roomType, int summonCD, ENMVoiceRoomModel roomModel)
	{
		m_RoomType  = roomType;
		m_SummonCD  = summonCD;

		if (m_VoiceSystem != null)
		{
            // Any other room type logs an error and returns, so the panel stays as Awake left it
            // and the slider listeners are never attached.
            if (m_RoomType != ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY 
				&& m_RoomType != ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY
            	&& m_RoomType != ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE
				&& m_RoomType != ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN)
			{
				CyteTia.Debug.Error("UIRealtimeVoiceConsole only for CountryRoom and FamilyRoom!");
                return;
			}

            if (m_RoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY)
            {
                m_TitleText.text = COUNTRY_ROOM_NAME;
			}
            else if (m_RoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY)
            {
                m_TitleText.text = FAMILY_ROOM_NAME;
			}
            else if (m_RoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE)
            {
                m_TitleText.text = BIG_BATTLE_ROOM_NAME;
			}
			else if (m_RoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN)
			{
				m_TitleText.text = XIYAN_ROOM_NAME;
			}

            // The microphone slider is inverted: 0 means open and 1 means closed, matching
            // OnMicToggleValueChanged.
            m_MicToggle.value   = m_VoiceSystem.IsMicOpened ? 0 : 1;


			if (m_RoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY
				|| m_RoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE)
            {
                // Only family and big battle rooms show the model toggle. It reads the voice
                // system's current model: freedom maps to 0 and commander to 1, and any other
                // model leaves the slider where it was.
                if (m_VoiceSystem.familyRoomModel == ENMVoiceRoomModel.ENM_VOICE_ROOM_MODEL_FREEDOM)
                {
                    m_RoomModelToggle.value = 0;
                }
                else if (m_VoiceSystem.familyRoomModel == ENMVoiceRoomModel.ENM_VOICE_ROOM_MODEL_COMMANDER)
                {
                    m_RoomModelToggle.value = 1;
                }
                m_RoomModelToggleGo.SetActive(true);
            }
            else
            {
                m_RoomModelToggleGo.SetActive(false);
            }

            if (m_RoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE)
            {
                m_SummonBtnGo.SetActive(false);
            }
			else
			{
				m_SummonBtnGo.SetActive(true);
				// The initial cooldown goes through the same handler as the server response, so 0
				// enables the button and any other value starts the countdown.
				this._OnResGetSummonVoiceRoomCD(summonCD);
			}


			// The runtime listeners are attached after the values above are set, and clearing them
			// first keeps repeated Init calls from stacking handlers.
			m_MicToggle.onValueChanged.RemoveAllListeners();
            m_MicToggle.onValueChanged.AddListener(OnMicToggleValueChanged);
            m_RoomModelToggle.onValueChanged.RemoveAllListeners();
            m_RoomModelToggle.onValueChanged.AddListener(OnModelToggleValueChanged);
        }
	}

	private IEnumerator StartCountDownSummonCD()
	{
		// Each pass shows whole seconds truncated, then waits 0.2 s and subtracts 0.2, so a
		// 1-second cooldown shows 00:01 once and 00:00 for the remaining sub-second passes. A
		// cooldown already at or below zero skips the loop and re-enables the button at once.
		while (m_SummonCD > 0)
		{
            m_SummonCDText.text = _GetTimeString((int)m_SummonCD);

			yield return new WaitForSeconds(COUNT_DOWN_INTERVER);
			m_SummonCD -= COUNT_DOWN_INTERVER;
		}

		this.SetSummonBtnEnable(true);
	}

	private void SetSummonBtnEnable(bool bEnabled)
	{
		if (bEnabled)
		{
			// Enabling removes the grey and hides the countdown text; the branch below greys the
			// button and restarts the countdown.
			UI_Utl.SetButtonGrey(m_SummonBtnGo, false, m_GrayMat);
			m_SummonCDText.gameObject.SetActive(false);
		}
		else
		{
			UI_Utl.SetButtonGrey(m_SummonBtnGo, true, m_GrayMat);
			m_SummonCDText.gameObject.SetActive(true);
			// Each nonzero cooldown response replaces the running countdown, so only one coroutine
			// decrements m_SummonCD.
			if (m_CountDownCoroutine != null)
			{
				StopCoroutine(m_CountDownCoroutine);
			}
			m_CountDownCoroutine = StartCoroutine(StartCountDownSummonCD());
		}
	}

    private void _OnResGetSummonVoiceRoomCD(int iCD)
    {
        m_SummonCD = iCD;
        // Only exactly 0 enables the button directly; a negative value goes through the countdown,
        // which ends without waiting.
        if (m_SummonCD == 0)
        {
            this.SetSummonBtnEnable(true);
        }
        else
        {
            this.SetSummonBtnEnable(false);
        }
    }

    private void _OnResGetVoiceRoomModel(ENMVoiceRoomModel roomModel)
    {
        // The model's integer value becomes the slider value. Setting Slider.value invokes
        // onValueChanged when the value changes, so after Init this also reaches
        // OnModelToggleValueChanged.
        m_RoomModelToggle.value = (int)roomModel;
    }

	private string _GetTimeString(int iTimeSec)
	{
		// For 125 seconds this gives "02:05"; minutes are not capped, so 3600 gives "60:00".
		int iMinutes = iTimeSec / 60;
		int iSeconds = iTimeSec % 60;

		string minutesString    = iMinutes < 10 ? "0" + iMinutes.ToString() : iMinutes.ToString();
		string secondsString    = iSeconds < 10 ? "0" + iSeconds.ToString() : iSeconds.ToString();

		return minutesString + ":" + secondsString;
	}
	#endregion

	#region BUTTONS
	public void OnSummonBtnClicked()
	{
		if (m_VoiceSystem != null)
		{
			m_VoiceSystem.ReqSummonVoiceRoom();
		}
	}
	
	public void OnMicToggleValueChanged(float fValue)
	{
		if (m_VoiceSystem != null)
		{
			// A rounded value of 1 closes the microphone and 0 opens it; any other rounded value
			// is ignored.
			int iValue = Mathf.RoundToInt(fValue);
			if (iValue == 1)
			{
				m_VoiceSystem.CloseRealtimeVoiceMicrophone(true, true);
			}
			else if (iValue == 0)
			{
				m_VoiceSystem.OpenRealtimeVoiceMicrophone(true);
			}
		}
	}
	
	public void OnModelToggleValueChanged(float nValue)
	{
		if (m_VoiceSystem != null)
		{
            // The slider value is rounded and cast to the model enum, the same 0 and 1 mapping
            // that Init uses.
            m_VoiceSystem.ReqChangeVoiceRoomModel((ENMVoiceRoomModel)Mathf.RoundToInt(nValue));
		}
	}
	
	public void OnCloseBtnClicked()
	{
		IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
		if (uiSys != null)
		{
			uiSys.DestroyUI(UIID.UIID_RealtimeVoice_Console, false);
		}
	}
	
	public void OnBGMusicVolChanged(float val)
	{		
		// The inverse of the mapping in Awake: a slider value of 0.5 stores 25.
		m_VoiceSystem.SetBGMusicVol(Mathf.RoundToInt(50.0f * val));
	}
	#endregion
}
