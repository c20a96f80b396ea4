/*
 * Drives a modal message box: a caller fetches the component with GetMessageBoxUI, fills it
 * through SetContent from a MessageBoxUI description, and each button handler runs the matching C#
 * delegate and then the Lua function before ClosePanel destroys the panel through the UI system.
 * SetContent picks which buttons show, stores callbacks, parameters and custom labels, and can arm
 * a countdown. Update ticks that countdown, rewriting the cancel or middle button label once per
 * whole second, and at zero presses the middle button if it is active, otherwise cancel.
 */
using CyteTia.Framework;
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.LuaInterface;

namespace CyteTia
{
	/// <summary>
	/// 提示框逻辑
	/// </summary>
	public class MessageBoxResponse : MonoBehaviour
	{
		public GameObject ExitGameButton;
		public GameObject OKGameButton;
		public GameObject CancelGameButton;
		public GameObject NoRemindToggle;
		public GameObject TodayNoRemind;		//当天按钮不再出现
		public Text OKText;
		public Text ExitGameMessageText;
		public Text CancelGameMessageText;
		public Text Text;
		public Image MessageImage;
		public GameObject BackPanel;
		/// <summary>
		/// C# callbacks; each button passes its own parameter object (OKpara, CancelPara,
		/// MidOKPara), while the no-remind callback receives the toggle state.
		/// </summary>
		public MessageboxCallBack OnOKCallBack;
		public MessageboxCallBack OnCancelCallBack;
		public MessageboxCallBack OnMidOKCallBack;
		public MessageboxCallBack OnNoRemindToggleCallBack;
		public System.Action OnOkAction;
		public object OKpara;
		public object CancelPara;
		public object MidOKPara;

		//lua回调
		public LuaFunction OnOKLuaCallback;
		public LuaFunction OnCancelLuaCallback;
		public LuaFunction OnMidOKLuaCallback;
		public LuaFunction OnNoRemindToggleLuaCallback;
		/// <summary>
		/// Lua callbacks are invoked with LuaCallTable as the first argument and the matching Lua
		/// table as the second.
		/// </summary>
		public LuaTable LuaOKPara;
		public LuaTable LuaCancelPara;
		public LuaTable LuaMidOKPara;
		public LuaTable LuaCallTable;	//回调调用者
		
