/*
 * Drives the auto-challenge page of the climb tower screen. It is a serializable set of UI
 * references that a host component fills from server notifications and ticks every frame.
 * AutoChallengeInit resets the finished and in-progress markers and removes every award entry. It
 * then runs RefreshChallenge and sets the highest-floor label. RefreshChallenge switches to the
 * finished state when the stop status is 1, stores the remaining seconds, and rebuilds the
 * progress texts and the award list. The remaining time in m_iLeftTime is shared between that
 * refresh path and ProcessChallengeTime, which counts it down once per accumulated second.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

    [System.Serializable]
    public class ClimbAutoChallengePage
    {
		//最高层，通关进度/总共层数，进度详情，挑战奖励
		//剩余时间：挑战中用于显示挑战剩余时间，挑战完成用于显示挑战结束时间
		//挑战ing，挑战结束
		public GameObject m_pageRoot;
		public GameObject m_awardGroup;
		public ScrollRect m_awardScroll;
		public Text m_maxLevel;
		public Text m_progress;
		public Text m_lefttime;
		public GameObject m_enChallenged;
		public GameObject m_Challenging;
		public Text m_progressCurLevel;
		public Text m_progressNextLevel;

		/// <summary>
		/// Collects frame time between one-second ticks in ProcessChallengeTime; the leftover is
		/// kept, so fractions of a second are not lost.
		/// </summary>
		private float m_fUpdateTimeDelta;
		/// <summary>
		/// Remaining challenge time in seconds, set from the server and decremented locally; at 0
		/// or below the countdown stops.
		/// </summary>
		private int m_iLeftTime=0;

		/// <summary>
		/// Stores the server value and redraws. It does not reset m_fUpdateTimeDelta, so a
		/// part-second already collected still counts toward the next tick.
		/// </summary>
		private void UpdateLeftChallengeTime(int iTime)
        {
			m_iLeftTime = iTime;

			ShowLeftChallengeTime();
		}

		private void ShowLeftChallengeTime()
        {
			if (m_lefttime != null)
			{
				m_lefttime.text = TimeUtility.GetLeftTimeString(m_iLeftTime); 
			}
		}

        /// <summary>
        /// Destroy is deferred to the end of the frame, so each child is detached first and the
        /// loop runs backwards to visit every child while childCount shrinks.
        /// </summary>
        private void ClearAwardItem()
        {
			if (m_awardGroup != null)
			{
				for (int i = m_awardGroup.transform.childCount - 1; i >= 0; i--)
				{
					Transform t = m_awardGroup.transform.GetChild(i);
					if (t != null)
					{
					    t.SetParent(null, false);
					    GameObject.Destroy(t.gameObject);
					}
				}		
			}
		}

		//添加通关奖励
		private void AddAwardItem(uint uiPWorldID,int iClimbLevel)
		{
			// A world ID of 0 stands for no floor and adds nothing.
			if (uiPWorldID==0) return;
			bool isExist = false;
			if (m_awardGroup != null)
			{
				// Looks for an existing entry with the same world ID, so refreshing again with the
				// same data adds each floor only once.
				for (int i = 0; i < m_awardGroup.transform.childCount; i++)
				{
					Transform t = m_awardGroup.transform.GetChild(i);
					if (t != null)
					{
						ClimbTowerAwardCompUI myClimbTowerAwardUI=t.GetComponent<ClimbTowerAwardCompUI>();
						if (myClimbTowerAwardUI != null && myClimbTowerAwardUI.PWorldID==uiPWorldID)
						{
							isExist=true;
							break;
						}
					}
				}		
			}
			if(!isExist)
			{
				// The entry is set up inside the attach callback, which captures iClimbLevel and
				// uiPWorldID; the scroll is then moved back to normalized position zero.
				UI_Utl.AttachPrefabToUIObj(ClimbTowerAwardCompUI.PrefabPath, m_awardGroup, delegate(GameObject obj)
				{
					ClimbTowerAwardCompUI.InitAward(obj,iClimbLevel,uiPWorldID);
					if (m_awardScroll != null)
					{
						m_awardScroll.normalizedPosition=Vector2.zero;
					}
                });
			}
		}

		public void Show(bool bShow)
		{
			if (m_pageRoot != null)
			{
				m_pageRoot.gameObject.SetActive(bShow);
			}
            // Showing the page always starts in the in-progress state; the finished state comes
            // later through SetChallengeFinish(true).
            if (bShow)
            {
                SetChallengeFinish(false);
            }
		}

		public void SetChallengeFinish(bool bFinish)
		{
			if (m_enChallenged != null)
			{
				m_enChallenged.SetActive(bFinish);
			}
			if (m_Challenging != null)
			{
				m_Challenging.SetActive(!bFinish);
			}
			// Finishing sets the remaining time to zero, so the countdown stops and the label
			// shows zero.
			if(bFinish)
			{
				m_iLeftTime=0;
				ShowLeftChallengeTime();
			}
		}

		public void SetMaxPWorld(uint uiPWorldID)
		{
			pelnelix.PWorldInfo kPWorldInfo=null;
			IDataCenter kIDataCenter=Framework.GameKernel.Get<CyteTia.IDataCenter>(EServiceType.DataCenter);
			if(kIDataCenter!=null)
			{
				kPWorldInfo=kIDataCenter.GetTableDataEx<pelnelix.PWorldInfo>(uiPWorldID,0);
			}
			// Fallback label, used when the table row or the data center is missing.
			string strPWorldInfo="無";
			if(kPWorldInfo!=null)
			{
				IDungeonManager kIDungeonManager=Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
				if(kIDungeonManager!=null)
				{
					strPWorldInfo=kIDungeonManager.GetPWorldInfoStringByID(kPWorldInfo.szPWorldName);
				}
			}

			if (m_maxLevel != null)
			{
				m_maxLevel.text=strPWorldInfo;
			}
		}

		public void SetFinishedLevel(net.CSNotifyAutoChallengeClimbTowerInfo stData)
		{
			int iStartPWorldClimbLevel=0;
			int iCurrentPWorldClimbLevel=0;
			int iMaxPWorldClimbLevel=0;
			
			pelnelix.PWorldInfo curPWorldInfo=null;
			pelnelix.PWorldInfo nextPWorldInfo=null;

			IDungeonManager kIDungeonManager=Framework.GameKernel.Get<CyteTia.DungeonManager>(EServiceType.DungeonManager);
			if(stData!=null && kIDungeonManager!=null)
			{
				iStartPWorldClimbLevel=kIDungeonManager.GetClimbTowerLevel(stData.dwStartAutoModeFinishedPWorldID);
				iCurrentPWorldClimbLevel=kIDungeonManager.GetClimbTowerLevel(stData.dwCurPWorldID);
				iMaxPWorldClimbLevel=kIDungeonManager.GetClimbTowerLevel(stData.dwHighPWorldID);
				
				IDataCenter kIDataCenter=Framework.GameKernel.Get<IDataCenter>(EServiceType.DataCenter);	
				if(kIDataCenter!=null)
				{					
					curPWorldInfo=kIDataCenter.GetTableDataEx<pelnelix.PWorldInfo>(stData.dwCurPWorldID,0);

					uint uiNextPWorldID=kIDungeonManager.GetNextPWorldID((int)enmDungeonType.eDungeon_ClimbTower,stData.dwCurPWorldID);
					nextPWorldInfo=kIDataCenter.GetTableDataEx<pelnelix.PWorldInfo>(uiNextPWorldID,0);
				}
			}

			// Example: start level 5 and current level 8 gives 8-5+1 = 4; start level 0 and
			// current level 3 gives 3. The same rule is applied to the maximum.
			int iCurrentLevel=(iStartPWorldClimbLevel==0)? (iCurrentPWorldClimbLevel-iStartPWorldClimbLevel):(iCurrentPWorldClimbLevel-iStartPWorldClimbLevel+1);
			int iMaxLevel=(iStartPWorldClimbLevel==0)?(iMaxPWorldClimbLevel-iStartPWorldClimbLevel):(iMaxPWorldClimbLevel-iStartPWorldClimbLevel+1);
			if (m_progress != null)
			{
				m_progress.text = string.Format("{0}/{1}",iCurrentLevel,iMaxLevel);
			}

			if(m_progressCurLevel != null)
			{
				// Shown when no table row was found for the current floor.
				string strPWorldInfo="空";
				if(curPWorldInfo!=null && kIDungeonManager!=null)
				{
					strPWorldInfo=kIDungeonManager.GetPWorldInfoStringByID(curPWorldInfo.szPWorldName);
				}
				m_progressCurLevel.text=strPWorldInfo;
			}
		
			if(m_progressNextLevel!=null)
			{
				// Stays empty when there is no next-floor row, for example when no next ID exists.
				string strPWorldInfo=string.Empty;
				if(nextPWorldInfo!=null && kIDungeonManager!=null)
				{
					strPWorldInfo="下一層:"+kIDungeonManager.GetPWorldInfoStringByID(nextPWorldInfo.szPWorldName);
				}
				m_progressNextLevel.text=strPWorldInfo;
			}

			// Steps from the start floor toward the current one until GetNextClimbTowerLevel
			// returns 0, adding one award per floor with a tower index that starts at 1.
			if(stData!=null && kIDungeonManager != null)
			{
				uint uiLastPWorld=stData.dwStartAutoModeFinishedPWorldID;
				uint uiRefreshPWorldID=kIDungeonManager.GetNextClimbTowerLevel(uiLastPWorld,stData.dwCurPWorldID);
				int iTowerLevel=1;
				while(uiRefreshPWorldID>0)
				{
					AddAwardItem(uiRefreshPWorldID,iTowerLevel);
					iTowerLevel++;
					uiLastPWorld=uiRefreshPWorldID;
					uiRefreshPWorldID=kIDungeonManager.GetNextClimbTowerLevel(uiLastPWorld,stData.dwCurPWorldID);
				}
			}
		}

		public void RefreshChallenge(net.CSNotifyAutoChallengeClimbTowerInfo stData)
		{
			if(stData==null)
			{
				return;
			}

			// Only a stop status of 1 switches to the finished view; other values leave the
			// markers as they are.
			if (stData.bStopStatus==1) 
			{
				SetChallengeFinish(true);
			}
			// Runs after SetChallengeFinish, so the server's remaining time replaces the zero set
			// there; a nonzero value keeps the countdown running.
			UpdateLeftChallengeTime(stData.iTotalLeftTm);
			SetFinishedLevel(stData);
		}

		public void AutoChallengeInit(net.CSNotifyAutoChallengeClimbTowerInfo stData)
		{
			//refresh all
			SetChallengeFinish(false);
			// The list is cleared before the refresh, so the awards are rebuilt from scratch for
			// the new data.
			ClearAwardItem();
            RefreshChallenge(stData);

            if(stData!=null)
            {
                SetMaxPWorld(stData.dwHighPWorldID);
            }
        }

		/// <summary>
		/// Called every frame by the host. Example: frames of 0.4 s add up to 0.4, 0.8, 1.2, which
		/// gives one tick and leaves 0.2. At most one second is taken off per call, however long
		/// the frame.
		/// </summary>
		public void ProcessChallengeTime()
		{
            if (m_iLeftTime > 0)
            {
				m_fUpdateTimeDelta += Time.deltaTime;
				if (m_fUpdateTimeDelta >= 1.0f)
				{
					m_fUpdateTimeDelta -= 1.0f;
					m_iLeftTime -= 1;

					ShowLeftChallengeTime();
				}
			}
		}

        /// <summary>
        /// Only drops the references; the scene objects themselves are not destroyed.
        /// </summary>
        public void OnDestroy()
        {
            m_pageRoot = null;
            m_awardGroup = null;
            m_awardScroll = null;
            m_maxLevel = null;
            m_progress = null;
            m_lefttime = null;
            m_enChallenged = null;
            m_Challenging = null;
            m_progressCurLevel = null;
            m_progressNextLevel = null;
        }
    }
