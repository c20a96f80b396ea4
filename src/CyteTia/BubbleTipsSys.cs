/*
 * Shows short speech bubbles above NPCs near the hero. Once more than refreshTime seconds have
 * passed, Update collects NPCs within a radius on the ground plane that have a nonzero bubble type
 * and no bubble showing, picks one at random, and chooses a text row either at random or by a
 * falling HP threshold. The text rows come from a binary file whose callback fills a table keyed
 * by NPC number and keeps its string table for resolving text. Bubbles are pooled instances keyed
 * by actor serial ID. They are moved in UI space every frame and returned to the pool when they
 * outlive persistenceTime or their actor is gone.
 */
using System;
using System.Collections.Generic;

using bralevan;
using tsf4g_tdr_csharp;

using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

using CyteTia.Framework;

namespace CyteTia
{
    public class BubbleTipsSys : Singleton<BubbleTipsSys>, IInitializeable, IUpdateable, ILateUpdateable, IBubbleTipsSys
    {
        /// <summary>
        /// Moves from Initializing to Initialized inside Initialize and to Shutdown in
        /// UnInitialize. Initialized is set before the tips file load is requested.
        /// </summary>
        protected eServiceState m_eServiceState;

        /// <summary>
        /// These defaults are replaced in Initialize by float config values 0 to 4. They are, in
        /// order: the seconds between selection attempts, the pick radius, the seconds a bubble
        /// lives, the horizontal shift toward the chosen side and the vertical lift, both shifts in
        /// UI units.
        /// </summary>
        private float refreshTime = 6.0f;
        private float refreshDistance = 10.0f;
        private float persistenceTime = 5.0f;
        private float offsetX = 150.0f;
        private float offsetY = 50.0f;

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Uses realtimeSinceStartup, so the refresh and lifetime timers ignore Time.timeScale.
        /// </summary>
        private float lastUpdateTime;

        /// <summary>
        /// A value of 1 picks the bubble side from the NPC's current screen half every frame. Any
        /// other value keeps the side fixed by isLeft at spawn.
        /// </summary>
        private int showType;

        private InstancePool<BubbleTipsInstance> bubbleTipsInstancePool = new InstancePool<BubbleTipsInstance>();
        /// <summary>
        /// Keyed by actor serial ID, so each NPC has at most one bubble. Update skips NPCs already
        /// in here before the Add, which would otherwise throw on a duplicate key.
        /// </summary>
        private Dictionary<int, BubbleTipsInstance> bubbleTipsInstances = new Dictionary<int, BubbleTipsInstance>();
        /// <summary>
        /// Reused every frame to collect expired keys, because the dictionary cannot be changed
        /// while it is being enumerated.
        /// </summary>
        private List<int> removeKeys = new List<int>();

        /// <summary>
        /// Keyed by NpcNO. It stays empty until OnLoadedCallback runs, so before that TryGetValue
        /// fails and no bubble is created.
        /// </summary>
        private Dictionary<uint, ClientBubbleTipsInfoWrapper> clientBubbleTipsInfo = new Dictionary<uint, ClientBubbleTipsInfoWrapper>();

        RectTransform UIBubbleTipsRoot;
        RectTransform UIRoot;

        /// <summary>
        /// Reused candidate buffer, cleared at each selection pass.
        /// </summary>
        List<NPCActor> randomSelectedNPCs = new List<NPCActor>();

        BinStringTable bubbleBinStringTable;

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;

            refreshTime = DataConfCenter.Instance.GetFloatValue(EServiceType.BubbleTipsSys, 0);
            refreshDistance = DataConfCenter.Instance.GetFloatValue(EServiceType.BubbleTipsSys, 1);
            persistenceTime = DataConfCenter.Instance.GetFloatValue(EServiceType.BubbleTipsSys, 2);
            offsetX = DataConfCenter.Instance.GetFloatValue(EServiceType.BubbleTipsSys, 3);
            offsetY = DataConfCenter.Instance.GetFloatValue(EServiceType.BubbleTipsSys, 4);

            showType = DataConfCenter.Instance.GetIntValue(EServiceType.BubbleTipsSys, 0);

            bubbleTipsInstancePool.Initialize("Bubble tips", 5);

            GameObject bubbleTipsRoot = GameObject.Find("NameLableRoot");
            if(bubbleTipsRoot != null)
            {
                UIBubbleTipsRoot = bubbleTipsRoot.transform as RectTransform;
                // UIRoot is the top of the same hierarchy. Its rect height turns screen pixels
                // into UI units when bubbles are positioned.
                UIRoot = bubbleTipsRoot.transform.root as RectTransform;
            }

