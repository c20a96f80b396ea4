/*
 * Drives the main-screen head panels: the hero's own portrait, name, level, HP/MP bars, country
 * icon, combat-power digits and PK mode, plus one target panel for whatever the hero has picked.
 * Start reads the hero's attributes once, then subscribes to the hero's attribute-change events
 * and to HeroPick's pick events, so later updates arrive through the OnChange and OnEnemyChange
 * callbacks. OnDestroy removes the pick, hero-attribute, debug and sns subscriptions. A pick
 * routes to one of three target panels (player, NPC, monster) and stores the picked actor in
 * m_Enemy, which the enemy callbacks, debug output and head click all read. Combat power is drawn
 * as one pooled image per decimal digit.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using Debug = CyteTia.Debug;

public class HeadUI : MonoBehaviour
{
    public GameObject TeamLeaderFlagImageGO;
    /// <summary>
    /// Country icons, indexed by the country byte minus one, so country 1 uses element 0. A country
    /// of 0, or one past the end of the array, clears the icon instead of indexing.
    /// </summary>
    public Sprite[] m_Sprites;
    /// <summary>
    /// Portraits, matched by sprite name against the header resource id from ICharacterTypeData.
    /// For the hero a name with the "MainUI_RGB_32_" prefix also matches.
    /// </summary>
    public Sprite[] m_HeadSprites;

    /// <summary>
    /// Needs ten entries, one per digit: element 0 is the sprite for '0', element 9 for '9'.
    /// </summary>
    public Sprite[] m_NumberSprites;
    /// <summary>
    /// Template cloned by GetNumImageFromPool only when the pool transform has no spare children.
    /// </summary>
    public GameObject m_objNumberT;
    /// <summary>
    /// Shown digits are its children, left to right in child order; spare digit images wait under
    /// m_fightnumPool.
    /// </summary>
    public Transform m_fightnumGrid;
    public Transform m_fightnumPool;

    /// <summary>
    /// One of the three target panels (player, NPC, monster); after any pick handler runs, at most
    /// one of them is active.
    /// </summary>
    public GameObject m_enemyHeadUI;
    /// <summary>
    /// PC、WEB目标面板背景
    /// </summary>
    public GameObject m_enemyHeadUIBg;
    /// <summary>
    /// 南蛮目标面板背景
    /// </summary>
    public GameObject m_enemyHeadUINanmanBg;
    /// <summary>
    /// 国家标识
    /// </summary>
    public GameObject m_enemyHeadUICountryBiaoshi;
    /// <summary>
    /// 蛮族标识
    /// </summary>
    public GameObject m_enemyHeadUINanmanBiaoshi;

    public GameObject m_npcHeadUI;
    public GameObject m_MonsterHeadUI;
    /// <summary>
    /// My hero attr
    /// </summary>
    /// 
    public Text m_textPlayerName;
    public Text m_textPlayerLevel;
    public Text m_textPlayerHp;
    public Text m_textPlayerMp;
    public Slider m_sliderPlayerHp;
    public Slider m_sliderPlayerMp;
    public Image m_imagePlayerCountry;
    public Image m_imagePlayerHead;

    public Image m_imageQQVIP;
    /// <summary>
    /// Enemy Attr
    /// </summary>
    ///
    public Text m_textEnemyName;
    public Text m_textEnemyLevel;
    public Text m_textEnemyHp;
    public Text m_textEnemyMp;
    public Slider m_sliderEnemyHp;
    public Slider m_sliderEnemyMp;
    public Image m_imageEnemyCountry;
    public Image m_imageEnemyHead;

    /// <summary>
    /// NPC Attr
    /// </summary>
    ///
    public Text m_textNpcName;
    public Text m_textNpcLevel;
    public Text m_textNpcHp;
    public Slider m_sliderNpcHp;
    /// <summary>
    /// Monster Attr
    /// </summary>
    ///
    public Text m_textMonsterName;
    public Text m_textMonsterLevel;
    public Text m_textMonsterHp;
    public Slider m_sliderMonsterHp;

    /// <summary>
    /// Portrait that OnActorTransEnd restores. It is set in Start after the career lookup and again
    /// at each transform start, before the new icon loads.
    /// </summary>
    private Sprite prevAvatarSprite;

    public Text m_textPKMode;

    /// <summary>
    /// Currently picked actor. OnSelectPlayer and OnSelectNPC set it, and ClearEnemyHead
    /// unregisters its handlers and nulls it. The enemy attribute callbacks ignore events while it
    /// is null.
    /// </summary>
    private SceneActor m_Enemy;

    void Start()
    {
        // Called with the default -1, so the digits come from the hero's grade attribute.
        _UpdateFightPowerDisplay();
        // Target panels stay hidden until a pick event arrives.
        m_enemyHeadUI.SetActive(false);
        m_npcHeadUI.SetActive(false);
        m_MonsterHeadUI.SetActive(false);

        // These three subscriptions are undone in OnDestroy with the same handlers.
        HeroPick heroPick = HeroPick.GetInstance();
        heroPick.NpcPickHandlerDone += OnSelectNPC;
        heroPick.PlayerPickHandlerDone += OnSelectPlayer;
        heroPick.EmptyPickHandlerDone += ClearEnemyHead;

        // Start assumes the actor manager and the hero both exist here; nothing below checks hero
        // for null.
        PlayerActor hero = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
        m_textPlayerName.text = hero.Attribute.GetStringAttribute((int)net.ENMActorAttrib.ACTOR_BASE_STR_NAME);
        m_textPlayerLevel.text = hero.Attribute.GetIntAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LEVEL).ToString();

        // The badge starts hidden. Super VIP is checked before normal VIP, so at most one of the
        // two sprites is applied.
        m_imageQQVIP.gameObject.SetActive(false);

        ISnsSys sns = Framework.GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
        if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.QQ)
        {
            if (sns.CheckQQVIPFlag(QQVIPType.Super))
            {
                m_imageQQVIP.gameObject.SetActive(true);
                m_imageQQVIP.sprite = PublicResource.data.QQSVIP;
                m_imageQQVIP.material = PublicResource.data.MainUIMaterial;
            }
            else if (sns.CheckQQVIPFlag(QQVIPType.Normal))
            {
                m_imageQQVIP.gameObject.SetActive(true);
                m_imageQQVIP.sprite = PublicResource.data.QQVIP;
                m_imageQQVIP.material = PublicResource.data.MainUIMaterial;
            }
        }

        if (sns != null)
        {
            sns.OnGameStartFromChanged.RegisterHandler(SetGameCenterStart);
        }
        // Runs once now and again whenever the start-from source changes. On Wechat it may
        // overwrite the badge set just above.
        SetGameCenterStart();

        // 按灰度配置屏蔽特权标识
        IGrayCtrlSys grayCtrl = Framework.GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
        // Runs after the VIP and game-center steps so that this gray switch hides the badge
        // whatever they chose.
        if (grayCtrl != null && grayCtrl.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_MAIN_WINDOW_TEQUAN_HIDE))
        {
            m_imageQQVIP.gameObject.SetActive(false);
        }

        //country
        int bCountry = hero.Attribute.GetByteAttribute((int)net.ENMActorAttribByte.ACTOR_BASE_ATTR_BYTE_COUNTRY);
        // Same rule as OnChangeByteAttr: country 3 becomes index 2; 0 becomes -1 and clears the
        // sprite.
        int index = bCountry - 1;

        if (index >= 0 && index < m_Sprites.Length)
        {
            m_imagePlayerCountry.sprite = m_Sprites[index];
        }
        else
        {
            m_imagePlayerCountry.sprite = null;
        }

        //hp
        long llCurHp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP);
        long llMaxHp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP);
        m_textPlayerHp.text = llCurHp.ToString() + "/" + llMaxHp.ToString();
        // Guards the division: 750/1000 gives 0.75, while a max of 0 gives an empty bar instead of
        // a NaN value.
        if (llMaxHp > 0)
        {
            m_sliderPlayerHp.value = (float)llCurHp / llMaxHp;
        }
        else
        {
            m_sliderPlayerHp.value = 0;
        }

        //mp
        long llCurMp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CURR_MP);
        long llMaxMp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_MP);
        // The MP text and slider are optional and null-checked, unlike the HP widgets.
        if (m_textPlayerMp != null)
        {
            m_textPlayerMp.text = llCurMp.ToString() + "/" + llMaxMp.ToString();
        }
        if (llMaxMp > 0)
        {
            if (m_sliderPlayerMp != null)
            {
                m_sliderPlayerMp.value = (float)llCurMp / llMaxMp;
            }
        }
        else
        {
            if (m_sliderPlayerMp != null)
            {
                m_sliderPlayerMp.value = 0;
            }
        }

        // These four events keep the hero panel live; each handler re-reads only the attributes it
        // cares about.
        hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnChangeLongAttr));
        hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyIntAttrCallback(OnChangeIntAttr));
        hero.Attribute.OnModifyStringAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyStringAttrCallback(OnChangeStrAttr));
        hero.Attribute.OnModifyByteAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyByteAttrCallback(OnChangeByteAttr));

        // Transform start swaps the portrait for a loaded icon, and transform end restores
        // prevAvatarSprite.
        hero.ActorTransformStart.RegisterHandler(new SceneActorTransformEvent(OnActorTransStart));
        hero.ActorTransformEnd.RegisterHandler(new SceneActorTransformEvent(OnActorTransEnd));

        ICharacterTypeData ctd = Framework.GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
        int iCareers = hero.Attribute.GetIntAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_CAREER);

        const string fitch_header = "MainUI_RGB_32";
        var hid = ctd.GetHeaderRes(iCareers);
        // The loop does not break, so if several sprites match, the last one wins. With no match
        // the inspector's sprite stays. For example, a hid of "A" matches "A" or
        // "MainUI_RGB_32_A".
        for (int i = 0; i < m_HeadSprites.Length; i++)
        {
            if (m_HeadSprites[i].name == hid || m_HeadSprites[i].name == fitch_header + "_" + hid)
            {
                m_imagePlayerHead.sprite = m_HeadSprites[i];
            }
        }
        // Saved before the transform check below, so a transform already active at startup still
        // restores to the career portrait.
        prevAvatarSprite = m_imagePlayerHead.sprite;

        int transId = hero.Attribute.GetIntAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_TRANSFORM_ID);
        // A nonzero transform id means the hero is already transformed when this UI starts, so the
        // icon is applied at once.
        if (0 != transId)
            OnActorTransStart(hero, transId);

        IYLDebugInfo debugInfo = (IYLDebugInfo)Framework.GameKernel.Get(EServiceType.YLDebugInfo);
        if (debugInfo != null)
        {
            debugInfo.GenerateDebugString += EnemyDebugInfo;
        }

        // Copies the PK-mode byte onto hero.PKMode, then shows that mode's name.
        // CheckCanSelectPKMode decides whether OnSelectPKMode may open the chooser.
        hero.PKMode = (net.ENMPKModel)hero.Attribute.GetByteAttribute((int)net.ENMActorAttribByte.ACTOR_BASE_ATTR_BYTE_PK_MODE);
        m_textPKMode.text = ((IPKRelationMgr)Framework.GameKernel.Get(EServiceType.PKRelationMgr)).GetPKModeName(hero.PKMode);
        bCanSelectPKMode = ((IPKRelationMgr)Framework.GameKernel.Get(EServiceType.PKRelationMgr)).CheckCanSelectPKMode(hero.PKMode);
    }

    /// <summary>
    /// Written only in Start, from the PK mode at that moment; OnSelectPKMode reads it.
    /// </summary>
    public bool bCanSelectPKMode = false;

    void OnDestroy()
    {
        HeroPick heroPick = HeroPick.GetInstance();
        heroPick.NpcPickHandlerDone -= OnSelectNPC;
        heroPick.PlayerPickHandlerDone -= OnSelectPlayer;
        heroPick.EmptyPickHandlerDone -= ClearEnemyHead;

        // The hero's attribute handlers are removed only if the actor manager and hero still exist
        // at teardown.
        IActorManager am = (IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager);
        if (am != null)
        {
            var hero = am.GetHero();
            if (hero != null)
            {
                hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnChangeLongAttr));
                hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyIntAttrCallback(OnChangeIntAttr));
                hero.Attribute.OnModifyStringAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyStringAttrCallback(OnChangeStrAttr));
                hero.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyByteAttrCallback(OnChangeByteAttr));
            }
        }
        IYLDebugInfo debugInfo = (IYLDebugInfo)Framework.GameKernel.Get(EServiceType.YLDebugInfo);
        if (debugInfo != null)
        {
            debugInfo.GenerateDebugString -= EnemyDebugInfo;
        }

        ISnsSys sns = Framework.GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
        if (sns != null)
        {
            sns.OnGameStartFromChanged.UnregisterHandler(SetGameCenterStart);
        }
    }

    /// <summary>
    /// 更新战斗力
    /// </summary>
    void _UpdateFightPowerDisplay(int iNew = -1)
    {
        // Any value at or below zero means "read it from the hero", so a real combat power of 0 is
        // reread rather than drawn. OnChangeIntAttr calls SetFightPower directly instead.
        if (iNew <= 0)
        {
            var mgr = (IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = null;
            if (mgr != null)
            {
                hero = mgr.GetHero();
            }
            if (hero != null)
            {
                int iNewFightNum = hero.Attribute.GetIntAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_GRADE);//战斗力
                SetFightPower(iNewFightNum, m_fightnumGrid, m_fightnumPool);
            }
        }
        else
        {
            SetFightPower(iNew, m_fightnumGrid, m_fightnumPool);
        }
    }

    /// <summary>
    /// 更新战斗力
    /// </summary>
    public void SetFightPower(int num, Transform tranShowNum, Transform tranPool)
    {
        // Both the display grid and the pool are required; without either, the display is left
        // unchanged.
        if (tranShowNum == null || tranPool == null)
        {
            return;
        }

        Transform trans;
        // Moves every shown digit back to the pool first. GetChild(0) is taken each time because
        // SetParent removes that child from the grid.
        while (tranShowNum.childCount > 0)
        {
            trans = tranShowNum.GetChild(0);
            trans.SetParent(tranPool, false);
        }

        // Each decimal character becomes one image: 12345 gives indices 1,2,3,4,5. A negative
        // number's '-' gives index -3, which is logged, and that image keeps whatever sprite it
        // had.
        char[] chars = num.ToString().ToCharArray();
        for (int i = 0; i < chars.Length; i++)
        {
            int index = chars[i] - '0';
            // GetNumImageFromPool returns the pool's first child without detaching it; the
            // SetParent below moves it out, so the next call gets a different one.
            GameObject go = GetNumImageFromPool(tranPool);
            if (go != null)
            {
                Image image = go.GetComponent<Image>();
                if (image != null)
                {
                    image.transform.SetParent(tranShowNum, false);
                    // Scale and position are reset after reparenting so recycled and freshly
                    // cloned digits lay out the same in the grid.
                    image.transform.localScale = Vector3.one;
                    image.transform.localPosition = Vector3.zero;
                    if (index >= 0 && index <= 9)
                    {
                        image.sprite = m_NumberSprites[index];
                    }
                    else
                    {
                        Debug.Error("超出范围 index:" + index + "   char:" + chars[i]);
                    }
                    image.gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 从池中获取数字图片
    /// </summary>
    GameObject GetNumImageFromPool(Transform parentPool)
    {
        if (parentPool == null)
        {
            return null;
        }
        // Reuses the first pooled child when one exists; only an empty pool causes a new instance.
        if (parentPool.childCount > 0)
        {
            Transform child = parentPool.GetChild(0);
            if (child != null)
            {
                return child.gameObject;
            }
        }
        if (m_objNumberT == null)
        {
            Debug.Error("未配置战斗力数字资源模板！！");
            return null;
        }
        // The clone is left unparented here; SetFightPower parents it under the display grid.
        GameObject go = GameObject.Instantiate(m_objNumberT) as GameObject;
        return go;
    }

    /// <summary>
    /// Enemy debug info
    /// </summary>
    public void EnemyDebugInfo(System.Collections.Generic.List<string> InfoList)
    {
        // Adds the target's name with its serial id and current HP, and nothing when no target is
        // picked.
        if (m_Enemy != null)
        {
            string name = m_Enemy.Attribute.GetStringAttribute((int)net.ENMActorAttrib.ACTOR_BASE_STR_NAME);
            InfoList.Add(name + " serialID = " + m_Enemy.serialID);
            InfoList.Add(name + " HP = " + m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP));
        }
    }

    void SetEnemyLevel(int iLevel)
    {
        // In a Qunying battle the target's level is shown blank; elsewhere its number is shown.
        if (WarBattleSystem.IsInQunYingBattle())
        {
            m_textEnemyLevel.text = string.Empty;
        }
        else
        {
            m_textEnemyLevel.text = (iLevel).ToString();
        }
    }

    /// <summary>
    /// 选中玩家
    /// </summary>
    void OnSelectPlayer(SceneActor actor, bool bTrigger)
    {
        // The story system is told of the pick before the panels change.
        if (Framework.Singleton<StorySys>.Instance != null)
            Framework.Singleton<StorySys>.Instance.eventOnSelectPlayer.Invoke(actor, true);

        m_Enemy = actor;
        // Three cases. An assist actor gets the monster panel with its assist name, "∞" level and
        // live HP. A serial id of 3000000 or more gets the monster panel with a full bar and its
        // name, and registers no handler. Anything else gets the player panel.
        if (actor != null && actor.m_bIsAssist)
        {
            m_enemyHeadUI.SetActive(false);
            m_npcHeadUI.SetActive(false);
            m_MonsterHeadUI.SetActive(true);

            m_textMonsterName.text = actor.GetActorComponent<AssistActorComponent>().assistName;
            m_textMonsterLevel.text = "∞";

            long llCurHp = actor.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP);
            long llMaxHp = actor.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP);
            // GetHpString gives a percentage only for large values. Below seven digits, only the
            // current HP is shown, with no max.
            m_textMonsterHp.text = GetHpString(llCurHp, llMaxHp);
            if (llMaxHp > 0)
            {
                m_sliderMonsterHp.value = (float)llCurHp / llMaxHp;
            }
            else
            {
                m_sliderMonsterHp.value = 0;
            }

            // Only the long-attribute handler is added for assists, so their HP keeps updating.
            actor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnEnemyChangeLongAttr));
        }
        else if (actor != null && actor.serialID >= 3000000)
        {
            m_enemyHeadUI.SetActive(false);
            m_npcHeadUI.SetActive(false);
            m_MonsterHeadUI.SetActive(true);
            m_sliderMonsterHp.value = 1;
            m_textMonsterLevel.text = "∞"; //trap or dynamicobs
            m_textMonsterName.text = m_Enemy.Attribute.GetStringAttribute((int)net.ENMActorAttrib.ACTOR_BASE_STR_NAME);
        }
        else
        {
            // The player panel is activated even for a null actor; its fields are filled only when
            // m_Enemy is set.
            m_enemyHeadUI.SetActive(true);
            m_npcHeadUI.SetActive(false);
            m_MonsterHeadUI.SetActive(false);
            if (m_Enemy != null)
            {
                m_textEnemyName.text = m_Enemy.Attribute.GetStringAttribute((int)net.ENMActorAttrib.ACTOR_BASE_STR_NAME);
                SetEnemyLevel(m_Enemy.Attribute.GetIntAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LEVEL));

                //country
                int bCountry = (int)m_Enemy.Attribute.GetByteAttribute((int)net.ENMActorAttribByte.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                int index = bCountry - 1;

                if (index >= 0 && index < m_Sprites.Length)
                {
                    m_imageEnemyCountry.sprite = m_Sprites[index];
                }
                else
                {
                    m_imageEnemyCountry.sprite = null;
                    Debug.Error("GetByteAttribute(net.netMacros.ACTOR_BASE_ATTR_BYTE_COUNTRY) is out of m_Sprites range!");
                }

                ICharacterTypeData ctd = Framework.GameKernel.Get<ICharacterTypeData>(EServiceType.CharacterTypeData);
                int iCareers = (int)m_Enemy.Attribute.GetIntAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_CAREER);
                var hid = ctd.GetHeaderRes(iCareers);
                for (int i = 0; i < m_HeadSprites.Length; i++)
                {
                    // Only an exact name match is used here, unlike the hero's lookup, which also
                    // accepts the prefixed name.
                    if (m_HeadSprites[i].name == hid)
                    {
                        m_imageEnemyHead.sprite = m_HeadSprites[i];
                    }
                }


                long llCurHp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP);
                long llMaxHp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP);
                m_textEnemyHp.text = llCurHp.ToString() + "/" + llMaxHp.ToString();
                if (llMaxHp > 0)
                {
                    m_sliderEnemyHp.value = (float)llCurHp / llMaxHp;
                }
                else
                {
                    m_sliderEnemyHp.value = 0;
                }

                //mp
                long llCurMp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CURR_MP);
                long llMaxMp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_MP);
                if (m_textEnemyMp != null)
                {
                    m_textEnemyMp.text = llCurMp.ToString() + "/" + llMaxMp.ToString();
                }
                if (llMaxMp > 0)
                {
                    if (m_sliderEnemyMp != null)
                    {
                        m_sliderEnemyMp.value = (float)llCurMp / llMaxMp;
                    }
                }
                else
                {
                    if (m_sliderEnemyMp != null)
                    {
                        m_sliderEnemyMp.value = 0;
                    }
                }

                // These three handlers are the ones ClearEnemyHead unregisters from m_Enemy.
                m_Enemy.Attribute.OnModifyLongAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnEnemyChangeLongAttr));
                m_Enemy.Attribute.OnModifyIntAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyIntAttrCallback(OnEnemyChangeIntAttr));
                m_Enemy.Attribute.OnModifyByteAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyByteAttrCallback(OnEnemyChangeByteAttr));

                //根据是否是南蛮跨服 切换背景图
                bool isNanmanKuafu = ((ISavageAssaultSys)Framework.GameKernel.Get(EServiceType.SavageAssault)).IsNanmanKuafu(m_Enemy);
                if (isNanmanKuafu)
                {
                    //切换到蛮族标识
                    m_enemyHeadUIBg.SetActive(false);
                    m_enemyHeadUINanmanBg.SetActive(true);
                    m_enemyHeadUICountryBiaoshi.SetActive(false);
                    m_enemyHeadUINanmanBiaoshi.SetActive(true);
                }
                else
                {
                    //优先选择国家背景图
                    m_enemyHeadUIBg.SetActive(true);
                    m_enemyHeadUINanmanBg.SetActive(false);
                    m_enemyHeadUICountryBiaoshi.SetActive(true);
                    m_enemyHeadUINanmanBiaoshi.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Hides all target panels and detaches the enemy handlers before dropping m_Enemy, so later
    /// attribute events from that actor find no handler.
    /// </summary>
    void ClearEnemyHead(SceneActor actor, bool bTrigger)
    {
        if (Framework.Singleton<StorySys>.Instance != null)
            Framework.Singleton<StorySys>.Instance.eventOnSelectPlayer.Invoke(null, false);

        m_enemyHeadUI.SetActive(false);
        m_npcHeadUI.SetActive(false);
        m_MonsterHeadUI.SetActive(false);
        if (m_Enemy != null)
        {
            m_Enemy.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnEnemyChangeLongAttr));
            m_Enemy.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyIntAttrCallback(OnEnemyChangeIntAttr));
            m_Enemy.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(new ActorAttribute.OnModifyByteAttrCallback(OnEnemyChangeByteAttr));
            m_Enemy = null;
        }
    }

    /// <summary>
    /// 选中NPC
    /// </summary>
    void OnSelectNPC(SceneActor actor, bool bTrigger)
    {
        // All panels are hidden first. NpcType 0 or 2 then shows the NPC panel, and type 1 the
        // monster panel. Any other type leaves all hidden but still registers the HP handler.
        m_enemyHeadUI.SetActive(false);
        m_npcHeadUI.SetActive(false);
        m_MonsterHeadUI.SetActive(false);
        m_Enemy = actor;
        if (actor != null)
        {
            // The cast assumes every actor sent through the NPC pick event is an NPCActor.
            NPCActor npc = (NPCActor)m_Enemy;
            if (npc.m_PropertyInfo.NpcType == 0 || npc.m_PropertyInfo.NpcType == 2)
            {
                m_npcHeadUI.SetActive(true);

                m_textNpcName.text = npc.GetRoleName();
                m_textNpcLevel.text = (npc.m_PropertyInfo.NpcLevel).ToString();
                // The current HP is taken from the max, so the NPC bar starts full; later changes
                // arrive through OnEnemyChangeLongAttr.
                long llCurHp = npc.m_PropertyInfo.NpcMaxHp;
                long llMaxHp = npc.m_PropertyInfo.NpcMaxHp;
                m_textNpcHp.text = llCurHp.ToString() + "/" + llMaxHp.ToString();
                if (llMaxHp > 0)
                {
                    m_sliderNpcHp.value = (float)llCurHp / llMaxHp;
                }
                else
                {
                    m_sliderNpcHp.value = 0;
                }
            }
            else if (npc.m_PropertyInfo.NpcType == 1)
            {
                long llCurHp = npc.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP);
                long llMaxHp = npc.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP);
                m_MonsterHeadUI.SetActive(true);
                if (npc.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car)
                {
                    m_textMonsterName.text = npc.GetRoleName();
                }
                else
                {
                    m_textMonsterName.text = npc.GetRoleName();
                }

                // A positive Qunying type shows "∞" instead of a level.
                if (actor.GetQunyingType() > 0)
                {
                    m_textMonsterLevel.text = "∞";
                }
                else
                {
                    int charlevel = npc.Attribute.GetIntAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LEVEL);
                    // Falls back to the configured NpcLevel when the level attribute is zero or
                    // negative: an attribute of 0 with NpcLevel 35 shows "35".
                    if (charlevel <= 0)
                        charlevel = (int)npc.m_PropertyInfo.NpcLevel;
                    m_textMonsterLevel.text = charlevel.ToString();
                }
                m_textMonsterHp.text = GetHpString(llCurHp, llMaxHp);
                if (llMaxHp > 0)
                {
                    m_sliderMonsterHp.value = (float)llCurHp / llMaxHp;
                }
                else
                {
                    m_sliderMonsterHp.value = 0;
                }
            }

            m_Enemy.Attribute.OnModifyLongAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyLongAttrCallback(OnEnemyChangeLongAttr));
        }
    }

    /// <summary>
    /// Sends the target's instance id to the actor manager. Nothing happens without a target or
    /// when the id is 0.
    /// </summary>
    public void OnClickPlayerHeadUI()
    {
        ActorManager am = Framework.GameKernel.Get<ActorManager>(EServiceType.ActorManager);
        if (m_Enemy != null)
        {
            ulong qwInstanceID = m_Enemy.Attribute.GetUlongAttribute((int)(net.ENMPlayerAttrUlong.PLAYER_ACTOR_ULONG_INSTANCE_ID));
            if (qwInstanceID != 0 && am != null)
            {
                am.OnClickHeadUI(EnumHeadUIInteractionType.PickHeadUI, qwInstanceID);
            }
        }
    }

    /// <summary>
    /// Both HP values are re-read from the hero rather than taken from llNew, because an event for
    /// one of them still needs the other to build "cur/max" and the ratio.
    /// </summary>
    void OnChangeLongAttr(int iType, long llOld, long llNew)
    {
        if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP ||
            iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP)
        {
            SceneActor hero = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            long llCurHp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP);
            long llMaxHp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP);
            m_textPlayerHp.text = llCurHp.ToString() + "/" + llMaxHp.ToString();
            if (llMaxHp > 0)
            {
                m_sliderPlayerHp.value = (float)llCurHp / llMaxHp;
            }
            else
            {
                m_sliderPlayerHp.value = 0;
            }
        }
        else if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_MP ||
            iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CURR_MP)
        {
            SceneActor hero = ((IActorManager)Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            long llCurMp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CURR_MP);
            long llMaxMp = hero.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_MP);
            if (m_textPlayerMp != null)
            {
                m_textPlayerMp.text = llCurMp.ToString() + "/" + llMaxMp.ToString();
            }
            if (llMaxMp > 0)
            {
                if (m_sliderPlayerMp != null)
                {
                    m_sliderPlayerMp.value = (float)llCurMp / llMaxMp;
                }
            }
            else
            {
                if (m_sliderPlayerMp != null)
                {
                    m_sliderPlayerMp.value = 0;
                }
            }
        }
    }

    void OnChangeIntAttr(int iType, int iOld, int iNew)
    {
        // A grade change goes straight to SetFightPower, so a new grade of 0 is drawn as "0"
        // rather than reread.
        if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LEVEL)
        {
            m_textPlayerLevel.text = (iNew).ToString();
        }
        else if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_GRADE)
        {
            SetFightPower(iNew, m_fightnumGrid, m_fightnumPool);
        }
    }

    void OnChangeByteAttr(int iType, byte iOld, byte iNew)
    {
        if (iType == (int)net.ENMActorAttribByte.ACTOR_BASE_ATTR_BYTE_COUNTRY)
        {
            // Same rule as in Start: index is the byte minus one, and out of range clears the
            // sprite.
            int index = iNew - 1;
            if (index >= 0 && index < m_Sprites.Length)
            {
                m_imagePlayerCountry.sprite = m_Sprites[index];
            }
            else
            {
                m_imagePlayerCountry.sprite = null;
            }
        }
    }

    void OnChangeStrAttr(int iType, string strOld, string strNew)
    {
        if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_STR_NAME)
        {
            m_textPlayerName.text = strNew;
        }
    }

    /// <summary>
    /// Routes by the target's actor type, then by the same assist and NpcType splits used when the
    /// target was picked.
    /// </summary>
    void OnEnemyChangeLongAttr(int iType, long llOld, long llNew)
    {
        if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP || iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP)
        {
            if (m_Enemy != null)
            {
                long llCurHp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CUR_HP);
                long llMaxHp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_HP);

                // For player-type targets the HP text goes to the monster panel for assists or to
                // the enemy panel otherwise. The enemy HP slider is updated in both cases.
                if (m_Enemy.type == eActorType.eActor)
                {
                    if (m_Enemy.m_bIsAssist)
                    {
                        m_textMonsterHp.text = GetHpString(llCurHp, llMaxHp);

                        if (llMaxHp > 0)
                        {
                            m_sliderMonsterHp.value = (float)llCurHp / llMaxHp;
                        }
                        else
                        {
                            m_sliderMonsterHp.value = 0;
                        }
                    }
                    else
                    {
                        m_textEnemyHp.text = llCurHp.ToString() + "/" + llMaxHp.ToString();
                    }
                    if (llMaxHp > 0)
                    {
                        m_sliderEnemyHp.value = (float)llCurHp / llMaxHp;
                    }
                    else
                    {
                        m_sliderEnemyHp.value = 0;
                    }
                }
                else if (m_Enemy.type == eActorType.eNPC)
                {
                    NPCActor npc = (NPCActor)m_Enemy;
                    if (npc.m_PropertyInfo.NpcType == 0 || npc.m_PropertyInfo.NpcType == 2)
                    {
                        m_textNpcHp.text = llCurHp.ToString() + "/" + llMaxHp.ToString();
                        if (llMaxHp > 0)
                        {
                            m_sliderNpcHp.value = (float)llCurHp / llMaxHp;
                        }
                        else
                        {
                            m_sliderNpcHp.value = 0;
                        }
                    }
                    else if (npc.m_PropertyInfo.NpcType == 1)
                    {
                        m_textMonsterHp.text = GetHpString(llCurHp, llMaxHp);
                        if (llMaxHp > 0)
                        {
                            m_sliderMonsterHp.value = (float)llCurHp / llMaxHp;
                        }
                        else
                        {
                            m_sliderMonsterHp.value = 0;
                        }
                    }
                }
            }
        }
        else if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_MP || iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CURR_MP)
        {
            // MP is tracked only for player-type targets; NPC MP events are ignored.
            if (m_Enemy != null && m_Enemy.type == eActorType.eActor)
            {
                long llCurMp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_CURR_MP);
                long llMaxMp = m_Enemy.Attribute.GetLongAttribute((int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LONG_MAX_MP);
                if (m_textEnemyMp != null)
                {
                    m_textEnemyMp.text = llCurMp.ToString() + "/" + llMaxMp.ToString();
                }
                if (llMaxMp > 0)
                {
                    if (m_sliderEnemyMp != null)
                    {
                        m_sliderEnemyMp.value = (float)llCurMp / llMaxMp;
                    }
                }
                else
                {
                    if (m_sliderEnemyMp != null)
                    {
                        m_sliderEnemyMp.value = 0;
                    }
                }
            }
        }
    }

    void OnEnemyChangeIntAttr(int iType, int iOld, int iNew)
    {
        if (iType == (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LEVEL)
        {
            SetEnemyLevel(iNew);
        }
    }

    /// <summary>
    /// Mirrors OnChangeByteAttr for the target, and also logs when the country is out of range.
    /// </summary>
    void OnEnemyChangeByteAttr(int iType, byte iOld, byte iNew)
    {
        if (iType == (int)net.ENMActorAttribByte.ACTOR_BASE_ATTR_BYTE_COUNTRY)
        {
            int index = iNew - 1;
            if (index >= 0 && index < m_Sprites.Length)
            {
                m_imageEnemyCountry.sprite = m_Sprites[index];
            }
            else
            {
                m_imageEnemyCountry.sprite = null;
                Debug.Error("GetByteAttribute(net.netMacros.ACTOR_BASE_ATTR_BYTE_COUNTRY) is out of m_Sprites range!");
            }
        }
    }

    //是否显示队长flag
    public void ShowTeamLeaderFlag(bool ifshow)
    {
        if (TeamLeaderFlagImageGO != null)
            TeamLeaderFlagImageGO.SetActive(ifshow);
    }

    //hp
    public string GetHpString(long curhp, long maxhp)
    {
        string str = null;

        int len = 7;
        if (maxhp.ToString().Length >= len && curhp.ToString().Length >= len)
        {
            str = (curhp * 100.0f / maxhp).ToString("0.0") + "%";
            if (curhp == maxhp)
            {
                str = "100%";
            }
            else if ((maxhp - curhp) * 1.0f / maxhp < 0.001f)
            {
                str = "100%";
            }
        }
        else
        {
            str = curhp.ToString();
        }

        return str;
    }

    public void OnSelectPKMode()
    {
        // bCanSelectPKMode comes from Start; when false, the click does nothing.
        if (bCanSelectPKMode)
        {
            ((IUISys)Framework.GameKernel.Get(EServiceType.UISys)).ReqLoadUI(UIID.UIID_SelectPKModeUI);
        }
    }

    /// <summary>
    /// 切换形象
    /// </summary>
    /// <param name="actor"></param>
    /// <param name="transId"></param>
    public void OnActorTransStart(SceneActor actor, int transId)
    {
        // Looks up the transform row by id, then resolves its icon id to a resource path. The load
        // is asynchronous, and _OnTransIconLoaded applies the result.
        var db = (IDataCenter)Framework.GameKernel.Get(EServiceType.DataCenter);
        var data = db.GetTableData<bralevan.ClientTransData>((uint)transId) as bralevan.ClientTransData;
        var res = db.GetBinStringTable<bralevan.ClientTransData>().GetStringByID(data.transIconId);

        // The current portrait is saved before loading so OnActorTransEnd can put it back.
        prevAvatarSprite = m_imagePlayerHead.sprite;

        var rm = (IResourceManager)Framework.GameKernel.Get(EServiceType.ResourceManager);
        rm.LoadResource(res, typeof(GameObject), _OnTransIconLoaded);
    }

    protected void _OnTransIconLoaded(UnityEngine.Object resource, string error, string resourcePath, System.Object customParam)
    {
        // On a load error the message is logged and the current portrait is kept.
        if (error != null)
        {
            Debug.Error(error);
            return;
        }
        GameObject prefab = resource as GameObject;

        // The icon is taken from a SpriteRenderer on the loaded prefab's root. If it has none, the
        // portrait is left unchanged.
        SpriteRenderer sr = prefab.GetComponent<SpriteRenderer>();
        if (m_imagePlayerHead != null && sr != null)
        {
            m_imagePlayerHead.sprite = sr.sprite;
        }
    }

    public void OnActorTransEnd(SceneActor actor, int transId)
    {
        // Restores whichever sprite was saved at the last transform start, or in Start.
        m_imagePlayerHead.sprite = prevAvatarSprite;
    }

    public void OnClickHeroHead()
    {
        IUISys ui = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
        if (ui != null)
        {
            // Opens the hero window, then switches it to the attribute tab once it has loaded.
            ui.ReqLoadUI(UIID.UIID_Hero, delegate (object para, GameObject go)
            {
                if (go == null)
                {
                    return;
                }
                var heroUI = go.GetComponent<Hero>();
                if (heroUI != null)
                {
                    heroUI.ToggleBagType(EnmBagTabType.Attr);
                }
            });
        }
    }

    private static UILoadOKDelegate avt;

    public void SetGameCenterStart()
    {
        // On Wechat, a game-center start shows the badge with the normal material, and an earlier
        // game-center start shows it greyed. With neither, the badge is left as it was.
        if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Wechat)
        {
            ISnsSys sns = Framework.GameKernel.Get(EServiceType.SnsSys) as ISnsSys;

            if (sns.IsStartFromGameCenter())
            {
                m_imageQQVIP.gameObject.SetActive(true);
                m_imageQQVIP.sprite = PublicResource.data.WXVIP;
                m_imageQQVIP.material = PublicResource.data.CommonMaterial;
            }
            else if (sns.IsUsedStartFromGameCenter())
            {
                m_imageQQVIP.gameObject.SetActive(true);
                m_imageQQVIP.sprite = PublicResource.data.WXVIP;
                m_imageQQVIP.material = PublicResource.data.CommonGreyMaterial;
            }
        }
    }

    public void SetPlayerLevel(int iLevel)
    {
        if (m_textPlayerLevel != null)
        {
            m_textPlayerLevel.text = (iLevel).ToString();
        }
    }

    /// <summary>
    /// Returns null when the UI system or the loaded head UI object is absent, so callers must
    /// check the result.
    /// </summary>
    public static HeadUI GetHeadUI()
    {
        IUISys ui = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
        if (ui != null)
        {
            GameObject go = ui.GetUI(UIID.UIID_HeadUI) as GameObject;
            if (go != null)
            {
                return go.GetComponent<HeadUI>();
            }
        }
        return null;
    }
}
