/*
 * Keeps the client's interaction settings as a function ID to value cache, and applies their
 * visible and audible effects. Local requests and server notifications both write the cache and
 * then raise OnClientSettingChanged. The system subscribes its own
 * miscSetting_onClientSettingChanged to that event, so each change is applied to name labels,
 * effects, camera shake, graphics quality, music, sound and voice volume. It also sends feedback
 * requests and passes the server's feedback result to FeedBackEvent. Initialize must run first so
 * that server notifications and the self-subscription are in place.
 */
using UnityEngine;
using System.Collections.Generic;
using net;
using CyteTia.Framework;

namespace CyteTia
{
	/// <summary>
	/// Carries both the old and new value so listeners can tell what changed.
	/// </summary>
	public delegate void OnClientSettingChangedHandler ( int funcId, int oldValue, int newValue);


	public interface IMiscSettingSys
	{
		uint uiServiceLevel { get; set; }

		/// <summary>
		/// 获取设置值
		/// </summary>
		int GetClientSetting (int funcId);

		/// <summary>
		/// 主动向服务器发送交互功能设置的请求
		/// </summary>
		void ReqModifySetting(int funcId, int funcValue);
		void ReqModifySetting(List<ClientSettingNode> settingNodeList, bool FreshAll = false);
		void ReqSuggestion(Feedback feedBack);
		void SetBGM (int val);
		void SetSoundEffect (int val);
		void SetSpeakerEffect (int val);
	}

	/// <summary>
	/// 交互功能设置ID信息参照 ClientFuncType
	/// </summary>
	public class MiscSettingSys : Singleton<MiscSettingSys>, IInitializeable, IMiscSettingSys
	{
		public const int MAX_AUTO_REVIVE_TIME_GAP = 100;

		//ATK_RANGE_ARR 的各个选项意义如下:
		public const float ATK_RANGE_FIX = 5f; 
		public const float ATK_RANGE_SMALL = 10f;
		public const float ATK_RANGE_BIG = 20f;
		public const float ATK_RANGE_FREE = 50f;

		/// <summary>
		/// The option index selects the range in this order: index 0 gives 5f, index 1 gives 10f,
		/// index 2 gives 20f and index 3 gives 50f.
		/// </summary>
		public static readonly float[] ATK_RANGE_ARR = new float[] {ATK_RANGE_FIX, ATK_RANGE_SMALL, ATK_RANGE_BIG, ATK_RANGE_FREE};
		public uint uiServiceLevel { get; set; }

		private eServiceState m_eServiceState = eServiceState.None;

		/// <summary>
		/// 功能设置值变化事件
		/// </summary>
		public FastEvent<OnClientSettingChangedHandler> OnClientSettingChanged = new FastEvent<OnClientSettingChangedHandler>();
		/// <summary>
		/// 意见反馈事件
		/// </summary>
		public FastEvent<FeedBackHandler> FeedBackEvent = new FastEvent<FeedBackHandler>();

		public bool m_OpenGuaji = false;

		/// <summary>
		/// 交互功能设置信息
		/// </summary>
		private Dictionary<int, int> m_ClientSettingDict = new Dictionary<int, int>();

