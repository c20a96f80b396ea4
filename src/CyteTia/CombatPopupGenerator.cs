/*
 * Spawns floating combat numbers and labels over actors, and shows the combo-kill and assist-kill
 * panels. CreateCombatPopup throttles popups per owner ID: a request arriving less than 0.35 s
 * after that owner's last popup goes into the owner's queue, which holds up to 10 entries; any
 * other request is drawn at once. Update draws at most one queued request per owner per frame once
 * the interval has passed. It then removes empty queues from the map, keeps up to 10 of them in a
 * free list for reuse, and ticks every live CombatPopup, dropping any whose Update returns false.
 * _CreateCombatPopupInternal picks the sprite for the type and turns the world position into
 * offsets on the root canvas.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class CombatPopupGenerator : MonoBehaviour {

        /// <summary>
        /// Parent object for popups, looked up by path in Start; it stays null if the path is
        /// missing, and popups are then created with a null parent.
        /// </summary>
        protected GameObject m_RootGameObj = null;
        /// <summary>
        /// RectTransform at the root of this object's hierarchy; its height divided by
        /// Screen.height scales screen-pixel offsets into canvas units.
        /// </summary>
        protected RectTransform m_RootTransform = null;

        [Header("图集材质")]
        public Material m_AtlasMaterial = null;
        /// <summary>
        /// Digit sprites handed to every popup together with the plus and minus sprites.
        /// </summary>
        [Header("数字 0-9")]
        public Sprite[] m_SpriteNumbers = null;
        [Header("加号")]
        public Sprite m_SpritePlus = null;
        [Header("减号")]
        public Sprite m_SpriteMinus = null;
        [Header("重击")]
        public Sprite m_SpriteBlowDamage = null;
        [Header("暴击")]
        public Sprite m_SpriteCriticalDamage = null;
        [Header("闪躲")]
        public Sprite m_SpriteDodge = null;
        [Header("免疫")]
        public Sprite m_SpriteImmune = null;
        [Header("吸收")]
        public Sprite m_SpriteImbibe = null;
        [Header("忽视")]
        public Sprite m_SpriteIgnore = null;
        [Header("反射")]
        public Sprite m_SpriteReflect = null;
        [Header("未命中")]
        public Sprite m_SpriteMiss = null;
        [Header("招架")]
        public Sprite m_SpriteParry = null;
        [Header("会心一击")]
        public Sprite m_SpriteFocusHeartHit = null;
        [Header("五行暴击")]
        public Sprite m_SpriteElementWuxing = null;
        [Header("获得经验")]
        public Sprite m_SpriteExp = null;
        [Header("获得武勋")]
        public Sprite m_SpriteHonor = null;
        [Header("获得南蛮武勋")]
        public Sprite m_SpriteNanManHonor = null;
        [Header("获得天命值")]
        public Sprite m_SpriteDestiny = null;
        [Header("等级封印加成")]
        public Sprite m_SpriteLevelSealExp = null;
        /// <summary>
        /// Cached only when the load callback runs, so until then each combo or assist call issues
        /// another ReqLoadUI.
        /// </summary>
        private GameObject m_ComboKillUI = null;
        private GameObject m_HelpKillUI = null;

        /// <summary>获得连击UI</summary>
        public GameObject ComboKillUI { get { return m_ComboKillUI; } }
        /// <summary>获得助攻UI</summary>
        public GameObject HelpKillUI { get { return m_HelpKillUI; } }

        // 当前是否有优先显示的UI打开(如:法宝选择，奇门选择)
        private bool m_bFocusSortOrderUIOpen = false;
        /// <summary>
        /// While true, every new popup is marked show-on-top regardless of its type.
        /// </summary>
        public bool FocusSortOrderUIOpen { get { return m_bFocusSortOrderUIOpen; } set { m_bFocusSortOrderUIOpen = value; } }

        /// <summary>
        /// Inside _CreateCombatPopupInternal a local of the same name hides this field.
        /// </summary>
        [Range(0.0f, 200.0f), Tooltip("上升速度")]
        public float animSpeedY = 100.0f;
        [Range(0.0f, 10.0f), Tooltip("显示时间")]
        public float duration = 1.0f;
        [Range(1.0f, 5.0f), Tooltip("放大倍数")]
        public float scaleMax = 2.0f;
        [Range(0.0f, 5.0f), Tooltip("放大时长")]
        public float magnificationTime = 0.10f;
        [Range(0.0f, 5.0f), Tooltip("缩小时长")]
        public float minificationTime = 0.30f;

        /// <summary>
        /// Speed range for popups over actors other than the hero; Start raises the max to the min
        /// when it is lower.
        /// </summary>
        [Range(0.0f, 200.0f), Header("其它玩家随机方向-X轴最小速度值")]
        public float animSpeedXMin = 50.0f;
        [Range(0.0f, 200.0f), Header("其它玩家随机方向-X轴最大速度值")]
        public float animSpeedXMax = 60.0f;
        [Range(0.0f, 500.0f), Header("其它玩家随机方向-Y轴最小速度值")]
        public float animSpeedYMin = 280.0f;
        [Range(0.0f, 500.0f), Header("其它玩家随机方向-Y轴最大速度值")]
        public float animSpeedYMax = 300.0f;
        [Range(0.0f, 500.0f), Header("其它玩家随机方向-重力值")]
        public float animGravity = 200;
        [Range(0, 5), Header("其它玩家随机方向-上升时间")]
        public float upDuration = 0.4f;
        [Range(0, 5), Header("其它玩家随机方向-下降时间")]
        public float downDuration = 0.6f;

        /// <summary>
        /// NormalDamage and Heal get no label sprite and show digits only; Unknown and any unlisted
        /// value are rejected with an error and create nothing.
        /// </summary>
        public enum CombatPopupType
        {
            Unknown = 0,            // 未知
            NormalDamage = 1,       // 普通伤害
            Heal = 2,               // 治疗
            BlowDamage = 3,         // 重击
            CriticalDamage = 4,     // 暴击伤害
            Dodge = 5,              // 闪避
            Immune = 6,             // 免疫
            Imbibe = 7,             // 吸收
            Ignore = 8,             // 忽视
            Reflect = 9,            // 反射
            Miss = 10,              // 未命中
            Parry = 11,             // 招架
            FocusHit = 12,          // 会心一击
            ExperienceGranted = 13, // 获得经验
            Honor = 14,             // 武勋
            DestinyValue = 15,      // 天命值
            LevelSealExpAdd = 16,   // 等级封印加成
            ElementWuing = 17,      // 五行暴击
            NanManHonor = 18,       // 南蛮武勋
        }

        /// <summary>
        /// Snapshot of one deferred request, replayed by Update with the same arguments.
        /// </summary>
        protected struct PopupCreateParam
        {
            public Vector3 m_WorldPos;
            public CombatPopupType m_eType;
            public long m_nNumber;
            public Color m_Color;
            public bool m_bHero;
            public bool m_bShowOnTop; // 是否优先显示
        }

        /// <summary>
        /// Per-owner throttle state; m_fLastPopupTime is the Time.time of the owner's last drawn
        /// popup and is 0 on a new or recycled queue, so the first request is drawn at once (for
        /// example at Time.time 10, diff 10 ≥ 0.35).
        /// </summary>
        protected class PopupQueue
        {
            public float m_fLastPopupTime = 0f;
            public Queue<PopupCreateParam> m_DelayedPopupParams = new Queue<PopupCreateParam>();
        }

        /// <summary>
        /// Live popups; each one is removed when its Update returns false.
        /// </summary>
        protected List<CombatPopup> m_CombatPopups = new List<CombatPopup>();

        void Start()
        {
            m_RootGameObj = GameObject.Find("UIRoot_YL/CombatPopup");
            if (m_RootGameObj == null)
            {
                Debug.Error("Couldn't find the parent node damage popups 'UIRoot_YL/CombatPopup'.");
            }
            m_RootTransform = transform.root.GetComponent<RectTransform>();

            // Keeps max ≥ min so the random speed ranges below never run backwards.
            if (animSpeedXMax < animSpeedXMin) animSpeedXMax = animSpeedXMin;
            if (animSpeedYMax < animSpeedYMin) animSpeedYMax = animSpeedYMin;

            // 仙剑旧代码里，UIRoot_YL/CombatPopup的layer会在代码里派发
            if(null != m_RootGameObj)
            {
                Canvas canvas = m_RootGameObj.GetComponent<Canvas>();
                // Gives the popup canvas the same sorting order as the message-box UI layer.
                if (null != canvas) canvas.sortingOrder = UILayerMgr.GetSortingOrderByLayer(UILayer.UILayer_MessageBox);
            }
        }

        /// <summary>
        /// An owner's entry is removed by the next Update once its queue is empty, which also
        /// discards its last-popup time; a later request then starts from 0 and is drawn at once.
        /// </summary>
        protected Dictionary<int, PopupQueue> m_DelayedPopupQueueMap = new Dictionary<int, PopupQueue>();
        protected List<PopupQueue> m_FreeDelayedPopupQueue = new List<PopupQueue>();
        /// <summary>
        /// Keys are collected first because removing from a Dictionary while enumerating it throws
        /// InvalidOperationException.
        /// </summary>
        protected List<int> m_ToRemoveDelayedPopupQueue = new List<int>();

        void Update()
        {
            using (var iter = m_DelayedPopupQueueMap.GetEnumerator())
            {
                while (iter.MoveNext())
                {
                    var child = iter.Current;
                    PopupQueue queue = child.Value;
                    if (queue.m_DelayedPopupParams.Count > 0)
                    {
                        float diff = Time.time - queue.m_fLastPopupTime;
                        // At most one request per owner per frame: three queued entries starting
                        // at time t come out near t, t+0.35 and t+0.7, rounded up to frame
                        // boundaries.
                        if (diff >= m_PopupCreateLimitedInterval)
                        {
                            PopupCreateParam param = queue.m_DelayedPopupParams.Dequeue();
                            queue.m_fLastPopupTime = Time.time;
                            _CreateCombatPopupInternal(param.m_bHero, param.m_bShowOnTop, param.m_WorldPos, param.m_eType, param.m_nNumber, param.m_Color);
                        }
                    }
                    // Also true for a queue created this frame by an immediate draw, so such
                    // entries last only until this pass.
                    if (queue.m_DelayedPopupParams.Count == 0)
                    {
                        m_ToRemoveDelayedPopupQueue.Add(iter.Current.Key);
                        // The free list is capped at 10; queues beyond that are simply dropped
                        // from the map.
                        if (m_FreeDelayedPopupQueue.Count < 10)
                        {
                            queue.m_fLastPopupTime = 0f;
                            queue.m_DelayedPopupParams.Clear();
                            m_FreeDelayedPopupQueue.Add(queue);
                        }
                    }
                }
            }
            for(int iDel = 0; iDel < m_ToRemoveDelayedPopupQueue.Count; ++iDel)
            {
                int nRemovedKey = m_ToRemoveDelayedPopupQueue[iDel];
                m_DelayedPopupQueueMap.Remove(nRemovedKey);
            }
            m_ToRemoveDelayedPopupQueue.Clear();

            // Walking backwards keeps the indices still to visit valid after a removal.
            for (int i = m_CombatPopups.Count - 1; i >= 0; i--)
            {
                CombatPopup popup = m_CombatPopups[i];
                if (popup.Update() == false)
                {
                    m_CombatPopups.Remove(popup);
                }
            }
        }

        // fix 【战斗数字播放时没有经过任何过滤就会加载】
        const float m_PopupCreateLimitedInterval = 0.35f;
        /// <summary>
        /// ownerID groups requests for throttling; bHero picks fixed motion (zero speeds) instead
        /// of a random direction.
        /// </summary>
        public void CreateCombatPopup(bool bHero, int ownerID, Vector3 worldPos, CombatPopupType eType, long nNumber, Color color)
        {
            bool bShowOnTop = false;
            if (m_bFocusSortOrderUIOpen)
            {
                bShowOnTop = true;
            }
            else
            {
                // 玩家获得经验，触发升级，优先显示
                if (bHero && (eType == CombatPopupType.ExperienceGranted))
                {
                    IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                    if (null != actorMgr)
                    {
                        // The popup is shown on top when the experience gained reaches the table
                        // value for the hero's current level, for example level 30 needing 5000
                        // with nNumber 6000; a level missing from the table leaves it off top.
                        Dictionary<uint, long> UpLevelTable = actorMgr.GetLevelUpInfo();
                        int nCurLevel = actorMgr.GetHero().Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL); //AttributeType.AT_LEVEL == 89
                        long nNextLevelNeedExp = long.MaxValue;
                        
                        if(UpLevelTable.TryGetValue((uint)nCurLevel, out nNextLevelNeedExp))
                        {
                            if(nNumber >= nNextLevelNeedExp)
                                bShowOnTop = true;
                        }                     
                    }
                }
            }    

            //! 同一对象的飘字生成间隔不小于某个值。
            PopupQueue queue = null;
            if (!m_DelayedPopupQueueMap.TryGetValue(ownerID, out queue))
            {
                // Takes from the end of the free list so the removal does not shift other
                // elements.
                if (m_FreeDelayedPopupQueue.Count > 0)
                {
                    int last = m_FreeDelayedPopupQueue.Count - 1;
                    queue = m_FreeDelayedPopupQueue[last];
                    m_FreeDelayedPopupQueue.RemoveAt(last);
                }
                else
                {
                    queue = new PopupQueue();
                }
                m_DelayedPopupQueueMap.Add(ownerID, queue);
            }

            float diff = Time.time - queue.m_fLastPopupTime;
            // Queues only while inside the interval and below 10 entries. With a last popup at
            // 10.0, a call at 10.2 is queued and a call at 10.5 is drawn at once and resets the
            // timer, even if earlier entries are still waiting. A full queue also draws at once.
            if (diff < m_PopupCreateLimitedInterval && queue.m_DelayedPopupParams.Count < 10)
            {
                PopupCreateParam param = new PopupCreateParam();
                param.m_WorldPos = worldPos;
                param.m_eType = eType;
                param.m_nNumber = nNumber;
                param.m_Color = color;
                param.m_bHero = bHero;
                param.m_bShowOnTop = bShowOnTop;
                queue.m_DelayedPopupParams.Enqueue(param);
            }
            else
            {
                queue.m_fLastPopupTime = Time.time;
                _CreateCombatPopupInternal(bHero, bShowOnTop, worldPos, eType, nNumber, color);
            }
        }

        /// <summary>
        /// Builds one popup immediately; it is called both from CreateCombatPopup and when Update
        /// replays a queued request.
        /// </summary>
        protected void _CreateCombatPopupInternal(bool bHero, bool bShowOnTop, Vector3 worldPos, CombatPopupType eType, long nNumber, Color color)
        {
            Sprite sprite = null;
            
            // 获取贴图
            switch (eType)
            {
                // These fall through with a null sprite, so only the number is drawn.
                case CombatPopupType.NormalDamage:
                case CombatPopupType.Heal:
                    break;
                case CombatPopupType.BlowDamage:
                    sprite = m_SpriteBlowDamage;
                    break;
                case CombatPopupType.CriticalDamage:
                    sprite = m_SpriteCriticalDamage;
                    break;
                case CombatPopupType.Dodge:
                    sprite = m_SpriteDodge;
                    break;
                case CombatPopupType.Immune:
                    sprite = m_SpriteImmune;
                    break;
                case CombatPopupType.Imbibe:
                    sprite = m_SpriteImbibe;
                    break;
                case CombatPopupType.Ignore:
                    sprite = m_SpriteIgnore;
                    break;
                case CombatPopupType.Reflect:
                    sprite = m_SpriteReflect;
                    break;
                case CombatPopupType.Miss:
                    sprite = m_SpriteMiss;
                    break;
                case CombatPopupType.Parry:
                    sprite = m_SpriteParry;
                    break;
                case CombatPopupType.FocusHit:
                    sprite = m_SpriteFocusHeartHit;
                    break;
                case CombatPopupType.ElementWuing:
                    sprite = m_SpriteElementWuxing;
                    break;
                case CombatPopupType.ExperienceGranted:
                    sprite = m_SpriteExp;
                    break;
                case CombatPopupType.DestinyValue:
                    sprite = m_SpriteDestiny;
                    break;
                case CombatPopupType.LevelSealExpAdd:
                    sprite = m_SpriteLevelSealExp;
                    break;
                case CombatPopupType.Honor:
                    sprite = m_SpriteHonor;
                    break;
                case CombatPopupType.NanManHonor:
                    sprite = m_SpriteNanManHonor;
                    break;
                default:
                    Debug.Error("指定了错误的战斗弹出数字显示类型。");
                    return;
            }

            // Without a main camera the request is silently dropped.
            if (null == Camera.main)
            {
                return;
            }
            Vector3 screenPos = Camera.main.WorldToScreenPoint(worldPos);
            // Offsets are relative to the screen centre: on 1920×1080 a point at (1160, 740) gives
            // (200, 200).
            float bx = screenPos.x - Screen.width * 0.5f;
            float by = screenPos.y - Screen.height * 0.5f;

            if (m_RootTransform != null)
            {
                // With a root 720 units high on a 1080-pixel screen the scale is 0.667, turning
                // (200, 200) into (133.3, 133.3), which is truncated to 133 by the int casts
                // below.
                float scale = (float)m_RootTransform.rect.size.y / Screen.height;
                bx *= scale;
                by *= scale;
            }

            float animSpeedX = 0;
            float animSpeedY = 0;
            
            //! 对于其他玩家的命中数字，随机生成一个方向。
            if (!bHero)
            {
                // A random value in [-1, 1] times the span is pushed away from zero by the
                // minimum, so |X| falls in [min, max] with a random sign. With min 50 and max 60,
                // r = -0.5 gives -55 and r = 0.3 gives 53; Y lands in [YMin, YMax].
                animSpeedX = Random.Range(-1f, 1f) * (animSpeedXMax - animSpeedXMin);
                animSpeedX = (animSpeedX >= 0) ? (animSpeedX + animSpeedXMin) : (animSpeedX - animSpeedXMin);
                animSpeedY = Random.Range(0f, 1f) * (animSpeedYMax - animSpeedYMin) + animSpeedYMin;
            }

            // A zero amount shows only its label, except experience, which always shows its
            // number.
            bool bShowValue = !((nNumber == 0) && (eType != CombatPopupType.ExperienceGranted));
            CombatPopup popup = new CombatPopup(bShowOnTop, m_RootGameObj, m_AtlasMaterial, sprite, m_SpriteNumbers, m_SpritePlus, m_SpriteMinus, nNumber, (int)bx, (int)by, color, this, worldPos, animSpeedX, animSpeedY, bHero, bShowValue);
            m_CombatPopups.Add(popup);
        }

        /// <summary>
        /// Carries a combo request through the asynchronous load to OnComboKillUILoadOK.
        /// </summary>
        public class ComboKillUIPara
        {
            public Vector3 m_worldPos;
            public int m_number;
            public eComboKillType m_eType;
        }

        public class HelpKillUIPara
        {
            public Vector3 m_worldPos;
            public int m_number;
        }

        /// <summary>
        /// Hides the assist panel so the two panels are never shown together, then either requests
        /// the load or updates the loaded panel. bx and by start at 0, so scaling keeps them at 0
        /// and the panel always lands at (220, -100) whatever worldPos is.
        /// </summary>
        public void CreateComboKillUI(Vector3 worldPos,int Number,eComboKillType eType = eComboKillType.eComboKill)
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);

            if(null == uiSys)
                return;
    
            GameObject helpKillUI = uiSys.GetUI(UIID.UIID_HelpKillUI);
            if (null != helpKillUI)
            {
                helpKillUI.SetActive(false);
            }

            if (null == m_ComboKillUI)
            {
                ComboKillUIPara param = new ComboKillUIPara();
                param.m_worldPos = worldPos;
                param.m_number = Number;
                param.m_eType  = eType;
                uiSys.ReqLoadUI(UIID.UIID_ComboKillUI, OnComboKillUILoadOK, param);
            }
            else
            {
                float bx = 0;
                float by = 0;

                if (null != m_RootTransform)
                {
                    float scale = (float)m_RootTransform.rect.size.y / Screen.height;
                    bx *= scale;
                    by *= scale;
                }

                //在底图上添加数字偏移量
                bx += m_fPosOffX;
                by += m_fPosOffY;
                
                // set position
                m_ComboKillUI.transform.localPosition = new Vector3(bx, by, 0);      
                ComboKillUI comboKillUI = m_ComboKillUI.GetComponent<ComboKillUI>();
                if (null != comboKillUI)
                    comboKillUI.ShowComboKillNumber(Number, eType);
            }
        }
        //底图位置偏移
        private float m_fPosOffX = 220f;
        private float m_fPosOffY = -100f;
        /// <summary>
        /// Mirrors CreateComboKillUI with the roles swapped; without a UI system nothing is loaded,
        /// but an already loaded panel is still moved and updated.
        /// </summary>
        public void CreateHelpKillUI(Vector3 worldPos, int Number)
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (null != uiSys)
            {
                GameObject comboKillUI = uiSys.GetUI(UIID.UIID_ComboKillUI);
                if (null != comboKillUI)
                {
                    comboKillUI.SetActive(false);
                }
            }

            if (null == m_HelpKillUI)
            {
                if (null != uiSys)
                {
                    HelpKillUIPara param = new HelpKillUIPara();
                    param.m_worldPos = worldPos;
                    param.m_number = Number;
                    uiSys.ReqLoadUI(UIID.UIID_HelpKillUI, OnHelpKillUILoadOK, param);
                }
            }
            else
            {
                float bx = 0;
                float by = 0;
                if (null != m_RootTransform)
                {
                    float scale = (float)m_RootTransform.rect.size.y / Screen.height;
                    bx *= scale;
                    by *= scale;
                }

                bx += m_fPosOffX;
                by += m_fPosOffY;

                // set position
                m_HelpKillUI.transform.localPosition = new Vector3(bx, by, 0);
                HelpKillUI helpkillUI = m_HelpKillUI.GetComponent<HelpKillUI>();
                if (null != helpkillUI)
                    helpkillUI.ShowHelpKillNumber(Number);
            }
        }

        /// <summary>
        /// The object is cached even when it lacks a ComboKillUI component, so later calls take the
        /// direct path through GetComponent.
        /// </summary>
        private void OnComboKillUILoadOK(object para, GameObject go)
        {

            if (null != go)
            {
                m_ComboKillUI = go;

                ComboKillUI comboKillUI = go.GetComponent<ComboKillUI>();
                if (null != comboKillUI)
                {
                    // A non-null para of another type throws InvalidCastException here; a null
                    // para passes the cast and skips the positioning.
                    ComboKillUIPara param = (ComboKillUIPara)para;

                    //设置位置
                    if (null != param)
                    {
                        float bx = 0;
                        float by = 0;
                        if (null != m_RootTransform)
                        {
                            float scale = (float)m_RootTransform.rect.size.y / Screen.height;
                            bx *= scale;
                            by *= scale;
                        }

                        //在底图上添加数字偏移量
                        bx += m_fPosOffX;
                        by += m_fPosOffY;

                        go.transform.localPosition = new Vector3(bx, by, 0);
                        go.SetActive(false);
                        comboKillUI.ShowComboKillNumber(param.m_number, param.m_eType);
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as OnComboKillUILoadOK for the assist panel, using HelpKillUIPara.
        /// </summary>
        private void OnHelpKillUILoadOK( object para,GameObject go)
        {
            if (null != go)
            {
                m_HelpKillUI = go;

                HelpKillUI comboKillUI = go.GetComponent<HelpKillUI>();
                if (null != comboKillUI)
                {
                    HelpKillUIPara param = (HelpKillUIPara)para;

                    //设置位置
                    if (null != param)
                    {
                        float bx = 0;
                        float by = 0;
                        if (null != m_RootTransform)
                        {
                            float scale = (float)m_RootTransform.rect.size.y / Screen.height;
                            bx *= scale;
                            by *= scale;
                        }

                        bx += m_fPosOffX;
                        by += m_fPosOffY;

                        go.transform.localPosition = new Vector3(bx, by, 0);
                        go.SetActive(false);
                        comboKillUI.ShowHelpKillNumber(param.m_number);
                    }
                }
            }
        }

        /// <summary>
        /// Detaches live popups from the generator and root, clears the shared mesh pool through
        /// the static ClearMeshPool, and empties the throttle structures.
        /// </summary>
        private void OnDestroy()
        {
            m_RootGameObj = null;
            m_RootTransform = null;

            for (int i = 0; i < m_CombatPopups.Count; ++i)
            {
                CombatPopup popup = m_CombatPopups[i];
                popup.m_PopupGenerator = null;
                popup.m_PopupRoot = null;
                popup.m_TransformRoot = null;
            }

            m_CombatPopups.Clear();
            CombatPopup.ClearMeshPool();

            m_AtlasMaterial = null;
            m_SpriteNumbers = null;
            m_SpritePlus = null;
            m_SpriteMinus = null;
            m_SpriteBlowDamage = null;
            m_SpriteCriticalDamage = null;
            m_SpriteDodge = null;
            m_SpriteImmune = null;
            m_SpriteImbibe = null;
            m_SpriteIgnore = null;
            m_SpriteReflect = null;
            m_SpriteMiss = null;
            m_SpriteParry = null ;
            m_SpriteFocusHeartHit = null;
            m_SpriteElementWuxing = null;
            m_SpriteExp = null;
            m_SpriteHonor = null;
            m_SpriteDestiny = null;
            m_SpriteLevelSealExp = null;
       
            m_DelayedPopupQueueMap.Clear();
            m_FreeDelayedPopupQueue.Clear();
            m_ToRemoveDelayedPopupQueue.Clear();

            m_ComboKillUI = null;
            m_HelpKillUI = null;
        }
    }
}
