/*
 * Tracks which scene actor the local hero has selected and keeps the selection ring effects, the
 * ground move marker and name labels in step with it. Initialize, reached through GetInstance,
 * registers the effect prefab paths and requests them from the resource manager; _OnEffectLoaded
 * later assigns the spawned transforms to the public fields. SelectTarget always calls UnSelect
 * first, then validates the target, fires the player or NPC pick event and reparents the friend or
 * enemy ring under it. While an actor stays selected, Update periodically sends an HP query for it
 * to the server. PickActorAround cycles pick-based selection through nearby enemies.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using bralevan;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{

    public class HeroPick
    {
        /// <summary>
        /// Keys into m_dicSelectEffectPath and is passed as the load callback parameter, so
        /// _OnEffectLoaded can tell which field to fill.
        /// </summary>
        private enum EnmSelectEffect
        {
            FriendSelection = 0,
            EnemySelection = 1,
            GroundSelection = 2
        };
        public Transform FriendSelectEffection;
        public Transform EnemySelectEffection;
        public Transform MoveSignal;
        /// <summary>
        /// Cached from the MoveSignal instance so SetMoveSignalPosition can restart its timer while
        /// the marker is already showing.
        /// </summary>
        public AutoDisable MoveSignalAutoDisable;
        public PlayerPort CmdPort;

        private static HeroPick _instance = null;
        private Transform m_currentSelection;   //当前选择的对象
        /// <summary>
        /// Set from the caller's flag only when the target is attackable by the hero;
        /// UnSelect(actor, false) and PickActorAround read it.
        /// </summary>
        private bool m_bCurSelectionByPick;
        /// <summary>
        /// Public and read raw by Update and UnSelect(actor); GetCurrentSelectionActor adds
        /// liveness checks on top of it.
        /// </summary>
        public SceneActor m_CurrentSelectActor;
        /// <summary>
        /// Seconds between HP queries for the selected actor.
        /// </summary>
        private static readonly float m_fQueryHpSpaTime = 3;
        /// <summary>
        /// Static accumulator shared with Update; SelectTarget presets it to the full interval so
        /// the first query goes out on the next frame.
        /// </summary>
        private static float m_fLastQueryHpTimeInterval = 0;

        public delegate void HeroPickHandler(SceneActor actor, bool bTrigger);
        public event HeroPickHandler PlayerPickHandlerDone;
        public event HeroPickHandler NpcPickHandlerDone;
        public event HeroPickHandler EmptyPickHandlerDone;
		
        private HeroPick()
        {
        }

        /// <summary>
        /// Lazily creates the single instance and runs Initialize once on creation.
        /// </summary>
        public static HeroPick GetInstance()
        {
            if (_instance == null)
            {
                _instance = new HeroPick();
                _instance.Initialize();
            }
            return _instance;
        }

        public Transform GetCurrentSelection()
        {
            return m_currentSelection;
        }

        public SceneActor GetCurrentSelectionActor()
        {
            // An actor whose GameObject is destroyed or inactive is reported as no selection, even
            // though the field still holds it.
            if (m_CurrentSelectActor == null || m_CurrentSelectActor.gameObject == null || m_CurrentSelectActor.gameObject.activeSelf == false)
            {
                return null;
            }
            return m_CurrentSelectActor;
        }

        public bool IsCurSelectedByPick()
        {
            return m_bCurSelectionByPick;
        }

        /// <summary>
        /// Removes the ReLoadResource handler registered by Initialize.
        /// </summary>
        public void UnInitialize()
        {
            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(ReLoadResource);
            }
        }
       
        private Dictionary<EnmSelectEffect, string> m_dicSelectEffectPath = new Dictionary<EnmSelectEffect, string>();

        /// <summary>
        /// Clear comes first because Dictionary.Add throws on a duplicate key, so calling
        /// Initialize again would otherwise fail.
        /// </summary>
        public void Initialize()
        {
            m_dicSelectEffectPath.Clear();
            m_dicSelectEffectPath.Add(EnmSelectEffect.FriendSelection, "Resources/Effect/Common/select1.prefab");
            m_dicSelectEffectPath.Add(EnmSelectEffect.EnemySelection, "Resources/Effect/Common/D_quan.prefab");
            m_dicSelectEffectPath.Add(EnmSelectEffect.GroundSelection, "Resources/Effect/Common/jiantou.prefab");

            if (Singleton<GameState>.Instance != null)
            {
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(ReLoadResource);
            }

            // Starts loading any effect whose field is still null; the fields stay null until the
            // loads call back.
            CheckEffectNull();
        }

        public void Update()
        {
            // No timer runs when nothing is selected, the actor is dead, or its serialID is at or
            // above 1000000; the accumulator is reset so a later selection starts counting from
            // zero.
            if (m_CurrentSelectActor == null || m_CurrentSelectActor.gameObject == null || m_CurrentSelectActor.DeadStatus || m_CurrentSelectActor.serialID >= 1000000)
            {
                m_fLastQueryHpTimeInterval = 0;
                return;
            }

            // Example: with the 3 second interval, once the sum reaches 3.02 a request is sent and
            // 0.02 is kept, so the overshoot carries into the next period instead of drifting.
            m_fLastQueryHpTimeInterval = m_fLastQueryHpTimeInterval + Time.deltaTime;
            if (m_fLastQueryHpTimeInterval > m_fQueryHpSpaTime)
            {
                var csmsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_CMD_QUERY_ACTOR_HP_REQ);
                csmsg.stBody.stCSQueryActorHpReq.iTargetAcotrID = m_CurrentSelectActor.serialID;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref csmsg);
                m_fLastQueryHpTimeInterval = m_fLastQueryHpTimeInterval - m_fQueryHpSpaTime;
            }
        }

        /// <summary>
        /// Runs after each game state change and requests fresh instances of all three effects; the
        /// fields are replaced when the loads call back.
        /// </summary>
        public void ReLoadResource(ENMGameState oldState, ENMGameState newState, int oldSceneId, int param)
        {
            CreateSelectEffection(EnmSelectEffect.FriendSelection, ref FriendSelectEffection);
            CreateSelectEffection(EnmSelectEffect.EnemySelection, ref EnemySelectEffection);

            CreateSelectEffection(EnmSelectEffect.GroundSelection, ref MoveSignal);
            // Reads the component from whatever MoveSignal holds at this moment, which may still
            // be the previous instance if the new load has not completed yet.
            if (MoveSignal != null)
            {
                MoveSignalAutoDisable = MoveSignal.GetComponent<AutoDisable>();
            }

        }

        /// <summary>
        /// Returns silently for a type with no registered path; otherwise the effect type travels
        /// as the custom parameter of the load request.
        /// </summary>
        private void CreateSelectEffection(EnmSelectEffect effectType, ref Transform selectEffection)
        {
            if (m_dicSelectEffectPath == null || !m_dicSelectEffectPath.ContainsKey(effectType))
            {
                return;
            }
            string effectPath = m_dicSelectEffectPath[effectType];
            IResourceManager mgr = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
            mgr.LoadResource(effectPath, typeof(GameObject),
                    _OnEffectLoaded, effectType, true);
        }

        private void _OnEffectLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (resource != null)
            {
                EnmSelectEffect effectType = (EnmSelectEffect)customParam;
				
                // The loaded prefab is instantiated once per callback; the switch decides which
                // field receives the new transform.
                GameObject go = UnityEngine.Object.Instantiate(resource) as GameObject;
                if (go != null)
                {
                    switch (effectType)
                    {
                        case EnmSelectEffect.FriendSelection:
                            UpdateTransform(ref go, ref FriendSelectEffection);
                            break;
                        case EnmSelectEffect.EnemySelection:
                            UpdateTransform(ref go, ref EnemySelectEffection);
                            break;
                        case EnmSelectEffect.GroundSelection:
                            UpdateTransform(ref go, ref MoveSignal);
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        private void UpdateTransform(ref GameObject obj, ref Transform trans)
        {
            // Parks the new instance far below the scene at y = -10000 until a selection or move
            // signal places it.
            trans = obj.transform;
            trans.position = new Vector3(0, -10000.0f, 0);
        }

        /// <summary>
        /// 添加选中物件
        /// </summary>
        /// <param name="targetGo">被选中对象</param>
        public void SelectTarget(GameObject targetGo, bool bTriggerEvent = true, bool bSelectByPick = false)
        {
            // A null GameObject clears the current selection.
            if (targetGo == null)
            {
                UnSelect();
                return;
            }
            SelectTarget(targetGo.transform, bTriggerEvent, bSelectByPick);
        }

        public void SelectTarget(Transform targetTransform, bool bTriggerEvent = true, bool bSelectByPick = false)
        {
            // Compared before UnSelect runs, because UnSelect clears m_currentSelection; true
            // means the same transform is being selected again, which skips the HP timer preset at
            // the end.
            bool isOldNull = (m_currentSelection == targetTransform);
            if (targetTransform == null)
            {
                UnSelect();
                return;
            }
            // Clearing first means every path below, including the early returns for the hero,
            // unknown, dead or rejected statue targets, leaves nothing selected, and
            // EmptyPickHandlerDone fires before any pick event.
            UnSelect();
            IActorManager mg = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor thero = mg.GetHero();
            if (thero.gameObject == targetTransform.gameObject)
            {
                return;
            }

            SceneActor targetActor = mg.GetActorByGameObject(targetTransform.gameObject);
            if (targetActor == null)
            {
                return;
            }
            //选中非雕像死了的actor
            if (targetActor.type != eActorType.ePlayer && targetActor.DeadStatus)
            {
                return;
            }
            switch (targetActor.type)
            {
                case eActorType.ePlayer:
                    IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
                    // Statue players are only selectable when their statue type is one of the two
                    // listed country types.
                    if (statuarySys != null && statuarySys.IsStatuaryActor(targetActor.serialID))
                    {
                        StatuaryType statuartType = (StatuaryType)statuarySys.GetStatuaryType((uint)targetActor.serialID);
                        if (statuartType != StatuaryType.MACRO_STATUARY_COUNTRY_KING && statuartType != StatuaryType.MACRO_STATUARY_COUNTRY_FLOWER)
                        {
                            return;
                        }
                    }

                    // Only player and NPC actors fire a pick event and are passed to PickOneActor;
                    // other types fall through but still become the selection below.
                    if (PlayerPickHandlerDone != null)
                    {
                        PlayerPickHandlerDone(targetActor, bTriggerEvent);
                    }
                    mg.PickOneActor(targetActor);
                    break;
                case eActorType.eNPC:
                    if (NpcPickHandlerDone != null)
                    {
                        NpcPickHandlerDone(targetActor, bTriggerEvent);
                    }
                    mg.PickOneActor(targetActor);
                    break;
            }
            //隐藏上个选中的头衔
            if (m_currentSelection != null)
            {
                SceneActor sa = mg.GetActorByGameObject(m_currentSelection.gameObject, eActorType.eNA);
                if (sa != null)
                {
                    SetNpcNameLabelActive(sa, false);
                }
            }

            m_currentSelection = targetTransform;
            m_CurrentSelectActor = targetActor;
            m_bCurSelectionByPick = false;
            bool bUseSelectEffect = true;
            Transform selectEffect = null;
            if (targetActor != null)
            {
                CheckEffectNull();
                SceneActor sceneActor = mg.GetHero();
                bool isEnemy = ((IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr)).IsAttackable(sceneActor, targetActor);
                if (isEnemy)
                {
                    // Non-attackable targets keep the false set just above, so a pick-based
                    // friendly selection is never remembered as picked.
                    m_bCurSelectionByPick = bSelectByPick;
                }
                //任务中的NPC不显示选择特效
                NPCActor pTempNpc = targetActor as NPCActor;
                if (null != pTempNpc)
                {
                    // NPCs with a positive NoEffectWhenSelected still get the ring parented to
                    // them, but hidden at local y -10000 below.
                    if (pTempNpc.m_PropertyInfo.NoEffectWhenSelected > 0)
                    {
                        bUseSelectEffect = false;
                    }
                }
                // Both rings are detached and parked far below first, so the ring not chosen here
                // does not stay on a previous target.
                if (EnemySelectEffection != null)
                {
                    EnemySelectEffection.SetParent(null, false);
                    EnemySelectEffection.position = ((Vector3.down) * (10000));			

                }
                if (FriendSelectEffection != null)
                {
                    FriendSelectEffection.SetParent(null, false);
                    FriendSelectEffection.position = ((Vector3.down) * 10000);
                }				
                selectEffect = isEnemy ? EnemySelectEffection : FriendSelectEffection;
            }
            if (selectEffect != null)
            {
                // worldPositionStays false makes the ring adopt the target's frame, and the local
                // reset centers it on the target at unit scale.
                selectEffect.SetParent(targetTransform, false);
                //任务中的NPC不显示选择特效
                if (bUseSelectEffect)
                {
                    selectEffect.localPosition = Vector3.zero;
                }
                else
                {
                    selectEffect.localPosition = new Vector3(0, -10000, 0);
                }
                selectEffect.localRotation = Quaternion.identity;
                selectEffect.localScale = Vector3.one;
            }

            if (m_currentSelection != null)
            {
                // The new target's label is enabled, its family name label removed and the family
                // label refreshed from the actor looked up by serialID.
                SceneActor sa = mg.GetActorByGameObject(m_currentSelection.gameObject, eActorType.eNA);
                if (sa != null)
                {		
                    SetNpcNameLabelActive(sa, true);
                    SceneActor SceneActorDate = mg.GetActorByID(sa.serialID);
                    NameLabel nameLabel = UINameLabelManager.GetInstance().GetNameLable(sa.serialID);
                    UINameLabelManager.GetInstance().RemoveNameLabel(SceneActorDate.serialID, NameLabelType.FAMILY_NAME);
                    UINameLabelManager.GetInstance().RefreshFamilyLabel(nameLabel, SceneActorDate);
                }
            }
            if (!isOldNull)
            {
                // A full interval makes Update send an HP query on the next frame with a positive
                // deltaTime.
                m_fLastQueryHpTimeInterval = m_fQueryHpSpaTime;
            }
        }


        /// <summary>
        /// Clears the selection only when something is selected, so clicking empty space with
        /// nothing selected fires no empty-pick event.
        /// </summary>
        public void ClickSpace()
        {
            if (m_currentSelection == null)
            {
                return;
            }

            UnSelect();
        }

        public void UnSelect()
        {
            // Fires on every call, even when nothing is selected.
            if (EmptyPickHandlerDone != null)
            {
                EmptyPickHandlerDone(null, true);
            }
            m_bCurSelectionByPick = false;
			
            if (m_currentSelection != null)
            {
                SceneActor sa = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetActorByGameObject(m_currentSelection.gameObject, eActorType.eNA);
                if (sa != null)
                {
                    NameLabel nameLabel = UINameLabelManager.GetInstance().GetNameLable(sa.serialID);
                    SetNpcNameLabelActive(sa, false);
                    // Selection fields are cleared here only when an actor is found; ClearTarget
                    // below clears them in every case.
                    m_CurrentSelectActor = null;
                    m_currentSelection = null;

                    UINameLabelManager.GetInstance().RemoveNameLabel(sa.serialID, NameLabelType.FAMILY_NAME);
                    UINameLabelManager.GetInstance().RefreshFamilyLabel(nameLabel, sa);
                }
            }
            ClearTarget();
            if (EnemySelectEffection != null)
            {
                EnemySelectEffection.SetParent(null, false);
                EnemySelectEffection.position = ((Vector3.down) * (-10000));
            }
            if (FriendSelectEffection != null)
            {
                FriendSelectEffection.SetParent(null, false);
                FriendSelectEffection.position = ((Vector3.down) * (-10000));
            }
        }

        /// <summary>
        /// Only acts when the given actor is the current selection; a player selected by
        /// PickActorAround survives unless forceUnSelect is true.
        /// </summary>
        public void UnSelect(SceneActor actor, bool forceUnSelect = false)
        {
            if (actor == m_CurrentSelectActor)
            {
                //英雄技能过滤
                if (!forceUnSelect
                    && actor is PlayerActor
                    && m_bCurSelectionByPick)
                {
                    return;
                }
                UnSelect();
            }
        }

        /// <summary>
        /// Drops the selection references and resets the HP timer without touching effects, labels
        /// or events.
        /// </summary>
        public void ClearTarget()
        {
            m_CurrentSelectActor = null;
            m_currentSelection = null;
            m_fLastQueryHpTimeInterval = 0;
        }

        /// <summary>
        /// An inactive marker is switched on; an active one keeps showing and has its auto-disable
        /// timer restarted, then is moved to pos either way.
        /// </summary>
        public void SetMoveSignalPosition(Vector3 pos)
        {
            if (MoveSignal != null)
            {
                if (MoveSignal.gameObject.activeSelf)
                {
                    if (MoveSignalAutoDisable != null)
                    {
                        MoveSignalAutoDisable.ResetTimer();
                    }
                }
                else
                {
                    MoveSignal.gameObject.SetActive(true);
                }
                MoveSignal.position = pos;
            }
        }
		
		
        /// <summary>
        /// Requests only the effects whose field is null; a load already under way is not tracked,
        /// so each call with a null field issues a new request.
        /// </summary>
        public void CheckEffectNull()
        {
            if (EnemySelectEffection == null)
            {
                CreateSelectEffection(EnmSelectEffect.EnemySelection, ref EnemySelectEffection);
            }
            if (FriendSelectEffection == null)
            {
                CreateSelectEffection(EnmSelectEffect.FriendSelection, ref FriendSelectEffection);
            }			
            if (MoveSignal == null)
            {
                CreateSelectEffection(EnmSelectEffect.GroundSelection, ref MoveSignal);
                if (MoveSignal != null)
                {
                    MoveSignalAutoDisable = MoveSignal.GetComponent<AutoDisable>();
                }
            }
        }

        private void SetNpcNameLabelActive(SceneActor actor, bool bEnable)
        {
            if (actor == null)
                return;

            // GetQunyingType 1 actors are handled as NPCActor here, and their labels are set
            // directly rather than toggled; type 2 actors get no label change at all.
            if (actor.GetQunyingType() == 1)
            {
                string szName = string.Empty;
                NPCActor fcAct = actor as NPCActor;
                NamelabelData labelData = new NamelabelData();
                if (bEnable)
                {

                    szName = fcAct.GetRoleName();
                    labelData.labelType = NameLabelType.ROLE_NAME;
                    labelData.Para = szName;
                    UINameLabelManager.GetInstance().SetLabelName(fcAct.serialID, labelData);

                    eGameTextColor role_namecolor = eGameTextColor.White;
                    role_namecolor = fcAct.CheckNpcNameColorByOnwer(fcAct);
                    if (role_namecolor == eGameTextColor.White)
                    {
                        role_namecolor = fcAct.CheckNpcNameColor(fcAct);
                    }
                    UINameLabelManager.GetInstance().SetRoleNameColor(fcAct, role_namecolor);
                    labelData.labelType = NameLabelType.OFFICIAL_NAME;
                    string nickName = fcAct.Attribute.GetStringAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_OWNER_NAME);
                    if ( nickName!=null && nickName.Length > 0)
                    {
                        // The owner name gets the suffix "的" and is shown as the official-name
                        // label, colored by CheckNpcNameColor.
                        nickName = nickName + "的";
                        labelData.Para = nickName;
                        labelData.colorTableID = (int)fcAct.CheckNpcNameColor(fcAct);
                        UINameLabelManager.GetInstance().SetLabelName(fcAct.serialID, labelData);
                    }						
                }
                else
                {
                    // Disabling writes empty text into both the role-name and official-name
                    // labels.
                    labelData.labelType = NameLabelType.ROLE_NAME;
                    labelData.Para = string.Empty;
                    UINameLabelManager.GetInstance().SetLabelName(fcAct.serialID, labelData);
                    labelData.labelType = NameLabelType.OFFICIAL_NAME;
                    UINameLabelManager.GetInstance().SetLabelName(fcAct.serialID, labelData);
                }
                return;
            }
            else if (actor.GetQunyingType() == 2)
            {
                return;
            }

            if (actor.type == eActorType.eNPC)
            {
                NPCActor nPCActor = actor as NPCActor;
                // Among other actors, only monster NPCs are toggled, and only when
                // CheckShowNpcNameLabel returns false; a label is created first if the actor has
                // none.
                if (nPCActor.npcType != ENpcType.NpcType_Monster)
                {
                    return;
                }
                UINameLabelManager mg = UINameLabelManager.GetInstance();
                if (!mg.CheckShowNpcNameLabel(nPCActor))
                {
                    if (actor.m_nameLabel == null)
                    {
                        mg.CreateNamelabel(actor);
                    }
                    mg.SetNameLableActive(actor, bEnable, true);
                }

            }
            else if (actor.type == eActorType.ePlayer)
            {
                // Players are toggled only when they are assists that are not hero assists.
                if (actor.m_bIsAssist && !actor.m_bIsHeroAssist)
                {
                    UINameLabelManager mg = UINameLabelManager.GetInstance();
                    mg.SetNameLableActive(actor, bEnable);
                }
            }
        }

        public void PickActorAround()
        {
            IActorManager mg = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = mg.GetHero();
            // Looks for enemies of the hero within radius 20; an empty result shows a game text
            // prompt and leaves the selection unchanged.
            List<SceneActor> enemylist = mg.GetEnemiesAround(hero, hero.position, 20, eActorType.eNA);
            if (enemylist == null || enemylist.Count == 0)
            {
                IGameTextManager localText = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (localText != null)
                {
                    localText.ShowGameText(ENMGameTextID.eGAME_TEXT_PICK_TARGET_ENEMY);
                }
                return;
            }
            // Without a current pick-based selection, the first enemy in the list is taken.
            if (m_CurrentSelectActor == null || !IsCurSelectedByPick())
            {
                SelectTarget(enemylist[0].gameObject, true, true);
                return;
            }
            int targetIndex = enemylist.IndexOf(m_CurrentSelectActor);
            // Example: with three enemies and the current one at index 1, index 2 is selected
            // next; at index 2, the last, or when the current actor is no longer listed, selection
            // wraps to index 0.
            if (targetIndex == -1 || targetIndex >= enemylist.Count - 1)
            {
                SelectTarget(enemylist[0].gameObject, true, true);
                return;
            }
            SelectTarget(enemylist[targetIndex + 1].gameObject, true, true);
        }
    }
}