            // Starting the timer here means the first bubble can appear only after one full
            // refreshTime.
            lastUpdateTime = Time.realtimeSinceStartup;

            m_eServiceState = eServiceState.Initialized;

            BinFileLoader.LoadBinFileData<ClientBubbleTipsInfo>("BinFile/npc-client/ClientBubbleTipsInfo.bin", OnLoadedCallback);
        }

        /// <summary>
        /// Wraps each loaded row and counts how many of its contents have text. The stored string
        /// table is also used later by CreateBubbleTipsInstanceCallback to fill the bubble text.
        /// </summary>
        void OnLoadedCallback(
            List<tsf4g_csharp_interface> listLoadedBinData,
            BinStringTable binStringTable,
            string error
        )
        {
            this.bubbleBinStringTable = binStringTable;

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                ClientBubbleTipsInfo tipsInfo = listLoadedBinData[i] as ClientBubbleTipsInfo;

                ClientBubbleTipsInfoWrapper tipsInfoWrapper = new ClientBubbleTipsInfoWrapper();
                tipsInfoWrapper.tipsInfo = tipsInfo;
                // Counting stops at the first empty string, so tipsNum is the length of the
                // leading run of usable lines. For example, contents with text A, B, empty, D give
                // a tipsNum of 2, and D is never shown.
                for (int j = 0; j < tipsInfo.BubbleContentInfo.Length; j++)
                {
                    if (String.IsNullOrEmpty(this.bubbleBinStringTable.GetStringByID(tipsInfo.BubbleContentInfo[j].ContentInfo)))
                    {
                        break;
                    }
                    tipsInfoWrapper.tipsNum++;
                }

                // A duplicate NPC number is logged and skipped, so the first row for that NPC is
                // kept and the rest of the file still loads.
                if (this.clientBubbleTipsInfo.ContainsKey(tipsInfo.NpcNO))
                {
                    Debug.Error("BubbleTipsSys load bin file error: duplication npc NO: " + tipsInfo.NpcNO);
                    continue;
                }

                this.clientBubbleTipsInfo.Add(tipsInfo.NpcNO, tipsInfoWrapper);
            }
        }

        public void UnInitialize()
        {
            clientBubbleTipsInfo.Clear();

            bubbleTipsInstancePool.Clear(false);
            bubbleTipsInstancePool.Release();

            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void Update()
        {
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);

            // Selection runs only when more than refreshTime has elapsed and the actor manager
            // exists. lastUpdateTime is reset at the end of this block even when no bubble is
            // made, so every attempt costs a full interval.
            if (Time.realtimeSinceStartup - lastUpdateTime > refreshTime && actorManager != null)
            {
                SceneActor heroActor = actorManager.GetHero();
                NPCActor selectedNPC = null;

                randomSelectedNPCs.Clear();
                if (heroActor != null && heroActor.gameObject != null)
                {
                    Transform heroTransform = heroActor.gameObject.transform;
                    List<SceneActor> npcList = actorManager.GetSceneActorByType(eActorType.eNPC);

                    for (int i = 0; i < npcList.Count; ++i )
                    {
                        NPCActor npcActor = npcList[i] as NPCActor;

                        // Type 0 NPCs never speak, and NPCs that already show a bubble are not
                        // picked twice.
                        if (npcActor.m_PropertyInfo.BubbleTipsType == 0 || bubbleTipsInstances.ContainsKey(npcActor.serialID))
                        {
                            continue;
                        }

                        //计算距离
                        float r2 = refreshDistance * refreshDistance;
                        // Compares squared distance on the XZ plane, so height is ignored and no
                        // square root is needed. With refreshDistance 10, r2 is 100; an NPC at dx
                        // 6, dz 8 gives exactly 100, which fails the strict less-than check and is
                        // left out.
                        float dx = heroTransform.position.x - npcActor.position.x;
                        float dy = heroTransform.position.z - npcActor.position.z;
                        if (dx * dx + dy * dy < r2)
                        {
                            randomSelectedNPCs.Add(npcActor);
                        }
                    }
                }

                //从距离内NPC中记录，进行随机
                if (randomSelectedNPCs.Count > 0)
                {
                    // The integer Range excludes its upper bound, so index always lands on an
                    // existing candidate.
                    int index = UnityEngine.Random.Range(0, randomSelectedNPCs.Count);
                    selectedNPC = randomSelectedNPCs[index];
                }

                if (selectedNPC != null)
                {
                    ClientBubbleTipsInfoWrapper selectedNPCTips = null;
                    if(clientBubbleTipsInfo.TryGetValue(selectedNPC.m_PropertyInfo.NpcNO, out selectedNPCTips))
                    {
                        int tipsIndex = -1;
                        if (selectedNPC.m_PropertyInfo.BubbleTipsType == 1)
                        {
                            // Type 1 picks uniformly among the usable lines counted at load.
                            tipsIndex = UnityEngine.Random.Range(0, selectedNPCTips.tipsNum);
                        }
                        else if(selectedNPC.m_PropertyInfo.BubbleTipsType == 2)
                        {
                            long maxHP = selectedNPC.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXHP);
                            long currentHP = selectedNPC.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP);

                            // Rounds to the nearest whole percent. For example, 333 of 1000 HP
                            // gives 33.3 plus 0.5, which truncates to 33.
                            int currentHPPercentage = (int)(0.5 + (double)currentHP / (double)maxHP * 100.0);
                            // Takes the first usable row, in file order, whose positive
                            // ContentCondition is above the current HP percentage and below the
                            // NPC's lastTriggeredHPPercentage. With conditions 80, 50, 20, HP at
                            // 45 and last at 80, row 80 fails and row 50 is chosen, setting last
                            // to 50. A later pass at 45 then finds nothing, so each threshold
                            // speaks once as HP falls.
                            for (int i = 0; i < selectedNPCTips.tipsNum; i ++ )
                            {
                                if (currentHPPercentage < selectedNPCTips.tipsInfo.BubbleContentInfo[i].ContentCondition &&
                                    selectedNPCTips.tipsInfo.BubbleContentInfo[i].ContentCondition > 0 &&
                                    selectedNPCTips.tipsInfo.BubbleContentInfo[i].ContentCondition < selectedNPC.lastTriggeredHPPercentage)
                                {
                                    selectedNPC.lastTriggeredHPPercentage = selectedNPCTips.tipsInfo.BubbleContentInfo[i].ContentCondition;
                                    tipsIndex = i;
                                    break;
                                }
                            }
                        }

                        // A tipsIndex of -1 means no row matched. No bubble is made, and the NPC
                        // can be picked again at the next interval.
                        if(tipsIndex != -1 && selectedNPCTips != null)
                        {
                            BubbleTipsInstanceParam bubbleTipsInstanceParam = new BubbleTipsInstanceParam();
                            bubbleTipsInstanceParam.tipsIndex = tipsIndex;
                            bubbleTipsInstanceParam.tipsInfo = selectedNPCTips;

                            bubbleTipsInstanceParam.actor = selectedNPC;

                            // serialID, height and isLeft are set on the returned instance here.
                            // spwanTime, the BubbleTips component and the text are set in
                            // CreateBubbleTipsInstanceCallback from the param object.
                            BubbleTipsInstance NPCTipsInstance = bubbleTipsInstancePool.CreateInstance("Resources/UI/Prefabs/Tips/BubbleTips.prefab", CreateBubbleTipsInstanceCallback, CreateBubbleTipsInstanceCallback, bubbleTipsInstanceParam);
                            NPCTipsInstance.serialID = selectedNPC.serialID;

                            NPCTipsInstance.height = selectedNPC.m_ResInfo.Height;
                            Vector3 topScreenPosition = Camera.main.WorldToScreenPoint(selectedNPC.position + Vector3.up * selectedNPC.m_ResInfo.Height);
                            // The side is fixed from the head's screen x at spawn and is used only
                            // when showType is not 1.
                            NPCTipsInstance.isLeft = topScreenPosition.x < Screen.width * 0.5f ? true : false;

                            bubbleTipsInstances.Add(NPCTipsInstance.serialID, NPCTipsInstance);
                        }
                    }
                }

                lastUpdateTime = Time.realtimeSinceStartup;
            }

            // The expiry and positioning pass runs every frame, independent of the refresh timer.
            removeKeys.Clear();
            //调整位置
            foreach (KeyValuePair<int, BubbleTipsInstance> kvp in bubbleTipsInstances)
            {
                BubbleTipsInstance instance = kvp.Value;

                //时间到期
                if(Time.realtimeSinceStartup - instance.spwanTime > persistenceTime)
                {
                    removeKeys.Add(kvp.Key);
                }
                else if (actorManager != null)
				{
					//找到actor
                    SceneActor actor = actorManager.GetActorByID(kvp.Key);
                    if (actor == null)
                    {
                        removeKeys.Add(kvp.Key);
                    }
                    else
                    {
                        UpdateInstanceTipsPosition(instance, actor);
                    }
				}
            }

            // Removals happen after the foreach ends, and each removed instance is handed back to
            // the pool.
            for (int i = 0; i < removeKeys.Count; i ++ )
            {
                BubbleTipsInstance instance = null;
                bubbleTipsInstances.TryGetValue(removeKeys[i], out instance);
                if (instance != null)
                {
                    bubbleTipsInstances.Remove(removeKeys[i]);
                    bubbleTipsInstancePool.DestroyInstance(instance);
                }
            }
        }

        /// <summary>
        /// Projects the point at the actor's recorded height to screen pixels, then to UI units
        /// relative to the screen centre. For example, with a UI height of 720 on a 1920x1440
        /// screen the scale is 0.5. A head at (1000, 900) gives posX 20 and posY 90 plus offsetY.
        /// With showType 1, x 1000 is past 960, so the left variant shows and posX becomes 20 minus
        /// offsetX.
        /// </summary>
        void UpdateInstanceTipsPosition(BubbleTipsInstance instance, SceneActor actor)
        {
            //缩放倍数
            float screenScale = (float)UIRoot.rect.size.y / Screen.height;

            Vector3 topActorPos = actor.position + Vector3.up * instance.height;

            //屏幕上的位置
            //世界坐标转屏幕坐标，以左下角为（0，0）点
            Vector3 topScreenPosition = Camera.main.WorldToScreenPoint(topActorPos);

            //UI 上的位置
            float posX = (topScreenPosition.x - Screen.width * 0.5f) * screenScale;
            float posY = (topScreenPosition.y - Screen.height * 0.5f) * screenScale + offsetY;

            if(showType == 1)
            {
                // A bubble on the right half of the screen shows its left variant and is shifted
                // left, and a bubble on the left half does the opposite, so the bubble extends
                // toward the centre.
                if (topScreenPosition.x > Screen.width * 0.5f)
                {
                    instance.tips.rightObject.SetActive(false);
                    instance.tips.leftObject.SetActive(true);
                    posX -= offsetX;
                }
                else
                {
                    instance.tips.rightObject.SetActive(true);
                    instance.tips.leftObject.SetActive(false);
                    posX += offsetX;
                }
            }
            else
            {
                if(instance.isLeft)
                {
                    instance.tips.rightObject.SetActive(true);
                    instance.tips.leftObject.SetActive(false);
                    posX += offsetX;
                }
                else
                {
                    instance.tips.rightObject.SetActive(false);
                    instance.tips.leftObject.SetActive(true);
                    posX -= offsetX;
                }
            }

            // Keeps the existing local z so only the 2D placement changes.
            Vector3 instancePosition = new Vector3(posX, posY, instance.m_GameObject.transform.localPosition.z);
            instance.m_GameObject.transform.localPosition = instancePosition;
        }

        /// <summary>
        /// Completes a pooled bubble once its GameObject is available, using the param object
        /// passed to CreateInstance.
        /// </summary>
        void CreateBubbleTipsInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            BubbleTipsInstance bubbleTipsInstance = instanceObject as BubbleTipsInstance;

            BubbleTipsInstanceParam instanceParam = param as BubbleTipsInstanceParam;

            // The lifetime is counted from when the instance is ready, not from when it was
            // requested.
            bubbleTipsInstance.spwanTime = Time.realtimeSinceStartup;

            bubbleTipsInstance.tips = instanceObject.m_GameObject.GetComponent<BubbleTips>();
            Text leftText = bubbleTipsInstance.tips.leftText;

            string contentString = bubbleBinStringTable.GetStringByID(instanceParam.tipsInfo.tipsInfo.BubbleContentInfo[instanceParam.tipsIndex].ContentInfo);

            // Both side variants get the same text, so switching sides later needs only SetActive
            // calls.
            bubbleTipsInstance.tips.rightText.text = contentString;
            leftText.text = contentString;

            // worldPositionStays is false, so the local transform is kept under the root and later
            // localPosition writes are in the root's space.
            instanceObject.m_GameObject.transform.SetParent(UIBubbleTipsRoot.transform, false);

            //刷新 UI
            leftText.GetComponent<TextLayout>().UpdateUI();
            bubbleTipsInstance.tips.rightText.GetComponent<TextLayout>().UpdateUI();
        }

        public void LateUpdate()
        {
            // Forwards the per-frame LateUpdate to the instance pool.
            bubbleTipsInstancePool.LateUpdate();
        }
    }
}