		/// <summary>
		/// Registers the settings notification and the feedback response on the game server
		/// connection, then subscribes this class's own change handler.
		/// </summary>
		public void Initialize()
		{
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)(net.EnmCmdID.CS_NOTIFY_CLIENT_SETTING_EX), _OnNotifyClientSetting,
				eYlmConnectorType.GameSvr);

			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)(net.EnmCmdID.CS_RES_FEEDBACK), _OnNotifyFeedBack,
				eYlmConnectorType.GameSvr);
			
			// Self-subscription: every cache change, local or from the server, passes through
			// miscSetting_onClientSettingChanged and takes effect.
			OnClientSettingChanged.RegisterHandler(miscSetting_onClientSettingChanged);

			m_eServiceState = eServiceState.Initialized;
		}

		public void UnInitialize()
		{
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)(net.EnmCmdID.CS_NOTIFY_CLIENT_SETTING_EX), _OnNotifyClientSetting,
				eYlmConnectorType.GameSvr);

			OnClientSettingChanged.UnregisterHandler(miscSetting_onClientSettingChanged);
			m_eServiceState = eServiceState.Shutdown;
		}

		public eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		/// <summary>
		/// 获取交互功能设置
		/// </summary>
		/// <returns>
		/// 0：该功能不开启，1：该功能开启，默认为0
		/// </returns>
		public int GetClientSetting (int funcId)
		{
			// An ID the cache has never received reads as 0, so an unknown setting behaves as off.
			return m_ClientSettingDict.ContainsKey(funcId) ? m_ClientSettingDict[funcId] : 0;
		}


		/// <summary>
		/// Applies one changed setting. It ignores oldValue and newValue and re-reads the current
		/// value through GetClientSetting. All three callers update the cache before invoking, so
		/// that value is the new one.
		/// </summary>
		void miscSetting_onClientSettingChanged(int funcId, int oldValue, int newValue)
		{
			IMiscSettingSys miscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
			ITeamSys teamSystem = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
			UINameLabelManager UINameLabel = UINameLabelManager.GetInstance();
			// If any of these three services is missing, nothing is applied, even for cases that
			// do not use that service.
			if (miscSettingSys == null || teamSystem == null || UINameLabel == null)
				return;
			
			switch(funcId)
			{
			case (int)ClientFuncType.ClientFunc_Other_ShowHidePlayerName:
		        if(miscSettingSys.GetClientSetting(funcId) == 0)
			    {
					UINameLabel.HideNormalTitleLabel ();
			    }
			    else
			    {
					UINameLabel.CancelHideNormalTitleLabel ();
			    }
				break;
			case (int)ClientFuncType.ClientFunc_Other_ShowHidePlayerFamilyName:
				if (miscSettingSys.GetClientSetting(funcId) == 0)
				{
					UINameLabel.HideFamilyTitleLabel ();
				}
				else
				{
					UINameLabel.CancelHideFamilyTitleLabel ();
				}
				break;
			case (int)ClientFuncType.ClientFunc_Other_ShowHideEffect:
			    // Any nonzero value sets the force-hide flag, so a value of 1 hides effects of
			    // non-hero actors.
			    EffectManager.bForceHideNonHeroEffect = miscSettingSys.GetClientSetting(funcId)!=0;
			    break;
			case (int)ClientFuncType.ClientFunc_Display_ScreenShake:
				if(CameraShake.Instance == null)
					break;
				var inst = CameraShake.Instance;
				// Only a value of exactly 1 enables shaking; 0 or any other value disables it.
				if(miscSettingSys.GetClientSetting(funcId) == 1)
				{
					inst.SetShakeEnable(true);
				}
				else
				{
					inst.SetShakeEnable(false);
				}
				break;
			case (int)ClientFuncType.ClientFunc_Display_GraphicQualitySetting:
				// Values 1, 2 and 3 select best quality, best performance and auto optimisation;
				// any other value leaves the current mode unchanged.
				switch(miscSettingSys.GetClientSetting(funcId))
				{
				case 1:
					PerformanceDetector.Instance.SetGraphicQualityMode(eGraphicQualityMode.BestQuality);
					break;
				case 2:
					PerformanceDetector.Instance.SetGraphicQualityMode(eGraphicQualityMode.BestPerformance);
					break;
				case 3:
					PerformanceDetector.Instance.SetGraphicQualityMode(eGraphicQualityMode.AutoOptimization);
					break;
				}
				break;
			// The switch ID and the volume ID share this code. It reads the fixed IDs 26 and 33
			// instead of funcId, so a change to either recomputes the output. Example: 26 = 1 and
			// 33 = 70 gives volume 70; 26 = 0 gives 0 whatever 33 holds.
			case (int)ClientFuncType.ClientFunc_Sound_IfBGMEnable:
			case (int)ClientFuncType.ClientFunc_Sound_BGMVolume:
				bool bgmEnable = miscSettingSys.GetClientSetting(26) == 0? false : true;
				IAudioManager audioManager = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
				if(bgmEnable)
				{
					int bgmVol = miscSettingSys.GetClientSetting(33);
					if(audioManager != null)
						audioManager.SetBGMusicVolume(bgmVol);
				}
				else
				{
					int bgmVol = 0;
					if(audioManager != null)
						audioManager.SetBGMusicVolume(bgmVol);
				}
				break;
			case (int)ClientFuncType.ClientFunc_Sound_IfSoundEnable:
			case (int)ClientFuncType.ClientFunc_Sound_SoundVolume:
				// Same pattern as background music, using fixed IDs 27 for the switch and 32 for
				// the volume.
				bool bgSoundEnable = miscSettingSys.GetClientSetting(27) == 0? false : true;
				IAudioManager bgSndManager = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
				if(bgSoundEnable)
				{
					int soundVol = miscSettingSys.GetClientSetting(32);
					if(bgSndManager != null)
						bgSndManager.SetSoundEffectVolume(soundVol);
				}
				else
				{
					int soundVol = 0;
					if(bgSndManager != null)
						bgSndManager.SetSoundEffectVolume(soundVol);
				}
				break;
			case (int)ClientFuncType.ClientFunc_VoiceSetting_IfVoiceEnable:
			case (int)ClientFuncType.ClientFunc_VoiceSetting_VoiceVolume:
				// Same switch-and-volume pattern, but the IDs come from the ClientFuncType members
				// instead of literals.
				bool voiceEnable = miscSettingSys.GetClientSetting((int)ClientFuncType.ClientFunc_VoiceSetting_IfVoiceEnable) == 0? false : true;
				IVoiceSystem voiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
				if(voiceEnable)
				{
					int voiceVol = miscSettingSys.GetClientSetting((int)ClientFuncType.ClientFunc_VoiceSetting_VoiceVolume);
					if(voiceSystem != null)
						voiceSystem.SetSpeakerVolume(voiceVol);
				}
				else
				{
					int voiceVol = 0;
					if(voiceSystem != null)
						voiceSystem.SetSpeakerVolume(voiceVol);
				}
					break;
			}
		}

				
		/// <summary>
		/// Sets the volume on the audio service directly, without touching the cache or the server.
		/// A setting change later replaces this volume.
		/// </summary>
		public void SetBGM(int val){
			IAudioManager audioManager = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
			audioManager.SetBGMusicVolume(val);
		}
		public void SetSoundEffect(int val){
			IAudioManager audioManager = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
			audioManager.SetSoundEffectVolume(val);
		}
        /// <summary>
        /// Like SetBGM, changes only the live speaker volume and leaves the stored setting
        /// untouched.
        /// </summary>
        public void SetSpeakerEffect(int val)
        {
            IVoiceSystem voice = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            voice.SetSpeakerVolume(val);
        }

		/// <summary>
		/// 发送修改交互功能设置的请求
		/// </summary>
		/// <param name="settingNodeList">设置项列表，Value 0 为关闭; Value 1为打开.</param>
		/// <param name="FreshAll">是否强制刷新（所有观察者都要检查）.</param>
		public void ReqModifySetting(List<ClientSettingNode> settingNodeList, bool FreshAll = false)
		{
			// A null or empty list changes nothing and sends nothing.
			if (settingNodeList != null && settingNodeList.Count > 0)
			{
				for (int i = 0; i < settingNodeList.Count; i++)
				{
					int funcId = settingNodeList[i].iFuncID;
					int newFuncValue = settingNodeList[i].iFuncValue;
					int oldFuncValue = 0;

					bool valueNotEqual = true;
					// A newly seen ID counts as changed and reports old value 0.
					if(m_ClientSettingDict.ContainsKey(funcId))
					{
						oldFuncValue = m_ClientSettingDict[funcId];
						m_ClientSettingDict[funcId] = newFuncValue;
						if(oldFuncValue == newFuncValue)
						{
							valueNotEqual = false;
						}
					}
					else
					{
						m_ClientSettingDict.Add(funcId, newFuncValue);
					}

					// FreshAll forces the event even when the value did not change, so listeners
					// re-apply every setting in the list.
					if((valueNotEqual && OnClientSettingChanged != null) || (FreshAll && OnClientSettingChanged != null))
					{
						OnClientSettingChanged.Invoke(funcId, oldFuncValue, newFuncValue);
					}
				}

				var msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX, 0);
				msg.stBody.stCSUpdateClientSettingEx.iSettingCnt = settingNodeList.Count;
				for(int i = 0; i < settingNodeList.Count; i++)
				{
					msg.stBody.stCSUpdateClientSettingEx.astSettingNode[i].iFuncID = settingNodeList[i].iFuncID;
					msg.stBody.stCSUpdateClientSettingEx.astSettingNode[i].iFuncValue = settingNodeList[i].iFuncValue;
				}

				Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
			}
		}

		/// <summary>
		/// 发送修改交互功能设置的请求
		/// </summary>
		/// <param name="funcId">ClientFuncType的设置项ID.</param>
		/// <param name="funcValue">Value 0 为关闭; Value 1为打开.</param>
		public void ReqModifySetting (int funcId, int funcValue)
		{
			int oldFuncValue = 0;
			
			if(m_ClientSettingDict.ContainsKey(funcId))
			{
				oldFuncValue = m_ClientSettingDict[funcId];
				if(oldFuncValue == funcValue)
				{
					return;
				}
				else
				{
					m_ClientSettingDict[funcId] = funcValue;
				}
			}
			else
			{
				m_ClientSettingDict.Add(funcId, funcValue);
			}


			var msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_UPDATE_CLIENT_SETTING_EX, 0);
			msg.stBody.stCSUpdateClientSettingEx.iSettingCnt = 1;
			net.ClientSettingNode node = new net.ClientSettingNode();
			// The protocol field is narrowed to ushort, so funcId is expected to fit in that
			// range.
			node.iFuncID = (ushort)funcId;
			node.iFuncValue = funcValue;
			msg.stBody.stCSUpdateClientSettingEx.astSettingNode = new net.ClientSettingNode[]{node};
			
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
			
			if (OnClientSettingChanged != null)
			{
				OnClientSettingChanged.Invoke(funcId, oldFuncValue, funcValue);
			}
		}

		/// <summary>
		/// 收到服务器的功能设置列表
		/// </summary>
		protected void _OnNotifyClientSetting (CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;
			
			var CSNotifyClientSetting = msg.stBody.stCSNotifyClientSettingEx;
	
			// Only the first iSettingCnt entries of the node array are read.
			for(int i = 0; i < CSNotifyClientSetting.iSettingCnt; i++)
			{
				int funcId = CSNotifyClientSetting.astSettingNode[i].iFuncID;
				int newFuncValue = CSNotifyClientSetting.astSettingNode[i].iFuncValue;
				int oldFuncValue = 0;
				
				if(m_ClientSettingDict.ContainsKey(funcId))
				{
					oldFuncValue = m_ClientSettingDict[funcId];
					m_ClientSettingDict[funcId] = newFuncValue;
				}
				else
				{
					m_ClientSettingDict.Add(funcId, newFuncValue);
				}
				
				if(OnClientSettingChanged != null)
				{
					OnClientSettingChanged.Invoke(funcId, oldFuncValue, newFuncValue);
				}
			}
		}
		
		/// <summary>
		/// Passes the server's feedback result byte to FeedBackEvent. Transport errors are dropped
		/// silently.
		/// </summary>
		protected void _OnNotifyFeedBack(CSMsgResult result, net.CSPKG msg)
		{
			if (result != CSMsgResult.NoError)
				return;

			var feedBackMsg = msg.stBody.stCSResFeedback;

			if(FeedBackEvent != null)
			{
				FeedBackEvent.Invoke(feedBackMsg.bResult);
			}
		}

		/// <summary>
		/// Writes account, phone number and feedback text as UTF-8 into the request's fixed byte
		/// fields, and the type as a byte. The server's answer arrives through _OnNotifyFeedBack.
		/// </summary>
		public void ReqSuggestion(Feedback feedBack)
		{
			CSReqFeedback htReq = new CSReqFeedback();
			StringUtility.StringToUTF8Bytes (feedBack.Account, ref htReq.szAccount);
			StringUtility.StringToUTF8Bytes (feedBack.PhoneNo, ref htReq.szPhoneNo);
			StringUtility.StringToUTF8Bytes (feedBack.FeedBack, ref htReq.szFeedback);
			htReq.bFeedbackType = (byte)feedBack.FeedbackType;
			
			var msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_FEEDBACK, 0);
			msg.stBody.stCSReqFeedback = htReq;
			Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
		}

	}
}
