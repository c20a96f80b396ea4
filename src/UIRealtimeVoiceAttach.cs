/*
 * Shows the overlay for a realtime voice room: which control buttons are visible and which of two
 * speaker-name labels (left-anchored or default) is used, based on room type, room right,
 * microphone right and rest mode. SetState picks the layout through the private Set...Active
 * helpers and then clears any shown name. SetSpeakerNameText shows a name at full alpha and stamps
 * the time, and Update hides it again once SPEAKER_NAME_DURATION has passed. The button handlers
 * forward to callbacks that Init stores. The flower button is shown only in country rooms while a
 * name is displayed, and it opens a panel through Lua.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;

public class UIRealtimeVoiceAttach : MonoBehaviour
{
	public const float TEXT_FADE_DURATION = 0.5f;
	/// <summary>
	/// Seconds a name stays visible after the last non-null SetSpeakerNameText call before Update
	/// fades it out.
	/// </summary>
	public const float SPEAKER_NAME_DURATION = 5f;

	#region Properties
	public GameObject m_SettingBtnGo;
	public GameObject m_MicrophoneEnableGo;
	public GameObject m_MicrophoneDisableGo;
	public GameObject m_BeautyOpBtnGo;
	public GameObject m_BeautyMsgBtnGo;
	public Image m_SpeakerNameLeftImg;
	public Text m_SpeakerNameLeftText;
	public Image m_SpeakerNameImg;
	public Text m_SpeakerNameText;
	public Button m_SendFlowerButton;
	#endregion

	#region CallBacks
	private System.Action m_OnSettingBtnClicked;
	private System.Action m_OnMicrophoneToggleClicked;
	private System.Action m_OnBeautyMsgBtnClicked;
	private System.Action m_OnBeautyOpBtnClicked;
	#endregion

	/// <summary>
	/// Point at whichever label pair SetSpeakerNameTextActive last selected; while still null,
	/// SetSpeakerNameText and the fades change nothing except hiding the flower button.
	/// </summary>
	private Image m_CurSpeakerNameImg = null;
	private Text m_CurSpeakerNameText = null;
	/// <summary>
	/// Full colors used by FadeInSpeakerName; fading out keeps these RGB values and only sets alpha
	/// to 0.
	/// </summary>
	private Color m_SpeakerImgColor = new Color(0f, 0f, 0f, 0.34901960784313725f);
	private Color m_SpeakerNameTextColor = new Color(1f, 0.8509803921568627f, 0.3411764705882353f);
	/// <summary>
	/// Time.time of the last shown name; m_bHasSpeaker gates Update so the timeout fires once per
	/// name.
	/// </summary>
	private float m_LastSetSpeakerTime = 0f;
	private bool m_bHasSpeaker = false;

	private ENMVoiceRoomType m_eRoomType;

	#region Methods
	// Use this for initialization
	void Start ()
	{
		// Start may run after a SetState call made in the same frame as creation, in which case
		// this replaces the room type SetState stored.
		m_eRoomType = ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY;

		// All four label parts start fully transparent, so nothing is visible until a name is
		// faded in.
		Color speakerImgTransColor = new Color(m_SpeakerImgColor.r, m_SpeakerImgColor.g, m_SpeakerImgColor.b, 0f);
		Color speakerTextTransColor = new Color(m_SpeakerNameTextColor.r, m_SpeakerNameTextColor.g, m_SpeakerNameTextColor.b, 0f);
		m_SpeakerNameImg.color = speakerImgTransColor;
		m_SpeakerNameText.color = speakerTextTransColor;
		m_SpeakerNameLeftImg.color = speakerImgTransColor;
		m_SpeakerNameLeftText.color = speakerTextTransColor;

		m_SendFlowerButton.onClick.AddListener(OnClickSendFlower);
	}

	/// <summary>
	/// Runs only when Lua is installed. It creates a fresh Lua table under a key made unique by
	/// appending the current UTC tick count, fills it with the current speaker's name and a zero
	/// _ruid, then opens the panel whose id it reads from a Lua global and parses with Int32.Parse,
	/// which throws if that value is not an integer. The button is shown only after
	/// SetSpeakerNameText has given m_CurSpeakerNameText a name.
	/// </summary>
	public void OnClickSendFlower()
	{
        if (true == CyteTia.LuaHelper.isLuaInstalled())
        {
            string paramKey = "_panelUserData" + DateTime.UtcNow.Ticks;
            LuaScriptMgr.Instance.lua.NewTable(paramKey);
            CyteTia.LuaInterface.LuaTable luaOpenTable = LuaScriptMgr.Instance.GetLuaTable(paramKey);
            luaOpenTable["_name"] = m_CurSpeakerNameText.text;
            luaOpenTable["_ruid"] = 0;

            CyteTia.LuaHelper.OpenUIPanel(Int32.Parse(LuaScriptMgr.Instance.lua["CyteTia_UUID.UIID_FLOWER_SEND_PANEL"].ToString()), null, null, luaOpenTable);
        }
	}

	/// <summary>
	/// If a name was set at Time.time 10.0, the difference at 15.0 is exactly 5, so nothing happens
	/// yet; at 15.01 it is 5.01, which exceeds the limit, so the name fades out.
	/// </summary>
	void Update ()
	{
		if (m_bHasSpeaker == true && m_CurSpeakerNameText != null)
		{
			if (Time.time - m_LastSetSpeakerTime > SPEAKER_NAME_DURATION)
			{
				// The flag is cleared first so later frames skip this branch until a new name
				// arrives.
				m_bHasSpeaker = false;
				this.FadeOutSpeakName();
				if (m_eRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY)
				{
					// Only country rooms ever show the flower button, so only they need to hide it
					// here.
					m_SendFlowerButton.gameObject.SetActive(false);
				}
			}
		}
	}

	void OnDestroy ()
	{
		m_SettingBtnGo = null;
		m_MicrophoneEnableGo = null;
		m_MicrophoneDisableGo = null;
		m_BeautyOpBtnGo = null;
		m_BeautyMsgBtnGo = null;
		m_SpeakerNameLeftImg = null;
		m_SpeakerNameLeftText = null;
		m_SpeakerNameImg = null;
		m_SpeakerNameText = null;
		m_SendFlowerButton = null;
	}

	/// <summary>
	/// This and the other click handlers do nothing until Init has supplied a non-null callback.
	/// </summary>
	public void OnSettingClicked()
	{
		if (m_OnSettingBtnClicked != null)
		{
			m_OnSettingBtnClicked();
		}
	}

	public void OnMicrophoneToggleClicked()
	{
		if (m_OnMicrophoneToggleClicked != null)
		{
			m_OnMicrophoneToggleClicked();
		}
		// Each icon is flipped from its own state, so the pair stays opposite only if it already
		// was, as SetMicrophoneActive(true, …) leaves it.
		m_MicrophoneEnableGo.SetActive(!m_MicrophoneEnableGo.activeSelf);
		m_MicrophoneDisableGo.SetActive(!m_MicrophoneDisableGo.activeSelf);
	}

	public void OnBeautyMsgBtnClicked()
	{
		if (m_OnBeautyMsgBtnClicked != null)
		{
			m_OnBeautyMsgBtnClicked();
		}
	}

	public void OnBeautyOpBtnClicked()
	{
		if (m_OnBeautyOpBtnClicked != null)
		{
			m_OnBeautyOpBtnClicked();
		}
	}

	/// <summary>
	/// Calling Init again replaces all four callbacks; passing null turns off forwarding for that
	/// button.
	/// </summary>
	public void Init(System.Action settingBtnClickCb, System.Action microphoneToggleClickCb,
		System.Action beautyMsgBtnClickCb, System.Action beautyOpBtnClickCb)
	{
		m_OnSettingBtnClicked = settingBtnClickCb;
		m_OnMicrophoneToggleClicked = microphoneToggleClickCb;
		m_OnBeautyMsgBtnClicked = beautyMsgBtnClickCb;
		m_OnBeautyOpBtnClicked = beautyOpBtnClickCb;
	}

	/// <summary>
	/// Each branch sets all five widgets, so the result does not depend on the previous layout.
	/// Rest mode overrides everything and returns before storing roomType, so m_eRoomType keeps its
	/// older value. A room type outside the switch leaves the widgets as they were, but is still
	/// stored and still clears the name.
	/// </summary>
	public void SetState(ENMVoiceRoomType roomType, bool hasRoomRight, bool hasMicroRight = true)
	{
		if (RestModSys.Instance.bInRestMod)
		{
			this.SetSpeakerNameTextActive(true, true);
			this.SetSettingBtnActive(false);
			this.SetMicrophoneActive(false);
			this.SetBeautyMsgBtnActive(false);
			this.SetBeautyOpBtnActive(false);

			this.SetSpeakerNameText(null);
			m_SendFlowerButton.gameObject.SetActive(false);

			return;
		}

		m_eRoomType = roomType;
		switch (roomType)
		{
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY:
				// Country: with the room right, the default label and the settings button are
				// shown; without it, only the left-anchored label is shown.
				if (hasRoomRight)
				{
					this.SetSpeakerNameTextActive(true, false);
					this.SetSettingBtnActive(true);
					this.SetMicrophoneActive(false);
					this.SetBeautyMsgBtnActive(false);
					this.SetBeautyOpBtnActive(false);
				}
				else
				{
					this.SetSpeakerNameTextActive(true, true);
					this.SetSettingBtnActive(false);
					this.SetMicrophoneActive(false);
					this.SetBeautyMsgBtnActive(false);
					this.SetBeautyOpBtnActive(false);
				}
				break;
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_FAMILY:
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BIG_BATTLE:
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_XIYAN:
				if (hasRoomRight)
				{
					this.SetSpeakerNameTextActive(true, false);
					this.SetSettingBtnActive(true);
					this.SetMicrophoneActive(false);
					this.SetBeautyMsgBtnActive(false);
					this.SetBeautyOpBtnActive(false);
				}
				else
				{
					// Without the room right, the microphone icons follow hasMicroRight. When the
					// microphone is hidden, the name moves to the left label; for example,
					// hasMicroRight false gives anchorLeft true.
					this.SetSpeakerNameTextActive(true, !hasMicroRight);
					this.SetSettingBtnActive(false);
					this.SetMicrophoneActive(hasMicroRight);
					this.SetBeautyMsgBtnActive(false);
					this.SetBeautyOpBtnActive(false);
				}
				break;
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_TEAM:
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_QUNYING:
				this.SetSpeakerNameTextActive(true, false);
				this.SetSettingBtnActive(false);
				// Team and QUNYING rooms always show the microphone, and because bMicOpen defaults
				// to false, the closed icon is the one that appears.
				this.SetMicrophoneActive(true);
				this.SetBeautyMsgBtnActive(false);
				this.SetBeautyOpBtnActive(false);
				break;
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_BEAUTY:
				// Beauty rooms show the operation button to holders of the room right and the
				// message button to everyone else.
				if (hasRoomRight)
				{
					this.SetSpeakerNameTextActive(true, false);
					this.SetSettingBtnActive(false);
					this.SetMicrophoneActive(false);
					this.SetBeautyMsgBtnActive(false);
					this.SetBeautyOpBtnActive(true);
				}
				else
				{
					this.SetSpeakerNameTextActive(true, false);
					this.SetSettingBtnActive(false);
					this.SetMicrophoneActive(false);
					this.SetBeautyMsgBtnActive(true);
					this.SetBeautyOpBtnActive(false);
				}
				break;
			case ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_SILENCE:
				// Both labels are hidden, but the current label pointers keep the pair chosen
				// earlier, so the following SetSpeakerNameText(null) fades that pair.
				this.SetSpeakerNameTextActive(false, false);
				this.SetSettingBtnActive(false);
				this.SetMicrophoneActive(false);
				this.SetBeautyMsgBtnActive(false);
				this.SetBeautyOpBtnActive(false);
				break;
		}

		// Every layout change ends with no speaker shown and the flower button hidden.
		this.SetSpeakerNameText(null);
	}

	/// <summary>
	/// A null name fades out the label, clears the flag and hides the flower button. A non-null
	/// name sets the text, restarts the five-second window and fades in the label, so repeating the
	/// same name keeps it visible longer. If no label has been selected yet, the call only hides
	/// the flower button.
	/// </summary>
	public void SetSpeakerNameText(string speakerName)
	{
		if (m_CurSpeakerNameText != null)
		{
			if (speakerName == null)
			{
				this.FadeOutSpeakName();
				m_bHasSpeaker = false;
				m_SendFlowerButton.gameObject.SetActive(false);
			}
			else
			{
				// The flower button appears only for country rooms outside rest mode and is hidden
				// for every other room type.
				if (m_eRoomType == ENMVoiceRoomType.ENM_VOICE_ROOM_TYPE_COUNTRY)
				{
					if (!RestModSys.Instance.bInRestMod)
					{
						m_SendFlowerButton.gameObject.SetActive(true);
					}
				}
				else
				{
					m_SendFlowerButton.gameObject.SetActive(false);
				}
				m_CurSpeakerNameText.text = speakerName;
				m_LastSetSpeakerTime = Time.time;
				this.FadeInSpeakerName();
				m_bHasSpeaker = true;
			}
		}
		else
		{
			m_SendFlowerButton.gameObject.SetActive(false);
		}
	}

	private void SetSettingBtnActive(bool bActive)
	{
		m_SettingBtnGo.SetActive(bActive);
	}

	/// <summary>
	/// Sets the microphone active.
	/// </summary>
	/// <param name="bActive">If set to <c>true</c> b active.</param>
	/// <param name="bMicOpen">If set to <c>true</c> b mic open.</param>
	private void SetMicrophoneActive(bool bActive, bool bMicOpen = false)
	{
		// When inactive, both icons are hidden; when active, exactly one is shown, the enable icon
		// only when bMicOpen is true. Every caller in this class omits bMicOpen, so the icon shown
		// is always the disable one.
		if (bActive)
		{
			if (bMicOpen)
			{
				m_MicrophoneEnableGo.SetActive(true);
				m_MicrophoneDisableGo.SetActive(false);
			}
			else
			{
				m_MicrophoneEnableGo.SetActive(false);
				m_MicrophoneDisableGo.SetActive(true);
			}
		}
		else
		{
			m_MicrophoneEnableGo.SetActive(false);
			m_MicrophoneDisableGo.SetActive(false);
		}
	}

	/// <summary>
	/// Shows at most one label and makes it the current pair for text and fades. Hiding both leaves
	/// the current pointers unchanged.
	/// </summary>
	private void SetSpeakerNameTextActive(bool bActive, bool anchorLeft)
	{
		if (bActive)
		{
			if (anchorLeft)
			{
				m_SpeakerNameLeftImg.gameObject.SetActive(true);
				m_SpeakerNameImg.gameObject.SetActive(false);
				m_CurSpeakerNameImg = m_SpeakerNameLeftImg;
				m_CurSpeakerNameText = m_SpeakerNameLeftText;
			}
			else
			{
				m_SpeakerNameLeftImg.gameObject.SetActive(false);
				m_SpeakerNameImg.gameObject.SetActive(true);
				m_CurSpeakerNameImg = m_SpeakerNameImg;
				m_CurSpeakerNameText = m_SpeakerNameText;
			}
			
			// A newly selected label has no speaker yet, so the flower button starts hidden.
			m_SendFlowerButton.gameObject.SetActive(false);
		}
		else
		{
			m_SpeakerNameLeftImg.gameObject.SetActive(false);
			m_SpeakerNameImg.gameObject.SetActive(false);
		}
	}

	private void SetBeautyOpBtnActive(bool bActive)
	{
		m_BeautyOpBtnGo.SetActive(bActive);
	}

	private void SetBeautyMsgBtnActive(bool bActive)
	{
		m_BeautyMsgBtnGo.SetActive(bActive);
	}

	/// <summary>
	/// Both fades are instant color swaps. The image pointer is always assigned together with the
	/// text pointer, so checking the text alone is enough.
	/// </summary>
	private void FadeInSpeakerName()
	{
		if (m_CurSpeakerNameText != null)
		{
			m_CurSpeakerNameImg.color = m_SpeakerImgColor;
			m_CurSpeakerNameText.color = m_SpeakerNameTextColor;
		}
	}

	private void FadeOutSpeakName()
	{
		if (m_CurSpeakerNameText != null)
		{
			m_CurSpeakerNameImg.color = new Color(m_SpeakerImgColor.r, m_SpeakerImgColor.g, m_SpeakerImgColor.b, 0f);
			m_CurSpeakerNameText.color = new Color(m_SpeakerNameTextColor.r, m_SpeakerNameTextColor.g, m_SpeakerNameTextColor.b, 0f);
		}
	}
	#endregion
}
