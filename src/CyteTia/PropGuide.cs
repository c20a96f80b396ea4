/*
 * Queues and shows guide popups that suggest wearing better gear, composing equipment, fast-using
 * items or inlaying gems. Handlers that Init attaches fire when items are added to the bag, when
 * bag slots change, when the hero's level changes and when equipment is upgraded. They build
 * PropGuideEntity records, and AddGuideEntity merges each one into a pending list. Update runs
 * every frame and takes the head of that list only when several conditions hold: the list has
 * entries, at least GUIDE_INTERVAL seconds have built up, no guide is active, and the hero,
 * equipment upgrade and shop windows are closed. The head entity then loads its UI. EndGuide
 * clears the active state so the next entry can follow, and bag changes drop the active or queued
 * entries that no longer match the bag. Init must run before Update or any handler, and UnInit
 * detaches the handlers and empties the queue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public class PropGuide
    {
        /// <summary>
        /// Each value other than MAX_COUNT selects both the validity check in IsValid and the UI
        /// prefab that Execute loads.
        /// </summary>
        public enum ePropGuideType
        {
            WEAR = 0,
            COMPOSE,
            USE_ITEM,
            IN_LAID_STONE,
            MAX_COUNT,
        }
        /// <summary>
        /// One guide, either waiting or on screen. The layout of paramList depends on type. WEAR
        /// holds {new equip, bag grid, equip worn now or null, slot, fight power gain, is ride}.
        /// COMPOSE holds {worn equip, equip slot, preview equip, new prop}. USE_ITEM holds {item,
        /// bag type, grid, deduct count}. IN_LAID_STONE holds {equip, equip slot, stone, stone
        /// grid}. The list is passed unchanged to UIPropGuide.Init.
        /// </summary>
        public class PropGuideEntity
        {
            /// <summary>
            /// Outcome of CompareTo as AddGuideEntity acts on it. Override puts the new entity in
            /// the matching queue position, Discard drops the new entity, and Add appends it.
            /// </summary>
            public enum eCompareRes
            {
                Override = 0,
                Add,
                Discard
            }

            public ePropGuideType type;
            public List<object> paramList;
            private UIPropGuide m_uiPropGuide = null;
            /// <summary>
            /// Becomes true only after the UI has loaded and a UIPropGuide component was found, and
            /// UnExecute sets it back to false. _OnPropsChanged rechecks the active entity only
            /// while this is true, so a guide whose UI is still loading is not closed early.
            /// </summary>
            public bool m_IsExecuted;
            public PropGuideEntity( ePropGuideType kType, List<object> kParamList )
            {
                type = kType;
                paramList = kParamList;
                m_IsExecuted = false;
            }
            /// <summary>
            /// Checks this guide against the bag as it is now. A missing props system, or a type
            /// outside the four cases, reaches the final return false.
            /// </summary>
            public bool IsValid()
            {
                switch (type)
                {
                    case ePropGuideType.WEAR:
                        {
                            IGamePropsSys propsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                            if (null != propsSys)
                            {
                                // The item now in the target equip slot is compared by PropsID. If
                                // it is the suggested item, the player has already worn it and the
                                // guide is stale.
                                GameProps prop = propsSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, (int)paramList[3]);
                                GameProps curGameProps = paramList[0] as GameProps;

                                if (prop != null && curGameProps != null && prop.PropsID == curGameProps.PropsID)
                                {
                                    return false;
                                }
                                return true;
                            }
                            break;
                        }
                    case ePropGuideType.COMPOSE:
                        {
                            IGamePropsSys propsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                            if (null != propsSys)
                            {
                                PackBag bag = propsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;

                                // The guide stays valid only while the prop bag still yields
                                // compose candidates for the worn equip at index 0 and the new
                                // equip at index 3.
                                List<GamePropsEquip> equips = bag.GetEquipHeChengGuideList(paramList[0] as GamePropsEquip, paramList[3] as GamePropsEquip);
                                if (null!=equips && equips.Count > 0)
                                {
                                    return true;
                                }
                                return false;
                            }
                            break;
                        }
                    case ePropGuideType.USE_ITEM:
                        {
                            IGamePropsSys propsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                            if (null != propsSys)
                            {
                                // 是这个道具吗
                                GameProps prop = propsSys.GetProps((net.EnmBagType)(int)paramList[1], (int)paramList[2]);
                                // An empty bag slot at indices 1 and 2 makes the guide invalid. If
                                // the slot now holds an item with a different config ID, the
                                // original item is gone and the guide is invalid too.
                                if (prop == null)
                                {
                                    return false;
                                }
                                GameProps curGameProps = paramList[0] as GameProps;
                                if (null != curGameProps && prop.ItemConfigID != curGameProps.ItemConfigID)
                                {
                                    return false;
                                }
                                return true;
                            }
                            break;
                        }

                    case ePropGuideType.IN_LAID_STONE:
                        {
                            IGamePropsSys propsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                            if (null != propsSys)
                            {
                                // The stone's grid in the prop bag (index 3) must still hold an
                                // item with the same config ID as the stone stored at index 2.
                                GameProps prop = propsSys.GetProps(net.EnmBagType.BAG_TYPE_PROP, (int)paramList[3]);
                                if (prop == null)
                                {
                                    return false;
                                }
                                GameProps curGameProps = paramList[2] as GameProps;
                                if (null != prop && prop.ItemConfigID != curGameProps.ItemConfigID)
                                {
                                    return false;
                                }
                                return true;
                            }
                            break;
                        }
                }
                return false;
            }
            /// <summary>
            /// Only requests an asynchronous UI load. m_uiPropGuide and m_IsExecuted are set later
            /// in _OnUILoadFinished. If the UI system is missing, nothing loads and the entity
            /// stays unexecuted.
            /// </summary>
            public void Execute()
            {
                IUISys uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
                if( uiSys != null )
                {
                    switch( type )
                    {
                        case ePropGuideType.WEAR:
                            uiSys.ReqLoadUI(UIID.UIID_GUIDE_PROP_WEAR, new UILoadOKDelegate(_OnUILoadFinished));
                            break;
                        case ePropGuideType.COMPOSE:
                            uiSys.ReqLoadUI( UIID.UIID_GUIDE_PROP_COMPOSE, new UILoadOKDelegate( _OnUILoadFinished ) );
                            break;
                        case ePropGuideType.USE_ITEM:
                            uiSys.ReqLoadUI( UIID.UIID_GUIDE_PROP_USE_ITEM, new UILoadOKDelegate( _OnUILoadFinished ) );
                            break;
                        case ePropGuideType.IN_LAID_STONE:
                            uiSys.ReqLoadUI( UIID.UIID_GUIDE_PROP_STONE_INLAID, new UILoadOKDelegate( _OnUILoadFinished ) );
                            break;
                    }
                }
            }
            /// <summary>
            /// Closes the popup if it finished loading, and marks the entity as not shown either
            /// way.
            /// </summary>
            public void UnExecute()
            {
                if( null != m_uiPropGuide )
                {
                    m_uiPropGuide.Close();
                }
                m_IsExecuted = false;
            }
            /// <summary>
            /// Called on the new entity with each queued one. Two entities whose items share a
            /// PropsType and PropsID give Override. For equipment in the same WearPos, the new
            /// one's FightPower decides. For example, new 120 against queued 100 gives Override,
            /// and new 90 against 100 gives Discard. Equal power also gives Override. A different
            /// guide type, props type or wear position gives Add.
            /// </summary>
            public PropGuideEntity.eCompareRes CompareTo( PropGuideEntity entity )
            {
                PropGuideEntity.eCompareRes res = PropGuideEntity.eCompareRes.Add;
                if( type == entity.type )
                { 
                    GameProps curProps = paramList[0] as GameProps;
                    GameProps newProps = entity.paramList[0] as GameProps;
                    if ( null!=newProps && null != curProps && curProps.PropsType == newProps.PropsType)
                    {
                        if( curProps.PropsID == newProps.PropsID )
                        {
                            res = PropGuideEntity.eCompareRes.Override;
                        }
                        else
                        {
                            // Props that are not equipment fail these casts and fall through to
                            // Add, even when their types match.
                            GamePropsEquip curEquip = curProps as GamePropsEquip;
                            GamePropsEquip newEquip = newProps as GamePropsEquip;
                            if (null!=newEquip&&null!=curEquip&&curEquip.m_kEquipBaseInfo.WearPos == newEquip.m_kEquipBaseInfo.WearPos)
                            {
                                // 找出最强的
                                if(curEquip.FightPower >= newEquip.FightPower)
                                {
                                    res = PropGuideEntity.eCompareRes.Override;
                                }
                                else
                                {
                                    res = PropGuideEntity.eCompareRes.Discard;
                                }
                            }
                            else
                            {
                                res = PropGuideEntity.eCompareRes.Add;
                            }
                        }
                    }
                    else
                    {
                        res = PropGuideEntity.eCompareRes.Add;
                    }
                }
                else
                {
                    res = PropGuideEntity.eCompareRes.Add;
                }
                return res;
            }

            /// <summary>
            /// A null GameObject, or one with no UIPropGuide component, leaves the entity
            /// unexecuted. Otherwise the popup receives paramList before the entity is marked as
            /// shown.
            /// </summary>
            protected void _OnUILoadFinished( System.Object para, UnityEngine.GameObject go )
            {
                if( null == go )
                {
                    return;
                }
                m_uiPropGuide = go.GetComponent<UIPropGuide>();
                if( null != m_uiPropGuide )
                {
                    m_uiPropGuide.Init( paramList );
                    m_IsExecuted = true;
                }
            }
        }
        
        /// <summary>
        /// Wear guides stop once the hero level is above 55, because the code checks with &gt;.
        /// Compose guides need at least level 13 and stone guides at least level 33, both
        /// inclusive.
        /// </summary>
        public const int WEAR_GUIDE_LEVEL_UPPER = 55;
        public const int COMPOSE_GUIDE_LEVEL_LOWER = 13;
        public const int COMPOSE_GUIDE_LEVEL_UPPER = 55;
        public const int STONE_GUIDE_LEVEL_LOWER = 33;

        /// <summary>
        /// Seconds that Update waits between guides. Time is counted only on frames where the queue
        /// is non-empty and CanGuide allows a guide.
        /// </summary>
        private const float GUIDE_INTERVAL = 1f;

        /// <summary>
        /// First-in first-out queue: Update shows index 0 and then removes it. AddGuideEntity may
        /// replace an entry in place rather than append it.
        /// </summary>
        private List<PropGuideEntity> m_guideEntityList;

        private SceneActor m_heroActor;
        private int m_heroLevel;
        private IGamePropsSys m_gamePropsSys;
        private IEquipmentSys m_equipmentSys;
        /// <summary>
        /// Adds up Time.deltaTime in Update, and is reset to 0 when a guide is shown and again in
        /// EndGuide.
        /// </summary>
        private float m_elapseTimeFromLastGuide;
        /// <summary>
        /// True from the moment Update shows an entity until EndGuide runs. While true, CanGuide
        /// blocks any further guide.
        /// </summary>
        private bool m_isGuiding;
        /// <summary>
        /// The entity last shown by Update. The bag change handlers use it to close a guide that
        /// has become stale.
        /// </summary>
        private PropGuideEntity m_curPropGuideEntity;

        /// <summary>
        /// Set by Init and cleared by UnInit. Update does nothing while it is false.
        /// </summary>
        private bool m_initialized;

        // 一个道具限使用一次
        private HashSet<uint> m_usedItemIDs = new HashSet<uint>();   // 装过的道具

        /// <summary>
        /// Caches the hero, its level and the props and equipment systems, and attaches the
        /// handlers. The props events are removed before they are added, so running Init again
        /// leaves one subscription each.
        /// </summary>
        public void Init()
        {
            // 添加监听
            IActorManager actorManager = (IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager);
            if (actorManager != null)
            {
                m_heroActor = actorManager.GetHero();
                // All level thresholds read this cached value, and _OnHeroLevelChanged keeps it up
                // to date.
                m_heroLevel = m_heroActor.Attribute.GetIntAttribute((int)EnmAttributeType.ATTRIBUTE_LEVEL);
            }

            m_gamePropsSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);

            m_equipmentSys = (IEquipmentSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipmentSys);
            if( m_equipmentSys != null )
            {
                m_equipmentSys.onEquipmentUpgrade += _OnEquipmentUpgrade;
            }
            if( m_heroActor != null )
            {
                m_heroActor.Attribute.OnModifyIntAttributeEvent.RegisterHandler( _OnHeroLevelChanged );
            }
            if( m_gamePropsSys != null )
            {
                m_gamePropsSys.OnAddPropsToBag -= _OnAddProps;
                m_gamePropsSys.OnAddPropsToBag += _OnAddProps;

                m_gamePropsSys.OnPropsUse -= OnPropsUse;
                m_gamePropsSys.OnPropsUse += OnPropsUse;

                m_gamePropsSys.OnPropsChange.UnregisterHandler(_OnPropsChanged);
                m_gamePropsSys.OnPropsChange.RegisterHandler(_OnPropsChanged);
            }

            // The queue is created only here, so Update and every handler depend on Init having
            // run. UnInit empties the queue but does not drop it.
            m_guideEntityList = new List<PropGuideEntity>();
            m_elapseTimeFromLastGuide = 0;
            m_isGuiding = false;
            m_initialized = true;
        }

        /// <summary>
        /// On the switch from the login state to adventure, scans the prop bag for items that
        /// should be fast-used.
        /// </summary>
        private void OnSceneChange( ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
        {
            if( oldStat == ENMGameState.GS_LOGIN && newStat==ENMGameState.GS_ADVENTURE )
            {
                // 使用道具
                ItemFastUseInLogin();
            }
        }

        /// <summary>
        /// Passes every grid of the prop bag to CheckToUseItem. That method returns early for empty
        /// grids and for anything that is not a usable item.
        /// </summary>
        private void ItemFastUseInLogin()
        {
            if (m_gamePropsSys == null)
            {
                return;
            }
            PackBag bag = m_gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (null == bag)
            {
                return;
            }
            for (int i = 0; i < bag.GetPackSize(); ++i)
            {
                GameProps newProp = bag.GetProps(i);
                CheckToUseItem(newProp, net.EnmBagType.BAG_TYPE_PROP, i);
            }
        }

        /// <summary>
        /// Mirrors Init by detaching each handler Init attached and emptying the queue.
        /// m_usedItemIDs is not cleared, so once-only items stay recorded.
        /// </summary>
        public void UnInit()
        {
            if (m_equipmentSys != null)
            {
                m_equipmentSys.onEquipmentUpgrade -= _OnEquipmentUpgrade;
            }
            if (m_heroActor != null)
            {
                m_heroActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(_OnHeroLevelChanged);
            }
            if (m_gamePropsSys != null)
            {
                m_gamePropsSys.OnPropsUse -= OnPropsUse;
                m_gamePropsSys.OnAddPropsToBag -= _OnAddProps;
                m_gamePropsSys.OnPropsChange.UnregisterHandler(_OnPropsChanged);
            }
            m_guideEntityList.Clear();
            m_initialized = false;
        }
        /// <summary>
        /// At 60 frames per second, the one-second interval passes after about 60 frames in which a
        /// guide is allowed. The head is then taken and removed whether or not CheckCanExcute
        /// accepts it. A rejected entry does not reset the timer, so the next entry can show on the
        /// following allowed frame.
        /// </summary>
        public void Update()
        {
            if (m_initialized && m_guideEntityList.Count > 0 && CanGuide() )
            {
                if (m_elapseTimeFromLastGuide >= GUIDE_INTERVAL)
                {
                    // 显示第一个
                    PropGuideEntity entity = m_guideEntityList[0];
                    if( CheckCanExcute(entity))
                    {
                        entity.Execute();
                        m_curPropGuideEntity = entity;
                        m_elapseTimeFromLastGuide = 0;
                        m_isGuiding = true;
                    }
                    m_guideEntityList.RemoveAt(0);
                }
                else
                {
                    m_elapseTimeFromLastGuide += UnityEngine.Time.deltaTime;
                }
            }
        }
        /// <summary>
        /// Resets the guiding flag, the timer and the active entity, so the next queued entity
        /// waits a full interval. Neither flag argument is read.
        /// </summary>
        public void EndGuide(bool checkWear = false, bool checkCompose = false)
        {
            m_isGuiding = false;
            m_elapseTimeFromLastGuide = 0;
            m_curPropGuideEntity = null;
        }
        /// <summary>
        /// Returns false while a guide is active, or while the hero, equipment upgrade or shop
        /// window is open, so guides never cover those screens.
        /// </summary>
        private bool CanGuide()
        {
            // 如果正在进行指引，则不再显示，如果打开了一些功能ui，也不显示
            if (m_isGuiding )
            {
                return false;
            }
            IUISys uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                if (uiSys.GetUI(UIID.UIID_Hero) != null
                    || uiSys.GetUI(UIID.UIID_EquipUpgrade) != null
                    || uiSys.GetUI(UIID.UIID_ShopUI)!=null )
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Passes every occupied prop bag grid, with its index, to the single-item wear check. Each
        /// recommended upgrade is merged into the queue.
        /// </summary>
        private void CheckToWearProp()
        {
            PackBase bag = m_gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP);
            if (bag != null)
            {
                int count = bag.GetPackSize();
                for (int i = 0; i < count; ++i)
                {
                    GameProps newProp = bag.GetProps(i);
                    if( newProp != null)
                    {
                        CheckToWearProp(newProp, i);
                    }
                  
                }
            }
        }

        // 合成装备指引
        private void CheckToComposeProp(GameProps newProp)
        {
            // Only equipment can start a compose guide.
            if( ! (newProp is GamePropsEquip) )
            {
                return;
            }

            if(m_heroLevel < COMPOSE_GUIDE_LEVEL_LOWER )
            {
                return;
            }

            // 必须在完成所有装备合成任务后合成，而且购买之后
            ITaskSystem taskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSystem != null)
            {
                // Stops unless a finished task of the LvSys_CompleteAllEquipComposeTask kind
                // exists. If the task system is missing, this check is skipped.
                if (taskSystem.CheckTaskExsitByStatus(
                    (byte)StatusCheckTask.TASK_FINISH,
                    true,
                    (int)TaskTestType.LvSys_CompleteAllEquipComposeTask
                    ) == false)
                {
                    return;
                }
            }
            IEquipmentSys equipmentSys = (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);
            if (equipmentSys == null)
            {
                return;
            }
            PackBag bag = m_gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (bag != null)
            {
                // Reads ten rows through GetComposeGuidePos for k from 0 to 9, which are table IDs
                // 101 to 110. Each row gives an equip slot, and only occupied slots are kept.
                int holeNum = 10;

                // 缓存道具
                List<TempSortEquip> vList = new List<TempSortEquip>();
                for (int k = 0; k < holeNum; ++k)
                {
                    int pos = GetComposeGuidePos(k);
                    GamePropsEquip p = m_gamePropsSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, pos) as GamePropsEquip;
                    if (p != null)
                    {
                        TempSortEquip temp = new TempSortEquip();
                        temp.p = p;
                        temp.pos = pos;
                        vList.Add(temp);
                    }
                }

                // Sorted by Quality in ascending order, so the lowest-quality worn piece gets the
                // first chance. The loop breaks after the first piece that has compose candidates,
                // so each call queues at most one compose entity.
                vList.Sort(new NODESorterYX());
                for(int i=0;i<vList.Count;++i)
                {
                    GamePropsEquip equip = vList[i].p;
                    if (equip != null)
                    {
                        List<GamePropsEquip> equips = bag.GetEquipHeChengGuideList(equip, newProp as GamePropsEquip);
                        if (null != equips && equips.Count > 0)
                        {
                            // The equipment system picks, from the candidates, the equip shown as
                            // the preview in the popup.
                            GamePropsEquip display = equipmentSys.GetLowPreviewEquip(equips.ToArray());

                            PropGuideEntity entity = new PropGuideEntity(ePropGuideType.COMPOSE,
                                new List<object>(){equip, vList[i].pos, display, newProp});
                            AddGuideEntity(entity);
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Maps index i to EquipComposeSort row i + 101 and returns its PosId minus 1 as a
        /// zero-based slot. For example, i = 0 reads row 101, and a PosId of 3 gives slot 2.
        /// </summary>
        private int GetComposeGuidePos(int i)
        {
            IDataCenter dataCenter = (IDataCenter)CyteTia.Framework.GameKernel.Get(EServiceType.DataCenter);			
			bralevan.EquipComposeSort polyItem = dataCenter.GetTableData<bralevan.EquipComposeSort>((uint)(i + 101), 0) as bralevan.EquipComposeSort;			

            return polyItem.PosId - 1;
        }

        /// <summary>
        /// An empty queue simply takes the entity. WEAR and COMPOSE entities are compared with
        /// queued ones in order, and the first Override or Discard decides. An entity that gets
        /// neither is appended. USE_ITEM and IN_LAID_STONE entities are always appended, so
        /// repeated triggers can queue several of them.
        /// </summary>
        private void AddGuideEntity(PropGuideEntity entity)
        {
            if( entity == null )
            {
                return;
            }
            if( m_guideEntityList.Count <= 0 )
            {
                m_guideEntityList.Add(entity);
                return;
            }
            bool bFind = true;
            if ( entity.type == ePropGuideType.WEAR || entity.type == ePropGuideType.COMPOSE )
            {
                for ( int i = 0; i < m_guideEntityList.Count; ++i )
                {
                    PropGuideEntity curEntity = m_guideEntityList[i];
                    PropGuideEntity.eCompareRes res = entity.CompareTo(curEntity);
                    if (res == PropGuideEntity.eCompareRes.Override)
                    {
                        bFind = false;
                        // Replacing in place keeps the queue position of the entry it overrides,
                        // so the stronger suggestion does not move to the back.
                        m_guideEntityList[i] = entity;
                        break;
                    }
                    else if (res == PropGuideEntity.eCompareRes.Discard)
                    {
                        bFind = false;
                        break;
                    }
                }
            }
            if (bFind)
            {
                m_guideEntityList.Add(entity);
            }
        }

        // true循环结束
        private bool CheckToWearProp(GameProps newProp, int grid)
        {
            // Returns true only when a WEAR entity was queued. Items that are not equipment, a
            // hero above the level cap, items the props system does not recommend, and an invalid
            // slot all return false.
            if (null == newProp
                || newProp.PropsType != net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                return false;
            }
            if (m_heroLevel > WEAR_GUIDE_LEVEL_UPPER)
            {
                return false;
            }
            eCompareResult result = eCompareResult.NotRecommend;
            GamePropsEquip equip = newProp as GamePropsEquip;
            if( null == equip )
            {
                return false;
            }
            GamePropsEquip curEquip = null;
            // Ride equipment is compared with the ride slots, and other equipment with the equip
            // bag. Each branch stores its own slot enum and a flag marking ride gear.
            if ( equip.IsRideEquip )
            {
                result = m_gamePropsSys.CompareWithCurRideEquip( equip );
                if ( result == eCompareResult.Recommend )//如果可佩戴且可穿戴，则推荐
                {
                    RideEquipPsition slot = m_gamePropsSys.GetEquipRideSlot( equip );
                    if( slot == RideEquipPsition.INVAILD_GRID )
                    {
                        return false;
                    }
                    curEquip = m_gamePropsSys.GetProps( net.EnmBagType.BAG_TYPE_RIDE, ( int )slot ) as GamePropsEquip;
                    // Gain over what is worn now. A new item with 350 power against a worn one
                    // with 300 gives 50, and an empty slot gives the full 350.
                    int increasedFightPower = 0;
                    if( curEquip != null )
                    {
                        increasedFightPower = equip.FightPower - curEquip.FightPower;
                    }
                    else
                    {
                        increasedFightPower = equip.FightPower;
                    }
                    
                    PropGuideEntity entity = new PropGuideEntity(ePropGuideType.WEAR, new List<object>() {
                        equip, grid, curEquip, slot, increasedFightPower, true});
                    AddGuideEntity(entity);
                    return true;
                }
            }
            else
            {
                result = m_gamePropsSys.CompareWithCurEquip( equip );
                if ( result == eCompareResult.Recommend )//如果可佩戴且可穿戴，则推荐
                {
                    net.EnmEquipBagSlot slot = m_gamePropsSys.GetEquipBagSlot( equip );
                    if ( slot == net.EnmEquipBagSlot.INVAILD_GRID )
                    {
                        return false;
                    }
                    curEquip = m_gamePropsSys.GetProps( net.EnmBagType.BAG_TYPE_EQUIP, ( int )slot ) as GamePropsEquip;
                    int increasedFightPower = 0;
                    if( curEquip != null )
                    {
                        increasedFightPower = equip.FightPower - curEquip.FightPower;
                    }
                    else
                    {
                        increasedFightPower = equip.FightPower;
                    }
                    
                    PropGuideEntity entity = new PropGuideEntity(ePropGuideType.WEAR, new List<object>() {
                        equip, grid, curEquip, slot, increasedFightPower, false});
                    AddGuideEntity(entity);
                    return true;
                }
            }
            return false;
        }

        private void CheckToUseItem(GameProps newProp, net.EnmBagType bagType, int grid)
        {
            // Queues fast-use guides for goods whose base info marks them for fast use and which
            // the props system says can be used now.
            GamePropsItem prop = newProp as GamePropsItem;
            if (null == prop || prop.m_kGoodsBaseInfo == null)
            {
                return;
            }
            EnmItemFastuseType type = (EnmItemFastuseType)prop.m_kGoodsBaseInfo.FastUse;
            if (type == EnmItemFastuseType.None)
            {
                return;
            }
            // 条件检查
            if( !m_gamePropsSys.ItemCanUse(prop) )
            {
                return;
            }

            // Once-only items record their config ID before queuing. Later copies with the same
            // config, in any grid, are then ignored for as long as this object lives.
            if (type == EnmItemFastuseType.Once)
            {
                // 检查是否已经使用过
                if (m_usedItemIDs.Contains(prop.ItemConfigID))
                {
                    return;
                }
                m_usedItemIDs.Add(prop.ItemConfigID);
            }

            // With DEDUCT_ONE and a stack of 5, five entities are queued, each deducting 1. With
            // DEDUCT_ALL and a stack of 5, one entity deducts 5. Any other use type leaves
            // loopCount at 0, so no entity is queued.
            int deductNum = 0;
            int loopCount = 0;
            ItemUseType useType = (ItemUseType)prop.m_kGoodsBaseInfo.UseType;
            if (useType == ItemUseType.ITEM_USE_TYPE_DEDUCT_ONE)
            {
                deductNum = 1;
                loopCount = prop.Count;
            }
            else if (useType == ItemUseType.ITEM_USE_TYPE_DEDUCT_ALL)
            {
                GameProps gameProp = m_gamePropsSys.GetProps(bagType, grid);
                deductNum = gameProp.Count;
                loopCount = 1;
            }

            for (int i = 0; i < loopCount; ++i)
            {
                PropGuideEntity entity = new PropGuideEntity(ePropGuideType.USE_ITEM, 
                    new List<object>() { newProp, bagType, grid, deductNum });
                AddGuideEntity(entity);
            }
        }

        /// <summary>
        /// Uses the same quality-sorted list of worn equipment as the compose check. It queues one
        /// entity for the first empty hole that has a guide stone, then returns, so each call adds
        /// at most one stone guide.
        /// </summary>
        private void CheckInlaidStone()
        {
            if( m_heroLevel < STONE_GUIDE_LEVEL_LOWER)
            {
                return;
            }

            // 必须在完成所有装备合成任务后检测，包括道具的购买
            ITaskSystem taskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSystem != null)
            {
                if (taskSystem.CheckTaskExsitByStatus(
                    (byte)StatusCheckTask.TASK_FINISH,
                    true,
                    (int)TaskTestType.LvSys_CompleteAllEquipInlaidTask_V2
                    ) == false)
                {
                    return;
                }
            }

            PackBag bag = m_gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (bag != null)
            {
                int holeNum = 10;
                // 缓存道具
                List<TempSortEquip> vList = new List<TempSortEquip>();
                for (int k = 0; k < holeNum; ++k)
                {
                    int pos = GetComposeGuidePos(k);
                    GamePropsEquip p = m_gamePropsSys.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, pos) as GamePropsEquip;
                    if (p != null)
                    {
                        TempSortEquip temp = new TempSortEquip();
                        temp.p = p;
                        temp.pos = pos;
                        vList.Add(temp);
                    }
                }

                vList.Sort(new NODESorterYX());
                for (int i = 0; i < vList.Count; ++i)
                {
                    GamePropsEquip equip = vList[i].p;
                    int equipIndex = vList[i].pos;
                    if (EquipInlaidUI.HasEmptyHole(equip))
                    {
                        int count = EquipInlaidUI.GetEquipHoleNum(equip);
                        for (int j = 0; j < count; ++j)
                        {
                            // 可以镶嵌
                            if (EquipInlaidUI.IsHoleEmpty(equip, j))
                            {
                                GameProps stone = null;
                                stone = m_gamePropsSys.GetGuideStoneForEquipInlaid(equip, j);                                
                                if (stone != null)
                                {
                                    // The stone's grid in the prop bag. IsValid later checks that
                                    // this grid still holds the same stone.
                                    int gridStone = bag.GetSlot(stone);
                                    PropGuideEntity entity = new PropGuideEntity(ePropGuideType.IN_LAID_STONE,
                                        new List<object>() { equip, equipIndex, stone, gridStone});
                                    AddGuideEntity(entity);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs in three steps. First it ends an active USE_ITEM guide whose slot is now empty.
        /// Next it closes an active guide of another type that has become invalid. Last it removes
        /// queued guides that fail IsValid. Queued USE_ITEM guides are left here and are checked by
        /// CheckCanExcute when they reach the head.
        /// </summary>
        protected void _OnPropsChanged(net.EnmBagType bagType, int grid)
        {
            // 检查使用道具指引是否还能显示
            OnItemPropChange(bagType, grid);

            // 检查正在进行的指引是否已经无效
            // 如果装备被人工装备或隐藏(用来合成)，则要把指引去掉
            if ( m_curPropGuideEntity != null 
                && m_curPropGuideEntity.type != ePropGuideType.USE_ITEM
                && m_curPropGuideEntity.m_IsExecuted
                && !m_curPropGuideEntity.IsValid()
                )
            {
                m_curPropGuideEntity.UnExecute();
                EndGuide();
            }

            // Walks backwards so that RemoveAt does not shift entries the loop has not reached
            // yet.
            for (int i = m_guideEntityList.Count - 1; i >= 0; --i)
            {
                PropGuideEntity entity = m_guideEntityList[i];
                if (entity != null && entity.type != ePropGuideType.USE_ITEM
                    && !entity.IsValid())
                {
                    m_guideEntityList.RemoveAt(i);
                }
            }
        }
        /// <summary>
        /// Goods trigger fast-use checks. A stone also resets every stone guide, active or queued,
        /// and rescans, so the suggestion reflects the new stone. For any other new prop below the
        /// level cap, the active guide ends and queued WEAR and COMPOSE entries are removed. Only
        /// new equipment then rescans the whole bag for wear and compose guides.
        /// </summary>
        protected void _OnAddProps(GameProps newProp, net.EnmBagType bagType, int grid )
        {
            if( newProp != null && newProp.PropsType == net.EnmItemType.ITEM_TYPE_GOODS )
            {
                CheckToUseItem(newProp, bagType, grid);

                // Uses the static GamePropsSys instance rather than the cached m_gamePropsSys for
                // the stone test.
                if (GamePropsSys.Instance != null 
                    && GamePropsSys.Instance.IsStone(newProp))
                {
                    if (m_curPropGuideEntity != null
                        && m_curPropGuideEntity.type == ePropGuideType.IN_LAID_STONE)
                    {
                        m_curPropGuideEntity.UnExecute();
                        EndGuide();
                    }
                    for (int i = m_guideEntityList.Count - 1; i >= 0; --i)
                    {
                        if (m_guideEntityList[i].type == ePropGuideType.IN_LAID_STONE)
                        {
                            m_guideEntityList.RemoveAt(i);
                        }
                    }
                    CheckInlaidStone();
                }
            }
            // 增加道具指引过滤：等级大于55不显示
            if (m_heroLevel > WEAR_GUIDE_LEVEL_UPPER)
            {
                return;
            }
            // 道具指引过滤：如果道具种类不是装备，则指引结束
            if (newProp == null || newProp.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
            {
                return;
            }
            // 新增道具：无论如何，要把当前的指引结束
            if (m_curPropGuideEntity != null)
            {
                if (m_curPropGuideEntity.type != ePropGuideType.USE_ITEM
                    && m_curPropGuideEntity.type != ePropGuideType.IN_LAID_STONE)
                {
                    // 如果是穿戴装备类指引，则如果小于当前装备(这里比较低优先级，是因为发过的道具可能已经不在背包里面了)
                    // 或高优先级直接替换了已发的指引
                    // 则要让当前的指引消失
                    m_curPropGuideEntity.UnExecute();
                }
                // EndGuide runs for every active type. The guiding flag therefore clears even when
                // a USE_ITEM or stone popup was left open.
                EndGuide();
            }

            // 新增道具：则把对应的道具指引去掉
            for (int i = m_guideEntityList.Count - 1; i >= 0; --i)
            {
                if (m_guideEntityList[i].type != ePropGuideType.USE_ITEM
                    && m_guideEntityList[i].type != ePropGuideType.IN_LAID_STONE)
                {
                    m_guideEntityList.RemoveAt(i);
                }
            }

            // 装备触发的才显示指引：要放在指引大于最高等级指引判断的后面, 指引结束后面
            if ( newProp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                CheckToWearProp();
                CheckToComposeProp(newProp);
            }
        }

        private void OnPropsUse(GameProps newProp, net.EnmBagType bagType, int grid)
        {
        }

        /// <summary>
        /// Ends the active USE_ITEM guide when the very bag slot it points at becomes empty. The
        /// Count check guards the index reads below.
        /// </summary>
        private void OnItemPropChange(net.EnmBagType bagType, int grid)
        {
            if (null == m_curPropGuideEntity
                || m_curPropGuideEntity.type != ePropGuideType.USE_ITEM
                || m_curPropGuideEntity.paramList.Count<4)
            {
                return;
            }
            GameProps prop = m_gamePropsSys.GetProps(bagType, grid);
            if (null == prop
                && bagType == (net.EnmBagType)(int)m_curPropGuideEntity.paramList[1]
                && grid == (int)m_curPropGuideEntity.paramList[2])
            {
                m_curPropGuideEntity.UnExecute();
                EndGuide();
            }
        }

        /// <summary>
        /// At show time only USE_ITEM entities are checked: the slot must still hold an item with
        /// the same config ID. Other types rely on _OnPropsChanged having removed them when they
        /// became stale.
        /// </summary>
        private bool CheckCanExcute(PropGuideEntity entity)
        {
            if (entity.type != ePropGuideType.USE_ITEM)
            {
                return true;
            }

            GameProps prop = m_gamePropsSys.GetProps((net.EnmBagType)(int)entity.paramList[1], (int)entity.paramList[2]);
            if (null == prop)
            {
                // 背包没装这个道具
                return false;
            }
            GameProps curGameProps = entity.paramList[0] as GameProps;
            if (null != curGameProps && prop.ItemConfigID != curGameProps.ItemConfigID)
            {
                // 对应格子改装了其他道具
                return false;
            }
            return true;
        }

        /// <summary>
        /// Receives every integer attribute change, and only level changes act. At level 55 or
        /// below, the bag is rescanned for wear guides. Above 55, the upgrade handler is detached
        /// and is not reattached in this handler. At 33 or above, stones are rescanned. For
        /// example, going from 32 to 33 runs both scans, and going from 55 to 56 only detaches the
        /// handler and checks stones.
        /// </summary>
        protected void _OnHeroLevelChanged( int iAttrType, int iOld, int iNewValue )
        {
            if( iAttrType == (int)EnmAttributeType.ATTRIBUTE_LEVEL )
            {
                m_heroLevel = iNewValue;
                if( m_heroLevel <= WEAR_GUIDE_LEVEL_UPPER )
                {
                    CheckToWearProp();
                }
                else if( m_equipmentSys != null )
                {
                    m_equipmentSys.onEquipmentUpgrade -= _OnEquipmentUpgrade;
                }
                if( m_heroLevel >= STONE_GUIDE_LEVEL_LOWER )
                {
                    CheckInlaidStone();
                }
            }
        }

        /// <summary>
        /// Upgrades to items already worn (the equip bag) are ignored. An upgraded item elsewhere
        /// is checked again as a wear candidate, with slot used as its grid.
        /// </summary>
        protected void _OnEquipmentUpgrade(net.EnmBagType bagType, int slot )
        {
            if (m_heroLevel > WEAR_GUIDE_LEVEL_UPPER)
            {
                return;
            }
            if (bagType == net.EnmBagType.BAG_TYPE_EQUIP)
            {
                return;
            }
            GameProps prop = m_gamePropsSys.GetProps(bagType, slot);
            if( prop != null )
            {
                CheckToWearProp(prop, slot);
            }
        }

        /// <summary>
        /// Orders equipment by ascending Quality. It returns -1 when p1's quality is lower or
        /// equal, and 1 otherwise.
        /// </summary>
        private class NODESorterYX : IComparer<TempSortEquip>
        {
            public NODESorterYX()
            {

            }
            public int Compare(TempSortEquip p1, TempSortEquip p2)
            {
                if (p1.p.Quality <= p2.p.Quality)
                {
                    return -1;
                }
                return 1;
            }
        };

        // 临时存储玩家装备信息，用于排序
        private class TempSortEquip
        {
            /// <summary>
            /// Equipment worn in the slot given by pos.
            /// </summary>
            public GamePropsEquip p;
            /// <summary>
            /// Zero-based equip slot that GetComposeGuidePos produced. It is stored in the guide's
            /// paramList.
            /// </summary>
            public int pos;
        }
    }
}
