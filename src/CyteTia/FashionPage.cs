/*
 * A Unity shop page that lists shop categories as tabs and previews items on models rendered into
 * RawImages: a mount under one camera, and a male and a female hero model under another. Awake
 * fetches the shop for m_DataSource, registers the page callbacks and runs _InitUI. _InitUI fills
 * the tabs, selects the ride category, registers with ShopUI as a special page and requests the
 * ride model and both gender models. Creation callbacks parent each model under its camera, remove
 * gameplay components and apply the hero's gear, while a counter hides the model of the other
 * gender once both exist. Item clicks swap cloth on the matching gender model or reload the ride,
 * and tab toggles go through _OnClickTable, which asks the shop for page 0; the shop's reply fills
 * the list in _OnShopPageChanged.
 */
using pelnelix;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Acts as a ShopUI special page; SelectPage can be overridden to route categories to different
    /// layouts.
    /// </summary>
    public class FashionPage : SpecialPage
    {
        /// <summary>
        /// Category ID this page registers under with ShopUI. _OnShopPageChanged only fills the
        /// list for categories whose parent is this ID, and when a change arrives for this ID
        /// itself it switches to the first tab instead.
        /// </summary>
        public int m_SpecialCategory = 230;

        public ShopUI m_MainUI;

        /// <summary>
        /// Tab slots in display order. OnEnable needs at least two entries, and OnClickTabN reads
        /// index N-1, so up to seven are used.
        /// </summary>
        public  ShopTabIndex[] m_ShopUITab;

        public ShopCommonPage m_CommonPage;
        
        /// <summary>
        /// Shop to display. eUnknown only logs an error in Start; the lookup still runs.
        /// </summary>
        public ShopType m_DataSource;

        public UnityEngine.Camera m_RideAvatarCamera;

        public AvatarDrag m_RideAvatarDrag;

        public AvatarDrag m_ActorAvatarDrag;

        public RawImage RideAvatarRawImage;

        public RawImage ActorAvatarRawImage;

        public UnityEngine.Camera m_RideCamera;

        public UnityEngine.Camera m_ActorCamera;

        /// <summary>
        /// Current mount preview; replaced, and the old one destroyed, each time
        /// _OnRideAvatarCreated runs.
        /// </summary>
        ActorInstance m_RideInstance;

        private IShop m_shop;

        private ActorInstance m_MaleInstance;

        private ActorInstance m_FemaleInstance;

        /// <summary>
        /// Ride cloth applied by _OnRideAvatarCreated. It stays -1 until LoadRideModel or
        /// ChangeRideCloth stores an ID before requesting the model.
        /// </summary>
        private int m_iRideClothID = -1;

        /// <summary>
        /// Starts at 90 degrees about Y. It is overwritten with the old model's rotation before
        /// each ride reload, so a rotation the user dragged in is kept.
        /// </summary>
        protected Quaternion m_RideAvatarRotation = Quaternion.Euler(new Vector3(0, 90, 0));

        private void Start()
        {
            // Binds each RawImage to its camera's render texture so the previews appear in the UI.
            UI_Utl.SetAvatarRenderTexture(this.ActorAvatarRawImage, this.m_ActorCamera);
            UI_Utl.SetAvatarRenderTexture(this.RideAvatarRawImage, this.m_RideAvatarCamera);
            if (this.m_DataSource == ShopType.eUnknown)
            {
                Debug.Error("UI prefab还没有设置数据源");
            }

            // This looks up the shop for m_DataSource again, the same one chosen in Awake.
            m_shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(this.m_DataSource);
        }

        void OnEnable()
        {
            // Resets the tab toggles each time the page is enabled.
            m_ShopUITab[0].GetComponent<Toggle>().isOn = true;
            m_ShopUITab[1].GetComponent<Toggle>().isOn = false;
        }

        /// <summary>
        /// Called from Awake. It fills the tabs, selects the ride category, registers this page
        /// with m_MainUI, then requests the models.
        /// </summary>
        protected void _InitUI()
        {
            if (this.m_shop == null)
            {
                // Retries the lookup in case Awake got no shop.
                this.m_shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(this.m_DataSource);
            }

            List<int> lst = this.m_shop.GetCategory();

            this.IniTable(lst);

            // This happens before any model exists. _OnClickTable turns the ride preview on and
            // the actor camera off.
            InitByCategoryID((int)ShopCategory.eRide);

            this.m_MainUI.AddSpecialPage(m_SpecialCategory, this);

            this.LoadRideModel();

            var hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            // For a female hero, the male model is requested first and recorded in
            // m_InitHideActor, and the female second; for a male hero it is the reverse. If the
            // attribute is neither value, no actor model is loaded and CheckCounter never reaches
            // 2.
            var iGender = hero.Attribute.GetByteAttribute((int)EActorAttributeType.Gender);
            if (iGender == (byte)net.ENMGender.ENM_GENDER_FEMALE)
            {
                m_InitHideActor = net.ENMGender.ENM_GENDER_MALE;
                // The same method is passed for both the fresh-instance and reused-instance
                // callbacks.
                LoadActorModel(net.ENMGender.ENM_GENDER_MALE, _OnMaleAvatarCreated, _OnMaleAvatarCreated);
                LoadActorModel(net.ENMGender.ENM_GENDER_FEMALE, _OnFemaleAvatarCreated, _OnFemaleAvatarCreated);
            }
            else if (iGender == (byte)net.ENMGender.ENM_GENDER_MALE)
            {
                m_InitHideActor = net.ENMGender.ENM_GENDER_FEMALE;
                LoadActorModel(net.ENMGender.ENM_GENDER_FEMALE, _OnFemaleAvatarCreated, _OnFemaleAvatarCreated);
                LoadActorModel(net.ENMGender.ENM_GENDER_MALE, _OnMaleAvatarCreated, _OnMaleAvatarCreated);
            }
        }

        /// <summary>
        /// Does nothing if there is no actor manager or no hero. The result arrives through
        /// _OnRideAvatarCreated.
        /// </summary>
        private void LoadRideModel()
        {
            var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null)
            {
                var hero = actorMgr.GetHero();
                if (hero == null)
                {
                    return;
                }
                // 加载坐骑
                int itemId = hero.Attribute.GetIntAttribute((int)EActorAttributeType.Mount);
                // Stored before the request so _OnRideAvatarCreated can apply this mount cloth to
                // the new instance.
                m_iRideClothID = itemId;
                // The mount cloth's skeleton type chooses which of the two ride prefabs to load:
                // type 1 uses the first path, any other value the second.
                bool bNew = GamePropsSys.Instance.GetRideClothSkeletonType((uint)itemId) == 1;
                string prefabPath = bNew ? "Resources/Actor/Ride/M_Ri_600_HeroBow.prefab" : "Resources/Actor/Ride/M_Ri_HeroBow.prefab";
                actorMgr.CreateSimpleActorInstance(prefabPath, eActorType.ePlayer, true, _OnRideAvatarCreated, _OnRideAvatarCreated);
            }
        }
        /// <summary>
        /// Counts actor models that passed the checks in OnAvartarCreated. It is never reset, so
        /// every callback after the second hides the m_InitHideActor model again.
        /// </summary>
        private int m_LoadCounter;

        private net.ENMGender m_InitHideActor; // 如果两个同时创建，在刚创建完毕就隐藏（SetActive=false) 会出现bug：创建的Shader不完整，渲染出异常表现
        /// <summary>
        /// Runs after each successful actor setup. When the count reaches 2 it hides the model of
        /// the gender in m_InitHideActor. If a load fails the checks, the count stays below 2 and
        /// both models stay visible.
        /// </summary>
        private void CheckCounter()
        {
            ++m_LoadCounter;
            if (m_LoadCounter >= 2)
            {
                if (m_InitHideActor == net.ENMGender.ENM_GENDER_MALE)
                {
                    m_MaleInstance.m_GameObject.SetActive(false);
                }
                else
                {
                    m_FemaleInstance.m_GameObject.SetActive(false);
                }
            }
        }
        /// <summary>
        /// Builds a gender-specific humanoid model that matches the hero's weapon. With no weapon
        /// (ID 0 or less) the job stays Common. The hero is passed as the custom parameter, and
        /// OnAvartarCreated requires it to be a non-null PlayerActor.
        /// </summary>
        public void LoadActorModel(net.ENMGender gender, InitializeInstanceCallback initCallback, ReuseInstanceCallback reuseCallback)
        {
            var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            PlayerActor hero = actorMgr.GetHeroPlayer();
            eEuipJob job = eEuipJob.EuipJob_Common;
            int weapoId = hero.Attribute.GetIntAttribute((int)EActorAttributeType.Weapon);
            if (weapoId > 0)
            {
                var weaponInfo = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPropsEquipBaseAttrByItemID((uint)weapoId);
                job = (eEuipJob)weaponInfo.Job;
            }
            // Weapon
            int type = (int)PlayerActor.GetUnmountedSkeletonTypeByWeapon(job, weapoId, gender);
            // The skeleton type from job, weapon and gender picks the humanoid prefab path in the
            // hero's skeleton table.
            SceneActor.SkeletonPrefabInfo prefab_info = hero.GetSkeletonPrefabInfo((uint)type);
            var prefabPath = prefab_info.m_strHumanoidPrefabPath;
            actorMgr.CreateSimpleActorInstance(prefabPath, eActorType.ePlayer, false, initCallback, reuseCallback, hero);
        }

        /// <summary>
        /// Shared by both genders. It starts at 180 degrees about Y, is saved from whichever model
        /// is being replaced and applied to every new actor model, so a dragged rotation carries
        /// over.
        /// </summary>
        private Quaternion m_LastRotation = Quaternion.Euler(0, 180, 0);

        /// <summary>
        /// These adapters only fix the gender flag; the error and resource path are ignored.
        /// </summary>
        private void _OnMaleAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {//模型加载成功后进入 
            OnAvartarCreated(instanceObject, true, param);
        }

        private void _OnFemaleAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            OnAvartarCreated(instanceObject, false, param);
        }

        /// <summary>
        /// If the actor manager, the instance or the hero parameter is missing, it returns silently
        /// and does not advance the load counter. Otherwise it replaces the previous model of the
        /// same gender, keeping that model's rotation, and sets the new one up as a preview.
        /// </summary>
        private void OnAvartarCreated(InstanceObject instanceObject, bool bMale, object customParam)
        {
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            ActorInstance actorInstance = instanceObject as ActorInstance;
            PlayerActor heroPlayer = customParam as PlayerActor;
            if (actorMgr != null && actorInstance != null && heroPlayer != null)
            {
                if (bMale)
                {
                    if (this.m_MaleInstance != null && this.m_MaleInstance.m_GameObject != null)
                    {
                        // The rotation is captured before the old instance is destroyed; after
                        // that its transform is no longer read.
                        m_LastRotation = m_MaleInstance.m_GameObject.transform.localRotation;
                        actorMgr.DestroySimpleActorInstance(this.m_MaleInstance);
                    }
                    this.m_MaleInstance = actorInstance;
                    this.m_MaleInstance.m_GameObject.SetActive(true);
                }
                else
                {
                    if (this.m_FemaleInstance != null && this.m_FemaleInstance.m_GameObject != null)
                    {
                        m_LastRotation = m_FemaleInstance.m_GameObject.transform.localRotation;
                        actorMgr.DestroySimpleActorInstance(this.m_FemaleInstance);
                    }   
                    this.m_FemaleInstance = actorInstance;
                    this.m_FemaleInstance.m_GameObject.SetActive(true);
                }

                // Parents the model under the actor camera with gender-specific offsets and a
                // fixed scale of 52, so it sits inside the camera's view.
                Transform transm = actorInstance.m_GameObject.transform;
                transm.transform.SetParent(m_ActorCamera.transform);
                transm.transform.position = Vector3.zero;
                if (bMale)
                {
                    transm.transform.localPosition = new Vector3(-14, -70, 200);
                }
                else
                {
                    transm.transform.localPosition = new Vector3(-12, -70, 200);
                }
                transm.transform.localRotation = m_LastRotation;
                transm.transform.localScale = new Vector3(52, 52, 52);

                // Removes the navigation, collider, skill, Wwise sound and controller components
                // from the preview copy. PlayerPort is kept, because it swaps weapon and cloth
                // below.
                var navAgent = transm.GetComponent<UnityEngine.NavMeshAgent>();
                if (navAgent != null)
                {
                    UnityEngine.Object.Destroy(navAgent);
                }
                var rigid = transm.GetComponent<UnityEngine.CapsuleCollider>();
                if (rigid != null)
                {
                    UnityEngine.Object.Destroy(rigid);
                }
                var skill = transm.GetComponent<SkillDirector>();
                if (skill != null)
                {
                    UnityEngine.Object.Destroy(skill);
                }
                var wave = transm.GetComponent<AkGameObj>();
                if (wave != null)
                {
                    UnityEngine.Object.Destroy(wave);
                }
                var pController = transm.GetComponent<PlayerController>();
                if (pController != null)
                {
                    UnityEngine.Object.Destroy(pController);
                }
                var heroPort = transm.GetComponent<PlayerPort>();
                if (heroPort != null)
                {
                    heroPort.Initialize(null, false, false);
                }
                // Turns off the light node under Point01 if the prefab has one.
                var light = transm.transform.Find("Point01/DM_Light");
                if (light != null)
                {
                    light.gameObject.SetActive(false);
                }

                // Whichever model finished setup last becomes the drag target, even when
                // CheckCounter hides it right afterwards.
                this.m_ActorAvatarDrag.m_kTarget = actorInstance.m_GameObject;

                if (heroPort != null)
                {
                    // Dresses the preview in the hero's current weapon, cloth and color, with the
                    // gender byte taken from the hero rather than from this model.
                    int weapoId = heroPlayer.Attribute.GetIntAttribute((int)EActorAttributeType.Weapon);
                    heroPort.ChangeWeaponPrefab(0, weapoId, null, null);
                    int clothId = heroPlayer.Attribute.GetIntAttribute((int)EActorAttributeType.Cloth);
                    byte bGender = heroPlayer.Attribute.GetByteAttribute((int)EActorAttributeType.Gender);
                    int iColo = heroPlayer.Attribute.GetIntAttribute((int)EActorAttributeType.Color);
                    heroPort.ChangeClothPrefab(clothId, iColo, bGender);
                }

                // Aims the actor camera at the newest model.
                this.m_ActorCamera.transform.LookAt(this.m_ActorAvatarDrag.m_kTarget.transform);
                CheckCounter();
            }
        }

        /// <summary>
        /// Detaches the mount from the camera before destroying it, then clears the field so the
        /// next load starts fresh. It does nothing when no mount exists.
        /// </summary>
        protected void _DestroyRideAvatar()
        {
            if (m_RideInstance != null)
            {
                m_RideInstance.m_GameObject.transform.parent = null;
                var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                if (actorMgr != null)
                {
                    actorMgr.DestroySimpleActorInstance(m_RideInstance);
                }
                m_RideInstance = null;
            }
            
        }

        /// <summary>
        /// Any existing mount is destroyed before the new instance is checked, so a failed load
        /// leaves no mount shown. The cloth applied is whatever m_iRideClothID holds when this
        /// runs, so after two quick requests both instances get the later ID.
        /// </summary>
        private void _OnRideAvatarCreated(InstanceObject instanceObject, string error, string resourcePath, object param)
        {
            if (m_RideInstance != null && m_RideInstance.m_GameObject != null)
            {
                this.m_RideAvatarRotation = m_RideInstance.m_GameObject.transform.localRotation;
                _DestroyRideAvatar();
            }
           
            ActorInstance actorInstance = instanceObject as ActorInstance;
            if (actorInstance != null && actorInstance.m_GameObject != null)
            {
                actorInstance.m_GameObject.SetActive(true);
                var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                this.m_RideInstance = actorInstance;
                
                var hero = actorMgr.GetHero();

                var heroPort = actorInstance.m_GameObject.GetComponent<PlayerPort>();
                // Applies the stored ride cloth to the mount prefab through PlayerPort.
                heroPort.ChangeRidePrefab(hero, 0, m_iRideClothID);

                Transform transm = actorInstance.m_GameObject.transform;
                // Passing false keeps the local transform, which the lines below then set
                // explicitly.
                transm.SetParent(m_RideAvatarCamera.transform, false);
                transm.transform.position = Vector3.zero;
                transm.transform.localPosition = new Vector3(-15, -50, 197);
                transm.localRotation = m_RideAvatarRotation;
                transm.localScale = new Vector3(38, 38, 38);

                this.m_RideAvatarDrag.m_kTarget = actorInstance.m_GameObject;
                this.m_RideAvatarCamera.transform.LookAt(this.m_RideAvatarDrag.m_kTarget.transform);
            }
        }

        /// <summary>
        /// Picks the preview model by the item's gender, shows it, hides the other, makes it the
        /// drag target, and then applies the cloth with the item's gender and the hero's color.
        /// Both gender models must already be loaded. An unknown item or gender is only logged.
        /// </summary>
        private void ChangeHeroCloth(int iClothID)
        {
            PlayerActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            var itemInfo = GamePropsSys.Instance.GetPropsEquipBaseAttrByItemID((uint)iClothID);
            if (itemInfo == null)
            {
                Debug.Error("找不到时装信息：" + iClothID);
                return;
            }
            GameObject go = null;
            if (itemInfo.Gender == (int)net.ENMGender.ENM_GENDER_MALE)
            {
                go = m_MaleInstance.m_GameObject;
                m_ActorAvatarDrag.m_kTarget = this.m_MaleInstance.m_GameObject;
                m_MaleInstance.m_GameObject.SetActive(true);
                m_FemaleInstance.m_GameObject.SetActive(false);
            }
            else if(itemInfo.Gender == (int)net.ENMGender.ENM_GENDER_FEMALE)
            {
                go = m_FemaleInstance.m_GameObject;
                m_ActorAvatarDrag.m_kTarget = this.m_FemaleInstance.m_GameObject;
                m_FemaleInstance.m_GameObject.SetActive(true);
                m_MaleInstance.m_GameObject.SetActive(false);
            }
            else
            {
                Debug.Error("不男不女？请君自便，娱快返回:"+iClothID+" ,"+itemInfo.Gender);
                return; 
            }

            // 策划强制时装对应性别和模型性别必须一致。这里时装数据必须是正确的，（且容不得策划反悔）
            var heroPort = go.GetComponent<PlayerPort>();
            if (heroPort != null)
            {
                byte iGender = (byte)itemInfo.Gender;
                int iColo = hero.Attribute.GetIntAttribute((int)EActorAttributeType.Color);
                heroPort.ChangeClothPrefab(iClothID, iColo, iGender);
            }
        }


        /// <summary>
        /// Reloads the mount, choosing the prefab by this item's skeleton type. It stores the ID
        /// first so the creation callback dresses the new mount with it.
        /// </summary>
        private void ChangeRideCloth(int iClothID)
        {
            var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null)
            {
                var hero = actorMgr.GetHero();
                bool bNew = GamePropsSys.Instance.GetRideClothSkeletonType((uint)iClothID) == 1;
                string prefabPath = bNew ? "Resources/Actor/Ride/M_Ri_600_HeroBow.prefab" : "Resources/Actor/Ride/M_Ri_HeroBow.prefab";
                this.m_iRideClothID = iClothID;
                actorMgr.CreateSimpleActorInstance(prefabPath, eActorType.ePlayer, true, _OnRideAvatarCreated, _OnRideAvatarCreated);
            }
        }

        /// <summary>
        /// Ignores negative IDs and does nothing without a shop; otherwise it forces the tab
        /// switch.
        /// </summary>
        private void InitByCategoryID(int iCategoryID)
        {
            if (this.m_shop != null)
            {
                if (iCategoryID >= 0)
                {
                    this._OnClickTable(iCategoryID, true);
                }
            }
        }

        /// <summary>
        /// Maps categories onto tab slots. Parent categories (ParentCategoryID -1) are skipped
        /// without using a slot. For example, with [A parent, B, C] and three slots, B fills slot
        /// 0, C fills slot 1 and slot 2 is hidden. A category with no table row still uses up its
        /// slot but leaves it untouched, and the trailing loop does not hide it.
        /// </summary>
        protected void IniTable(List<int> lst)
        {
            if (lst == null)
            {
                return;
            }
            TableData tableData = null;
            BinStringTable stringTable = null;
            // Without the data center, table or string table, the method returns and leaves every
            // tab as it was.
            var dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (dataCenter != null)
            {
                var tableMgr = dataCenter.GetTableManager();
                stringTable = dataCenter.GetBinStringTable<C_ShopTableCfg>();
                if (tableMgr != null && stringTable != null)
                {
                    tableData = tableMgr.GetTable<C_ShopTableCfg>();
                }
            }

            if (tableData == null || stringTable == null)
            {
                return;
            }

            int i = 0;
            int hideCount = 0; // 需要隐藏的
            int uiIndex = 0;
            while (i < lst.Count)
            {
                // Stops with an error once the visible categories outnumber the slots; the
                // remaining categories get no tab.
                if (uiIndex >= this.m_ShopUITab.Length)
                {
                    Debug.Error("UI布局不支持配置这么多的商城页签:" + (i + 1));
                    break;
                }

                uint categoryID = (uint)lst[i];
                var data = tableData.GetData(categoryID, 0) as C_ShopTableCfg;
                
                if (data != null)
                {
                    if (data.ParentCategoryID == -1)
                    {
                        ++hideCount; // 是父页签，不显示
                    }
                    else
                    {
                        ShopTabIndex tableIndex = this.m_ShopUITab[uiIndex];
                        tableIndex.TableName = stringTable.GetStringByID(data.Name);
                        tableIndex.m_iCategoryID = data.CategoryID;
                        tableIndex.gameObject.SetActive(true);
                    }
                }
 
                ++i;
                // The next free slot is the count so far minus the hidden parents.
                uiIndex = i - hideCount;
            }

            // Hides every unused slot after the last one filled.
            for (; uiIndex < this.m_ShopUITab.Length; ++uiIndex)
            {
                this.m_ShopUITab[uiIndex].gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Shared by tab clicks, the initial selection and special-page updates. The avatar
        /// category opens the fashion UI and destroys ShopUI. Any other category turns the actor
        /// preview off, and the ride preview is shown only for the ride category.
        /// </summary>
        protected void _OnClickTable(int iCategoryID, bool bForceUpdating = false)
        {
            // 从ShopUI开始切换，还是从SelfPage开始切换都必须过这里
            if(iCategoryID == (int)ShopCategory.eAvatar)
            {
                UISys.Instance.ReqLoadUI((UIID)CyteTia.UIViewID.UIViewID_FashionUI, null);
                UISys.Instance.DestroyUI(UIID.UIID_ShopUI);
            }
            else
            {
                this.m_ActorAvatarDrag.gameObject.SetActive(false);
                m_ActorCamera.enabled = false;
            }
            if (iCategoryID == (int)ShopCategory.eRide)
            {
                this.m_RideAvatarDrag.gameObject.SetActive(true);
                this.m_RideCamera.enabled = true;
            }
            else
            {
                this.m_RideAvatarDrag.gameObject.SetActive(false);
                this.m_RideCamera.enabled = false;
            }


            if (this.m_shop != null)
            {
                // Clears the list, then asks the shop for page 0. The shop answers through
                // _OnShopPageChanged.
                this.ResetPage(iCategoryID);

                this.m_shop.SetCurrentTableAndPage(iCategoryID, 0);
            }
            
            // 同步货币
            if (this.m_MainUI != null)
            {
                // Asks the main UI to refresh the shown currency after every switch.
                this.m_MainUI.SendMessage("_SyncAccountBalance");
            }
        }

        protected void ResetPage(int iCategoryID)
        {
            ShopCommonPage page = this.SelectPage(iCategoryID);
            if (page != null)
            {
                page.ResetTable();
            }
        }

        protected void OnShopPageRefresh(int iPageIndex)
        {

        }

        /// <summary>
        /// Called when the list scrolls to another page. The page is requested only if the scroll
        /// index is a valid page: with 3 pages, indices 0 to 2 are requested and 3 is ignored.
        /// </summary>
        protected void OnShopPageChanged()
        {
            int iCategoryID = this.m_shop.GetCurrentTable();
            ShopCommonPage page = this.SelectPage(iCategoryID);
            if (page == null)
            {
                Debug.Error("没有找到合适的布局,页签ID：" + iCategoryID);
                return;
            }
            
            int nTotalPage = this.m_shop.GetCurrentTotalPage();
            int index = page.m_CommonYLScrollView.m_iCurScrollIndex;
            if (index < nTotalPage)
            {
                this.m_shop.SetCurrentTableAndPage(iCategoryID, index);
            }
            
        }

        /// <summary>
        /// An item counts as hero cloth only if a toggled-on tab holds the avatar category. Every
        /// other click, including one with no tab on, is treated as a ride cloth.
        /// </summary>
        public void OnClickItem(ShopItemInfo item)
        {
            bool bHero = false;
            for (int i = 0; i < m_ShopUITab.Length; ++i)
            {
                var tabIndex = m_ShopUITab[i];
                Toggle t = tabIndex.GetComponent<Toggle>();
                if (t.isOn == true && tabIndex.m_iCategoryID == (int)ShopCategory.eAvatar)
                {
                    bHero = true;
                    break;
                }
            }

            if (bHero)
            {
                this.ChangeHeroCloth(item.iItemID);
            }
            else
            {
                this.ChangeRideCloth(item.iItemID);
            }
        }

        /// <summary>
        /// Awake runs before Start, so the shop here comes from m_DataSource. Start later looks up
        /// the shop for the same m_DataSource, where the page callbacks stay registered.
        /// </summary>
        private void Awake()
        {
            // Callbacks are registered only when a shop is found, but _InitUI runs either way.
            this.m_shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(this.m_DataSource);
            if (this.m_shop != null)
            {
                this.m_shop.RegisterOnPageChanged(_OnShopPageChanged);
                this.m_shop.RegisterOnPageDataChanged(_OnShopPageDataChanged);
            }
            
            this._InitUI();
        }

        /// <summary>
        /// The callbacks are unregistered from m_shop, which is the instance assigned in Start for
        /// the same m_DataSource that Awake registered on.
        /// </summary>
        private void OnDestroy()
        {
            if (this.m_shop != null)
            {
                this.m_shop.UnRegisterOnPageChanged(_OnShopPageChanged);
                this.m_shop.UnRegisterOnPageDataChanged(_OnShopPageDataChanged);
            }

            // Destroys both gender models through the actor manager and clears the references.
            var actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null)
            {
                if (this.m_MaleInstance != null)
                {
                    actorMgr.DestroySimpleActorInstance(this.m_MaleInstance);
                    this.m_MaleInstance = null;
                }
                if (this.m_FemaleInstance != null)
                {
                    actorMgr.DestroySimpleActorInstance(this.m_FemaleInstance);
                    this.m_FemaleInstance = null;
                }
            }

            // Drops the camera references once the page is torn down.
            this.m_RideAvatarCamera = null;
            this.m_RideCamera = null;
            this.m_ActorCamera = null;
        }
        /// <summary>
        /// Whatever ID it is given, it switches to the category on the first tab, without forcing
        /// an update.
        /// </summary>
        public override void UpdateSpecialCategory(int iCategoryID)
        {
            if (m_ShopUITab.Length > 0)
            {
                this._OnClickTable(m_ShopUITab[0].m_iCategoryID, false);
            }
        }
        /// <summary>
        /// Returns the ShopUI component on the open shop UI, or null when the UI system or that UI
        /// is not available.
        /// </summary>
        public static ShopUI GetShopUI()
        {
            var sys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (sys != null)
            {
                var go = sys.GetUI(UIID.UIID_ShopUI);
                if (go != null)
                {
                    return go.GetComponent<ShopUI>();
                }
            }

            return null;
        }

        #region 节点
        /// <summary>
        /// The shop's page-data callback. It fills the common page only for categories whose parent
        /// is m_SpecialCategory. Data for the special category itself switches to the first tab,
        /// and all other categories are dropped. Without the shop table or a matching row, it
        /// returns quietly.
        /// </summary>
        public void _OnShopPageChanged(int iCategoryID, int nPage, int nTotalPage, ShopPage shopPage)
        {
            if (this.m_shop == null)
            {
                this.m_shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop(this.m_DataSource);
            }

            TableData tableData = null;
            var dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (dataCenter != null)
            {
                var tableMgr = dataCenter.GetTableManager();
                if (tableMgr != null)
                {
                    tableData = tableMgr.GetTable<C_ShopTableCfg>();
                }
            }

            if (tableData == null)
            {
                return;
            }

            var data = tableData.GetData((uint)iCategoryID, 0) as C_ShopTableCfg;
            if (data == null)
            {
                return;
            }
            if (data.ParentCategoryID != this.m_SpecialCategory)
            {
                if (data.CategoryID == this.m_SpecialCategory)
                {
                    this.UpdateSpecialCategory(this.m_SpecialCategory);
                }
                return;
            }
            ShopCommonPage page = this.SelectPage(iCategoryID);
            if (page == null)
            {
                Debug.Error("没有找到合适的布局,页签ID：" + iCategoryID);
                return;
            }

            // Removing before adding keeps exactly one subscription of each handler, however many
            // pages arrive.
            page.m_CommonYLScrollView.RefreshListCallBack -= OnShopPageRefresh;
            page.m_CommonYLScrollView.RefreshListCallBack += OnShopPageRefresh;
            page.m_CommonYLScrollView.PageChangeCallBack -= this.OnShopPageChanged;
            page.m_CommonYLScrollView.PageChangeCallBack += this.OnShopPageChanged;
            // Hands the page number, page count and item data to the layout to display.
            page.SetTable(nPage, nTotalPage, shopPage);
        }

        public void _OnShopPageDataChanged(int iCategoryID, int nPage, int nTotalPage, ShopPage shopPage)
        {

        }

        // 其他需求需要打开时装界面的时候进入
        public void ActiveTable(int iCategoryID)
        {
            // Used to open the page on a given category; negative IDs are ignored and the switch
            // is forced.
            this.InitByCategoryID(iCategoryID);
        }

        /// <summary>
        /// By default, every category uses the single common page.
        /// </summary>
        protected virtual ShopCommonPage SelectPage(int iCategoryID)
        {
            return this.m_CommonPage;
        }

        /// <summary>
        /// Each tab handler acts only when its toggle turns on, and switches to the category stored
        /// on its slot.
        /// </summary>
        public void OnClickTab1(bool bCheck)
        {
            if (bCheck)
            {
                this._OnClickTable(m_ShopUITab[0].m_iCategoryID, true);
            }
        }

        public void OnClickTab2(bool bCheck)
        {
            if (bCheck)
            {
                this._OnClickTable(m_ShopUITab[1].m_iCategoryID, true);
            }
        }

        public void OnClickTab3(bool bCheck)
        {
            if (bCheck)
            {
                this._OnClickTable(m_ShopUITab[2].m_iCategoryID, true);
            }
        }

        public void OnClickTab4(bool bCheck)
        {
            if (bCheck)
            {
                this._OnClickTable(m_ShopUITab[3].m_iCategoryID, true);
            }
        }

        /// <summary>
        /// Tab handlers 5 to 7 read slots 4 to 6, so m_ShopUITab must be at least that long for
        /// them to be wired.
        /// </summary>
        public void OnClickTab5(bool bCheck)
        {
            if (bCheck)
            {
                this._OnClickTable(m_ShopUITab[4].m_iCategoryID, true);
            }
        }

        public void OnClickTab6(bool bCheck)
        {
            if (bCheck)
            {
                this._OnClickTable(m_ShopUITab[5].m_iCategoryID, true);
            }
        }

        public void OnClickTab7(bool bCheck)
        {
            if (bCheck)
            {
                this._OnClickTable(m_ShopUITab[6].m_iCategoryID, true);
            }
        }
        #endregion
    }
}
