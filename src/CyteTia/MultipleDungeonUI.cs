/*
 * Shows a multiple-player dungeon's details and sends its buttons to team, enter and close
 * actions. OpenUI asks the UI system to load the panel and passes the dungeon ID as the callback
 * parameter. OnMultipleUILoadOK stores that ID in m_DungeonID and calls RefreshData, which fills
 * the labels from the dungeon's PWorldInfo table row. The remaining-count label reads m_LeftCount,
 * and only SetRreshLeftCounts changes that field. The two team buttons load the team panel, and
 * OnTeamMainUUILoadOK then switches that panel to the matching tab.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class MultipleDungeonUI : MonoBehaviour
    {
        public Image m_DungeonBGImage;
        public Text m_Title;
        public Text m_DungeonDescription;
        public Text m_SupportPowerText;
        public Text m_LeftCountText;
        public RectTransform m_DropScroll;
      
        /// <summary>
        /// Set by OnMultipleUILoadOK before RefreshData runs. Every table lookup and EnterDungeon
        /// call in this class uses it as the key.
        /// </summary>
        public uint m_DungeonID = 0;
    
        /// <summary>
        /// Number of challenges left, shown before the slash in the count label. It stays 0 until
        /// SetRreshLeftCounts is called, so RefreshData on first load shows 0 before the limit.
        /// </summary>
        private int m_LeftCount;
        private IDungeonManager m_dungeonMgr;

        enum eFindTeamType
        {
            FindTeam,
            FindTeamMember
        }
        /// <summary>
        /// Caches the dungeon manager once. RefreshData and EnterMultiDungeon read this copy, while
        /// the button handlers fetch the manager again each time.
        /// </summary>
        void Awake()
        {
            m_dungeonMgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
        }
        void OnDestroy()
        {
            m_DungeonBGImage = null;
            m_Title = null;
            m_DungeonDescription = null;
            m_SupportPowerText = null;
            m_LeftCountText = null;
            m_DropScroll = null;
            m_dungeonMgr = null;
        }
        /// <summary>
        /// Load callback for OpenUI. para holds the boxed int dungeon ID, which is unboxed as int
        /// before the cast to uint, so a boxed value of another type would throw. A null GameObject
        /// or a missing component leaves nothing refreshed.
        /// </summary>
        static void OnMultipleUILoadOK(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            int dungeonId = (int)para;

            MultipleDungeonUI multipleDungeonUI = go.GetComponent<MultipleDungeonUI>();
            if (multipleDungeonUI != null)
            {
               multipleDungeonUI.m_DungeonID = (uint)dungeonId;
               multipleDungeonUI.RefreshData();
            }
        }

        public static void OpenUI(int iDungeonID)
        {
            IUISys _UIManager = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (_UIManager != null)
            {
                // Loading goes through the UI system, and the panel is set up only when
                // OnMultipleUILoadOK fires.
                _UIManager.ReqLoadUI(CyteTia.UIID.UIID_Multiple_Dungeon_UI, OnMultipleUILoadOK, iDungeonID);
            }
        }

        public void OnClose()
        {
            IUISys _UIManager = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (_UIManager != null)
            {
                _UIManager.DestroyUI(CyteTia.UIID.UIID_Multiple_Dungeon_UI);
            }
        }

        /// <summary>
        /// Both find-team handlers load the same team panel. They differ only in the enum value
        /// they pass on to OnTeamMainUUILoadOK.
        /// </summary>
        public void OnClickFindTeammembers()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(CyteTia.UIID.UIID_TeamMainUI, OnTeamMainUUILoadOK, eFindTeamType.FindTeamMember);
            }
        }

        public void OnClickFindTeam()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(CyteTia.UIID.UIID_TeamMainUI, OnTeamMainUUILoadOK, eFindTeamType.FindTeam);
            }
        }

        public void OnClickEnterDungeon()
        {
            IDungeonManager dungeonMgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);

            if (dungeonMgr != null)
            {
                // This path checks nothing about team leadership, unlike EnterMultiDungeon.
                dungeonMgr.EnterDungeon(m_DungeonID,false);
            }
        }

        void OnTeamMainUUILoadOK(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }

            TeamMainUI teamMainUI = go.GetComponent<TeamMainUI>();
            if (teamMainUI != null)
            {
                // The load parameter is a boxed eFindTeamType. Unboxing it as int works because
                // int is the enum's underlying type.
                eFindTeamType findTeamType = (eFindTeamType)(int)para;
                switch (findTeamType)
                {
                    case eFindTeamType.FindTeam:
                        {
                            if (teamMainUI.FindTeamToggle != null)
                            {
                                // Clearing the toggle first turns the following set to true into a
                                // real change. Unity's Toggle then raises onValueChanged even when
                                // that tab was already on.
                                teamMainUI.FindTeamToggle.isOn = false;
                                teamMainUI.FindTeamToggle.isOn = true;
                            }
                        }
                        break;
                    case eFindTeamType.FindTeamMember:
                        {
                            if (teamMainUI.AroundTeamToggle != null)
                            {
                                teamMainUI.AroundTeamToggle.isOn = false;
                                teamMainUI.AroundTeamToggle.isOn = true;
                            }
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// For a row whose map type is eDungeon_Multiple, this enters only when the hero is flagged
        /// leader in the team list or the list is empty. A null list leaves bIsChief false, and a
        /// non-leader gets an OK message instead of entering. Other map types enter directly. A
        /// missing manager or table row returns with no action.
        /// </summary>
        void EnterMultiDungeon(uint dungeonID)
        {
            if (m_dungeonMgr == null)
            {
                return;
            }

            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            pelnelix.PWorldInfo pworldInfo = (dataCenter == null) ? null : dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(dungeonID, 0);

            if (pworldInfo == null)
            {
                return;
            }
            if (pworldInfo.PWorldMapType == (int)enmDungeonType.eDungeon_Multiple)
            {
                ITeamSys teamSys = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
                List<net.TeamMemberInfo> teamMemberList = (teamSys == null) ? null : teamSys.GetMyTeam();
                IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                PlayerActor pActor = (actorMgr == null) ? null : actorMgr.GetHeroPlayer();
                bool bIsChief = false;

                if(teamMemberList != null)
                {
                    if(teamMemberList.Count > 0 && pActor != null)
                    {
                        ulong uid = pActor.Attribute.GetUlongAttribute((int)net.EnmAttrDef.ATTR_ID);
                        for(int i = 0; i < teamMemberList.Count; ++ i)
                        {
                            if(uid == teamMemberList[i].ullRoleID && teamMemberList[i].bMemberFlag == (sbyte)net.EnmTeamMemberFlag.ENM_TEAM_MEMBER_FLAG_LEADER)
                            {
                                bIsChief = true;
                                break;
                            }
                        }
                    }
                    else if(teamMemberList.Count == 0)
                    {
                        // An empty member list counts as leader, so a player with no team goes
                        // straight in.
                        bIsChief = true;
                    }
                }

                if(bIsChief)
                {
                    m_dungeonMgr.EnterDungeon(dungeonID, false);
                }
                else
                {
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.NotifyMessage(ENMMessageBoxType.OK, "你不是隊長，不能進行此操作", true);
                    }
                }
            }
            else
            {
                m_dungeonMgr.EnterDungeon(dungeonID, false);
            }
        }

        public void RefreshData()
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            pelnelix.PWorldInfo pworldInfo = dataCenter.GetTableDataEx<pelnelix.PWorldInfo>(m_DungeonID, 0);
            if (pworldInfo != null)
            {
                if (m_LeftCountText != null)
                {
                    // Example: m_LeftCount 2 and LimitDungeonCount 5 give "2/5".
                    m_LeftCountText.text = m_LeftCount.ToString() + "/" + pworldInfo.LimitDungeonCount;
                }
                if (m_SupportPowerText != null)
                {
                    m_SupportPowerText.text = pworldInfo.RecommandPower.ToString();
                }
                if (m_Title != null)
                {
                    // szPWorldName is turned into display text through the dungeon manager.
                    // Without the manager the title is set empty.
                    m_Title.text = (m_dungeonMgr == null) ? string.Empty : m_dungeonMgr.GetPWorldInfoStringByID(pworldInfo.szPWorldName);
                }

                if (m_DungeonDescription != null)
                {
                    IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    m_DungeonDescription.text = (gameTextMgr == null) ? string.Empty : gameTextMgr.GetGameText((ENMGameTextID)pworldInfo.DungeonDescription);
                }
               
            }
        }

        /// <summary>
        /// Stores the new count and redraws the label from the same table row. It reads the row
        /// through GetTableData with an as-cast, so a null or mistyped result leaves the label
        /// unchanged.
        /// </summary>
        public void SetRreshLeftCounts(int leftCount)
        {
            m_LeftCount = leftCount;
            if (m_LeftCountText != null)
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
                pelnelix.PWorldInfo pworldInfo = dataCenter.GetTableData<pelnelix.PWorldInfo>(m_DungeonID, 0) as pelnelix.PWorldInfo;
                if (pworldInfo != null)
                {
                    m_LeftCountText.text = m_LeftCount.ToString() + "/" + pworldInfo.LimitDungeonCount;
                }
            }
        }
    }
}
