/*
 * Creates and owns the shop objects, keeps them in an array indexed by ShopType, refreshes them on
 * a timer and sends open-shop requests to the right shop by category. Initialize must run first,
 * because it builds the array that every other method indexes. FixedUpdate adds up frame time and,
 * once 300 seconds have passed, asks each shop to refresh asynchronously. ShowShopAndActivePage
 * looks up the category in C_ShopTableCfg, maps that row's ShopID to one of the two shops it
 * created and forwards the call. A preload routine loads skeleton and mount prefabs and destroys
 * each loaded object in its callback.
 */
using System;
using UnityEngine;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia 
{
    public class ShopSys :IInitializeable, IFixedUpdateable, IShopSys
    {
        /// <summary>
        /// Measured in seconds and compared against m_fCachedTime, so the shops refresh once per
        /// 300 accumulated seconds.
        /// </summary>
        public const float m_fSalesUpdateInterval = 300.0f; //每5分钟更新一次
        /// <summary>
        /// Sized SHOP_MAX and indexed by (int)ShopType; Initialize fills the SHOP_BAOSHI and
        /// SHOP_XIAOSHANGDIAN slots.
        /// </summary>
        private CommonShop[] m_shop;

        /// <summary>
        /// Seconds accumulated since the last refresh; set to 0 by Initialize and after each
        /// refresh.
        /// </summary>
        public float m_fCachedTime;

	    protected eServiceState m_eServiceState;

        public ShopSys()
        {

        }

        /// <summary>
        /// Indexes the array directly with no bounds or null check, so it needs Initialize to have
        /// run.
        /// </summary>
        public IShop GetShop(ShopType shopType)
        {
            return m_shop[(int)shopType];
        }

        public uint uiServiceLevel { get; set; } //商店开启等级

        public void Initialize()
        {
            m_fCachedTime = 0.0f;
            m_shop = new CommonShop[(int)ShopType.SHOP_MAX];

            m_shop[(int)ShopType.SHOP_BAOSHI] = new CommonShop();
            m_shop[(int)ShopType.SHOP_BAOSHI].Initialize();

            // SmallShop derives from CommonShop, so it is stored in the same array and is
            // initialized the same way.
            m_shop[(int)ShopType.SHOP_XIAOSHANGDIAN] = new SmallShop();
            m_shop[(int)ShopType.SHOP_XIAOSHANGDIAN].Initialize();


            // The state is marked Initialized only after both shops have finished their own
            // Initialize.
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // The state becomes Shutdown before the shops are torn down, so anything that checks
            // GetServiceState sees the shutdown first.
            m_eServiceState = eServiceState.Shutdown;

            m_shop[(int)ShopType.SHOP_BAOSHI].UnInitialize();
            m_shop[(int)ShopType.SHOP_XIAOSHANGDIAN].UnInitialize();
        }

        public eServiceState GetServiceState() { return m_eServiceState; }

        public void FixedUpdate()
        {
            m_fCachedTime += Time.deltaTime;

            // Any time past the interval is dropped: for example, a total of 300.02 goes back to
            // 0, not to 0.02.
            if (m_fCachedTime >= m_fSalesUpdateInterval)
            {
                for (int i = 0; i < m_shop.Length; ++i)
                {
                    m_shop[i].UpdateDataAsyn();
                }

                m_fCachedTime = 0.0f;
            }
        }
        
        public void ShowShopAndActivePage(int iCategoryID, int iItemID = 0)
        {
            // Passing an int selects the private GetShop(int) overload, which goes through the
            // shop table, not the ShopType overload that indexes the array.
            IShop iter = GetShop(iCategoryID);
            if (iter == null)
            {
                Debug.Error("找不到對應頁簽的商店：" + iCategoryID);
                return;
            }
            
            iter.ShowShopAndActivePage(iCategoryID, iItemID);
        }

        #region 资源预加载
        /// <summary>
        /// 预加资源
        /// </summary>
        private void PreLoad()
        {
            PlayerActor playerActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            eEuipJob mainHandEquipType = eEuipJob.EuipJob_Common;
            // An ID of 0 or less keeps the common job type and skips the equipment lookup.
            int mainHandEquipID = playerActor.Attribute.GetIntAttribute((int)ACTOR_ATTRIBYTE.ACTOR_ATTRIBYTE_MAINHAND_EQUIP_ID);
            if (mainHandEquipID > 0)
            {
                //检查主手武器
                ClientEquipBaseInfo equipBaseInfo = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).GetPropsEquipBaseAttrByItemID((uint)mainHandEquipID);
                mainHandEquipType = (eEuipJob)(equipBaseInfo.Job);
            }

            //首先预加载非坐骑的骨骼模型
            int skeletonType = (int)PlayerActor.GetUnmountedSkeletonTypeByWeapon(mainHandEquipType, mainHandEquipID, net.ENMGender.ENM_GENDER_MALE);
            SceneActor.SkeletonPrefabInfo skeletonPrefabInfo  = playerActor.GetSkeletonPrefabInfo((uint)skeletonType);
            string prefabPath = skeletonPrefabInfo.m_strHumanoidPrefabPath;

            Singleton<ResourceManager>.Instance.LoadResource(prefabPath, typeof(GameObject), OnLoadCache, playerActor, true);
            
            skeletonType = (int)PlayerActor.GetUnmountedSkeletonTypeByWeapon(mainHandEquipType, mainHandEquipID, net.ENMGender.ENM_GENDER_FEMALE);
            skeletonPrefabInfo = playerActor.GetSkeletonPrefabInfo((uint)skeletonType);
            prefabPath = skeletonPrefabInfo.m_strHumanoidPrefabPath;

            Singleton<ResourceManager>.Instance.LoadResource(prefabPath, typeof(GameObject), OnLoadCache, playerActor, true);

            //加载坐骑 	最冷雨漫天霸王弓
            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            resourceManager.LoadResource("Resources/Actor/Ride/M_Ri_HeroBow", typeof(GameObject), OnLoadCache, null, true);
        }

        /// <summary>
        /// 加载完成回调，只為加入緩存
        /// </summary>
        /// <param name="resource"></param>
        /// <param name="error"></param>
        /// <param name="resourcePath"></param>
        /// <param name="customParam"></param>
        private void OnLoadCache(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            // The loaded object is destroyed at once; the load itself is the only thing this
            // callback keeps.
            GameObject go = (GameObject)resource;
            if (go != null)
            {
                UnityEngine.Object.Destroy(go);
            }
        }
        #endregion

        #region private func
        /// <summary>
        /// Returns null without logging if the data center, the table manager or the shop table is
        /// missing, and logs an error only when the category row itself is absent.
        /// </summary>
        private IShop GetShop(int iCategoryID)
        {
            TableData tbl = null;
            IDataCenter iter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (iter != null)
            {
                TableDataManager tblDataMgr = iter.GetTableManager();
                if (tblDataMgr != null)
                {
                    tbl = tblDataMgr.GetTable<C_ShopTableCfg>();
                }
            }

            if (tbl == null)
            {
                return null;
            }

            C_ShopTableCfg result = tbl.GetData((uint)iCategoryID) as C_ShopTableCfg;
            if (result == null)
            {
                Debug.Error("商店ID找不到:" + iCategoryID);
                return null;
            }

            // A row's ShopID picks the slot: SHOP_XIAOSHANGDIAN goes to the small shop, 2 goes to
            // the SHOP_BAOSHI slot, and any other value returns null, which the caller logs.
            if (result.ShopID == (int)ShopType.SHOP_XIAOSHANGDIAN)
            {                
                return m_shop[(int)ShopType.SHOP_XIAOSHANGDIAN];
            }
            else if (result.ShopID == 2)
            {
                return m_shop[(int)ShopType.SHOP_BAOSHI];
            }

            return null;
        }

        #endregion
    }
}
