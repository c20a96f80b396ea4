/*
 * Shows another player's profile panel, built from a CSResLookOtherPlayer response. InitPlayerData
 * fills the name, fight power, equipment icons, text fields, suite buttons, ride equipment and tab
 * visibility. It then asks the actor manager to build a model asynchronously. _OnAvatarCreated
 * receives that model, replaces any earlier one, removes its movement components, dresses it and
 * plays the star-suite effect. OnSelectSubPannelTab switches the right-hand page and fills empty
 * pages once. m_otherPlayerData is shared by the button handlers and the assistant tab, so
 * InitPlayerData must run first; OnDestroy undoes the effect, destroys the model and calls
 * RideEquip.Fallback.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using DG.Tweening;
using net;

public class WatchOtherPlayer : MonoBehaviour
{

    /// <summary>
    /// Pairs a left-hand tab toggle with its right-hand content page in the inspector; tabType is
    /// compared against OtherTabTpe values cast to int.
    /// </summary>
    [System.Serializable]
    public class OtherPlayerTab
    {
        [Header("tab对象")]
        public GameObject tabGameObject;
        [Header("右边的内容页面")]
        public GameObject goRootPage;
        [Header("tab页类别")]
        public int tabType;
    }
    /// <summary>
    /// Searched one entry at a time by SetTabShowing, ChangeShowContent and GetRootGameObject,
    /// which all skip null entries; each non-null entry is also passed to Lua at the end of
    /// InitPlayerData.
    /// </summary>
    public OtherPlayerTab[] m_TabList;

    public RawImage avatarRawImage = null;
    public Camera avatarCamera = null;
    public Text m_textPlayerName;

    /// <summary>
    /// Indexed directly by the equipment grid (CSItemDetail.bGrid), so element order must follow
    /// the EnmEquipBagSlot values; a grid at or beyond the array length is logged as an error and
    /// skipped.
    /// </summary>
    public IconBox[] m_IconBoxs;
    /// <summary>
    /// Parent object for the blood-pattern effect prefab; its old children are destroyed before a
    /// new effect is attached.
    /// </summary>
    public GameObject m_bloodWenEffect;//血纹效果

    //拖拽模型驱动
    public AvatarDrag m_drag;

    //外装
    public GameObject m_equip;

    //坐骑
    public GameObject m_Rideequip;

    /// <summary>
    /// Null until _OnAvatarCreated has accepted a model.
    /// </summary>
    public GameObject avatarGo { get { return m_ActorInstance != null ? m_ActorInstance.m_GameObject : null; } }

    /// <summary>
    /// The model on show, owned here; it is destroyed through the actor manager when a newer model
    /// arrives and in OnDestroy.
    /// </summary>
    private ActorInstance m_ActorInstance;

    #region 战力相关
    public Transform m_fightnumGrid = null;
    public Transform m_fightnumPool = null;
    #endregion

    //军衔
    public Text m_textJunXian;
    public Text m_richTextName;
    public Text m_textLevel;
    public Text m_textJob;
    public Text m_textFamily;
    public Text m_textJeiyi;
    public Image m_imageHeadUI; //头像UI
    public ColorSuiteButton m_ColorSuiteBtn;
    public StarSuiteButton m_StarSuiteBtn;
    /// <summary>
    /// Set by InitPlayerData and read later by the button handlers and the assistant-tab callback;
    /// the friend, chat and suite handlers skip their work while it is null.
    /// </summary>
    private CSResLookOtherPlayer m_otherPlayerData;
    public SuiteColorEff m_ColorSuiteEff;//颜色皮肤下套装特效

    /// <summary>
    /// Holds ride items whose grid is 6 or more, stored at bGrid - 6, so grid 7 lands in index 1.
    /// </summary>
    private GameProps[] qianneng = new GameProps[4];
    /// <summary>
    /// Icon boxes for those same ride items, using the same bGrid - 6 index.
    /// </summary>
    public IconBox[] qianengIcon = new IconBox[4];

    /// <summary>
    /// Returned by PlayOtherActorSuiteEffectInUI; undone before a new model replaces the old one
    /// and again in OnDestroy.
    /// </summary>
    StarSuiteEffectContext m_StarSuiteEffectContext;//星纹特效

    public OtherAssistantUI m_otherAssistantUI;

    // Use this for initialization
    void Start()
    {
        // Binds the avatar camera to the raw image so the model appears inside the UI.
        UI_Utl.SetAvatarRenderTexture(avatarRawImage, avatarCamera);
    }

    /// <summary>
    /// 渲染其他玩家数据
    /// </summary>
    /// <param name="otherPlayerData"></param>
    public void InitPlayerData(CSResLookOtherPlayer otherPlayerData)
    {
        // Stored first so that the callbacks and handlers which run later read this response.
        m_otherPlayerData = otherPlayerData;
        // The name is converted from a UTF-8 byte buffer; this text is reused below to build the
        // rich-text name with the country suffix.
        m_textPlayerName.text = StringUtility.UTF8BytesToString(ref otherPlayerData.szRolename);

        #region 战力相关
        Singleton<EquipmentSys>.Instance.ShowFightPower(m_otherPlayerData.iFightingPower, m_fightnumGrid, m_fightnumPool);
        #endregion

        //装备道具
        GamePropsEquip kPlayerPropsWeapon = null;
        IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        // Only the first iNum entries of astItemDetail are read, and entries whose bag type is not
        // equipment are ignored.
        for (int i = 0; i < otherPlayerData.iNum; ++i)
        {
            CSItemDetail szInfo = otherPlayerData.astItemDetail[i];
            if (szInfo.wBagType == (int)EnmBagType.BAG_TYPE_EQUIP)//是装备
            {
                if (szInfo.bGrid < m_IconBoxs.Length)
                {
                    IconBox kIconBox = m_IconBoxs[szInfo.bGrid];
                    // Makes the box read-only for viewing: a watch-other click type, tips without
                    // buttons, and a SlotIndex that must be set before SetIconBoxEquip, because
                    // that method checks it for the blood-pattern slot.
                    kIconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_WatchOther;
                    kIconBox.BagType = EnmBagType.BAG_TYPE_EQUIP;
                    kIconBox.m_eTipsType = EnmuTipsType.Other_IconTips_NoBtn;
                    kIconBox.SlotIndex = szInfo.bGrid;

                    if (propsSys != null)
                    {
                        GameProps kProps = propsSys.BuildGameProps(szInfo.stBaseAttr);
                        if (kProps != null)
                        {
                            SetIconBoxEquip(kIconBox, kProps);

                            // The weapon props are kept for the job name; if no weapon grid is
                            // present, kPlayerPropsWeapon stays null when passed to
                            // GetJobNameByWeapon.
                            if (szInfo.bGrid == (int)EnmEquipBagSlot.Weapon)
                            {
                                kPlayerPropsWeapon = kProps as GamePropsEquip;
                            }
                        }
                    }
                }
                else
                {
                    CyteTia.Debug.Error("CSResLookOtherPlayer.CSItemDetail.bGrid is not EnmEquipBagSlot value");
                }

            }
        }

        //武器职业
        eEuipJob job = eEuipJob.EuipJob_Common;
        // The job comes from the weapon item's base info. With iWeaponNO of 0 or less, or an item
        // the props service does not know, it stays EuipJob_Common. _OnAvatarCreated repeats this
        // derivation.
        if (otherPlayerData.iWeaponNO > 0)
        {
            ClientEquipBaseInfo weaponBaseData = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)otherPlayerData.iWeaponNO);
            if (weaponBaseData != null)
            {
                job = (eEuipJob)weaponBaseData.Job;
            }
        }

        //生成外装模型
        EActorSkeletonType type = PlayerActor.GetUnmountedSkeletonTypeByWeapon(job, otherPlayerData.iWeaponNO, (ENMGender)otherPlayerData.bGender);
        // The skeleton prefab path is looked up in the local hero's table; with no hero or no
        // entry for this type, no model is created and the avatar area stays empty.
        IActorManager kActorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        SceneActor activeActor = kActorMgr.GetHero();
        if (activeActor != null)
        {                
            SceneActor.SkeletonPrefabInfo skeletonPrefabInfo = activeActor.GetSkeletonPrefabInfo((uint)type);
            if (skeletonPrefabInfo != null) 
            {
                string prefabPath = skeletonPrefabInfo.m_strHumanoidPrefabPath;                
                // Runs asynchronously. _OnAvatarCreated is passed as both callbacks, and the
                // response travels as the param so the callback dresses the model from this data.
                kActorMgr.CreateSimpleActorInstance(prefabPath, eActorType.ePlayer, false, _OnAvatarCreated, _OnAvatarCreated, otherPlayerData);
            }
        }

        //名字，等级，职业，国家，家族，结义
        m_richTextName.text = string.Format("{0}<color=#00ff00ff>（{1}）</color>", m_textPlayerName.text, ActorUtility.GetCountryShortName((ENMCountryID)otherPlayerData.bCountryID));
        m_textLevel.text = otherPlayerData.bLevel.ToString();
        m_textJob.text = ActorUtility.GetJobNameByWeapon(kPlayerPropsWeapon);
        m_textFamily.text = StringUtility.UTF8BytesToString(ref otherPlayerData.szFamilyName);
        //军衔
        m_textJunXian.text = Singleton<MilitaryManager>.Instance.GetMilitaryTitle((uint)otherPlayerData.iMilitaryLevel);
        // The sworn-brotherhood text is optional; an empty name is replaced with a placeholder
        // word.
        if (m_textJeiyi != null)
        {
            string strJieyi = StringUtility.UTF8BytesToString(ref otherPlayerData.szJieYiName);
            if (strJieyi == string.Empty || string.IsNullOrEmpty(strJieyi))
            {
                strJieyi = "無";
            }
            m_textJeiyi.text = strJieyi;
        }
        // The portrait is chosen by character type.
        m_imageHeadUI.sprite = ActorUtility.GetPortrait(otherPlayerData.iCharacterType);

        //套装显示
        IEquipSuiteSys equip = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
        // The suite buttons and the suite effect are updated only when the suite service exists.
        if (equip != null)
        {
            m_ColorSuiteBtn.SetColorSuiteImage(m_otherPlayerData.iColorSuiteID);
            m_StarSuiteBtn.SetStarSuiteImage(m_otherPlayerData.iStarSuiteID);
            if (m_ColorSuiteEff != null)
            {
                m_ColorSuiteEff.UpdateSuiteEff(m_otherPlayerData.iColorSuiteID);//颜色皮肤下套装特效
            }
        }

        //骑乘显示
        if (otherPlayerData.bHasRide == 1)
        {
            // The mount tab is shown only when bHasRide is exactly 1; any other value hides it.
            SetTabShowing((int)OtherTabTpe.Mount, true);
        }
        else
        {
            SetTabShowing((int)OtherTabTpe.Mount, false);
        }



        //坐骑装备
        CSItemDetail[] rideData = otherPlayerData.astRideItemDetail;
        // Six slots for ride grids 0 to 5; slots with no item stay null and are still passed to
        // RideEquip.
        GameProps[] datas = new GameProps[6];
        if (propsSys != null)
        {
            // Reads the first iRideEquipNum entries. A grid below 6 goes into datas; any other
            // grid goes into qianneng and its icon at bGrid - 6, so grid 9 lands in index 3.
            for (int i = 0; i < otherPlayerData.iRideEquipNum; i++)
            {
                GameProps kProps = propsSys.BuildGameProps(rideData[i].stBaseAttr);
                if (rideData[i].bGrid < 6)
                {
                    datas[rideData[i].bGrid] = kProps;
                }
                else
                {
                    qianneng[rideData[i].bGrid - 6] = kProps;
                    qianengIcon[rideData[i].bGrid - 6].SetProps(kProps);
                }
            }
        }

        // 创建坐骑装备和属性数据
        CyteTia.RideInfo rideInfo = new CyteTia.RideInfo(otherPlayerData);
        RideEquip.SetRideEquipInfo(datas, otherPlayerData.iRideColorSuiteID, otherPlayerData.iRideStarSuiteID, otherPlayerData.iRideClothesNO, rideInfo);
        Ride_Attribute.LookOther(rideInfo);

        // May hide the assistant tab.
        InitAssistantData(otherPlayerData);

        // Notifies the Lua function once for each non-null tab, passing its type, the response and
        // the toggle object, so scripted tabs can react to the new data.
        for (int i = 0; i < m_TabList.Length; i++)
        {
            if (m_TabList[i] != null)
            {
                LuaScriptMgr.Instance.InvokeFunc<bool,string,string,int,CSResLookOtherPlayer,GameObject>("CalrinorCallSysFunc", false, "UIMiscSystem", "OnLoadOtherPlayerData",m_TabList[i].tabType, otherPlayerData, m_TabList[i].tabGameObject);
            }
        }
    }

    /// <summary>
    /// 加载助战相关数据
    /// </summary>
    /// <param name="otherPlayerData"></param>
    void InitAssistantData(CSResLookOtherPlayer otherPlayerData)
    {//助战
        // The assistant tab is shown if any of the first iAssistantCnt nodes is active; the loop
        // is also bounded by the array length.
        bool bIsShowAssistant = false;

        if (otherPlayerData.astAssistantData != null)
        {
            for (int i = 0; i < otherPlayerData.astAssistantData.Length && i < otherPlayerData.iAssistantCnt; i++)
            {
                CSLookAssistantNode node = otherPlayerData.astAssistantData[i];
                if (node != null)
                {
                    if (node.bActiveFlag > 0)
                    {
                        bIsShowAssistant = true;
                    }
                }
            }
        }
        SetTabShowing((int)OtherTabTpe.Assistant, bIsShowAssistant);
    }

    /// <summary>
    /// Changes only the first entry that has a non-null toggle and a matching type, then returns; a
    /// type with no matching entry changes nothing.
    /// </summary>
    void SetTabShowing(int type,bool isShow)
    {
        for (int i = 0; i < m_TabList.Length; i++)
        {
            if(m_TabList[i] == null)
            {
                continue;
            }
            if (m_TabList[i].tabGameObject == null)
            {
                continue;
            }
            if(m_TabList[i].tabType == type)
            {
                m_TabList[i].tabGameObject.SetActive(isShow);
                return;
            }
        }
    }


    /// <summary>
    /// 点击左边栏切换 右边的栏位内容 重新显示
    /// </summary>
    /// <param name="goShowing"></param>
    void ChangeShowContent(GameObject goShowing)
    {
        // Shows the page whose toggle is goShowing and hides every other page; entries without a
        // page are left untouched.
        for (int i = 0; i < m_TabList.Length; i++)
        {
            if (m_TabList[i] == null)
            {
                continue;
            }
            if (m_TabList[i].goRootPage == null)
            {
                continue;
            }
            if (m_TabList[i].tabGameObject == goShowing)
            {
                m_TabList[i].goRootPage.SetActive(true);
            }
            else
            {
                m_TabList[i].goRootPage.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 获取点击的toggle  的tab对象
    /// </summary>
    /// <param name="goShowing"></param>
    /// <returns></returns>
    OtherPlayerTab GetRootGameObject(GameObject goShowing)
    {
        // Uses the same matching as ChangeShowContent but returns the entry; it returns null when
        // no entry with a page matches.
        for (int i = 0; i < m_TabList.Length; i++)
        {
            if (m_TabList[i] == null)
            {
                continue;
            }
            if (m_TabList[i].goRootPage == null)
            {
                continue;
            }
            if (m_TabList[i].tabGameObject == goShowing)
            {
                return m_TabList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 点击选择tab
    /// </summary>
    /// <param name="togTab"></param>
    public void OnSelectSubPannelTab(Toggle togTab)
    {
        if (transform == null)
        {
            return;
        }
        if (togTab == null)
        {
            return;
        }
        // Toggle events fire both when a toggle turns on and when it turns off; only the turn-on
        // event switches pages.
        if(togTab.isOn)
        {
            ChangeShowContent(togTab.gameObject);  

            OtherPlayerTab tabObj = GetRootGameObject(togTab.gameObject);
            if(tabObj == null)
            {
                return;
            }
            if (tabObj.goRootPage == null)
            {
                return;
            }
            // Each page is filled once: a page that already has children is left as it is, so
            // switching back to a tab does not load it again.
            if(tabObj.goRootPage.transform.childCount <= 0)
            {
                if(tabObj.tabType == (int)OtherTabTpe.Assistant)//助战
                {
                    // The assistant page loads its prefab asynchronously. The callback resets the
                    // prefab's transform and initializes it from m_otherPlayerData as it stands
                    // when the callback runs.
                    UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/OtherAssistant.prefab", tabObj.goRootPage, (attachedObj) =>
                    {
                        if (attachedObj != null)
                        {
                            attachedObj.transform.localPosition = Vector3.zero;
                            attachedObj.transform.localScale = Vector3.one;
                            attachedObj.transform.rotation = Quaternion.identity;

                            m_otherAssistantUI = attachedObj.GetComponent<OtherAssistantUI>();
                            if (m_otherAssistantUI != null)
                            {
                                m_otherAssistantUI.InitOtherAssistantData(m_otherPlayerData);
                            }
                        }
                    });
                }
                else
                {
                    // Every other tab type is handed to Lua with its type and page root, to be
                    // filled there.
                    LuaScriptMgr.Instance.InvokeFunc<bool,string,string,int,GameObject>("CalrinorCallSysFunc", false, "UIMiscSystem", "OnClickOtherHeroUiTab",tabObj.tabType, tabObj.goRootPage);
                }
            }
        }
    }

    /// <summary>
    /// Runs on both success and failure. A missing instance or GameObject logs the error, if there
    /// is one, and keeps the previous model.
    /// </summary>
    void _OnAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param){
        ActorInstance actorInstance = instanceObject as ActorInstance;
        if (actorInstance == null || actorInstance.m_GameObject == null)
        {
            if (error != null) { CyteTia.Debug.Error(error); }
            return;
        }
        actorInstance.m_GameObject.SetActive(true);

        // The old star-suite effect is undone before its model is replaced.
        if(m_StarSuiteEffectContext != null)
        {
            m_StarSuiteEffectContext.UnExecuteEffect();
        }


        // Destroys the previous model so only one exists, for example when InitPlayerData runs
        // twice.
        if (m_ActorInstance != null)
        {
            IActorManager kActorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            kActorMgr.DestroySimpleActorInstance(m_ActorInstance);
            m_ActorInstance = null;
        }
        m_ActorInstance = actorInstance;
        // The response passed to CreateSimpleActorInstance, used below to dress the model.
        CSResLookOtherPlayer otherPlayer = param as CSResLookOtherPlayer;
        if (actorInstance.m_GameObject != null)
        {
            Transform tf = actorInstance.m_GameObject.transform;
            // The model is parented without keeping its world position, scaled 64 times, and
            // placed at a local offset of 100000 on each axis; the later localPosition assignment
            // overrides the position set just before it.
            tf.SetParent(m_equip.transform,false);
            tf.localScale = new Vector3(64f, 64f, 64f);
            tf.position = Vector3.zero;
            tf.localPosition = new Vector3(100000, 100000, 100000);
            tf.localRotation = Quaternion.identity;

            // The navigation and controller components are removed so the model does not act as a
            // scene character; the port is then initialized.
            NavMeshAgent nav = tf.GetComponent<NavMeshAgent>();
            if (nav != null)
            {
                Object.Destroy(nav);
            }
            PlayerController actor = tf.GetComponent<PlayerController>();
            if (actor != null)
            {
                Object.Destroy(actor);
            }

            PlayerPort port = tf.GetComponent<PlayerPort>();

            if (port != null)
            {
                port.Initialize(null, false,false);
            }

            // A child light is switched off when present.
            Transform ChakraLight = tf.transform.Find("Point01/DM_Light");
            if(ChakraLight!=null)
            {
                ChakraLight.gameObject.SetActive(false);
            }
            // Dragging now rotates this model.
            m_drag.m_kTarget = actorInstance.m_GameObject;

            if (port != null)
            {
                // Swaps the weapon and clothing to match the watched player's weapon number,
                // clothes number, character type and gender.
                port.ChangeWeaponPrefab(0, otherPlayer.iWeaponNO);//修改武器模型

                port.ChangeClothPrefab(otherPlayer.iClothesNO, otherPlayer.iCharacterType, otherPlayer.bGender);//修改衣服
            }



            IEquipSuiteSys equipSuiteSys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if(equipSuiteSys!= null)
            {
                // Repeats the job derivation from InitPlayerData, because this callback has only
                // the param to work from.
                eEuipJob job       = eEuipJob.EuipJob_Common;
                if (otherPlayer.iWeaponNO > 0)
                {
                    ClientEquipBaseInfo weaponBaseData = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)otherPlayer.iWeaponNO);
                    if (weaponBaseData != null)
                    {
                        job = (eEuipJob)weaponBaseData.Job;
                    }
                }

                // Keeps the returned context so the effect can be undone later.
                m_StarSuiteEffectContext = equipSuiteSys.PlayOtherActorSuiteEffectInUI(actorInstance.m_GameObject, job, otherPlayer.iStarSuiteID, otherPlayer.bGender);
            }

        }
    }

    /// <summary>
    /// RideEquip.Fallback is called every time, whether or not InitPlayerData ran.
    /// </summary>
    void OnDestroy()
    {
        if(m_StarSuiteEffectContext != null)
        {
            m_StarSuiteEffectContext.UnExecuteEffect();
        }

        IActorManager kActorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (kActorMgr != null && m_ActorInstance != null)
        {
            kActorMgr.DestroySimpleActorInstance(m_ActorInstance);
        }

        RideEquip.Fallback();
    }

    /// <summary>
    /// 设置装备icon显示
    /// </summary>
    /// <param name="kIconBox"></param>
    /// <param name="kProps"></param>
    private void SetIconBoxEquip(IconBox kIconBox, GameProps kProps)
    {
        if (kIconBox != null)
        {
            kIconBox.SetProps(kProps, LocalTextType.WatchOther);

            // For the blood-pattern slot, the old effect children are cleared, a prefab chosen by
            // the item's color is attached asynchronously, and the effect parent is moved to last
            // sibling so it draws above its siblings.
            if (kIconBox.SlotIndex == (int)EnmEquipBagSlot.XueWen && m_bloodWenEffect != null)
            {
                ClearBloodWenEffect(); //清除上一次的特效

                string effectName = BloodWen.GetBloodWenEffectName(kProps.Color);
                UI_Utl.AttachPrefabToUIObj(effectName, m_bloodWenEffect, (attachedObj) => 
                {
                    if (attachedObj == null) 
                    { 
                        return; 
                    }
                    attachedObj.transform.localScale = Vector2.one;
                    attachedObj.transform.localPosition = Vector3.zero;

                    m_bloodWenEffect.transform.SetAsLastSibling();
                });
            }
        }
    }


    private void ClearBloodWenEffect()
    {
        // Object.Destroy takes effect at the end of the frame, so childCount does not change
        // during the loop and every child is reached.
        for (int i = 0; i < m_bloodWenEffect.transform.childCount; i++)
        {
            GameObject child = m_bloodWenEffect.transform.GetChild(i).gameObject;
            UnityEngine.Object.Destroy(child);
        }
    }

    public void CloseOtherPlayer()
    {
        IUISys iuiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        iuiSys.DestroyUI(UIID.UIID_WatchOtherPlayerUI,false);
    }

    /// <summary>
    /// Opens a private chat with the player's ID, name, character type, country and level, then
    /// closes this panel whether or not the chat opened.
    /// </summary>
    public void ReqPersonalChat()
    {
        IFriendSys friendsSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if (friendsSys != null && m_otherPlayerData != null)
        {
            string strName = StringUtility.UTF8BytesToString(ref m_otherPlayerData.szRolename);
            friendsSys.OpenPrivateChatPanel(m_otherPlayerData.ullRoleID, strName, m_otherPlayerData.iCharacterType, m_otherPlayerData.bCountryID, m_otherPlayerData.bLevel);
        }

        CloseOtherPlayer();
    }

    /// <summary>
    /// 请求添加好友
    /// </summary>
    public void ReqAddFriend()
    {
        IFriendSys friendsSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if (friendsSys != null && m_otherPlayerData != null)
        {
            // Passes the raw name bytes rather than the converted string.
            friendsSys.OnAddFriend(m_otherPlayerData.ullRoleID, m_otherPlayerData.szRolename);
        }
    }

    /// <summary>
    /// 请求添加到黑名单
    /// </summary>
    public void ReqAddBlackList()
    {
        IFriendSys friendsSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if (friendsSys != null && m_otherPlayerData != null)
        {
            friendsSys.OnReqAddBlackList(m_otherPlayerData.ullRoleID, m_otherPlayerData.szRolename);
        }
    }


    /// <summary>
    /// 请求邀请组队
    /// </summary>
    public void ReqMakeTeam()
    {
        TeamMsgSender.RequestTeamInvitePlayerJoin(m_otherPlayerData.ullRoleID);
    }


    public void OnColorSuiteBtnClick()
    {
        IEquipSuiteSys iEquipSys = ((IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys));
        if (iEquipSys != null && m_otherPlayerData != null)
        {
            // Shows the attribute tips for the watched player's color suite.
            iEquipSys.DisplayAttrAddonTips(eEquipSuiteType.Color, m_otherPlayerData.iColorSuiteID);
        }
    }

    public void OnStarSuiteBtnClick()
    {
        IEquipSuiteSys iEquipSys = ((IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys));
        if (iEquipSys != null && m_otherPlayerData != null)
        {
            // Shows the attribute tips for the watched player's star suite.
            iEquipSys.DisplayAttrAddonTips(eEquipSuiteType.Star, m_otherPlayerData.iStarSuiteID);
        }
    }

    /// <summary>
    /// 战力变化接口
    /// </summary>
    /// <param name="iType"></param>
    /// <param name="iOld"></param>
    /// <param name="iNew"></param>
    private void _OnFightPowerChange(int iType, int iOld, int iNew)
    {
        // Only fight-power attribute changes redraw the number, using the new value.
        if (iType == (int)ENUM_APPEND_ATTR_TYPE.APPEND_ATTR_TYPE_FIGHT_POWER)
        {
            Singleton<EquipmentSys>.Instance.ShowFightPower(iNew, m_fightnumGrid, m_fightnumPool);
        }
    }
}
