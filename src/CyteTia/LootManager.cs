/*
 * Turns server drop notifications into visible loot on the ground and auto-picks the hero's share.
 * Each notification becomes a DropInfo. Display type 0 is held per source actor in m_ActorDropMap
 * until DropBoxOnActorDie runs for that actor or m_fDropMaxDelayTime passes; other types are
 * placed at once. DoDropProcess finds ground points by raycast, spawns model and color effects,
 * and records a DropGroup. FixedUpdate ages groups, queues eligible hero items after
 * m_fPickupInterval, deletes groups at m_fDropDuration, sends queued pickups in batched requests,
 * and destroys finished pickup effects.
 */
using System;
using UnityEngine;
using CyteTia.Framework;
using System.Collections.Generic;
using net;

namespace CyteTia
{
    public class LootManager : IInitializeable, IFixedUpdateable, ILootManager
    {

        public const string m_PrefabDropCoinDrop = "Resources/Actor/Others/coin_drop.prefab";
        public const string m_PrefabDropChestDrop = "Resources/Actor/Others/chest_drop.prefab";
        public const string m_PrefabDropEquipmentDrop = "Resources/Actor/Others/equipment_drop.prefab";

        public const string m_PrefabDropBlue = "Resources/Effect/Common/drop_blue.prefab";
        public const string m_PrefabDropYellow = "Resources/Effect/Common/drop_yellow.prefab";
        public const string m_PrefabDropGreen = "Resources/Effect/Common/drop_green.prefab";
        public const string m_PrefabDropPurple = "Resources/Effect/Common/drop_purple.prefab";

        public const string m_PrefabPicking = "Resources/Effect/Common/drop_picking.prefab";

        /// <summary>
        /// Seconds a placed group stays on the ground, measured by m_fTimeFromDrop. At 15 seconds
        /// its remaining items are destroyed without being picked.
        /// </summary>
        public const float m_fDropDuration = 15.0f;

        /// <summary>
        /// Seconds after placement before items become eligible for auto-pickup. From 3 to 15
        /// seconds, FixedUpdate checks the group on every step.
        /// </summary>
        public const float m_fPickupInterval = 3.0f;

        public const float m_fDropMaxDelayTime = 2.0f; // 允许客户端响应服务端掉落信息的最大延迟时间，（单位：秒）

        /// <summary>
        /// One dropped object. m_nDropIndex together with its group's drop ID identifies it in a
        /// pickup request. Item fields apply to item drops and money fields to money drops. The two
        /// effects are the spawned visuals for this item.
        /// </summary>
        public class DropItem
        {
            public byte m_bDropType;
            public byte m_nDropIndex;
            public int m_nPlayerID;

            public int m_nItemNO;
            public byte m_bColor;
            public byte m_bPrefix;

            public byte m_bMoneyType;
            public int m_nMoneyCount;

            public Vector3 m_DropPosition;
            public EffectObject m_DropModelEffect;
            public EffectObject m_DropColorEffect;
        }

        /// <summary>
        /// A placed drop and its age. m_DropItems shrinks as items are picked, and the group is
        /// removed when it empties or expires.
        /// </summary>
        public class DropGroup
        {
            public int m_nDropID;
            public float m_fTimeFromDrop;
            public List<DropItem> m_DropItems;
        }

        /// <summary>
        /// A received drop not yet placed. m_TimeSinceReceived accumulates fixed steps toward
        /// m_fDropMaxDelayTime.
        /// </summary>
        protected class DropInfo
        {
            public float m_TimeSinceReceived;
            public int m_nActorID;
            public byte m_bDispType;
            public int m_nDropID;
            public Vector3 m_DropPosition;
            public List<DropItem> m_DropItems;
        }

        /// <summary>
        /// The pair sent to the server for each picked item: the drop ID plus the item's index
        /// within that drop.
        /// </summary>
        public struct PickupInfo
        {
            public int m_nDropGroupID;
            public byte m_nDropIndex;
        }