		/// <summary>
		/// Countdown length in seconds; it also picks the label format: up to 60 shows plain
		/// seconds, up to 3600 uses GetMinuteSecondString, above that GetFormatTimeString.
		/// </summary>
		public float m_fTotalTime;
		/// <summary>
		/// Last whole second written to a label; Update only rewrites text when the truncated
		/// remaining time differs from it.
		/// </summary>
		private int lefttimeInSeconds;
		private float m_fLeftTime;
		public bool m_bIsStartCountDown;
		public bool m_bCustomOKText;
		public bool m_bCustomCancelText;
		public bool m_bCustomMidOKText;
		public string m_strCustomOkText;
		public string m_strCustomCancelText;
		private string m_strCustomMidOKText;
		private uint m_uiGameTextID;
		public uint gameTextID
		{
			get { return m_uiGameTextID; }
			set { m_uiGameTextID = value; }
		}
		/// <summary>
		/// Copies m_fTotalTime into the remaining time, so a countdown set by SetContent takes
		/// effect only if SetContent ran before Unity calls Start.
		/// </summary>
		void Start()
		{
			m_fLeftTime = m_fTotalTime;
			if (OKText != null)
			{
				m_strCustomOkText = OKText.text;
			}
			if (CancelGameMessageText != null)
			{
				m_strCustomCancelText = CancelGameMessageText.text;
			}
		}
		/// <summary>
		/// Returns null when either the UI system or the message box object is absent, so callers
		/// must check the result.
		/// </summary>
		public static MessageBoxResponse GetMessageBoxUI()
		{
			IUISys UISystem = GameKernel.Get<IUISys>(EServiceType.UISys);
			if (UISystem != null)
			{
				GameObject messageBoxObj = UISystem.GetUI(UIID.UIID_MessageBox);
				if (messageBoxObj != null)
				{
					return messageBoxObj.GetComponent<MessageBoxResponse>();
				}
			}
			return null;
		}
		public void SetContent(MessageBoxUI message)
		{
			// ExitGameButton acts as the single middle button for the OK types; NoRemindToggle is
			// only switched on here, never off, and an unmatched type leaves button visibility as
			// it was.
			switch (message.msgboxType)
			{
				case ENMMessageBoxType.OK:
					ExitGameButton.SetActive(true);
					OKGameButton.SetActive(false);
					CancelGameButton.SetActive(false);
					break;
				case ENMMessageBoxType.OK_CANCEL:
					ExitGameButton.SetActive(false);
					OKGameButton.SetActive(true);
					CancelGameButton.SetActive(true);
					break;
				case ENMMessageBoxType.OK_CANCEL_NOREMIND:
					ExitGameButton.SetActive(false);
					OKGameButton.SetActive(true);
					CancelGameButton.SetActive(true);
					NoRemindToggle.SetActive(true);
					break;
				case ENMMessageBoxType.OK_NOREMIND:
					ExitGameButton.SetActive(true);
					OKGameButton.SetActive(false);
					CancelGameButton.SetActive(false);
					NoRemindToggle.SetActive(true);
					break;

			}
			// Only arms the countdown; m_fLeftTime is seeded from m_fTotalTime in Start, not here.
			if (message.bCountDown)
			{
				m_fTotalTime = message.countDownTime;
				m_bIsStartCountDown = true;
			}

			if (message.bNoRemind && NoRemindToggle != null)
			{                                                     
				Toggle toggle = NoRemindToggle.GetComponent<Toggle>();             
				if (toggle != null)
				{
					toggle.isOn = message.NoRemindToggleIsOn;
				}
			}

			if (message.bFullScreen)
			{
				BackPanel.SetActive(true);
			}
			else
			{
				BackPanel.SetActive(false);
			}

			// The "today no remind" element is shown only when an OkAction is supplied.
			if (message.OkAction != null)
			{
				TodayNoRemind.SetActive(true);
			}
			else
			{
				TodayNoRemind.SetActive(false);
			}

			OnMidOKCallBack = message.MidOKCallBack;

			OnOKCallBack = message.OKcallBack;

			OnCancelCallBack = message.CancelCallBack;

			OnNoRemindToggleCallBack = message.NoRemindToggleCallBack;

			MidOKPara = message.MidOKpara;

			OKpara = message.OKpara;

			CancelPara = message.Cancelpara;

			OnOkAction = message.OkAction;

			gameTextID = message.uiGameTextID;

			OnOKLuaCallback = message.OKLuaCallback;
			OnCancelLuaCallback = message.CancelLuaCallback;
			OnMidOKLuaCallback = message.MidOKLuaCallback;
			OnNoRemindToggleLuaCallback = message.NoRemindToggleLuaCallback;
			LuaOKPara = message.LuaOKPara;
			LuaCancelPara = message.LuaCancelPara;
			LuaMidOKPara = message.LuaMidOKPara;
			LuaCallTable = message.LuaCallTable;


			// A null text keeps the prefab label; any non-null text, even empty, replaces it and
			// is marked custom so the countdown keeps it instead of the default wording.
			if (message.OKText != null)
			{
				OKText.text = message.OKText;
				m_strCustomOkText = message.OKText;
				m_bCustomOKText = true;
			}
			
			if (message.CancelText != null)
			{
				CancelGameMessageText.text = message.CancelText;
				m_strCustomCancelText = message.CancelText;
				m_bCustomCancelText = true;
			}
			
			if (message.MidOKText != null)
			{
				ExitGameMessageText.text = message.MidOKText;
				m_strCustomMidOKText = message.MidOKText;
				m_bCustomMidOKText = true;
			}



			//提示内容
			Text.text = message.notification;
		}
		//中间的按钮回调
		public void OnMidOKResponse()
		{
			// The C# delegate runs before the Lua function, and both run when both are set.
			if (OnMidOKCallBack != null)
			{
				OnMidOKCallBack(MidOKPara);
			}

			if (OnMidOKLuaCallback != null)
			{
				OnMidOKLuaCallback.InvokeFuncEx(LuaCallTable, LuaMidOKPara);
			}

			ClosePanel();
		}
		//确定按钮回调
		public void OnOKResponse()
		{
			// OnOkAction runs only when OnOKCallBack is also set; with no C# callback the action
			// is skipped.
			if (OnOKCallBack != null)
			{
				OnOKCallBack(OKpara);
			    if (OnOkAction != null)
			    {
			        OnOkAction();
			    }
			}

			if (OnOKLuaCallback != null)
			{
				OnOKLuaCallback.InvokeFuncEx(LuaCallTable, LuaOKPara);
			}

			ClosePanel();
		}


