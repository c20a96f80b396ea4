/*
 * Automatically drinks HP potions for the owning actor and, if allowed, buys them. Nothing runs
 * until the all-systems-initialized event fires. Its handler then loads the client settings, looks
 * up the prop bag and the base info of every potion id, and sets the timers so the first use or
 * buy is not throttled. Each low-frequency Update passes a chain of early exits: not initialized,
 * forbidden during a transfer, cross-server battle, and the savage-assault check. Then, when HP is
 * below the bound and the cooldowns allow, it uses a level-matching potion from the bag or
 * requests a purchase. Setting changes arrive through _OnAIConfigChanged, which updates the cached
 * flags.
 */
using UnityEngine;
using System.Collections.Generic;
using net;
using bralevan;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class AutoRecoverActorComponent : BaseActorComponent
    {
        #region 静态成员

        /// <summary>
        /// Index order matters here. The search loops walk from the end backwards, so a later entry
        /// wins when several match the actor's level, and m_HpItemBaseInfoList[i] must line up with
        /// HP_ITEM_ARR[i].
        /// </summary>
        public static readonly uint[] HP_ITEM_ARR = new uint[] 
        {
			110001u,
            110002u,
			110003u,
            110004u,
			110875u,
			110876u,
			110877u,
        };

        public const int HP_ITEM_BOUGHT_EVERY_TIME = 10;
        public const float HP_ITEM_BOUGHT_INTERVAL = 30f;

        public const float HP_ITEM_USE_INTERVAL = 5f;

        #endregion

        #region 成员变量

        // 血瓶相关的基础属性列表
        private List<ClientGoodsBaseInfo> m_HpItemBaseInfoList = new List<ClientGoodsBaseInfo>();
        protected bool m_AutoUseHpItem = true;
        protected int m_LowHpBound = 50;
        protected bool m_AutoBuyHpItem = true;

        private float m_LastBuyHpItemTime;
        private float m_LastUseHpItemTime;

        // 当前可用的血瓶
        private GamePropsItem m_CurAvailableHpItem = null;

        private PackBag m_Bag;

        /// <summary>
        /// Cooldown type queried from the props system; potions are used only while this cooldown
        /// reads zero.
        /// </summary>
        private int m_CDType = 1;

        private IGamePropsSys m_GamePropSys = null;
        private IMiscSettingSys m_MiscSettingSys = null;

        private bool m_ForbidUseHpItem;

        private bool bInitAfterSysInit = false;

        #endregion

        #region 成员方法

        protected void _OnSysInitFinished(uint serviceLevel)
        {
            m_GamePropSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            m_MiscSettingSys = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);

            MiscSettingSys.Instance.OnClientSettingChanged.RegisterHandler(_OnAIConfigChanged);

            m_AutoUseHpItem = (m_MiscSettingSys.GetClientSetting(28) == 1);
            m_LowHpBound = m_MiscSettingSys.GetClientSetting(1);
            m_AutoBuyHpItem = (m_MiscSettingSys.GetClientSetting(2) == 1);

            InitBag();

            m_CDType = 1;
            // Negative start times let the first checks pass at once: at Time.time 0, the gap 0 -
            // (-5) = 5 is not below the 5 second interval.
            m_LastBuyHpItemTime = -HP_ITEM_BOUGHT_INTERVAL;
            m_LastUseHpItemTime = -HP_ITEM_USE_INTERVAL;

            bInitAfterSysInit = true;
        }

        private void InitBag()
        {
            if (m_Bag == null)
            {
                m_Bag = m_GamePropSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;

                // The base-info list is rebuilt only when it does not hold one entry per potion
                // id. A missing entry stops the loop and leaves the list short, so HasEnoughHpItem
                // and BuyHpItem skip their work rather than pairing info with the wrong id.
                if (m_HpItemBaseInfoList.Count != HP_ITEM_ARR.Length)
                {
                    m_HpItemBaseInfoList.Clear();

                    m_Bag = m_GamePropSys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
                    for (int i = 0; i < HP_ITEM_ARR.Length; ++i)
                    {
                        ClientGoodsBaseInfo itemBaseInfo = m_GamePropSys.GetPropsItemBaseAttrByItemID(HP_ITEM_ARR[i]);
                        if (itemBaseInfo != null)
                        {
                            m_HpItemBaseInfoList.Add(itemBaseInfo);
                        }
                        else
                        {
                            Debug.Error("没有找到血瓶对应的资源数据。");
                            break;
                        }
                    }
                }
            }
        }

        public override void Initialize()
        {
            bInitAfterSysInit = false;
            // Setup that needs other services waits for this event. Until it fires,
            // bInitAfterSysInit stays false and Update returns at once.
            GameKernel.AllSystemInitializedEvent.RegisterHandler(_OnSysInitFinished);

            m_UpdateType = eUpdateType.LowFreq;
            m_type = eActorComponentType.eAutoRecoverActor;

            m_ForbidUseHpItem = false;
            base.Initialize();
        }

        public override void UnInitialize()
        {
            base.UnInitialize();

            MiscSettingSys.Instance.OnClientSettingChanged.UnregisterHandler(_OnAIConfigChanged);
        }

        public override void OnTransStart(SceneActor actor, int transId)
        {
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                ClientTransData stTransData = dataCenter.GetTableData<ClientTransData>((uint)transId) as ClientTransData;
                if (stTransData != null)
                {
                    // Only a table flag of 1 blocks potions, and the block lasts until OnTransEnd
                    // clears it.
                    if (stTransData.forbidUseHpItem == 1)
                    {
                        m_ForbidUseHpItem = true;
                    }
                }
            }

        }

        public override void OnTransEnd(SceneActor actor, int transId)
        {
            m_ForbidUseHpItem = false;
        }
        
        public override void Update(float deltaTime)
        {
            if (!bInitAfterSysInit)
                return;
            
            // 禁止使用血瓶
            if (m_ForbidUseHpItem)
            {
                return;
            }

            // 在跨服竞技中禁止掩饰公共CD
            if(Singleton<WarBattleSystem>.Instance.InKuFuBattle())
            {
                return;
            }

            // This check defaults to true, so potion handling also stops when the savage-assault
            // service or the owner actor is missing.
            if (CanForbidUseHPItemInCurCondation())
            {
                return;
            }

            // 生命值的判断也放在里面判断的话，可能会出现，施放技能的过程中到达低生命值时不能马上用血药，必须等技能cd转好的时候才用（和客户端）
            if (HasLowHp() && HasHpItemCD())
            {
                // A potion already in the bag is used; otherwise a purchase is requested instead.
                if (HasEnoughHpItem())
                {
                    UseHpItem();
                }
                else
                {
                    BuyHpItem();
                }
            }
        }

        private bool CanForbidUseHPItemInCurCondation()
        {
            bool bCanForbideItemCD = true;
            ISavageAssaultSys savageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
            
            if (savageAssaultSys != null)
            {
                if (m_OwnerActor != null)
                {
                    bCanForbideItemCD = savageAssaultSys.IsInKuaFuState(m_OwnerActor);
                }
            }

            return bCanForbideItemCD;
        }

        private bool HasLowHp()
        {
            if (m_OwnerActor.DeadStatus)
            {
                return false;
            }
            if (!m_AutoUseHpItem)
            {
                return false;
            }
            long CurBloodValue = m_OwnerActor.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP);
            long MaxBloodValue = m_OwnerActor.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXHP);
            // Full HP exits early, which also covers the case where both values are zero.
            if (CurBloodValue == MaxBloodValue)
            {
                return false;
            }
            // The bound is read from the settings service on every call, falling back to 50 if the
            // service is absent.
            int LowBloodBoundValue = 50;
            IMiscSettingSys MiscSettingSys = (IMiscSettingSys)GameKernel.Get(EServiceType.MiscSettingSys);
            if (MiscSettingSys != null)
            {
                LowBloodBoundValue = MiscSettingSys.GetClientSetting(1);
            }

            // Floored percentage: 499 of 1000 HP gives 49.9, floored to 49, which is below a bound
            // of 50.
            int CurBloodValuePercent = Mathf.FloorToInt(100 * ((float)CurBloodValue / (float)MaxBloodValue));

            return (CurBloodValuePercent < LowBloodBoundValue);
        }

        private bool HasHpItemCD()
        {
            if (m_OwnerActor.DeadStatus)
            {
                return false;
            }
            if (!m_AutoUseHpItem)
            {
                return false;
            }

            // A local 5 second gap between uses, checked before the shared cooldown from the props
            // system.
            if (Time.time - m_LastUseHpItemTime < HP_ITEM_USE_INTERVAL)
            {
                return false;
            }

            if (m_CDType >= 0 && m_GamePropSys != null)
            {
                float CDTIME = m_GamePropSys.GetCooldownInfoByType(m_CDType);
                // Approximately treats tiny floating leftovers as a finished cooldown.
                if (Mathf.Approximately(CDTIME, 0))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 使用血瓶
        /// </summary>
        private bool UseHpItem()
        {
            if (m_OwnerActor.DeadStatus)
            {
                return false;
            }
            if (!m_AutoUseHpItem)
            {
                return false;
            }

            if (m_CurAvailableHpItem != null)
            {
                // The slot is looked up at use time. A negative slot means the cached item is no
                // longer in the bag, so the cache is dropped and HasEnoughHpItem must find a new
                // one.
                int Slot = m_Bag.GetSlot(m_CurAvailableHpItem);
                if (Slot >= 0)
                {
                    // The time is recorded when the request is sent, not when the server confirms
                    // it, so the 5 second gap starts here.
                    m_LastUseHpItemTime = Time.time;
                    m_GamePropSys.OnReqUseItem(EnmBagType.BAG_TYPE_PROP, (short)Slot, 0);
                    return true;
                }
                else
                {
                    m_CurAvailableHpItem = null;
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断是否有足够数量的血瓶，并得到当前可用血瓶信息m_CurAvailableHpItem
        /// </summary>
        /// <returns></returns>
        private bool HasEnoughHpItem()
        {
            // The cache is cleared first so that a failed search never leaves an older item
            // selected.
            m_CurAvailableHpItem = null;
            bool bHasHpItem = false;

            if (m_GamePropSys != null && m_Bag != null
                && m_HpItemBaseInfoList.Count == HP_ITEM_ARR.Length)
            {
                int level = m_OwnerActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

                // Scans from the last id backwards and stops at the first potion whose level range
                // includes the actor's level and that the bag holds. For example, if both the
                // second and the fourth ids suit the level and both are in the bag, the fourth is
                // chosen.
                for (int i = HP_ITEM_ARR.Length - 1; i >= 0; --i)
                {
                    ClientGoodsBaseInfo itemBaseInfo = m_HpItemBaseInfoList[i];
                    if (itemBaseInfo != null)
                    {
                        if (itemBaseInfo.MinLevel <= level && level <= itemBaseInfo.MaxLevel)
                        {
                            GamePropsItem tmpInst = m_Bag.GetPropsByPropsID(HP_ITEM_ARR[i]) as GamePropsItem;
                            if (tmpInst != null)
                            {
                                m_CurAvailableHpItem = tmpInst;
                                bHasHpItem = true;
                                break;
                            }
                        }
                    }
                }
            }

            return bHasHpItem;
        }

        /// <summary>
        /// 买血瓶
        /// </summary>
        /// <returns></returns>
        private bool BuyHpItem()
        {
            if (!m_AutoBuyHpItem)
            {
                return false;
            }

            // Purchases are limited to one every 30 seconds, counted from the last time a
            // level-matching id was found.
            if (Time.time - m_LastBuyHpItemTime < HP_ITEM_BOUGHT_INTERVAL)
            {
                return false;
            }

            bool bBoughtItem = false;

            if (m_GamePropSys != null && m_Bag != null
                && m_HpItemBaseInfoList.Count == HP_ITEM_ARR.Length)
            {
                int level = m_OwnerActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);

                for (int i = HP_ITEM_ARR.Length - 1; i >= 0; --i)
                {
                    ClientGoodsBaseInfo itemBaseInfo = m_HpItemBaseInfoList[i];
                    if (itemBaseInfo != null)
                    {
                        if (itemBaseInfo.MinLevel <= level && level <= itemBaseInfo.MaxLevel)
                        {
                            // 保证购买血瓶的间隔性，在当前的等级范围内有可能没买到药，无法走之后的服务器的反馈逻辑，此处应受到更新间隔的控制
                            m_LastBuyHpItemTime = Time.time;

                            //买一定量的红药瓶
                            CSPKG msg = ProtocolUtility.BuildCSMsg(8841u, 0u);
                            CSReqInstantBuyItem reqBuyHongYao = msg.stBody.stCSReqInstantBuyItem;
                            reqBuyHongYao.iItemID = (int)HP_ITEM_ARR[i];
                            // Each request asks for HP_ITEM_BOUGHT_EVERY_TIME (10) of the chosen
                            // id. Only one id is requested per call, because the loop breaks after
                            // sending.
                            reqBuyHongYao.iCount = HP_ITEM_BOUGHT_EVERY_TIME;
                            NetworkSys.Instance.SendCSMsg(ref msg);

                            bBoughtItem = true;
                            break;
                        }
                    }
                }
            }

            if (bBoughtItem)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        protected void _OnAIConfigChanged(int funcId, int oldValue, int newValue)
        {
            // Only the three potion-related settings are cached here; other ids fall through.
            // m_LowHpBound is stored, while HasLowHp reads the bound from the settings service
            // itself.
            EnmClientSettingFuncID milestone = (EnmClientSettingFuncID)funcId;
            switch (milestone)
            {
                case EnmClientSettingFuncID.AUTO_DRINK_DRUG_FUNC_ID:
                    m_AutoUseHpItem = (newValue == 1);
                    break;

                case EnmClientSettingFuncID.HP_LOW_BOUND_FUNC_ID:
                    m_LowHpBound = newValue;
                    break;

                case EnmClientSettingFuncID.AUTO_BUY_BLOOD_BOTTLE_FUNC_ID:
                    m_AutoBuyHpItem = (newValue == 1);
                    break;

                default:
                    break;
            }

        }

        #endregion
    }

}