        protected eServiceState m_eServiceState;

        /// <summary>
        /// These auto-pick flags are changed by _OnClientSettingChanged, which has no case for
        /// m_bAutoPickupGoods or m_bAutoPickupMoney.
        /// </summary>
        public bool m_bAutoPickupEquipment = true;

        public bool m_bAutoPickupGoods = true;

        public bool m_bAutoPickupMedicine = true;

        public bool m_bAutoPickupMoney = true;

        public bool m_bAutoPickWhite = true;

        public bool m_bAutoPickBlue = true;

        public bool m_bAutoPickYellow = true;

        /// <summary>
        /// Placed groups in placement order. FixedUpdate walks the list backwards so that RemoveAt
        /// skips no entry.
        /// </summary>
        protected List<DropGroup> m_DropGroups = new List<DropGroup>();

        /// <summary>
        /// Pickups collected during one FixedUpdate; they are sent and cleared at the end of that
        /// same call.
        /// </summary>
        protected List<PickupInfo> m_AutoPickupInfos = new List<PickupInfo>();

        /// <summary>
        /// Keys whose lists emptied during enumeration. Removing a key while enumerating a
        /// Dictionary makes the enumerator throw, so removal waits until after the loop.
        /// </summary>
        protected List<int> m_DropMapDeleteList = new List<int>();

        /// <summary>
        /// Pending drops keyed by the source actor ID taken from the notification.
        /// </summary>
        protected Dictionary<int, List<DropInfo>> m_ActorDropMap = new Dictionary<int, List<DropInfo>>();

        /// <summary>
        /// Pickup effects still in flight. Each is destroyed once its PickingEffectController stops
        /// playing.
        /// </summary>
        protected List<EffectObject> m_PickingEffects = new List<EffectObject>();

        #region Implement IInitializeable

        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ITEM_DROP_INFO, _OnRecvItemDropInfo, eYlmConnectorType.GameSvr);

            IEffectManager effectManager = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
            effectManager.PrefetchEffectResource(m_PrefabDropCoinDrop, true, true);
            effectManager.PrefetchEffectResource(m_PrefabDropChestDrop, true, true);
            effectManager.PrefetchEffectResource(m_PrefabDropEquipmentDrop, true, true);

            effectManager.PrefetchEffectResource(m_PrefabDropBlue, true, true);
            effectManager.PrefetchEffectResource(m_PrefabDropYellow, true, true);
            effectManager.PrefetchEffectResource(m_PrefabDropGreen, true, true);
            effectManager.PrefetchEffectResource(m_PrefabDropPurple, true, true);
            //preload pick up effect
            effectManager.PrefetchEffectResource(m_PrefabPicking, true, true);