		//取消按钮回调
		public void OnCancelResponse()
		{
			if (OnCancelCallBack != null)
			{
				OnCancelCallBack(CancelPara);
			}

			if (OnCancelLuaCallback != null)
			{
				OnCancelLuaCallback.InvokeFuncEx(LuaCallTable, LuaCancelPara);
			}

			// Clearing the toggle before ClosePanel means a cancel never fires the no-remind
			// callbacks.
			if (NoRemindToggle != null)
			{
				Toggle toggle = NoRemindToggle.GetComponent<Toggle>();				
				if (toggle != null)
				{
					toggle.isOn = false;
				}
			}
			
			ClosePanel();
		}
		//关闭面板
		public void ClosePanel()
		{
			// With no UI system it returns early, so neither the toggle callbacks nor the destroy
			// happen.
			IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if(uisys == null)
				return;
			
			if (NoRemindToggle != null)
			{                                                      
				Toggle toggle = NoRemindToggle.GetComponent<Toggle>();
				// Toggle callbacks fire only when the toggle is visible in the hierarchy and on,
				// so they always receive true.
				if (NoRemindToggle.activeInHierarchy && toggle != null)
				{
					if (toggle.isOn == true)
					{
						if (OnNoRemindToggleCallBack != null)
						{
							OnNoRemindToggleCallBack(toggle.isOn);
						}

						if (OnNoRemindToggleLuaCallback != null)
						{
							OnNoRemindToggleLuaCallback.InvokeFuncEx(LuaCallTable, toggle.isOn);
						}
					}
				}
			}
            uisys.DestroyUI(UIID.UIID_MessageBox, false);
		}

		/// <summary>
		/// Unlike SetContent, this guards against a missing Text component.
		/// </summary>
		public void SetNote(string note)
		{
			if (Text != null)
			{
				Text.text = note;
			}
		}

		void Update()
		{
			if (m_bIsStartCountDown)
			{
				// Example: with a total of 10, after 0.3 s the remaining time is 9.7, secs becomes
				// 9, differs from the stored 0, and the label reads "取 消(9)"; the label never
				// shows the full 10.
				if (m_fLeftTime > 0)
				{
					m_fLeftTime -= Time.deltaTime;
					int secs = (int)m_fLeftTime;
					if (secs != lefttimeInSeconds)
					{
						lefttimeInSeconds = secs;
						if (CancelGameButton.activeSelf)
						{
							// A custom cancel text wins; otherwise countdowns of 60 s or less use
							// the spaced two-character form.
							string strCustomCancelText = m_strCustomCancelText;
							if (m_bCustomCancelText)
							{
								strCustomCancelText = m_strCustomCancelText;
							}
							else
							{
								strCustomCancelText = (m_fTotalTime <= 60f) ? "取 消" : "取消";
							}
							
							if (m_fTotalTime <= 60f)
							{                               
								CancelGameMessageText.text = strCustomCancelText + "(" + (int)m_fLeftTime + ")";
							}
							else if (m_fTotalTime <= 3600f)
							{
								CancelGameMessageText.text = strCustomCancelText + "(" + StringUtility.GetMinuteSecondString(((int)m_fLeftTime)) + ")";
							}
							else
							{
								CancelGameMessageText.text = strCustomCancelText + "(" + StringUtility.GetFormatTimeString(((int)m_fLeftTime)) + ")";
							}
						}
						else
						{
							// When the cancel button is hidden, the countdown is drawn on the
							// middle button instead.
							string strCustomMidokText;
							if (m_bCustomMidOKText)
							{
								strCustomMidokText = m_strCustomMidOKText;
							}
							else
							{
								strCustomMidokText = (m_fTotalTime <= 60f) ? "確 定" : "確定";
							}
							
							if (m_fTotalTime <= 60f)
							{
								ExitGameMessageText.text = strCustomMidokText + "(" + (int)m_fLeftTime + ")";
							}
							else if (m_fTotalTime <= 3600f)
							{
								ExitGameMessageText.text = strCustomMidokText + "(" + StringUtility.GetMinuteSecondString(((int)m_fLeftTime)) + ")";
							}
							else
							{
								ExitGameMessageText.text = strCustomMidokText + "(" + StringUtility.GetFormatTimeString(((int)m_fLeftTime)) + ")";
							}
						}
					}
				}
				else
				{
					// Once time reaches zero, the visible choice is pressed automatically, running
					// its callbacks and closing the panel.
					if (ExitGameButton.activeSelf) OnMidOKResponse();
					else OnCancelResponse();
				}                                       
			}
		}

	}
}
