/*
 * Drives a client-run dungeon with a fixed ID. Entering it records the start time and starts a
 * 600-second timer. A game-state change into it spawns virtual players, and their deaths feed
 * per-attacker kill counts. A win is reported to the game server by a settle request when the
 * hero's count reaches 20, when the timer expires, or on reconnect inside the dungeon; the
 * server's reply shows the finish screen. forceWinSerial is shared state, and every increment
 * makes any pending timer give up. Initialize hooks the enter callback and the reply handler, and
 * UnInitialize removes them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
    public class FakeSharen : IDungeonBase
    {
        /// <summary>
        /// Used to test whether the player is currently inside this dungeon, and sent in the settle
        /// request and matched in the reply.
        /// </summary>
        const uint DUNGEON_ID = 24;

        /// <summary>
        /// Hero's running kill streak shown by the combo display; reset on entry, and when the hero
        /// dies to an attacker already in Killmap.
        /// </summary>
        int herolianzhan;
        bool bFubenstart;
        float startime;
        /// <summary>
        /// Set once teardown has run after leaving, so later state changes outside the dungeon do
        /// not repeat it; cleared when the dungeon state is reached again.
        /// </summary>
        bool isunload;
        /// <summary>
        /// Generation counter for ForceWIn: each run remembers the value before waiting and does
        /// nothing if it has changed by the end.
        /// </summary>
        int forceWinSerial;

        /// <summary>
        /// Kill counts keyed by attacker serial ID, cleared on every entry.
        /// </summary>
        Dictionary<int, int> Killmap = new Dictionary<int, int>();
        /// <summary>
        /// Die actions of the spawned players, kept so the OnActorDie handler can be detached on
        /// leaving.
        /// </summary>
        List<DieAction> tempDieAction = new List<DieAction>();

        /// <summary>
        /// 发送结果
        /// </summary>
        private void SendResult()
        {
            // Bumping the serial cancels the pending 600-second timer, so a kill-triggered win is
            // not followed by a timed report.
            forceWinSerial++;
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SETTLE_CLIENT_PWORLD_REQ, 0u);
            net.CSReqSettleClientPWorldReq body = msg.stBody.stCSReqSettleClientPWorldReq;
            // 1 is also the value _OnRecvResult treats as success in the reply.
            body.bResult = 1;
            body.dwPWorldID = DUNGEON_ID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {

        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
            // Reports the win again after a reconnect while still inside this dungeon, without
            // checking kills or time.
            uint enterId = ((IDungeonManager)GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID();
            if (enterId == DUNGEON_ID)
            {
                //发送胜利
                SendResult();
            }
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {

        }

        public void Initialize()
        {
            IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (dungeonMgr != null)
            {
                dungeonMgr.OnDungeonEnterCallBack += OnEnterMap;
            }
            // Registered for the game-server connection only; UnInitialize must unregister it with
            // the same arguments.
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SETTLE_CLIENT_PWORLD_RES, _OnRecvResult, eYlmConnectorType.GameSvr);
        }
        public void UnInitialize()
        {
            IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (dungeonMgr != null)
            {
                dungeonMgr.OnDungeonEnterCallBack -= OnEnterMap;
            }
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SETTLE_CLIENT_PWORLD_RES, _OnRecvResult, eYlmConnectorType.GameSvr);
        }

        private void _OnRecvResult(CSMsgResult result, net.CSPKG msg)
        {
            // Failed replies and replies for other dungeons are ignored.
            if (result != CSMsgResult.NoError)
                return;

            net.CSResSettleClientPWorldRes body = msg.stBody.stCSResSettleClientPWorldRes;
            if (body.dwPWorldID != DUNGEON_ID)
                return;

            if (body.bResult == 1)
            {
                // Elapsed seconds since OnEnterMap stored startime; the first item entry is read,
                // so a successful reply needs at least one item.
                float usedtime = (UnityEngine.Time.time - startime);
                FakeDungeonFinish.ShowResult(usedtime, body.astItemInfo[0].iItemNO);
            }
        }

        public bool isFubenStart()
        {
            return bFubenstart;
        }

        public void Enter()
        {
            IDungeonManager dungeonMgr = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (dungeonMgr != null)
            {
                dungeonMgr.EnterDungeon(DUNGEON_ID, false);
            }
        }

        IEnumerator ForceWIn()
        {
            // Any entry, leave or SendResult during the 600 s bumps forceWinSerial and makes this
            // run exit; otherwise the win is sent if the player is still in the dungeon.
            int serial = forceWinSerial;
            //10分钟时，胜利
            yield return new WaitForSeconds(600.0f);
            if (serial != forceWinSerial)
                yield break;
            uint enterId = ((IDungeonManager)GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID();
            if (enterId == DUNGEON_ID)
                SendResult();
        }

        private void OnEnterMap()
        {
            uint enterId = ((IDungeonManager)GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID();
            if (enterId == DUNGEON_ID)
            {
                // Resetting and bumping the serial before starting a new timer makes a timer from
                // an earlier entry end without sending.
                startime = UnityEngine.Time.time;
                Killmap.Clear();
                herolianzhan = 0;
                forceWinSerial++;
                GameKernel.StartMonoCoroutine(ForceWIn());
            }
        }

        public void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
        {
            uint enterId = ((IDungeonManager)GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID();

            if (enterId == DUNGEON_ID)
            {
                // CreateTroop runs on each state change that lands in this dungeon.
                bFubenstart = true;

                CreateTroop();

                isunload = false;
            }
            else if (!isunload)
            {
                // Teardown stops the timer, closes the finish UI and detaches the die handlers.
                bFubenstart = false;
                forceWinSerial++;
                IUISys uisys = GameKernel.Get(EServiceType.UISys) as UISys;
                if (uisys != null)
                    uisys.DestroyUI(UIID.UIID_FakeDungeonFinishUI, false);
                isunload = true;

                //取消注册死亡事件
                for (int i = 0; i < tempDieAction.Count; ++i)
                    tempDieAction[i].OnActorDie.UnregisterHandler(OnActorDie);
                tempDieAction.Clear();
            }
        }

        void OnActorDie(SceneActor sender, DieEvent de)
        {
            if (sender == null)
                return;
            int killnumber;
            // The first death credited to an attacker only adds its entry at 0, and later ones
            // increment it, so the count reaches 20 on that attacker's 21st credited kill. The
            // streak, the combo display and the hero-death reset run only in this branch.
            if (Killmap.TryGetValue(de.m_iAttackerID, out killnumber))
            {
                Killmap[de.m_iAttackerID]++;
                if (de.m_iAttackerID == GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().serialID)
                {
                    herolianzhan++;
                    var h = GameKernel.Get(EServiceType.HeroLogicSys) as IHeroLogicSys;
                    h._ShowComboKillNumber(herolianzhan);
                    // Because the test is >= 20, each hero kill past the threshold sends the
                    // settle request again.
                    if (Killmap[de.m_iAttackerID] >= 20)
                    {
                        SendResult();
                    }
                }

                if (sender.serialID == GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().serialID)
                {
                    herolianzhan = 0;
                }
            }
            else
            {
                Killmap[de.m_iAttackerID] = 0;
            }
        }

        public void CreateTroop()
        {
            IActorManager p_actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            // weaponid from Random.Range(0, 4) can pick any of these four entries.
            int[] weaponArr = { 310011, 290012, 330012, 270011 };

            ITaskSystem task = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            Dictionary<uint, List<ClientMonstorDistrubuteInfo>> lst = task.GetMonsDistributeInfo();

            INPCManager nm = GameKernel.Get<INPCManager>(EServiceType.NPCManager);

            uint monsID = 11114;
            CountryRelation rel = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();

            SceneActor mainHero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();

            byte main_countryid = mainHero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

            int monsnumber = 0;
            tempDieAction.Clear();
            // The 40 passes try monster IDs 11114 through 11153. Each ID found in the distribution
            // map spawns one virtual player at its first entry, and missing IDs spawn nothing.
            for (int i = 0; i < 40; i++)
            {
                if (lst != null)
                {
                    List<ClientMonstorDistrubuteInfo> clientlist = null;

                    if (lst.TryGetValue(monsID, out clientlist))
                    {
                        ClientNpcPropertyInfo npcproperty = nm.GetNpcPropertyInfo(clientlist[0].MonstorNo);

                        // The integer Range overload excludes its upper bound, so rideid is 1 to
                        // 309 and countryid below is 1 to 4.
                        int rideid = UnityEngine.Random.Range(1, 310);

                        int countryid = 0;

                        bool result;
                        // Rerolls the country until it is not allied with the hero's country, so
                        // each spawned player is on another side.
                        do
                        {
                            countryid = UnityEngine.Random.Range(1, 5);
                            result = rel.IsAlliance((net.ENMCountryID)countryid, (net.ENMCountryID)main_countryid, false);
                        } while (result);

                        int weaponid = UnityEngine.Random.Range(0, 4);

                        // The integer overload gives whole-number offsets from -10 to 9.
                        float offsetx = UnityEngine.Random.Range(-10, 10);
                        float offsetz = UnityEngine.Random.Range(-10, 10);

                        PlayerCreateParam param = _CreateParam<PlayerCreateParam>.Instance as PlayerCreateParam;
                        param.m_iPosX = clientlist[0].x;
                        param.m_iPosZ = clientlist[0].z;
                        // Without property info, the level, name, country, HP, weapon and combat
                        // stats are not set here.
                        if (npcproperty != null)
                        {
                            param.m_iLevel = (int)npcproperty.NpcLevel;
                            param.m_strName = nm.GetNpcPropertyString(npcproperty.RoleName);
                            param.m_bCountID = (byte)countryid;
                            param.m_lmaxHp = npcproperty.NpcMaxHp;
                            param.m_lhp = npcproperty.NpcMaxHp;
                            param.m_iWeaponID = weaponArr[weaponid];
                            param.m_iMeleeAttack = (int)npcproperty.NpcPhyAtk;
                            param.m_iMagicAttack = (int)npcproperty.NpcMagAtk;
                            param.m_iMagicDefense = (int)npcproperty.NpcMagDef;
                            param.m_iMeleeDefense = (int)npcproperty.NpcPhyDef;
                        }

                        param.m_iRideID = rideid;
                        param.m_iCharacterType = 1;
                        int actorid = SingletonT<VirtualActorMgr>.Instance.CreateVirutalPlayer(ref param);

                        SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(actorid);

                        SceneActor player = p_actorManager.GetActorByID(actorid);

                        DieAction act = player.GetAction<DieAction>(eActorActionType.eActionDie);
                        if (act != null)
                            act.OnActorDie.RegisterHandler(OnActorDie);
                        tempDieAction.Add(act);

                        // The attack target divides the distribution coordinates by 100 and adds
                        // the random offset, while the spawn position above uses them unscaled.
                        AutoAttackCmd cmd1 = new AutoAttackCmd(new Vector3(clientlist[0].x / 100 + offsetx, 0.0f, clientlist[0].z / 100 + offsetz), 120, 180);
                        SingletonT<VirtualActorMgr>.Instance.PushCmd<AutoAttackCmd>(actorid, cmd1, true);

                        AutoReviveBehavior beha = new AutoReviveBehavior(3.0f);
                        SingletonT<VirtualActorMgr>.Instance.PushBehavior<AutoReviveBehavior>(actorid, beha);
                        monsnumber++;
                    }
                }

                // Advances to the next monster ID whether or not this one was found.
                monsID++;
            }
        }
    }
}
