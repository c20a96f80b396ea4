/*
 * Runs a scripted two-country battle inside dungeon 23 on the client, then asks the game server to
 * settle it and shows the reward panel when the server replies. OnEnterMap picks the player's
 * country and a random enemy, and OnEndGameStateChange then spawns five guardian NPCs and two
 * virtual troops and registers OnActorDie on their death actions. Each guardian death advances a
 * staged script of coroutines that move the troops and auto-path the hero to the next guardian.
 * The death of guardian 11010, a 600-second timer, or a reconnect inside the dungeon sends the
 * settle request. Leaving the dungeon clears all per-run state, guarded by isunload.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using System.Collections;

namespace CyteTia
{
    public class FakeCountrWar : IDungeonBase
    {
        /// <summary>
        /// Callbacks that UI code may hook: start of the run, dispel on the final boss, each
        /// guardian-death stage, and a per-guardian death carrying that guardian's stored id.
        /// </summary>
        public delegate void OnFubenStart();

        public delegate void OnDispelWUdi();

        public delegate void OnZHuqueDie();

        public delegate void OnXUanwuDie();

        public delegate void OnShenshouDie();

        public delegate void OnSHenshouDIeCallback(uint shenshouname);

        /// <summary>
        /// Kill counts keyed by attacker serial ID, fed only by deaths of non-guardian actors.
        /// </summary>
        private Dictionary<int, int> Killmap = new Dictionary<int, int>();

        /// <summary>
        /// Guardian info keyed by the spawned actor's serial ID, which is what OnActorDie receives
        /// as the sender.
        /// </summary>
        private Dictionary<int, ShenhouInfo> shenshou = new Dictionary<int, ShenhouInfo>();

        /// <summary>
        /// Guardian attributes keyed by the configuration id passed to CreateShenshou, not by
        /// serial ID; GetShenshouHPPercent reads live HP from here.
        /// </summary>
        private Dictionary<uint, ActorAttribute> shenshouinfo = new Dictionary<uint, ActorAttribute>();

        /// <summary>
        /// Max HP of each guardian, captured in CreateShenshou and used as the divisor in
        /// GetShenshouHPPercent.
        /// </summary>
        private long zhuquemaxhp;
        private long xuanwumaxhp;
        private long qinglongmaxhp;
        private long baihumaxhp;
        private long zhongyangmaxhp;
        /// <summary>
        /// Country IDs for this run, set in OnEnterMap and used by CreateShenshou, CreateTroop and
        /// the result panel.
        /// </summary>
        private int mycontry;
        private int enemycontry;
        private bool bFubenstart;
        private bool bZhueQueDie;
        private bool bXUanwuDie;
        private bool bShenshouDIe;
        /// <summary>
        /// Serial ID of guardian 11010, read by FinalBoss.
        /// </summary>
        private int bossserid;
        /// <summary>
        /// The hero's battle-model byte saved by the ally CreateTroop call and written back when
        /// the player leaves the dungeon.
        /// </summary>
        private byte oldBattleModel;
        /// <summary>
        /// True while there is no run to tear down; set false once the run is built so the reset
        /// branch runs only once per run.
        /// </summary>
        private bool isunload = true;

        /// <summary>
        /// Number of guardians killed so far; its value 1 or 2 picks the next script stage in
        /// OnActorDie.
        /// </summary>
        private int dieshenshoucount;
        /// <summary>
        /// Serial IDs of the virtual troop actors, filled by CreateTroop and moved by DelayMove.
        /// </summary>
        private List<int> allys = new List<int>();
        private List<int> enemys = new List<int>();

        /// <summary>
        /// Public hooks; each is null-checked before it is invoked.
        /// </summary>
        public OnSHenshouDIeCallback m_OnSHenshouDIeCallback;
        public OnDispelWUdi m_OnDispelWUdi;
        public OnFubenStart m_OnFubenStart;
        public OnZHuqueDie m_OnZHuqueDie;
        public OnXUanwuDie m_OnXUanwuDie;
        public OnShenshouDie m_OnShenshouDie;

        /// <summary>
        /// Enemy country of the current run, or -1 when no run is active; it is static so it can be
        /// read without an instance.
        /// </summary>
        public static int FakeCityId = -1;

        public bool isFubenStart()
        {
            return bFubenstart;
        }
        public bool isZhueQueDie()
        {
            return bZhueQueDie;
        }
        public bool isXUanwuDie()
        {
            return bXUanwuDie;
        }
        public bool isShenshouDIe()
        {
            return bShenshouDIe;
        }

        /// <summary>
        /// Subscribes to dungeon entry and to the settle reply; UnInitialize removes the same
        /// method groups, so the two calls must stay paired.
        /// </summary>
        public void Initialize()
        {
            IDungeonManager dungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if(dungeonManager!=null)
            {
                dungeonManager.OnDungeonEnterCallBack += OnEnterMap;
            }

            // Message CS_RES_SETTLE_CLIENT_PWORLD_RES is the reply to the settle request built with CS_REQ_SETTLE_CLIENT_PWORLD_REQ in SendResult.
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SETTLE_CLIENT_PWORLD_RES, _OnRecvResult, eYlmConnectorType.GameSvr);
        }

        public void UnInitialize()
        {
            IDungeonManager dungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (dungeonManager != null)
            {
                dungeonManager.OnDungeonEnterCallBack -= OnEnterMap;
            }

            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SETTLE_CLIENT_PWORLD_RES, _OnRecvResult, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Die actions of the troop actors, kept so their OnActorDie handlers can be unregistered
        /// on leave; mybraves and enemyBraves hold the names listed on the result panel.
        /// </summary>
        private List<DieAction> tempDieAction = new List<DieAction>();
        private List<string> mybraves = new List<string>();
        private List<string> enemyBraves = new List<string>();

        /// <summary>
        /// Handles the server's settle reply and opens the result panel with the state collected
        /// during the run.
        /// </summary>
        private void _OnRecvResult(CSMsgResult result,net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSResSettleClientPWorldRes msg_body = msg.stBody.stCSResSettleClientPWorldRes;

            // The reply arrives for any settled dungeon, so only dungeon 23 is handled here.
            if(msg_body.dwPWorldID!=23)
            {
                return ;
            }

            // Only the first item entry of the reply is shown as the reward.
            FakeCountryWarRewardAccount.ShowResult(mycontry,enemycontry,mybraves.ToArray(),enemyBraves.ToArray(),msg_body.astItemInfo[0].iItemNO);

        }

        /// <summary>
        /// Enters dungeon 23; the run itself starts from the OnDungeonEnterCallBack and game-state
        /// callbacks.
        /// </summary>
        public void Enter()
        {
            IDungeonManager dungeonManager = Framework.GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (dungeonManager != null)
            {
                dungeonManager.EnterDungeon(23);
            }
        }

        /// <summary>
        /// Sends a settle request for dungeon 23 with bResult set to 1; the reply is handled by
        /// _OnRecvResult.
        /// </summary>
        void SendResult()
        {
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SETTLE_CLIENT_PWORLD_REQ);
            net.CSReqSettleClientPWorldReq msg_body = pkg.stBody.stCSReqSettleClientPWorldReq;
            msg_body.bResult = 1;

            msg_body.dwPWorldID = 23;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg, eYlmConnectorType.GameSvr);
        }

        public void OnSrvDisConnected(eYlmConnectorType type)
        {

        }

        /// <summary>
        /// After a reconnect while still inside dungeon 23, the settle request is sent again.
        /// </summary>
        public void OnSrvReConnected(eYlmConnectorType type)
        {
            uint id = ((IDungeonManager)Framework.GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID();
            if(id==23)
            {
                SendResult();
            }
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {

        }

        /// <summary>
        /// Started on entering the map; after 600 seconds it sends the settle request whether or
        /// not the final guardian has died.
        /// </summary>
        IEnumerator ForceWIn()
        {
            yield return new UnityEngine.WaitForSeconds(600f);
            SendResult();
            
        }

        /// <summary>
        /// Waits for delay seconds and then sends the hero to fight the guardian with configuration
        /// id shenshouid, using that id's spawn position from the monster distribution table.
        /// </summary>
        IEnumerator AutoFightSHenshou(int shenshouid, float delay)
        {
            yield return new UnityEngine.WaitForSeconds(delay);
            
            
            CyteTia.ITaskSystem kTaskSys = CyteTia.Framework.GameKernel.Get<CyteTia.ITaskSystem>(EServiceType.TaskSystem);
            Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> dic = kTaskSys.GetMonsDistributeInfo();

            if(dic!=null)
            {
                List<bralevan.ClientMonstorDistrubuteInfo> infos = null;
                if(dic.TryGetValue((uint)shenshouid,out infos))
                {
                    // A count other than one is only logged; the first entry is still used as the
                    // destination.
                    if (infos.Count != 1)
                    {
                        Debug.Error("fuck shenshou");
                    }
                    IAutoFindPathSys autofink = (IAutoFindPathSys)Framework.GameKernel.Get(EServiceType.AutoFindPathSys);
                    autofink.AutoFindPathAndCombat(infos[0].x, infos[0].z, infos[0].MapID, eCountryType.SelfCountry);
                }
            }
            yield break;
        }

        /// <summary>
        /// Runs on every dungeon entry but acts only in dungeon 23, choosing the countries before
        /// OnEndGameStateChange spawns anything that needs them.
        /// </summary>
        private void OnEnterMap()
        {
            uint id = ((IDungeonManager)Framework.GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID();
            if(id == 23)
            {
                SceneActor hero = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
               
                mycontry = hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);

                // The enemy starts equal to the player's country so the loop below runs until it
                // finds a different one.
                enemycontry = mycontry;

                CountryRelation countrelation = ((ICountrySys)Framework.GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();
                while(true)
                {
                    // Integer Random.Range excludes its upper bound, so candidates are 1 to 4; a
                    // draw is kept only if it differs from the player's country and is not allied
                    // with it, for example player 2 and draw 3 where 3 is not an ally ends the
                    // loop.
                    enemycontry = UnityEngine.Random.Range(1, 5);
                    if (enemycontry == mycontry) continue;
                    bool ret = countrelation.IsAlliance((net.ENMCountryID)enemycontry, (net.ENMCountryID)mycontry);

                    if(ret==false) break;
                }

                FakeCityId = enemycontry;

                IUISys uisys = Framework.GameKernel.Get(EServiceType.UISys) as UISys;
                // Loads the battle-guide UI only when it is not already open; the same check is
                // repeated in OnEndGameStateChange.
                if(uisys!=null && uisys.GetUI(UIID.UIID_FakeWarBattleGuide)==null)
                {
                    uisys.ReqLoadUI(UIID.UIID_FakeWarBattleGuide,
                    this._OnFakeCityWarLoaded,
                    para: null,
                    uiLayer: UILayer.UILayer_Illegal);
                }
               

                Framework.GameKernel.StartMonoCoroutine(ForceWIn());
            }

           
        }
        /// <summary>
        /// Whether the battle-guide UI was attached to the function list by _OnFakeCityWarLoaded.
        /// </summary>
        private bool m_Attached = false;
        public bool Attached()
        {
            return m_Attached;
        }
        private void _OnFakeCityWarLoaded(object obj, UnityEngine.GameObject go)
        {
            FunclistUI_Stable pFuncListUI = FunclistUI_Stable.GetFunclistUI();
            if (pFuncListUI != null)
            {
                pFuncListUI.AttachToFuncList(go);
                m_Attached = true;
            }
            else
            {
                m_Attached = false;
            }
        }

        /// <summary>
        /// Builds the run when the game state changes while inside dungeon 23, and tears it down on
        /// the first state change after leaving.
        /// </summary>
        public void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
        {
            uint id = ((IDungeonManager)Framework.GameKernel.Get(EServiceType.DungeonManager)).GetDungeonID();
            if (id == 23)
            {
                IUISys uisys = Framework.GameKernel.Get(EServiceType.UISys) as UISys;
                if (uisys != null && uisys.GetUI(UIID.UIID_FakeWarBattleGuide) == null)
                {
                    uisys.ReqLoadUI(UIID.UIID_FakeWarBattleGuide,
                    this._OnFakeCityWarLoaded,
                    para: null,
                    uiLayer: UILayer.UILayer_Illegal);
                }
                // Guardians are spawned before the troops, and all of them rely on mycontry and
                // enemycontry set by OnEnterMap.
                bFubenstart = true;
                CreateShenshou(11011);
                CreateShenshou(11012);
                CreateShenshou(11013);
                CreateShenshou(11014);
                CreateShenshou(11010);
                
                // The ally call also saves the hero's battle model and adds the hero's name first
                // to mybraves; allies come from ids starting at 11015 and enemies from ids
                // starting at 11064.
                CreateTroop(11015, mycontry, true);
                CreateTroop(11064,enemycontry, false);

                
                // Opening stage: enemies move after 6 seconds, allies after 10, both into the area
                // x 70 to 80 and z 90 to 110, and the hero heads to guardian 11013 after 15
                // seconds.
                Framework.GameKernel.StartMonoCoroutine(DelayMove(10f, true, 70f, 80f, 90f, 110f, 45f, 65f));
                Framework.GameKernel.StartMonoCoroutine(DelayMove(6f, false, 70f, 80f, 90f, 110f, 30f, 30f));
                Framework.GameKernel.StartMonoCoroutine(AutoFightSHenshou(11013, 15f));

                if(m_OnFubenStart!=null)
                {
                    m_OnFubenStart();
                }
                // Marks the run as built so the next state change outside dungeon 23 runs the
                // reset branch once.
                isunload = false;
               
            }
            else
            {
                // Resets every per-run collection and flag so the next run starts empty and
                // CreateShenshou's Dictionary.Add calls don't hit existing keys.
                if (isunload == false)
                {
                    FakeCityId = -1;
                    dieshenshoucount = 0;
                    bFubenstart = false;
                    bZhueQueDie = false;
                    bXUanwuDie = false;
                    bShenshouDIe = false;
                    Killmap.Clear();
                    shenshou.Clear();
                    shenshouinfo.Clear();
                    allys.Clear();
                    enemys.Clear();
                    mybraves.Clear();
                    enemyBraves.Clear();

                    IUISys uisys = Framework.GameKernel.Get(EServiceType.UISys) as UISys;
                    if(uisys!=null)
                    {
                         uisys.DestroyUI(UIID.UIID_FakeWarBattleGuide);
                    }
                    
                   

                    SceneActor hero = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();

                    // Restores the battle model saved by the ally CreateTroop call.
                    hero.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL, oldBattleModel);

                    isunload = true;

                    // Detaches this handler from the troop die actions collected in tempDieAction.
                    for(int i=0;i<tempDieAction.Count;i++)
                    {
                        tempDieAction[i].OnActorDie.UnregisterHandler(OnActorDie);
                    }
                    tempDieAction.Clear();
                }
            }
        }

        /// <summary>
        /// Handles deaths of guardians and troop actors: guardian deaths advance the script, other
        /// deaths update per-attacker kill counts.
        /// </summary>
        private void OnActorDie(SceneActor sender, DieEvent de)
        {
            if (sender == null)
                return;

            ShenhouInfo info = null;
            //开始击杀信息

            if (shenshou.TryGetValue(sender.serialID, out info))
            {
                // Stages follow the number of guardian deaths, not which guardian died.
                dieshenshoucount++;
                if(m_OnSHenshouDIeCallback!=null)
                {
                    m_OnSHenshouDIeCallback(info.id);
                }
                // First death: sets the first-stage flag, plays audio event 72, moves allies after
                // 1 second and enemies after 15 into x 190 to 170 and z 86 to 110, and sends the
                // hero to guardian 11014 after 5 seconds.
                if(dieshenshoucount==1)
                {
                    bZhueQueDie = true;
                    if(m_OnZHuqueDie!=null)
                    {
                        m_OnZHuqueDie();
                    }
                    Framework.Singleton<AudioManager>.Instance.PlayEvent(72);
                    Framework.GameKernel.StartMonoCoroutine(DelayMove(1f, true, 190f, 170f, 86f, 110f, 45f, 65f));
                    Framework.GameKernel.StartMonoCoroutine(DelayMove(15f, false, 190f, 170f, 86f, 110f, 30f, 30f));
                    Framework.GameKernel.StartMonoCoroutine(AutoFightSHenshou(11014, 5f));
                }
                else if(dieshenshoucount==2)
                {
                    bXUanwuDie = true;
                    if(m_OnXUanwuDie!=null)
                    {
                        m_OnXUanwuDie();
                    }
                    Framework.Singleton<AudioManager>.Instance.PlayEvent(72);
                    // Second death: allies move with holdcount 3, so the first three ally entries
                    // keep their orders; FinalBoss runs after 5 seconds and the hero heads to
                    // guardian 11010 after 10.
                    Framework.GameKernel.StartMonoCoroutine(DelayMove(1f, true, 115f, 136f, 143f, 161f,10f, 10f,3));
                    Framework.GameKernel.StartMonoCoroutine(DelayMove(5f, false, 115f, 136f, 143f, 161f, 30f, 30f));
                    Framework.GameKernel.StartMonoCoroutine(FinalBoss());
                    Framework.GameKernel.StartMonoCoroutine(AutoFightSHenshou(11010, 10f));
                }
                // Checked separately from the counter, so the death of the guardian whose stored
                // id equals 11010 sends the settle request at any stage.
                if(info.id==11010)
                {
                    bShenshouDIe = true;
                    if(m_OnShenshouDie!=null)
                    {
                        m_OnShenshouDie();
                    }
                    SendResult();
                }
               
            }
            else
            {
                //武将击杀
                int current = 0;
                // An attacker's first recorded kill stores 0 and each later kill adds one, so the
                // third kill shows 2; only the hero's count is shown as a combo.
                if (Killmap.TryGetValue(de.m_iAttackerID, out current))
                {
                    Killmap[de.m_iAttackerID] = Killmap[de.m_iAttackerID] + 1;
                    if (de.m_iAttackerID == Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().serialID)
                    {
                       

                        IHeroLogicSys logicSys = (IHeroLogicSys)Framework.GameKernel.Get(EServiceType.HeroLogicSys);
                        logicSys._ShowComboKillNumber(Killmap[de.m_iAttackerID]);
                    }

                }
                else
                {
                    Killmap[de.m_iAttackerID] = 0;
                }
            }
        }
        /// <summary>
        /// Waits delay seconds, then gives every troop actor in the chosen list, after skipping the
        /// first holdcount entries, an auto-attack order at a random point in the x and z ranges
        /// with the sr and tr values.
        /// </summary>
        private IEnumerator DelayMove(float delay, bool isfriend, float minx,float maxx,float minz,float maxz,float sr,float tr, int holdcount = 0)
        {
            yield return new UnityEngine.WaitForSeconds(delay);
            List < int > targets = isfriend ? allys : enemys;
            for (int i = 0; i < targets.Count; i++)
            {
                // With holdcount 3 and a list of 9, entries 0 to 2 are skipped and entries 3 to 8
                // get new orders.
                if (holdcount != 0)
                {
                    holdcount--;
                    continue;
                };
                float randx = UnityEngine.Random.Range(minx, maxx);

                float randz = UnityEngine.Random.Range(minz, maxz);
                
                AutoAttackCmd _cmdAutoAttack = new AutoAttackCmd(new UnityEngine.Vector3(randx, 0, randz), sr, tr);
                SingletonT<VirtualActorMgr>.Instance.PushCmd(targets[i], _cmdAutoAttack, true);
            }
        }

        /// <summary>
        /// Spawns one virtual player for each configuration id from startid to startid plus maxlev
        /// minus one that has a distribution entry, and marks a random subset of them as named
        /// heroes for the result panel.
        /// </summary>
        public void CreateTroop(uint startid,int contry,bool isally)
        {
            IActorManager pActorManager = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);

             // Weapon ids to choose from; the index is drawn with Random.Range(0, 4), so any of
             // the four entries can be used.
             int[] extraweapon = { 310011,290012,330012, 270011 };

            Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> kMonstorDistrubuteInfos = (Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem)).GetMonsDistributeInfo();

            INPCManager _pNPCManager = Framework.GameKernel.Get<INPCManager>(EServiceType.NPCManager); 
            List<int> extrabravies = new List<int>();
            // Allies use 39 ids and pick 9 heroes; enemies use 40 ids and pick 10.
            int maxlev = (isally)?39:40;
            while(extrabravies.Count<(isally?9:10))
            {
                // Draws distinct ids in [startid, startid + maxlev); duplicates are drawn again
                // until the target count is reached, for example ids 11015 to 11053 for allies.
                int randnum = UnityEngine.Random.Range((int)startid, (int)startid + maxlev);
                if(extrabravies.Contains(randnum))
                {
                    continue;
                }
                else
                {
                    extrabravies.Add(randnum);
                }
                
            }
            if(isally)
            {
                 SceneActor hero = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                 mybraves.Add(hero.Attribute.GetStringAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME));
                // Saves the hero's current battle model for restoring on leave, then sets it to 1,
                // the value ally troop actors also get.
                oldBattleModel = hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL);

                hero.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL, 1);
            }
            tempDieAction.Clear();
            // startid is advanced at the end of each pass, so it walks through every id in the
            // range even when an id has no distribution entry.
            for (int i=0;i<maxlev;i++)
            {
                if (kMonstorDistrubuteInfos != null)
                {
                    List<bralevan.ClientMonstorDistrubuteInfo> infos = null;
                    if (kMonstorDistrubuteInfos.TryGetValue(startid, out infos))
                    {
                      
                        bralevan.ClientNpcPropertyInfo infoProperty = _pNPCManager.GetNpcPropertyInfo(infos[0].MonstorNo);

                        // Integer Random.Range with an exclusive upper bound gives a ride id from
                        // 1 to 309.
                        int random = UnityEngine.Random.Range(1, 310); 

                        byte countryid = (byte)contry;

                        int weaponrandom = UnityEngine.Random.Range(0, 4);

                        PlayerCreateParam player = _CreateParam<PlayerCreateParam>.Instance;
                        player.m_iPosX = infos[0].x;
                        player.m_iPosZ = infos[0].z;
                       
                        if (infoProperty != null)
                        {
                            player.m_iLevel = (int)infoProperty.NpcLevel;
                            player.m_strName = _pNPCManager.GetNpcPropertyString(infoProperty.RoleName);
                            player.m_bCountID = countryid;
                            player.m_lmaxHp = infoProperty.NpcMaxHp;
                            player.m_lhp = infoProperty.NpcMaxHp;
                            player.m_iWeaponID = extraweapon[weaponrandom];
                            player.m_iMeleeAttack = (int)infoProperty.NpcPhyAtk;
                            player.m_iMagicAttack = (int)infoProperty.NpcMagAtk;
                            player.m_iMagicDefense = (int)infoProperty.NpcMagDef;
                            player.m_iMeleeDefense = (int)infoProperty.NpcPhyDef;
                        }
                        player.m_iRideID = random;
                        player.m_iCharacterType = (byte)1;
                       
                        // The actor is created from the shared create-param instance and then
                        // looked up by its serial ID to set the battle model: 1 for allies and 2
                        // for enemies.
                        int stableid = SingletonT<VirtualActorMgr>.Instance.CreateVirutalPlayer(ref player);
                       
                        SceneActor player1 = pActorManager.GetActorByID(stableid);

                            if (isally)
                            {
                                allys.Add(stableid);
                            player1.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL, 1);
                        }
                            else
                            {
                                enemys.Add(stableid);
                            player1.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL, 2);
                        }
                           
                    
                        // startid here is the current id, so the actor is listed as a hero only if
                        // its id was drawn earlier.
                        if(extrabravies.Contains((int)startid))
                        {
                            if(isally)
                            {
                                mybraves.Add(player.m_strName);
                            }
                            else
                            {
                                enemyBraves.Add(player.m_strName);
                            }
                        }

                        SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid);
                        DieAction dieaction = player1.GetAction<DieAction>(eActorActionType.eActionDie);
                            
                        if (dieaction != null)
                        {
                            dieaction.OnActorDie.RegisterHandler(this.OnActorDie);
                        }

                        // Each die action is kept so OnEndGameStateChange can unregister
                        // OnActorDie when the player leaves.
                        tempDieAction.Add(dieaction);

                        // Troop actors come back 3 seconds after dying, so troops keep fighting
                        // through the run.
                        AutoReviveBehavior autorevive = new AutoReviveBehavior(3.0f);
                        SingletonT<VirtualActorMgr>.Instance.PushBehavior<AutoReviveBehavior>(stableid, autorevive);

                    }
                }
                startid++;
            }
        }
    

        /// <summary>
        /// Returns the guardian's current HP over the max HP captured at spawn, for example 5000 of
        /// 20000 gives 0.25; unknown or unspawned ids return 1.
        /// </summary>
        public float GetShenshouHPPercent(uint id)
        {
            ActorAttribute behina;
            if (shenshouinfo.TryGetValue(id, out behina))
            {
                long current = shenshouinfo[id].GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP);
                switch(id)
                {
                    case 11011:
                        return (float)current / (float)baihumaxhp;
                    case 11012:
                        return (float)current / (float)qinglongmaxhp;
                    case 11013:
                        return (float)current / (float)zhuquemaxhp;
                    case 11014:
                        return (float)current / (float)xuanwumaxhp;
                    case 11010:
                        return (float)current / (float)zhongyangmaxhp;
                }
            }

            return 1f;
        }

        /// <summary>
        /// Five seconds after the second guardian death, fires the dispel callback and changes
        /// guardian 11010 from battle model 4 and the player's country to battle model 2 and
        /// country 3.
        /// </summary>
        IEnumerator FinalBoss()
        {
            yield return new UnityEngine.WaitForSeconds(5f);
            IActorManager pActorManager = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);

            SceneActor player = pActorManager.GetActorByID(bossserid);
            if(m_OnDispelWUdi!=null)
            {
                m_OnDispelWUdi();
            }
            player.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL, 2);

            player.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY, 3);
                
                
            

        }

        /// <summary>
        /// Spawns one stationary guardian NPC at its distribution position, installs its two
        /// skills, records its max HP and registers it for the death script.
        /// </summary>
        void CreateShenshou(uint id)
        {
             Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> kMonstorDistrubuteInfos = (Framework.GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem)).GetMonsDistributeInfo();
            INPCManager _pNPCManager = Framework.GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (_pNPCManager == null)
                return;
            if (kMonstorDistrubuteInfos != null)
            {
                List<bralevan.ClientMonstorDistrubuteInfo> infos = null;
                if (kMonstorDistrubuteInfos.TryGetValue(id, out infos))
                {
                   
                    bralevan.ClientNpcPropertyInfo infoProperty = _pNPCManager.GetNpcPropertyInfo(infos[0].MonstorNo);

                    NpcCreateParam npcParam = _CreateParam<NpcCreateParam>.Instance;

                    npcParam.m_iPosX = infos[0].x;
                    npcParam.m_iPosZ = infos[0].z;
                    npcParam.m_uiNpcNo = infos[0].MonstorNo;
                    npcParam.m_iSpeed = 0;
                    // Guardian 11010 starts in the player's country and every other guardian in
                    // the enemy's.
                    npcParam.m_bCountID = (id == 11010)? (byte)mycontry : (byte)enemycontry;

                    if (_pNPCManager != null && infoProperty != null)
                    {
                        npcParam.m_lmaxHp = infoProperty.NpcMaxHp;
                        npcParam.m_lhp = infoProperty.NpcMaxHp;
                        npcParam.m_iLevel = (int)infoProperty.NpcLevel;
                        npcParam.m_iMeleeAttack = (int)infoProperty.NpcPhyAtk;
                        npcParam.m_iMagicAttack = (int)infoProperty.NpcMagAtk;
                        npcParam.m_iMagicDefense = (int)infoProperty.NpcMagDef;
                        npcParam.m_iMeleeDefense = (int)infoProperty.NpcPhyDef;
                    }
                    int stableid = SingletonT<VirtualActorMgr>.Instance.CreateVirutalNpc(ref npcParam);
                    // Each guardian id gets its own pair of skills and its own max-HP field; ids
                    // outside these five get neither.
                    switch (id)
                    {
                        case 11011:
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 72876032);
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 72351744);
                            baihumaxhp = npcParam.m_lmaxHp;
                            break;
                        case 11012:
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 73007104);
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 72482816);
                            qinglongmaxhp = npcParam.m_lmaxHp;
                            break;
                        case 11013:
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 72744960);
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 72220672);
                            zhuquemaxhp = npcParam.m_lmaxHp;
                            break;
                        case 11014:
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 72613888);
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 72089600);
                            xuanwumaxhp = npcParam.m_lmaxHp;
                            break;
                        case 11010:
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 69074944);
                            SingletonT<VirtualActorMgr>.Instance.InstallWeaponSkill(stableid, 69206016);
                            zhongyangmaxhp = npcParam.m_lmaxHp;
                            break;
                    }



                    IActorManager pActorManager = Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                    SceneActor npc = pActorManager.GetActorByID(stableid);
                    DieAction dieaction = npc.GetAction<DieAction>(eActorActionType.eActionDie);
                    // Keyed by configuration id with Dictionary.Add, which throws on a repeated
                    // key, so each id may be spawned only once per run until the reset clears it.
                    shenshouinfo.Add(id, npc.Attribute);


                    if (dieaction != null)
                    {
                        dieaction.OnActorDie.RegisterHandler(this.OnActorDie);
                    }
                    INPCManager NPCmgr = (INPCManager)Framework.GameKernel.Get(EServiceType.NPCManager);

                    ShenhouInfo ii = new ShenhouInfo();

                    if (infoProperty != null)
                    {
                        ii.name = NPCmgr.GetNpcPropertyString(infoProperty.RoleName);
                    }
                    ii.id = infos[0].MonstorNo;

                    

                    

                    // Keyed by serial ID so OnActorDie can find it from the dying actor; ii.id
                    // holds the distribution entry's monster number.
                    shenshou.Add(stableid, ii);

                    // Positions are divided by 100 before being used as the point the guardian
                    // fights around, with 30 as the second argument.
                    FixPointAutoAttackCmd _cmdFixPointAutoAttack = new FixPointAutoAttackCmd(new UnityEngine.Vector3(infos[0].x / 100, 0, infos[0].z / 100), 30);
                    SingletonT<VirtualActorMgr>.Instance.PushCmd(stableid, _cmdFixPointAutoAttack, false);

                    // Guardian 11010 gets battle model 4 and its serial ID is saved for FinalBoss.
                    if (id == 11010)
                    {
                        bossserid = stableid;
                        npc.Attribute.SetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL, 4);
                    }

                }
            }
        }

        /// <summary>
        /// Part of the dungeon interface; this class spawns no monsters through it.
        /// </summary>
        public void CreateMonster()
        {

        }
    }

}