            if (null != Singleton<MiscSettingSys>.Instance)
            {
                Singleton<MiscSettingSys>.Instance.OnClientSettingChanged.RegisterHandler(_OnClientSettingChanged);
            }

            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_ITEM_DROP_INFO, _OnRecvItemDropInfo, eYlmConnectorType.GameSvr);
            if (null != Singleton<MiscSettingSys>.Instance)
            {
                Singleton<MiscSettingSys>.Instance.OnClientSettingChanged.UnregisterHandler(_OnClientSettingChanged);
            }

            m_DropGroups = null;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        #endregion

        /// <summary>
        /// Maps a changed client setting to one auto-pick flag. A new value of exactly 1 turns the
        /// flag on and any other value turns it off. Setting IDs not listed here are ignored.
        /// </summary>
        protected void _OnClientSettingChanged(int funcId, int oldValue, int newValue)
        {
            EnmClientSettingFuncID settingFunc = (EnmClientSettingFuncID)funcId;
            switch (settingFunc)
            {
                case EnmClientSettingFuncID.AUTO_PICK_FUNC_ID:
                    {
                        m_bAutoPickupEquipment = (1 == newValue);
                    }
                    break;
                case EnmClientSettingFuncID.AUTO_PICK_MEDICINE_FUNC_ID:
                    {
                        m_bAutoPickupMedicine = (1 == newValue);
                    }
                    break;
                case EnmClientSettingFuncID.AUTO_PICK_WHITE_EQUIP_FUNC_ID :
                    m_bAutoPickWhite = (1 == newValue);
                    break;
                case EnmClientSettingFuncID.AUTO_PICK_BLUE_EQUIP_FUNC_ID:
                    m_bAutoPickBlue = (1 == newValue);
                    break;
                case EnmClientSettingFuncID.AUTO_PICK_YELLOW_EQUIP_FUNC_ID:
                    m_bAutoPickYellow = (1 == newValue);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Runs three stages on each step: it places held drops that have waited long enough,
        /// destroys finished pickup effects, then ages groups and collects the hero's items. The
        /// collected items are sent together at the end. If the hero or the props service is
        /// unavailable, nothing runs, so held drops and groups do not age during that time.
        /// </summary>
        public void FixedUpdate()
        {
            // 服务端信息响应的延迟处理
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor heroActor = actorManager.GetHero();
            if (null == heroActor)
            {
                Debug.Error("物品拾取管理器無法獲取主角 Actor。");
                return;
            }

            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (null == gamePropsSys)
            {
                Debug.Error("物品拾取管理器無法獲取 IGamePropsSys 接口。");
                return;
            }

            Dictionary<int, List<DropInfo>>.Enumerator dropInfoEnumerator = m_ActorDropMap.GetEnumerator();
            while (dropInfoEnumerator.MoveNext())
            {
                var keyValue = dropInfoEnumerator.Current;
                List<DropInfo> dropInfoList = keyValue.Value;
                // Walking backwards lets RemoveAt drop placed entries without shifting the ones
                // still to visit.
                for (int i = dropInfoList.Count - 1; i >= 0; i--)
                {
                    var dropInfo = dropInfoList[i];

                    dropInfo.m_TimeSinceReceived += Time.fixedDeltaTime;
                    // With a fixed step of 0.02 s, about 100 steps pass before a held drop is
                    // placed without its actor dying.
                    if (dropInfo.m_TimeSinceReceived >= m_fDropMaxDelayTime)
                    {
                        DoDropProcess(dropInfo);
                        dropInfoList.RemoveAt(i);
                        if (dropInfoList.Count == 0)
                        {
                            m_DropMapDeleteList.Add(dropInfoEnumerator.Current.Key);
                        }
                    }
                }
            }

            for (int i = 0; i < m_DropMapDeleteList.Count; i++)
            {
                int nKey = m_DropMapDeleteList[i];
                m_ActorDropMap.Remove(nKey);
            }
            m_DropMapDeleteList.Clear();

            // Homing Effect Update
            IEffectManager effectManager = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
            // An effect is destroyed when its controller reports no active guiding child, or when
            // its GameObject has no PickingEffectController. An effect whose GameObject is null
            // stays in the list.
            for (int i = m_PickingEffects.Count - 1; i >= 0; i--)
            {
                bool bNeedDestroy = false;
                EffectObject pickingEffect = m_PickingEffects[i];
                if (null != pickingEffect.m_GameObject)
                {
                    PickingEffectController pickingEffectController = pickingEffect.m_GameObject.GetComponent<PickingEffectController>();
                    if (null != pickingEffectController)
                    {
                        if (!pickingEffectController.IsPlaying())
                        {
                            bNeedDestroy = true;
                        }
                    }
                    else
                    {
                        bNeedDestroy = true;
                    }
                }

                if (bNeedDestroy)
                {
                    effectManager.DestroyEffect(pickingEffect);
                    m_PickingEffects.RemoveAt(i);
                }
            }

            // 自動拾取掉落
            for (int i = m_DropGroups.Count - 1; i >= 0; i--)
            {
                DropGroup dropGroup = m_DropGroups[i];
                dropGroup.m_fTimeFromDrop += Time.deltaTime;
                // Expiry is checked first, so a group at or past 15 seconds is deleted with its
                // items rather than picked up.
                if (dropGroup.m_fTimeFromDrop >= m_fDropDuration)
                {
                    _DeleteDropGroup(i);
                }
                else if (dropGroup.m_fTimeFromDrop >= m_fPickupInterval)
                {
                    for (int j = dropGroup.m_DropItems.Count - 1; j >= 0; j--)
                    {
                        DropItem dropItem = dropGroup.m_DropItems[j];
                        // Only items assigned to the hero are auto-picked; all others stay until
                        // their group expires.
                        if (dropItem.m_nPlayerID == heroActor.serialID)
                        {
                            switch (dropItem.m_bDropType)
                            {
                                case (byte)EnmDropType.ITEM_DROP_TYPE_ITEM:
                                    {
                                        bool bIsAdded = false;
                                        EnmItemType itemType = gamePropsSys.GetItemTypeFromItemID((uint)dropItem.m_nItemNO);
                                        // Equipment needs the equipment flag plus the flag for its
                                        // color: color 1 uses the white flag, 2 the blue flag and
                                        // 3 the yellow flag. Any other color is picked whenever
                                        // equipment pickup is on.
                                        if ((itemType == EnmItemType.ITEM_TYPE_EQUIP) && m_bAutoPickupEquipment)
                                        {
                                            switch (dropItem.m_bColor)
                                            {
                                                case 1:
                                                    {
                                                        if (m_bAutoPickWhite)
                                                        {
                                                            bIsAdded = true;
                                                        }
                                                        break;
                                                    }
                                                case 2: 
                                                    {
                                                        if (m_bAutoPickBlue)
                                                        {
                                                            bIsAdded = true;
                                                        }
                                                        break;
                                                    }
                                                case 3:
                                                    {
                                                        if (m_bAutoPickYellow)
                                                        {
                                                            bIsAdded = true;
                                                        }
                                                        break;
                                                    }
                                                default:
                                                    bIsAdded = true;
                                                    break;
                                            }                                            
                                        }
                                        else if ((itemType == EnmItemType.ITEM_TYPE_GOODS) && m_bAutoPickupGoods)
                                        {
                                            ClientGoodsBaseInfo propItemBaseAttr = gamePropsSys.GetPropsItemBaseAttrByItemID((uint)dropItem.m_nItemNO);
                                            // Goods of sub type 2 need both the equipment and
                                            // medicine flags; other goods need only the goods
                                            // flag.
                                            if (propItemBaseAttr != null && propItemBaseAttr.SubType == 2)
                                            {
                                                if (m_bAutoPickupEquipment && m_bAutoPickupMedicine)
                                                {
                                                    bIsAdded = true;
                                                }
                                            }
                                            else if (m_bAutoPickupGoods)
                                            {
                                                bIsAdded = true;
                                            }
                                        }

                                        if (bIsAdded)
                                        {
                                            // This removes item j from the group, which leaves the
                                            // remaining work intact because j counts down.
                                            _AddToAutoPickupList(dropGroup, j);
                                        }
                                    }
                                    break;
                                case (byte)EnmDropType.ITEM_DROP_TYPE_MONEY:
                                    {
                                        if (m_bAutoPickupMoney)
                                        {
                                            _AddToAutoPickupList(dropGroup, j);
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // 检查是否已经清空了一个掉落组内的所有掉落物，如果清空则清除这个 drop group。
                    if (dropGroup.m_DropItems.Count == 0)
                    {
                        _DeleteDropGroup(i);
                    }
                }
            }

            // All pickups from this step go out in one call, so items from several groups share
            // the batched requests.
            if (m_AutoPickupInfos.Count > 0)
            {
                _SendRequestPickupItems(m_AutoPickupInfos);
                m_AutoPickupInfos.Clear();
            }
        }

        /// <summary>
        /// Queues the pickup, swaps the ground visuals for a pickup effect, and removes the item
        /// from its group. Because the item is removed, it cannot be queued again.
        /// </summary>
        private void _AddToAutoPickupList(DropGroup dropGroup, int nItem)
        {
            DropItem dropItem = dropGroup.m_DropItems[nItem];

            PickupInfo pickupInfo;
            pickupInfo.m_nDropGroupID = dropGroup.m_nDropID;
            pickupInfo.m_nDropIndex = dropItem.m_nDropIndex;
            m_AutoPickupInfos.Add(pickupInfo);

            _PlayItemPickupAnimation(dropItem);
            dropGroup.m_DropItems.RemoveAt(nItem);
        }

        /// <summary>
        /// Destroys the visuals of every item still in the group before removing the group from the
        /// list.
        /// </summary>
        private void _DeleteDropGroup(int nDropGroup)
        {
            DropGroup dropGroup = m_DropGroups[nDropGroup];
            for (int i = 0; i < dropGroup.m_DropItems.Count; i++)
            {
                DropItem dropItem = dropGroup.m_DropItems[i];
                _DestroyDropItemGameObject(dropItem);
            }
            dropGroup.m_DropItems.Clear();

            m_DropGroups.RemoveAt(nDropGroup);
        }

        /// <summary>
        /// Builds a DropInfo from a notification. Server coordinates are divided by 100 and the
        /// height is set to 0, so x 1250 and z -300 become (12.5, 0, -3). Items of an unknown drop
        /// type are logged and left out. Display type 0 is held per source actor; any other type is
        /// placed at once.
        /// </summary>
        protected void _OnRecvItemDropInfo(CSMsgResult result, CSPKG msg)
        {
            CSNotifyItemDropInfo notifyDropInfo = msg.stBody.stCSNotifyItemDropInfo;
            DropInfo dropInfo = new DropInfo();
            dropInfo.m_TimeSinceReceived = 0.0f;
            dropInfo.m_nActorID = notifyDropInfo.iNpcID;
            dropInfo.m_bDispType = notifyDropInfo.bDispType;
            dropInfo.m_nDropID = notifyDropInfo.iDropID;
            dropInfo.m_DropPosition.x = notifyDropInfo.stPosInfo.x / 100.0f;
            dropInfo.m_DropPosition.y = 0.0f;
            dropInfo.m_DropPosition.z = notifyDropInfo.stPosInfo.z / 100.0f;

            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            dropInfo.m_DropItems = new List<DropItem>();
            for (byte i = 0; i < notifyDropInfo.bDropNum; i++)
            {
                net.DropInfo usrDropInfo = notifyDropInfo.astDropList[i];
                DropItem dropItem = new DropItem();
                dropItem.m_nDropIndex = (byte)usrDropInfo.iIndex;
                dropItem.m_nPlayerID = usrDropInfo.iPlayerID;
                dropItem.m_bDropType = usrDropInfo.bDropType;
                switch (dropItem.m_bDropType)
                {
                    case (byte)EnmDropType.ITEM_DROP_TYPE_ITEM:
                        dropItem.m_nItemNO = usrDropInfo.stDropInfo.stItemDrop.iItemNO;
                        dropItem.m_bColor = usrDropInfo.stDropInfo.stItemDrop.bColor;
                        dropItem.m_bPrefix = (byte)usrDropInfo.stDropInfo.stItemDrop.iPrefix;
                        EnmItemType itemType = gamePropsSys.GetItemTypeFromItemID((uint)dropItem.m_nItemNO);
                        // Only equipment keeps the color sent by the server. Other items take the
                        // color from their table entry, or color 1 when the entry is missing.
                        if (itemType != EnmItemType.ITEM_TYPE_EQUIP)
                        {
                            ClientGoodsBaseInfo goodsClientBaseInfo = gamePropsSys.GetPropsItemBaseAttrByItemID((uint)dropItem.m_nItemNO);
                            if (goodsClientBaseInfo != null)
                            {
                                dropItem.m_bColor = goodsClientBaseInfo.Color;
                            }
                            else
                            {
                                Debug.Error("無法通過查表獲取掉落道具 ID = " + dropItem.m_nItemNO + " 的物品顏色。");
                                dropItem.m_bColor = 1;
                            }
                        }
                        break;
                    case (byte)EnmDropType.ITEM_DROP_TYPE_MONEY:
						dropItem.m_bMoneyType = usrDropInfo.stDropInfo.stMoneyDrop.bMoneyType;
                        dropItem.m_nMoneyCount = usrDropInfo.stDropInfo.stMoneyDrop.iMoneyCount;
                        break;
                    default:
                        Debug.Error("從屬於玩家 ID = " + dropItem.m_nPlayerID + " 的掉落類型無法識別。");
                        // This continue applies to the for loop, so the Add below is skipped for
                        // this entry.
                        continue;
                }
                dropInfo.m_DropItems.Add(dropItem);
            }

            if (dropInfo.m_bDispType == 0)
            {
                List<DropInfo> actorDropInfoList = null;
                if (!m_ActorDropMap.TryGetValue(dropInfo.m_nActorID, out actorDropInfoList))
                {
                    actorDropInfoList = new List<DropInfo>();
                    m_ActorDropMap.Add(dropInfo.m_nActorID, actorDropInfoList);
                }

                actorDropInfoList.Add(dropInfo);
            }
            else
            {
                DoDropProcess(dropInfo);
            }
        }

        /// <summary>
        /// Splits the list into as many requests as needed; each holds at most the smaller of 256
        /// and the message's item array length. With 300 pickups and room for 256, the first
        /// request carries entries 0 to 255. The second carries 256 to 299, since nSkipCount is 300
        /// minus 44. An empty list sends nothing.
        /// </summary>
        protected void _SendRequestPickupItems(List<PickupInfo> pickupInfos)
        {
            int nCountPickupItems = pickupInfos.Count;
            while (nCountPickupItems > 0)
            {
                int nSkipCount = pickupInfos.Count - nCountPickupItems;

                CSPKG package = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_PICKUP_ITEM, (uint)net.EnmCmdID.CS_RES_PICKUP_ITEM);
                CSReqPickUpItem reqPickupItem = package.stBody.stCSReqPickUpItem;
                int nMaxPickupItemsOfMessage = Mathf.Min(256, reqPickupItem.astPickItems.GetLength(0));
                int nCountItemsNeedToSend = nCountPickupItems >= nMaxPickupItemsOfMessage ? nMaxPickupItemsOfMessage : nCountPickupItems;
                for (int i = 0; i < nCountItemsNeedToSend; i++)
                {
                    PickupInfo pickupInfo = pickupInfos[nSkipCount + i];
                    PickUpItemInfo pickupItemInfo = reqPickupItem.astPickItems[i];
                    pickupItemInfo.iDropID = pickupInfo.m_nDropGroupID;
                    pickupItemInfo.bIndex = pickupInfo.m_nDropIndex;
                }
                reqPickupItem.bPickNum = (byte)nCountItemsNeedToSend;
                NetworkSys.Instance.SendCSMsg(ref package, eYlmConnectorType.GameSvr, false, true, 0, 0f, NetExceptionProcessType.NO_PROCESS);

                nCountPickupItems -= nCountItemsNeedToSend;
            }
        }

        /// <summary>
        /// Picks a model by drop type: coins for money, the equipment model for equipment, the
        /// chest model for goods. Equipment colors 2 to 5 also add a colored effect; color 1 and
        /// other values add none. Any other drop type or item type creates nothing, so both effect
        /// fields stay null.
        /// </summary>
        protected void _PlayItemDropAnimation(DropItem dropItem)
        {
            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            string modelPrefabPath = null;
            string colorPrefabPath = null;
            switch (dropItem.m_bDropType)
            {
                case (byte)EnmDropType.ITEM_DROP_TYPE_MONEY:
                    modelPrefabPath = m_PrefabDropCoinDrop;
                    break;
                case (byte)EnmDropType.ITEM_DROP_TYPE_ITEM:
                    {
                        EnmItemType itemType = gamePropsSys.GetItemTypeFromItemID((uint)dropItem.m_nItemNO);
                        switch (itemType)
                        {
                            case EnmItemType.ITEM_TYPE_EQUIP:
                                modelPrefabPath = m_PrefabDropEquipmentDrop;
                                switch (dropItem.m_bColor)
                                {
                                    case 2:
                                        colorPrefabPath = m_PrefabDropBlue;
                                        break;
                                    case 3:
                                        colorPrefabPath = m_PrefabDropYellow;
                                        break;
                                    case 4:
                                        colorPrefabPath = m_PrefabDropGreen;
                                        break;
                                    case 5:
                                        colorPrefabPath = m_PrefabDropPurple;
                                        break;
                                }
                                break;
                            case EnmItemType.ITEM_TYPE_GOODS:
                                modelPrefabPath = m_PrefabDropChestDrop;
                                break;
                        }
                    }
                    break;
            }

            IEffectManager effectManager = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
            if (modelPrefabPath != null)
            {
                EffectDesc effectDesc = new EffectDesc();
                effectDesc.m_EffectPrefabPath = modelPrefabPath;
                effectDesc.m_bAutoPlay = true;
                effectDesc.m_bInWorldSpace = true;
                // Effects marked for manual destruction remain until _DestroyDropItemGameObject
                // removes them.
                effectDesc.m_bManuallyDestroy = true;
                dropItem.m_DropModelEffect = effectManager.CreateEffect(effectDesc, null, dropItem.m_DropPosition, Quaternion.identity);
            }

            if (colorPrefabPath != null)
            {
                EffectDesc effectDesc = new EffectDesc();
                effectDesc.m_EffectPrefabPath = colorPrefabPath;
                effectDesc.m_bAutoPlay = true;
                effectDesc.m_bInWorldSpace = true;
                effectDesc.m_bManuallyDestroy = true;
                dropItem.m_DropColorEffect = effectManager.CreateEffect(effectDesc, null, dropItem.m_DropPosition, Quaternion.identity);
            }
        }

        protected void _PlayItemPickupAnimation(DropItem dropItem)
        {
            // The ground visuals go first, so only the pickup effect remains at the item's
            // position. That effect stays tracked in m_PickingEffects until it finishes.
            _DestroyDropItemGameObject(dropItem);

            IEffectManager effectManager = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
            EffectDesc effectDesc = new EffectDesc();
            effectDesc.m_EffectPrefabPath = m_PrefabPicking;
            effectDesc.m_bAutoPlay = true;
            effectDesc.m_bInWorldSpace = true;
            effectDesc.m_bManuallyDestroy = true;
            EffectObject effectObject = effectManager.CreateEffect(effectDesc, null, dropItem.m_DropPosition, Quaternion.identity);
            m_PickingEffects.Add(effectObject);
        }

        protected void _DestroyDropItemGameObject(DropItem dropItem)
        {
            IEffectManager effectManager = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
            if (dropItem.m_DropModelEffect != null)
            {
                effectManager.DestroyEffect(dropItem.m_DropModelEffect);
                // Clearing the fields makes a repeated call on the same item do nothing.
                dropItem.m_DropModelEffect = null;
            }

            if (dropItem.m_DropColorEffect != null)
            {
                effectManager.DestroyEffect(dropItem.m_DropColorEffect);
                dropItem.m_DropColorEffect = null;
            }
        }

        // NOTE: 射线探测和掉落动效的分离带来的弊端
        /// <summary>
        /// 對指定的掉落進行處理。
        /// 每一個掉落會帶有一組具體的掉落物，該函數會檢查該組掉落物是否為客戶端可識別的。
        /// 對於客戶端可識別的掉落物會播放掉落動效。
        /// </summary>
        /// <param name="dropInfo">Drop info.</param>
        protected void DoDropProcess(DropInfo dropInfo)
        {
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            DropGroup dropGroup = new DropGroup();
            dropGroup.m_nDropID = dropInfo.m_nDropID;
            dropGroup.m_fTimeFromDrop = 0.0f;
            dropGroup.m_DropItems = new List<DropItem>();
            for (byte i = 0; i < dropInfo.m_DropItems.Count; i++)
            {
                DropItem dropItem = dropInfo.m_DropItems[i];

                Vector3 origin = new Vector3();
                origin.y = 500.0f;  // Suppose led vertical height what we can collide

                bool bIsSet = false;
                // Makes up to 16 tries, each casting down from 500 units above a random point
                // within ±5 on x and z around the drop position. The first hit within 1000 units
                // against layer mask 1 << 9 is kept.
                const int nMaxDetectCount = 16;
                for (int j = 0; j < nMaxDetectCount; ++j)
                {
                    origin.x = UnityEngine.Random.Range(-5.0f, 5.0f);
                    origin.z = UnityEngine.Random.Range(-5.0f, 5.0f);
                    origin += dropInfo.m_DropPosition;
                    RaycastHit hit = new RaycastHit();
                    if (Physics.Raycast(origin, Vector3.down, out hit, 1000.0f, 1 << 9))
                    {
                        bIsSet = true;
                        dropItem.m_DropPosition = hit.point;
                        break;
                    }
                }

                // 如果没有检测碰撞成功，那么直接使用掉落的位置。
                if (!bIsSet)
                {
                    // When every try misses, the item takes the position of the actor whose ID
                    // equals the item's player ID. Only when that actor is not found does it use
                    // the drop position itself.
                    SceneActor dropActor = actorManager.GetActorByID(dropItem.m_nPlayerID);
                    if (dropActor != null)
                    {
                        dropItem.m_DropPosition = dropActor.position;
                    }
                    else
                    {
						dropItem.m_DropPosition = dropInfo.m_DropPosition;
                    }
                }

                _PlayItemDropAnimation(dropItem);
                dropGroup.m_DropItems.Add(dropItem);
            }

            // The group starts at age 0; that age drives the pickup interval and expiry checks in
            // FixedUpdate.
            m_DropGroups.Add(dropGroup);
        }        

        /// <summary>
        /// 怪物死亡掉落箱子
        /// </summary>
        public void DropBoxOnActorDie(SceneActor actor)
        {
            // Places the dying actor's held drops at once instead of waiting for the delay in
            // FixedUpdate.
            if (null == actor)
            {
                return;
            }

            IActorManager am = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (null == am)
            {
                return;
            }

            SceneActor hero = am.GetHero();
            if (null == hero)
            {
                return;
            }

            // 英雄死亡时，不处理掉落
            if (hero.serialID == actor.serialID)
            {
                // The hero's death discards every held drop of every actor, so none of them is
                // placed afterwards.
                m_ActorDropMap.Clear();
                return;
            }

            List<DropInfo> dropInfoList = null;
            bool bValue = m_ActorDropMap.TryGetValue(actor.serialID, out dropInfoList);
            if (bValue)
            {
                for (int i = 0; i < dropInfoList.Count; i++)
                {
                    DropInfo dropinfo = dropInfoList[i];
                    DoDropProcess(dropinfo);
                }

                // The key is removed only after the loop, so the list is not disturbed while its
                // entries are processed.
                m_ActorDropMap.Remove(actor.serialID);
            }
        }
    }
}
