/*
 * Tracks the client's beginner sign-in reward state. It listens on the game server connection for
 * an info notification and for an award response. It keeps a copy of the latest info and a count
 * of awards claimed since that info arrived. After each message it raises RewardUpdateAction and
 * then the red-point event. Initialize registers both handlers and UnInitialize removes them.
 * ReqNextReward only sends a claim for the next day; the index moves only when the award response
 * arrives.
 */
using System;
using UnityEngine;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    	//新手奖励系统
	public class LoginRewardSys : Singleton<LoginRewardSys>, IInitializeable,ILoginRewardSys
	{
		protected eServiceState		m_eServiceState;

        public event Action RewardUpdateAction;

        /// <summary>
        /// 新手登陆奖励信息更新红点
        /// </summary>
        public event Action<bool> LoginRewardRedPointAction;

        // Beginner login reward data
        private CSNotifyBeginnerSigninInfo _beginnerSigninInfo = null;
        /// <summary>
        /// Position in astTodayAward of the next award to claim. Each info notification resets it
        /// to 0, and each successful award response raises it by one.
        /// </summary>
        private int _currentRewardIndex = 0;

        public CSNotifyBeginnerSigninInfo beginnerSigninInfo
        {
            get { return _beginnerSigninInfo; }
        }

        public int currentRewardIndex
        {
            get { return _currentRewardIndex; }
        } 

        /// <summary>
        /// 新手登陆功能开启等级
        /// </summary>
        public uint uiServiceLevel { get; set; }

		#region Implement IInitializeable

		public void	Initialize()
		{
			m_eServiceState = eServiceState.Initializing;
			RegisterNetworkHandler();
            m_eServiceState = eServiceState.Initialized;
		}

		public void	UnInitialize()
		{
			UnRegisterNetworkHandler();
            m_eServiceState = eServiceState.Shutdown;
		}

		public eServiceState GetServiceState()
		{
			return m_eServiceState;
		}

		#endregion

		#region Network handlers

		void RegisterNetworkHandler()
		{
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BEGINNER_SIGNIN_INFO, OnNotifyBeginnerSigninInfo, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_BEGINNER_SIGNIN_AWARD, OnResBeginnerSignInAward, eYlmConnectorType.GameSvr);
		}

		void UnRegisterNetworkHandler()
		{
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BEGINNER_SIGNIN_INFO, OnNotifyBeginnerSigninInfo, eYlmConnectorType.GameSvr);
			Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_BEGINNER_SIGNIN_AWARD, OnResBeginnerSignInAward, eYlmConnectorType.GameSvr);
		}

		void OnNotifyBeginnerSigninInfo(CSMsgResult result, CSPKG msg)
		{
			if (result != CSMsgResult.NoError || msg == null)
			{
				return;
			}

			// A fresh notification restarts counting, so the index refers into the newly cloned
			// list.
			_currentRewardIndex = 0;
			_beginnerSigninInfo = SysUtl.Clone(ref msg.stBody.stCSNotifyBeginnerSigninInfo, CSNotifyBeginnerSigninInfo.CURRVERSION);
			if (RewardUpdateAction != null)
			{
				RewardUpdateAction();
			}

			UpdateRedPoint();
		}

		void OnResBeginnerSignInAward(CSMsgResult result, CSPKG msg)
		{
			if (result != CSMsgResult.NoError || msg == null)
			{
				return;
			}

			// Counts one claimed award. With iTodayAwardCnt 3, three responses move the index from
			// 0 to 3, and HasRedPoint then turns false.
			_currentRewardIndex++;
			if (RewardUpdateAction != null)
			{
				RewardUpdateAction();
			}

			UpdateRedPoint();
		}

		private void UpdateRedPoint()
		{
			if(LoginRewardRedPointAction != null)
			{
				var hasRedpoint = HasRedPoint();
				if(hasRedpoint)
				{
					LoginRewardRedPointAction(true);
				}
				else
				{
					LoginRewardRedPointAction(false);
				}
			}
		}

		public bool HasRedPoint()
		{
			// False before the first notification arrives, and false once the index reaches
			// iTodayAwardCnt.
			return _beginnerSigninInfo != null && _currentRewardIndex < _beginnerSigninInfo.iTodayAwardCnt;
		}

		/// <summary>
		/// Returns false without sending when no info is held or all of today's awards are counted
		/// as claimed. A second call before the response arrives sends the same day again, because
		/// the index has not moved yet.
		/// </summary>
		public bool ReqNextReward()
		{
			if (_beginnerSigninInfo != null && _currentRewardIndex < _beginnerSigninInfo.iTodayAwardCnt)
			{
				var package = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_BEGINNER_SIGNIN_AWARD, 0u);
				package.stBody.stCSReqBeginnerSigninAward.iDay = _beginnerSigninInfo.astTodayAward[_currentRewardIndex].iDay;
				NetworkSys.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
				return true;
			}
			return false;
		}
		#endregion
    }
}
