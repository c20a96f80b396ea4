/*
 * Drives a Unity panel that lists the family buildings, shows details for one selected building,
 * and lets the family master ask for an upgrade or a downgrade. Building types are 1-based, and
 * slot i of m_Buildings shows type i+1. Start hooks the building manager's upgrade and manor-state
 * events and the dungeon-enter callback, draws every slot, then selects type 1; OnDestroy unhooks
 * them. The buttons only send requests to the building manager, and the displayed level changes
 * when the manager raises its upgrade event. Downgrades first pass through an OK/cancel message
 * box, whose callback sends the request for whichever type is selected at that moment.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using CyteTia;
using net;
using bralevan;
using pelnelix;
public class FamilyBuildingUI : MonoBehaviour
{
    public Text m_kBuildingName;
    public Text m_kBuildingLevel;
    public Text m_kBuildingDailyCost;
    public Text m_kBuildingCurLevelDesc;
    public Text m_kBuildingNextLevelDesc;
    public Text m_kBuildingLevelUpCost;
    public Button m_kBtnLevelUp;
    public Button m_kBtnLevelDown;
    public Text m_kFamilyManorBtnText;
    public BuildingData[] m_Buildings;
    public GameObject m_LevelUpEffect1;
    public GameObject m_LevelUpEffect2;
	/// <summary>
	/// The building that the level-up button, the level-down button and the confirm callback act
	/// on. Only OnBtnClickBuilding sets it, and it stays 0 until Start selects type 1.
	/// </summary>
	private int m_iCurSelectBuildingType;
	/// <summary>
	/// Computed once in Start and not refreshed afterwards. It decides whether the upgrade cost,
	/// the upgrade button and the downgrade button can appear at all.
	/// </summary>
	private bool m_bHeroIsFamilyMaster;
    /// <summary>
    /// Entry i is the game text ID for building type i+1, so the table's length bounds the types
    /// that GetBuildingNameByType can name.
    /// </summary>
    private static int[] ms_BuildingNameIDs = 
	{
		300062,
		300063,
		300064,
		300065
	};
    void Start()
    {
        IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
		FamilyBuildingMgr buildingMgr;
		int iState;
        if (familySys != null)
        {
            buildingMgr = familySys.GetFamilyBuildingMgr();
            if (buildingMgr != null)
            {
				// Removing the handler before adding it keeps exactly one subscription, even if
				// this handler was already registered on the manager.
				buildingMgr.OnFamilyBuildingUpgrade -= OnFamilyBuildingUpgradeHandler;
                buildingMgr.OnFamilyBuildingUpgrade += OnFamilyBuildingUpgradeHandler;
                buildingMgr.OnFamilyManorStateChage -= OnFamilyManorStateChageHandler;
                buildingMgr.OnFamilyManorStateChage += OnFamilyManorStateChageHandler;
                iState = buildingMgr.GetFamilyManorState();
                // The handler is called directly with the current state so the manor button label
                // is correct now, without waiting for the next state-change event.
                OnFamilyManorStateChageHandler(iState);
            }

            // This flag must be set before the selection at the end of Start, because
            // UpdateBuildingLevelUpInfo reads it to decide which controls to show.
            if (familySys.IfHasFamily() && familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
            {
                m_bHeroIsFamilyMaster = true;
            }
            else
            {
                m_bHeroIsFamilyMaster = false;
            }
        }

        IDungeonManager dungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
        if (dungeonManager != null)
        {
            dungeonManager.OnDungeonEnterCallBack -= OnEnterDungeon;
            dungeonManager.OnDungeonEnterCallBack += OnEnterDungeon;
        }

		// Each slot is drawn from the manager's current level. For example, with four slots, types
		// 1 to 4 are queried in turn.
		for (int i = 0; i < m_Buildings.Length; i++) 
		{
			int iBuildingType = i + 1;
			int iLevel = GetBuildingLevelByType(iBuildingType);
			UpdateBuildingShowInfo(iBuildingType, iLevel);
		}

		// Selecting type 1 also stores it as the current selection, which the level buttons rely
		// on.
		OnBtnClickBuilding(1);
    }

    void OnDestroy()
    {
		FamilyBuildingMgr buildingMgr = GameKernel.Get<IFamilySys>(EServiceType.FamilySys) == null ? null : GameKernel.Get<IFamilySys>(EServiceType.FamilySys).GetFamilyBuildingMgr();
		if (buildingMgr != null) 
		{
			buildingMgr.OnFamilyBuildingUpgrade -= OnFamilyBuildingUpgradeHandler;
			buildingMgr.OnFamilyManorStateChage -= OnFamilyManorStateChageHandler;
		}

		IDungeonManager dungeonManager = GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
		if (dungeonManager != null) 
		{
			dungeonManager.OnDungeonEnterCallBack -= OnEnterDungeon;
		}

		m_kBuildingName = null;
		m_kBuildingLevel = null;
		m_kBuildingDailyCost = null;
		m_kBuildingCurLevelDesc = null;
		m_kBuildingNextLevelDesc = null;
		m_kBuildingLevelUpCost = null;
		m_kBtnLevelUp = null;
		m_kFamilyManorBtnText = null;
		if (m_Buildings != null) 
		{
			for (int i = 0; i < m_Buildings.Length; i++) 
			{
				if (m_Buildings[i] != null) 
				{
					// Each non-null BuildingData gets its own OnDestroy call before its slot is
					// cleared.
					m_Buildings[i].OnDestroy();
					m_Buildings[i] = null;
				}
			}

			m_Buildings = null;
		}

		m_LevelUpEffect1 = null;
		m_LevelUpEffect2 = null;
    }

	/// <summary>
	/// Maps a 1-based type to its localized name. For example, type 3 reads ms_BuildingNameIDs[2].
	/// It returns an empty string when the type is out of range or the text manager is missing.
	/// </summary>
	public static string GetBuildingNameByType(int iBuildingType)
	{
		if (iBuildingType > 0 && iBuildingType <= ms_BuildingNameIDs.Length) 
		{
			IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
			if (gameTextMgr != null) 
			{
				int iTextID = ms_BuildingNameIDs[iBuildingType - 1];
				string strBuildingName = gameTextMgr.GetGameText((ENMGameTextID)iTextID);
				return strBuildingName;
			}
		}

		return string.Empty;
	}

    public static void OpenDlg()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.ReqLoadUI(UIID.UIID_FamilyBuilding_UI);
        }
    }
    public static void CloseDlg()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_FamilyBuilding_UI, false);
        }
    }

	/// <summary>
	/// Returns 0 when the family service or its building manager is unavailable, so callers draw
	/// the building as level 0.
	/// </summary>
	private int GetBuildingLevelByType(int iBuildingType)
	{
		int iLevel = 0;
		FamilyBuildingMgr buildingMgr = GameKernel.Get<IFamilySys>(EServiceType.FamilySys) == null ? null : GameKernel.Get<IFamilySys>(EServiceType.FamilySys).GetFamilyBuildingMgr();
		if (buildingMgr != null) 
		{
			iLevel = buildingMgr.GetFamilyBuildingLevel(iBuildingType);
		}

		return iLevel;
	} 

	/// <summary>
	/// Fills the detail pane for one building. A null config for the current level hides the daily
	/// cost and the description. A null config for the next level is treated as the maximum level:
	/// a fixed text replaces the next-level description, and the upgrade cost and the upgrade
	/// button are hidden.
	/// </summary>
	private void UpdateBuildingLevelUpInfo(int iBuildingType, int iLevel)
	{
		string strBuildingName = FamilyBuildingUI.GetBuildingNameByType(iBuildingType);
		if (m_kBuildingName != null) 
		{
            m_kBuildingName.text = strBuildingName;
		}

        if (m_kBuildingLevel != null)
        {
            m_kBuildingLevel.text = iLevel.ToString();
        }

		// The name and level labels are set before this check, so they still update when the
		// manager is missing, while every other control keeps its previous state.
		FamilyBuildingMgr buildingMgr = GameKernel.Get<IFamilySys>(EServiceType.FamilySys) == null ? null : GameKernel.Get<IFamilySys>(EServiceType.FamilySys).GetFamilyBuildingMgr();
        if (buildingMgr == null) 
		{
			return;
		}

		FamilyBuildingConfData curBuildingConfData = buildingMgr.GetFamilyBuildingConfData(iBuildingType, iLevel);
        if (curBuildingConfData != null)
        {
            if (m_kBuildingDailyCost != null)
            {
                m_kBuildingDailyCost.gameObject.SetActive(true);
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTextMgr != null)
                {
                    // Slot 1 must be filled before GetGameText, because the daily-cost template is
                    // expanded with the custom data that is set at that moment.
                    gameTextMgr.SetCustomStringData(1, TextUtility.GetFamilyFundString(curBuildingConfData.dailyCost));
                    string strBuildingDailyCost = string.Empty;
                    if (gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUILDING_DAILY_COST, out strBuildingDailyCost))
                    {
                        m_kBuildingDailyCost.text = strBuildingDailyCost;
                    }
                }
            }

            if (m_kBuildingCurLevelDesc != null)
            {
                m_kBuildingCurLevelDesc.gameObject.SetActive(true);
                m_kBuildingCurLevelDesc.text = buildingMgr.GetFamilyBuindingDesc(curBuildingConfData);
            }
        }
        else
        {
            if (m_kBuildingDailyCost != null)
            {
                m_kBuildingDailyCost.gameObject.SetActive(false);
            }

            if (m_kBuildingCurLevelDesc != null)
            {
                m_kBuildingCurLevelDesc.gameObject.SetActive(false);
            }
        }

		FamilyBuildingConfData nextBuildingConfData = buildingMgr.GetFamilyBuildingConfData(iBuildingType, iLevel + 1);
        if (nextBuildingConfData != null)
        {
            if (m_kBuildingNextLevelDesc != null)
            {
                m_kBuildingNextLevelDesc.gameObject.SetActive(true);
				m_kBuildingNextLevelDesc.text = buildingMgr.GetFamilyBuindingDesc(nextBuildingConfData);
            }

            if (m_kBuildingLevelUpCost != null)
            {
                // Non-masters never see the cost label, so its text is only refreshed when it is
                // going to be shown.
                m_kBuildingLevelUpCost.gameObject.SetActive(m_bHeroIsFamilyMaster);
                if (m_bHeroIsFamilyMaster)
                {
                    IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (gameTextMgr != null && curBuildingConfData != null)
                    {
                        // The upgrade price comes from the current level's UpgradeCost, not from
                        // the next level's entry.
                        gameTextMgr.SetCustomStringData(1, TextUtility.GetFamilyFundString(curBuildingConfData.UpgradeCost));
                        string strBuildingUpgradeCost = string.Empty;
                        if (gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUILDING_UPGRADE_COST, out strBuildingUpgradeCost))
                        {
                            m_kBuildingLevelUpCost.text = strBuildingUpgradeCost;
                        }
                    }
                }
            }

            if (m_kBtnLevelUp != null)
            {
                m_kBtnLevelUp.gameObject.SetActive(m_bHeroIsFamilyMaster);
                if (m_bHeroIsFamilyMaster)
                {
                    Text btnText = m_kBtnLevelUp.GetComponentInChildren<Text>();
                    if (btnText != null)
                    {
                        btnText.text = "升級" + strBuildingName;
                    }
                }
            }
        }
        else
        {
            if (m_kBuildingNextLevelDesc != null)
            {
                m_kBuildingNextLevelDesc.gameObject.SetActive(true);
                m_kBuildingNextLevelDesc.text = "已達到目前最高級別";
            }

            if (m_kBuildingLevelUpCost != null)
            {
                m_kBuildingLevelUpCost.gameObject.SetActive(false);
            }

            if (m_kBtnLevelUp != null)
            {
                m_kBtnLevelUp.gameObject.SetActive(false);
            }
        }

        // Downgrade is offered only to the master, and only when the manager's flag allows it.
        // Type 1 must stay at level 1 or above, so it needs a level above 1, while the other types
        // need a level of 1 or more. For example, type 1 at level 1 hides the button, and type 2
        // at level 1 shows it.
        if (m_bHeroIsFamilyMaster)
        {
            bool bCanDegrad = false;
            if (buildingMgr.bCanDegradeBuilding)
            {
                if (iBuildingType == 1)
                {
                    if (iLevel > 1)
                    {
                        bCanDegrad = true;
                    }
                }
                else
                {
                    if (iLevel >= 1)
                    {
                        bCanDegrad = true;
                    }
                }
            }

            if (m_kBtnLevelDown != null)
            {
                m_kBtnLevelDown.gameObject.SetActive(bCanDegrad);
                if (bCanDegrad)
                {
                    Text btnText = m_kBtnLevelDown.GetComponentInChildren<Text>();
                    if (btnText != null)
                    {
                        btnText.text = strBuildingName + "降級";
                    }
                }
            }
        }
        else
        {
            if (m_kBtnLevelDown != null)
            {
                m_kBtnLevelDown.gameObject.SetActive(false);
            }
        }
	}

	/// <summary>
	/// Updates one slot's level and max-level marker. The building counts as maxed when no config
	/// exists for iLevel+1. An out-of-range type or an empty slot is ignored. If the manager is
	/// missing, bMaxLevel stays false.
	/// </summary>
	private void UpdateBuildingShowInfo(int iBuildingType, int iLevel)
	{
		int iIndex = iBuildingType - 1;
		if (iIndex >= 0 && iIndex < m_Buildings.Length) 
		{
			BuildingData buildingData = m_Buildings[iIndex];
			if (buildingData != null) 
			{
				bool bMaxLevel = false;
                FamilyBuildingMgr buildingMgr = GameKernel.Get<IFamilySys>(EServiceType.FamilySys) == null ? null : GameKernel.Get<IFamilySys>(EServiceType.FamilySys).GetFamilyBuildingMgr();
				if (buildingMgr != null)
				{
					FamilyBuildingConfData nextBuildingConfData = buildingMgr.GetFamilyBuildingConfData(iBuildingType, iLevel + 1);
					if (nextBuildingConfData == null) 
					{
						bMaxLevel = true;
					}
				}

				buildingData.SetLevel(iLevel, bMaxLevel);
			}
		}
	}

	/// <summary>
	/// The level is re-read from the manager instead of passed in, so both the slot and the detail
	/// pane show the same value.
	/// </summary>
	private void SelectBuilding(int iBuildingType)
	{
		int iLevel = GetBuildingLevelByType(iBuildingType);
		UpdateBuildingShowInfo(iBuildingType,iLevel);
		UpdateBuildingLevelUpInfo(iBuildingType, iLevel);
	}

    /// <summary>
    /// For the selected building, the whole view is redrawn from the manager's level. For any other
    /// building, only its slot is updated, using the level carried by the event.
    /// </summary>
    private void OnFamilyBuildingUpgradeHandler(int iBuildingType, int iLevel)
    {
		if (iBuildingType == m_iCurSelectBuildingType) 
		{
			SelectBuilding(iBuildingType);
		} 
		else 
		{
			UpdateBuildingShowInfo(iBuildingType, iLevel);
		}

        if (m_LevelUpEffect1 != null)
        {
            // Turning the effect off and then on re-enables it even if it was already active, so
            // components that start on enable run again for each upgrade.
            m_LevelUpEffect1.SetActive(false);
            m_LevelUpEffect1.SetActive(true);
        }

        if (m_LevelUpEffect2 != null)
        {
            m_LevelUpEffect2.SetActive(false);
            m_LevelUpEffect2.SetActive(true);
        }
    }

    /// <summary>
    /// States 0, 1 and 2 each select a fixed label. Any other value leaves the previous text in
    /// place.
    /// </summary>
    private void OnFamilyManorStateChageHandler(int iState)
    {
        if (m_kFamilyManorBtnText == null)
        {
            return;
        }

        switch (iState)
        {
            case 0:
                m_kFamilyManorBtnText.text = "獲得莊園";
                break;
            case 1:
                m_kFamilyManorBtnText.text = "進入莊園";
                break;
            case 2:
                m_kFamilyManorBtnText.text = "解凍莊園";
                break;
        }
    }

    private void OnEnterDungeon()
    {
        // The manager is looked up through the concrete DungeonManager type. The panel closes only
        // when the entered world's PWorldMapType is 4, and any other map type leaves it open.
        IDungeonManager dungeonManager = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
        PWorldInfo worldInfo = dungeonManager == null ? null : dungeonManager.GetDungeonData();
        if (worldInfo != null && worldInfo.PWorldMapType == 4)
        {
            CloseDlg();
        }
    }

    public void OnBtnCloseDlg()
    {
        CloseDlg();
    }

	/// <summary>
	/// Public so UI buttons can pass their building type. The stored selection drives every later
	/// level-up and level-down action.
	/// </summary>
	public void OnBtnClickBuilding(int iBuildingType)
	{
		m_iCurSelectBuildingType = iBuildingType;
		SelectBuilding(iBuildingType);
	}

	/// <summary>
	/// Only sends the request. The panel changes when the manager raises OnFamilyBuildingUpgrade.
	/// </summary>
	public void OnBtnBuildingLevelUp()
	{
		IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
		if (familySys == null) 
		{
			return;
		}

		FamilyBuildingMgr buildingMgr = familySys.GetFamilyBuildingMgr();
		if (buildingMgr == null) 
		{
			return;
		}

		buildingMgr.OnReqUpgradeFamilyBuilding(m_iCurSelectBuildingType);
	}

	/// <summary>
	/// Builds the downgrade prompt. iLeastLevel comes from Param[0] of the config one level below
	/// the current one, and the fund refund comes from the current level's DegradeRetrun; a missing
	/// config gives 0 for either value.
	/// </summary>
	public void OnBtnBuildingLevelDown()
	{
		IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
		if (familySys == null) 
		{
			return;
		}

		FamilyBuildingMgr buildingMgr = familySys.GetFamilyBuildingMgr();
		if (buildingMgr == null) 
		{
			return;
		}

		int iCurLevel = buildingMgr.GetFamilyBuildingLevel(m_iCurSelectBuildingType);
		FamilyBuildingConfData curBuildingConfData = buildingMgr.GetFamilyBuildingConfData(m_iCurSelectBuildingType, iCurLevel - 1);
		int iLeastLevel = curBuildingConfData == null ? 0 : curBuildingConfData.Param[0];
		FamilyBuildingConfData nextBuildingConfData = buildingMgr.GetFamilyBuildingConfData(m_iCurSelectBuildingType, iCurLevel);
		int iFamilyFundReturn = nextBuildingConfData == null ? 0 : nextBuildingConfData.DegradeRetrun;
		// For type 1, the blocking checks run in order: the member count must not exceed
		// iLeastLevel, and then types 2, 3 and 4 must each be below type 1's current level. The
		// first check that fails shows its text and opens no dialog. For example, type 1 at level
		// 3 with Param[0]=20 and 25 members is blocked by the first check. With 15 members and
		// type 2 at level 3, it is blocked by the second.
		if (m_iCurSelectBuildingType == 1)
		{
			int iCurrentFamilyMemberCount = familySys.totalMemberNum;
			bool bCanDegrad = false;
			ENMGameTextID enTextID = ENMGameTextID.TEXTID_DEGRADE_JUYITING_CONFIRM;
			if (iCurrentFamilyMemberCount > iLeastLevel)
			{
				enTextID = ENMGameTextID.TEXTID_DEGRADE_FAMILYBUILDING_JUYITING;
			} 
			else if (buildingMgr.GetFamilyBuildingLevel(2) >= iCurLevel)
			{
				enTextID = ENMGameTextID.TEXTID_DEGRADE_FAMILYBUILDING_YANGWUTANG;
			}
			else if (buildingMgr.GetFamilyBuildingLevel(3) >= iCurLevel)
			{
				enTextID = ENMGameTextID.TEXTID_DEGRADE_FAMILYBUILDING_NONGTIAN;
			}
			else if (buildingMgr.GetFamilyBuildingLevel(4) >= iCurLevel)
			{
				enTextID = ENMGameTextID.TEXTID_DEGRADE_FAMILYBUILDING_MUCHANG;
			}
			else 
			{
				bCanDegrad = true;
			}

			if (bCanDegrad) 
			{
				IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
				if (uiSys != null) 
				{
					IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
					if (gameTextMgr != null) 
					{
						// Both custom slots are filled before NotifyMessage so the confirm text
						// can show the member limit and the refund.
						gameTextMgr.SetCustomStringData(1, iLeastLevel.ToString());
						gameTextMgr.SetCustomStringData(2, TextUtility.GetFamilyFundString(iFamilyFundReturn));
					}
					
					uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, enTextID, true, OnBuildingLevelDownConfirm_MessageboxCallBack);
				}
			} 
			else
			{
				IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				if (gameTextMgr != null) 
				{
					gameTextMgr.ShowGameText(enTextID);
				}
			}
		}
		else 
		{
			// A type outside 2 to 4 keeps TEXTID_INVALID, but the box is still shown with that ID.
			ENMGameTextID textID = ENMGameTextID.TEXTID_INVALID;
			switch (m_iCurSelectBuildingType)
			{
			case 2:
				textID = ENMGameTextID.TEXTID_DEGRADE_YANGWUTANG_CONFIRM;
				break;
			case 3:
				textID = ENMGameTextID.TEXTID_DEGRADE_NONGTIAN_CONFIRM;
				break;
			case 4:
				textID = ENMGameTextID.TEXTID_DEGRADE_MUCHANG_CONFIRM;
				break;
			}

			IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
			if (uiSys != null) 
			{
				IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				if (gameTextMgr != null) 
				{
					gameTextMgr.SetCustomStringData(1, TextUtility.GetFamilyFundString(iFamilyFundReturn));
				}
				
				uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, textID, true, OnBuildingLevelDownConfirm_MessageboxCallBack);
			}
		}
	}

	/// <summary>
	/// The degrade request targets m_iCurSelectBuildingType as it is when the player confirms,
	/// which may differ from the type that was selected when the box opened.
	/// </summary>
	private void OnBuildingLevelDownConfirm_MessageboxCallBack(object para)
	{
		IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
		if (familySys == null) 
		{
			return;
		}

		FamilyBuildingMgr buildingMgr = familySys.GetFamilyBuildingMgr();
		if (buildingMgr == null) 
		{
			return;
		}

		buildingMgr.OnReqDegradeFamilyBuilding(m_iCurSelectBuildingType);
	}

    /// <summary>
    /// Which manor action happens depends on the manager's own state, the same state that chooses
    /// this button's label.
    /// </summary>
    public void OnClickFamilyManorBtn()
    {
        IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        if (familySys == null)
        {
            return;
        }

        FamilyBuildingMgr buildingMgr = familySys.GetFamilyBuildingMgr();
        if (buildingMgr == null)
        {
            return;
        }

        buildingMgr.HanderEnterFamilyManorByState();
    }
}
