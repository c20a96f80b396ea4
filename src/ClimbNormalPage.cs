/*
 * Holds the widgets of the normal climb-tower page as a serializable plain class that other code
 * fills and clears. Show toggles the page and resets its texts to placeholders. SetCurPWorld then
 * fills the next floor's name, level limit, recommended power, current power and awards from the
 * world after the last cleared one. SetMaxPWorld and SetResetNum fill the best floor and the reset
 * count, and OnDestroy only drops the references.
 */
using System;
using pelnelix;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class ClimbNormalPage
{
    public UnityEngine.UI.Text m_nextLevel;
    public UnityEngine.UI.Text m_levelLimit;
    public UnityEngine.UI.Text m_recPower;
    public UnityEngine.UI.Text m_curPower;
    public UnityEngine.UI.Text m_maxLevel;
    public UnityEngine.UI.Text m_resetNum;
	public GameObject m_pageRoot;
	public ItemListCompUI m_awarddGroup;
	public UnityEngine.UI.Button m_ResetBtn;
	public UnityEngine.UI.Button m_AutoChallengeBtn;
    public UnityEngine.UI.Button m_ChallengeBtn;
	public UnityEngine.UI.Text m_progressCurLevel;
	public UnityEngine.UI.Text m_progressNextLevel;

	/// <summary>
	/// Overwrites the reset count, next level, level limit, recommended power and max level with
	/// placeholders. Call it before the Set methods, or it wipes their values.
	/// </summary>
	public void Show(bool bShow)
	{
		if(null != m_pageRoot)
			m_pageRoot.gameObject.SetActive(bShow);
		
		if (null != m_resetNum)
		{
			m_resetNum.text = "0";
		}
		
		if (null != m_nextLevel)
		{
			m_nextLevel.text = string.Empty;
		}
		
		if (null != m_levelLimit)
		{
			m_levelLimit.text = string.Empty;
		}
		
		if (null != m_recPower)
		{
			m_recPower.text = string.Empty;
		}
		
		if (null != m_maxLevel)
		{
			m_maxLevel.text = "無";
		}
	}

	/// <summary>
	/// Zero or fewer resets greys the reset button's look; its interactable state is not changed
	/// here.
	/// </summary>
	public void SetResetNum(int iResetNum)
    {
        if (null != m_resetNum)
        {
            m_resetNum.text = iResetNum.ToString();
        }
		
		if (null != m_ResetBtn)
		{
			CyteTia.UI_Utl.SetButtonGrey(m_ResetBtn.gameObject, (iResetNum <= 0));
		}
    }

    /// <summary>
    /// Looks up the world that follows the given finished one. If either service or the next row is
    /// missing, nothing on the page changes, and past that check DungeonManager is known to be
    /// non-null.
    /// </summary>
    public void SetCurPWorld(uint uiCurFinishedPWorldID)
    {
		PWorldInfo curPWorldInfo = null;
        PWorldInfo setPWorldInfo = null;
        CyteTia.IDataCenter DataCenterSys = CyteTia.Framework.GameKernel.Get<CyteTia.IDataCenter>(EServiceType.DataCenter);
        CyteTia.IDungeonManager DungeonManager = CyteTia.Framework.GameKernel.Get<CyteTia.DungeonManager>(EServiceType.DungeonManager);
        if (null != DataCenterSys && null != DungeonManager)
        {
			uint uiNextPWorldID = DungeonManager.GetNextPWorldID((byte)CyteTia.enmPWorldType.eDungeonClimbTower, uiCurFinishedPWorldID);
			setPWorldInfo = DataCenterSys.GetTableDataEx<PWorldInfo>(uiNextPWorldID, 0);       
             curPWorldInfo = DataCenterSys.GetTableDataEx<PWorldInfo>(uiCurFinishedPWorldID, 0);
        }
        if (setPWorldInfo == null)
            return;

        string nextLevelName = DungeonManager.GetPWorldInfoStringByID(setPWorldInfo.szPWorldName);
        //name
        if (null != m_nextLevel)
        {
			m_nextLevel.text = nextLevelName;
		}

		if (null != m_progressNextLevel)
		{
			m_progressNextLevel.text = "下一層:" + nextLevelName;
		}

		if (null != m_progressCurLevel)
		{
			// Placeholder for when the finished id has no row.
			string curLevelName = "空";
			if (null != curPWorldInfo)
			{
				curLevelName = DungeonManager.GetPWorldInfoStringByID(curPWorldInfo.szPWorldName);
			}
			m_progressCurLevel.text = curLevelName;
		}

		//level
        if (null != m_levelLimit)
        {
            m_levelLimit.text = setPWorldInfo.LowLevel.ToString();
        }
		
		//power
        if (null != m_recPower)
        {
            m_recPower.text = setPWorldInfo.RecommandPower.ToString();
        }

		//pid
        ItemListCompUI.InitByPWorldID(m_awarddGroup, setPWorldInfo.PWorldID);
		
		//curpower
        if (null != m_curPower)
        {
            CyteTia.IActorManager ActorManagerSys = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager);
            CyteTia.SceneActor MainPlayer = (null != ActorManagerSys) ? ActorManagerSys.GetHero() : null;
            // Current power is the hero's score attribute, or 0 when there is no actor manager or
            // hero.
            int iHeroScore = (null != MainPlayer) ? MainPlayer.Attribute.GetIntAttribute((int)net.ATTRIBUTE_TYPE.ACTOR_ATTRIBUTE_SCORE) : 0;
            m_curPower.text = iHeroScore.ToString();
        }


    }

    /// <summary>
    /// Shows the highest floor's name, or the placeholder when the row or the dungeon manager is
    /// missing.
    /// </summary>
    public void SetMaxPWorld(uint uiHighPWorldID)
    {
        PWorldInfo pWorldInfo = null;
        CyteTia.IDataCenter DataCenterSys = CyteTia.Framework.GameKernel.Get<CyteTia.IDataCenter>(EServiceType.DataCenter);
        if (null != DataCenterSys)
        {
            pWorldInfo = DataCenterSys.GetTableDataEx<PWorldInfo>(uiHighPWorldID, 0);
        }

        if (null != m_maxLevel)
        {
            CyteTia.IDungeonManager DungeonManager = CyteTia.Framework.GameKernel.Get<CyteTia.DungeonManager>(EServiceType.DungeonManager);
            if (null != pWorldInfo && null != DungeonManager)
            {
                m_maxLevel.text = DungeonManager.GetPWorldInfoStringByID(pWorldInfo.szPWorldName);
            }
            else
            {
                m_maxLevel.text = "無";
            }
        }
    }

	/// <summary>
	/// Only drops references; the widgets themselves are not destroyed.
	/// </summary>
	public void OnDestroy()
	{
		m_pageRoot = null;
		m_nextLevel = null;
		m_levelLimit = null;
		m_recPower = null;
		m_curPower = null;
		m_maxLevel = null;
		m_resetNum = null;
		m_awarddGroup = null;
		m_ResetBtn = null;
		m_AutoChallengeBtn = null;
		m_ChallengeBtn = null;
		m_progressCurLevel = null;
		m_progressNextLevel = null;
	}
}
