/*
 * Keeps the local player's title data on the client and turns a title id into the name label shown
 * above a scene actor. Initialize registers four game-server handlers and loads the title and
 * resource-path tables. The request methods send messages whose replies come back through those
 * handlers, which update the fields and raise the refresh or new-title callbacks. Activation takes
 * two steps: ReqActiveTitle records the requested type and id, and the activate reply applies them
 * through NotifyUISetTitleResult and SetTitleActive. Sprites and materials are loaded through the
 * resource manager and cached. UnInitialize drops the tables and unregisters the handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
#region ygame and net
using CyteTia.Framework;
using net;
using pelnelix;
#endregion
using UnityEngine.UI;

namespace CyteTia
{ 
    /// <summary>
    /// All state lives in instance fields. Callers reach it through the ITitleManager members and
    /// the IInitializeable lifecycle methods. Most title work depends on Initialize having run
    /// first.
    /// </summary>
    public class TitleManager : IInitializeable,ITitleManager
    {
        #region Const Definition

        public const int RUQINZHE_TITLE_ID = 192;  //入侵者称号

        #endregion
        //----------------------------------------------------------------------
        #region Const Field

        #endregion
        //----------------------------------------------------------------------
        #region Field Member
        protected eServiceState     m_eServiceState;        //该manager的当前服务状态

        /// <summary>
        /// Record count taken from the last title-list response. SetTitleData uses it directly as
        /// the loop bound over the received record array and does not recount it from the array
        /// length.
        /// </summary>
        public int                  m_TotleCnt;            //总的编程数量
        /// <summary>
        /// Number of records with bHasThisTitle &gt; 0 counted during the last SetTitleData pass.
        /// It is reset to zero at the start of each pass and is the value GetTitleTotalCount
        /// returns.
        /// </summary>
        public int                  m_TotleGetCnt;         //已获得的称号数量
        /// <summary>
        /// Written both by the full list response and by the separate total-power response that
        /// follows a successful activation.
        /// </summary>
        public int                  m_TitleTotalPower;     //称号威力和
        /// <summary>
        /// Set from the list response and also locally by SetTitleActive once an activation
        /// succeeds, so it can change without a new list request.
        /// </summary>
        public int                  m_ActivateTitleID;     //当前的激活属性称号id
        /// <summary>
        /// Updated the same way as m_ActivateTitleID, but for the decoration (view) slot.
        /// </summary>
        public int                  m_ActivateViewTitleID; //当前的激活装饰称号ID
        /// <summary>
        /// Taken unmodified from the list response and handed out as-is by GetNewTitles. It stays
        /// null until the first list response arrives.
        /// </summary>
        private int[]               m_NewTitles;           //新得到的称号ID
        /// <summary>
        /// Byte count from the same response, returned by GetNewTitleCount. It is not checked
        /// against the array length.
        /// </summary>
        private int                 m_newTitleCount = 0;   //新得到的称号数量
        /// <summary>
        /// Written by ReqActiveTitle before the request is sent and read back when the activate
        /// reply arrives. If a second request goes out before the first reply, the reply applies
        /// the later id.
        /// </summary>
        private int                 m_currentSelectedId;   //记录当前选择的称号ID

        /// <summary>
        /// Resource-path rows keyed by resource id; the values are cast to ClientResPath where
        /// used. The field is null until SetResTableData runs and again after UnInitialize. The
        /// Effect field of a title config row is used as the key here.
        /// </summary>
        private Dictionary<UInt32, System.Object> m_dictResPaths;          //资源表中 
        /// <summary>
        /// Resolves the string ids stored in ClientResPath rows, such as PrefabResPath and
        /// SpritePrefabPath, into path strings.
        /// </summary>
        private BinStringTable     m_resPathBinStringTable;
        /// <summary>
        /// Title config rows keyed by title id; the values are cast to ClientTitleConf.
        /// SetActiveTitle and CheckRefreshViewTitle look titles up here, and both treat a null
        /// table as "do nothing".
        /// </summary>
        private Dictionary<UInt32, System.Object> m_dictTitleConfig;
        /// <summary>
        /// Resolves the TitleName string id of a config row into display text.
        /// </summary>
        private BinStringTable     m_TitleConfigBinStringTable;
        /// <summary>
        /// Backing delegate for the public refresh event. The response handlers invoke it directly
        /// after a null check.
        /// </summary>
        private OnReFreshTitleUIEventHandler m_onReFreshTitleUI;
        /// <summary>
        /// Backing delegate for the new-title event. It is invoked only by OnResSingleNewTitle.
        /// </summary>
        private GetNewTitleCallback m_onGetNewTitleCallback;
        #endregion

        //一共多少种类型的称号
        private int m_TypeCount = 5;
        //称号id与组id的对应表
        private Dictionary<uint, List<uint>> m_dictGroupTitles = new Dictionary<uint, List<uint>>();
        //每一组称号的最新信息的集合
        private List<Dictionary<uint, ClientTitleInfo>> m_lstAllTypeTitleInfo = new List<Dictionary<uint, ClientTitleInfo>>();
        //每一组称号所有已获得的称号的集合
        private List<Dictionary<uint, List<ClientTitleInfo>>> m_lstAllTypeSubTitleInfo = new List<Dictionary<uint, List<ClientTitleInfo>>>();
        //所有称号的集合
        private List<ClientTitleInfo> m_listTitleInfo = new List<ClientTitleInfo>();
        //临时图片资源
        public Dictionary<byte, eGameTextColor> m_dicQualityColor = new Dictionary<byte, eGameTextColor>();  //对应品质颜色的枚举
        /// <summary>
        /// Material cache keyed by the name passed to GetImageMaterial. Only non-null materials are
        /// stored, so a load that yields nothing is tried again on the next call with the same
        /// name.
        /// </summary>
        private Dictionary<string,Material> m_dictMaterial = new Dictionary<string, Material>();
        /// <summary>
        /// Sprite cache keyed by resource (effect) id, not by path. Once an id is cached, later
        /// calls with that id return the cached sprite whatever path they pass.
        /// </summary>
        private Dictionary<int, Sprite> m_dictSprite = new Dictionary<int, Sprite>();
        //表示设置的Title类型，是属性还是装饰
        private EnmActivateTitleType m_curReqActiveTitleType = EnmActivateTitleType.ENM_ACTIVATE_TITLE_ATTR;
        
        #region interface of ITitleManager
        /// <summary>
        /// 刷新UI个显示
        /// </summary>
        public event OnReFreshTitleUIEventHandler m_ReFreshTitleUI
        {
            // Forwards subscribers to m_onReFreshTitleUI. OnResTitleList raises it with (true,
            // true, true) after a full list, and OnResRefreshTotalPower raises it with all flags
            // false after a power-only update.
            add
            {
                m_onReFreshTitleUI += value;
            }
            remove
            {
                m_onReFreshTitleUI -= value;
            }
        }

        /// <summary>
        /// 当玩家得到新的称号的时候的回调事件，返回的是得到的称号id
        /// </summary>
        public event GetNewTitleCallback m_GetNewTitleCallback
        {
            // Forwards subscribers to m_onGetNewTitleCallback, which receives the title id from
            // the server's new-title notification.
            add
            {
                m_onGetNewTitleCallback += value;
            }
            remove
            {
                m_onGetNewTitleCallback -= value;
            }
        }

        /// <summary>
        /// Returns the id last passed to ReqActiveTitle, not the confirmed active title. It keeps
        /// that value whether the server accepts or rejects the request.
        /// </summary>
        public int SelectedId
        {
            get
            {
                return m_currentSelectedId;
            }
        }

        /// <summary>
        /// 获取当前请求设置称号类型
        /// </summary>
        /// <returns></returns>
        public EnmActivateTitleType GetCurReqActiveTitleType()
        {
            // Returns the type recorded by the last ReqActiveTitle. Before any request this is
            // ENM_ACTIVATE_TITLE_ATTR, the field's initial value.
            return m_curReqActiveTitleType;
        }
        #endregion

        /// <summary>
        ///  记录当前服务等级，打开界面的时候会请求服务等级       
        /// </summary>
        public uint uiServiceLevel { get; set; }
        //----------------------------------------------------------------------
        #region interface of IInitializeable
        public void Initialize()
        {
            // Handlers are registered before any table work. They therefore stay registered even
            // when a later guard returns early, and UnInitialize removes the same four
            // command/delegate/connector pairs.
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_RES_GET_TITLE_LIST, OnResTitleList, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_RES_ACTIVATE_TITLE, OnResTitleAcitate, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_NOTIFY_NEW_TITLE, OnResSingleNewTitle, eYlmConnectorType.GameSvr);
            networkSys.RegisterMsgHandler((int)net.EnmCmdID.CS_RSP_GET_TITLE_TOTAL_POWER, OnResRefreshTotalPower, eYlmConnectorType.GameSvr);

            // The per-type lists come from field initializers, so this guard fails only if they
            // have been set to null. On failure the service state is left unchanged.
            if (null == m_lstAllTypeTitleInfo || null == m_lstAllTypeSubTitleInfo)
            {
                Debug.Error("TitleManager Init fail");
                return;
            }
            // Appends one main dictionary and one sub-title dictionary per title type; list index
            // i holds type i + 1, matching the Type - 1 indexing in SetTitleData and GetTitleInfo.
            // Because each call appends, the lists hold exactly m_TypeCount entries only on a
            // first Initialize or after UnInitialize has cleared them, and SetTitleData refuses
            // any other count.
            for (int i = 0; i < m_TypeCount; i++)
            {
                Dictionary<uint, ClientTitleInfo> m_dictTypeTitle = new Dictionary<uint, ClientTitleInfo>();
                Dictionary<uint, List<ClientTitleInfo>> m_dictTypeSubTitle = new Dictionary<uint, List<ClientTitleInfo>>();
                m_lstAllTypeTitleInfo.Add(m_dictTypeTitle);
                m_lstAllTypeSubTitleInfo.Add(m_dictTypeSubTitle);
            }
            // Replaces the flat list with a new instance, so a reference obtained earlier from
            // GetTotalTitleList no longer sees later updates.
            m_listTitleInfo = new List<ClientTitleInfo>();
            //这里写颜色
            m_dicQualityColor.Add(1, eGameTextColor.White);
            // Maps config Quality values 1 to 5 to text colors. SetActiveTitle uses this map when
            // a title's Colour is 0. Dictionary.Add throws on a duplicate key, which is why
            // UnInitialize clears this map before Initialize can add the keys again.
            m_dicQualityColor.Add(2, eGameTextColor.TitleBlue);
            m_dicQualityColor.Add(3, eGameTextColor.TitleYellow);
            m_dicQualityColor.Add(4, eGameTextColor.TitleGreen);
            m_dicQualityColor.Add(5, eGameTextColor.TitlePurple);

            if (null == m_dictGroupTitles)
            {
                Debug.Error("TitleManager Init fail");
                return;
            }
            // If the data center or its table manager is absent, every table step is skipped but
            // the service is still marked Initialized. The table fields then stay null, so
            // SetActiveTitle returns at its table check.
            IDataCenter _dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            
            if(null != _dataCenter)
            {
                TableDataManager _tableDataManager = _dataCenter.GetTableManager();
                if(null != _tableDataManager)
                {
                     //装配表详细
                    m_TitleConfigBinStringTable = _dataCenter.GetBinStringTable<ClientTitleConf>();
                    // The resource table is stored through SetResTableData before the title rows
                    // are walked, because the sprite preload inside the loop reads m_dictResPaths
                    // and m_resPathBinStringTable.
                    TableData resTable = _tableDataManager.GetTable<ClientResPath>();
                    if (null != resTable)
                    {
                        SetResTableData(resTable.GetDataDictionary()
                         , _dataCenter.GetBinStringTable<ClientResPath>());
                    }
                    
                    //称号配置表
                    TableData table = _tableDataManager.GetTable<ClientTitleConf>();
                    if(null != table)
                    {
                        m_dictTitleConfig = table.GetDataDictionary();
                        UInt32 resourceID = 0;
                        string fullFileName = null;
                        string fileName = null;
                        string extension = null;
                        ClientResPath resource = null;
                        
                        if (null != m_dictTitleConfig)
                        {
                           // The generic Dictionary enumerator also implements
                           // IDictionaryEnumerator, so this cast succeeds. iter.Value yields each
                           // row as an object, and a row that is not a ClientTitleConf would throw
                           // InvalidCastException on the cast below.
                           IDictionaryEnumerator iter = (IDictionaryEnumerator)m_dictTitleConfig.GetEnumerator();
                            while (iter.MoveNext())        //遍历称号表
                            {
                                ClientTitleConf title = (ClientTitleConf)iter.Value;
                                UInt32 suiteID = (UInt32)title.SuiteID;
                                // Suite map rule: when the suite id is already a key, the title id
                                // is appended to its list. A nonzero suite id seen for the first
                                // time gets a new empty list. Suite id 0 (a standalone title)
                                // never gets an entry.
                                if(m_dictGroupTitles.ContainsKey(suiteID))
                                {
                                    //已经有恶了
                                    List<uint> lstTitles = m_dictGroupTitles[suiteID];
                                    lstTitles.Add((UInt32)title.TitleID);
                                }
                                else if(suiteID != 0)//等于零的是独立称号
                                {
                                    List<uint> lstTitles = new List<uint>();
                                    m_dictGroupTitles.Add(suiteID, lstTitles);
                                }
                                //顺便提前把图片load好,不然如果t4m还没有加载的话
                                //showcase第一次点开界面的时候会有点不知所以然

                                //取ResourcePath资料表中资料
                                if(null != m_dictResPaths && null != m_resPathBinStringTable && title.Effect > 0)
                                {
                                    // The preload runs only when the resource table and its string
                                    // table are loaded and the title has a positive Effect id,
                                    // which is then used both as the lookup key and as the sprite
                                    // cache key.
                                    resourceID = (UInt32)title.Effect;
                                    System.Object obj;
                                    if (m_dictResPaths.TryGetValue(resourceID, out obj))
                                    {
                                        resource = obj as ClientResPath;
                                        // These locals are reused across loop iterations, so the
                                        // path outputs are reset before each GetSpriteImagePath
                                        // call. Without the reset, a previous row's path could be
                                        // used for this one.
                                        fullFileName = null;
                                        fileName = null;
                                        extension = null;
                                        // Only ResType 1 rows are preloaded, and only when
                                        // GetSpriteImagePath succeeds and fills fullFileName,
                                        // which becomes the load path passed to GetSprite.
                                        if (resource != null && resource.ResType == 1 //图片資源
                                            && UI_Utl.GetSpriteImagePath(m_resPathBinStringTable.GetStringByID(resource.SpritePrefabPath)
                                                                        ,ref fullFileName, ref extension))
                                        {
                                            GetSprite((int)resourceID, fullFileName);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached on every path past the two null guards, including when the data center or
            // the tables were not found.
            m_eServiceState = eServiceState.Initialized;
        }
        public void UnInitialize()
        {
            // The state changes to Shutdown first; the collections and table references are
            // dropped afterwards.
            m_eServiceState = eServiceState.Shutdown;

            // After these clears the per-type lists have count 0. SetTitleData and GetTitleInfo
            // reject calls until Initialize rebuilds m_TypeCount entries.
            m_lstAllTypeTitleInfo.Clear();
            m_lstAllTypeSubTitleInfo.Clear();
            m_dicQualityColor.Clear();
            
            // With these references null, SetActiveTitle returns at its table check and
            // CheckRefreshViewTitle finds no config.
            m_resPathBinStringTable = null;
            m_dictResPaths = null;
            
            m_TitleConfigBinStringTable = null;
            m_dictTitleConfig = null;

            // These caches are static on NamelabelImage, so clearing them affects every user of
            // that class, not just this manager.
            NamelabelImage.dicMaterials.Clear();
            NamelabelImage.dicMeshs.Clear();
            
            // Unregisters with exactly the command ids, delegates and connector used in
            // Initialize, so no reply reaches this instance afterwards.
            NetworkSys networkSys = Singleton<NetworkSys>.Instance;
            networkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RES_GET_TITLE_LIST, OnResTitleList, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RES_ACTIVATE_TITLE, OnResTitleAcitate, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_NOTIFY_NEW_TITLE, OnResSingleNewTitle, eYlmConnectorType.GameSvr);
            networkSys.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RSP_GET_TITLE_TOTAL_POWER, OnResRefreshTotalPower, eYlmConnectorType.GameSvr);
        }
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        #endregion

        /// <summary>
        /// 設置資源表
        /// </summary>
        public void SetResTableData(Dictionary<uint, System.Object> ResData, BinStringTable table)
        {
            // Stores the two references only. Initialize calls this before reading title rows so
            // that the preload can resolve paths, and outside code can also call it to replace the
            // resource table.
            m_dictResPaths = ResData;
            m_resPathBinStringTable = table;
        }

        /// <summary>
        /// 根据EffectID获取一个该根Effect的图片
        /// </summary>
        /// <param name="EffectID"></param>
        /// <returns></returns>
        public Sprite GetTitleEffectSprite(int EffectID)
        {
            // Looks up the resource row by effect id and resolves its sprite path through the
            // resource string table. Returns null when the id is absent, when path resolution
            // fails, or when GetSprite could not produce a sprite. Unlike the Initialize preload,
            // ResType is not checked here. m_dictResPaths must be non-null, which holds only after
            // the resource table was loaded.
            System.Object EffectData = null;
            if (m_dictResPaths.TryGetValue((UInt32)EffectID, out EffectData))
            {
                ClientResPath resData = EffectData as ClientResPath;
                string fullFileName = string.Empty;
                string extension = string.Empty;
                Sprite sprite = null;

                //资源类型是图片类型，创建object
                if (UI_Utl.GetSpriteImagePath(m_resPathBinStringTable.GetStringByID(resData.SpritePrefabPath)
                                            , ref fullFileName, ref extension))
                {
                    sprite = GetSprite(EffectID, fullFileName);
                    return sprite;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds the image part of a name label: the sprite comes from GetSprite keyed by
        /// EffectID, the material from the extension output of GetSpriteImagePath, and the gray
        /// flag from the caller. Returns null when the id is unknown or the path does not resolve.
        /// A returned object can still carry a null sprite or material if those loads did not
        /// complete.
        /// </summary>
        public ImageNameLabelData GetImageNameLabelData(int EffectID, bool bGray)
        {
            ImageNameLabelData imageData = null;

            System.Object EffectData = null;
            if (m_dictResPaths.TryGetValue((UInt32)EffectID, out EffectData))
            {
                ClientResPath resData = EffectData as ClientResPath;
                string fullFileName = string.Empty;
                string extension = string.Empty;

                //资源类型是图片类型，创建object
                if (UI_Utl.GetSpriteImagePath(m_resPathBinStringTable.GetStringByID(resData.SpritePrefabPath)
                                            , ref fullFileName, ref extension))
                {
                    Sprite sprite = GetSprite(EffectID, fullFileName);
                    imageData = new ImageNameLabelData();
                    imageData.m_sprite = sprite;
                    // The extension output doubles as the material name: GetImageMaterial passes
                    // it to GetMateralFullPath, so an extension of "x" loads
                    // "Resources/UI/Texture/Title/Title_rgbs/x.mat".
                    imageData.m_Material = GetImageMaterial(extension);
                    imageData.m_bGray = bGray;
                }
            }
            return imageData;
        }

        /// <summary>
        /// 设置称号
        /// </summary>
        /// <param name="titleID">称号id</param>
        /// <param name="actor"></param>
        public void SetActiveTitle(int titleID, SceneActor actor, bool bPriviledge)
        {
            // The early exits run in this order: title display hidden by the name-label manager,
            // the actor reported by IsNanmanKuafu, or any of the four tables not loaded. In each
            // case the actor's current label is left unchanged.
            if (UINameLabelManager.GetInstance().m_HideType == NameLabelHideType.TITLE ||
                UINameLabelManager.GetInstance().m_HideType == NameLabelHideType.EFFECT_AND_TITLE)
            {
                //称号表现被设置为隐藏
                return;
            }
            bool bCrossServerSavage = false;
            var savageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
            if (null != savageAssaultSys)
            {
                bCrossServerSavage = savageAssaultSys.IsNanmanKuafu(actor);
            }
            if (bCrossServerSavage)
            {
                return;
            }

            //从本地表里取到titleID对应的称号
            if (m_resPathBinStringTable == null 
                || m_TitleConfigBinStringTable == null 
                || m_dictResPaths == null 
                || m_dictTitleConfig == null)
            {
                return;
            }

            ClientTitleConf titleConf = null;
            //连配置表都找不到则显示为空
            System.Object configObj = null;
            UINameLabelManager nameLabelManager = UINameLabelManager.GetInstance();
            NamelabelData nameLabelData;
            // An unknown title id, such as 0, pushes a NamelabelData with only labelType set,
            // which blanks the actor's title label. bPriviledge picks OFFICIAL_NAME over
            // TITLE_NAME here, as it does below. actor.serialID is read on this path, so actor
            // must be non-null.
            if (!m_dictTitleConfig.TryGetValue((uint)titleID, out configObj))
            {
                nameLabelData = new NamelabelData();
                if (bPriviledge)
                {
                    nameLabelData.labelType = NameLabelType.OFFICIAL_NAME;
                }
                else
                {
                    nameLabelData.labelType = NameLabelType.TITLE_NAME;
                }
                nameLabelManager.SetLabelName(actor.serialID, nameLabelData);
                return;
            }

            titleConf = configObj as ClientTitleConf;

            // A null actor or a row of another type stops here. Right after this, titles with
            // IsPriviledged > 0 are skipped for non-privileged callers, again without touching the
            // current label.
            if (actor == null || titleConf == null)
            {
                return;
            }

            //不是特权玩家，不显示寇特权玩家专属的称号
            if (titleConf.IsPriviledged > 0 && !bPriviledge)
            {
                return;
            }

            //取得名字
            string name = string.Empty;
            //颜色
            int colorIndex = (int)eGameTextColor.Effect_1;
            // The colorIndex set just above, Effect_1, is kept unless the text block below finds a
            // positive Colour or a mapped Quality. For example, Colour 0 with Quality 3 gives
            // TitleYellow, Colour 0 with Quality 7 keeps Effect_1, and Colour 12 gives 12 whatever
            // the quality.
            ImageNameLabelData imageData = null;
            //装饰图片
            ImageNameLabelData flipImageData = null;
            NameLabelSourceType labelSourceType = NameLabelSourceType.TEXT;
            EffectObject effectObj = null;
            EffectObject flipEffectObj = null;
            // A positive Effect id selects a graphic whose ResType decides the source: 0 is a
            // prefab effect and 1 is a sprite image. A missing row, a non-ClientResPath row or any
            // other ResType leaves the source as TEXT.
            if (titleConf.Effect > 0)
            {
                System.Object EffectData = null;
                if (m_dictResPaths.TryGetValue((UInt32)titleConf.Effect, out EffectData))
                {
                    ClientResPath resData = EffectData as ClientResPath;
                    if (resData != null)
                    {
                        //真正的特效资源
                        if (resData.ResType == 0)
                        {
                            // The source becomes EFFECT before the path is checked, so an empty
                            // prefab path still produces an EFFECT label carrying a null effect
                            // object.
                            labelSourceType = NameLabelSourceType.EFFECT;
                            string path = m_resPathBinStringTable.GetStringByID(resData.PrefabResPath);
                            if (!string.IsNullOrEmpty(path))
                            {
                                // The effect is bound at the root dummy point, placed in world
                                // space, played automatically, and left to the effect manager to
                                // destroy because m_bManuallyDestroy is false.
                                EffectDesc effectDesc = new EffectDesc();
                                effectDesc.m_EffectPrefabPath = path;
                                effectDesc.m_eBindPos = eDummyPoint.DM_ROOT;
                                effectDesc.m_bInWorldSpace = true;
                                effectDesc.m_bManuallyDestroy = false;
                                effectDesc.m_bAutoPlay = true;

                                effectObj = Singleton<EffectManager>.Instance.CreateEffect(effectDesc, null, true);

                                //如果类型是3，生成对称的翻转特效
                                if (titleConf.ClientType == 3)
                                {
                                    // For ClientType 3 a second instance is created from the same
                                    // description and passed on as the flip object. Any mirroring
                                    // is up to the label code that receives it.
                                    flipEffectObj = Singleton<EffectManager>.Instance.CreateEffect(effectDesc, null, true);
                                }
                            }
                        }
                        else if (resData.ResType == 1)
                        {
                            labelSourceType = NameLabelSourceType.IMAGE;
                            string fullFileName = string.Empty;
                            string extension = string.Empty;
                            Sprite sprite = null;

                            //资源类型是图片类型，创建object
                            if (UI_Utl.GetSpriteImagePath(m_resPathBinStringTable.GetStringByID(resData.SpritePrefabPath)
                                                        , ref fullFileName, ref extension))
                            {
                                // The sprite is cached under titleConf.Effect, the same key
                                // Initialize used for preloading, so a preloaded sprite is
                                // returned without loading.
                                sprite = GetSprite(titleConf.Effect, fullFileName);
                                imageData = new ImageNameLabelData();
                                imageData.m_sprite = sprite;
                                imageData.m_Material =  GetImageMaterial(extension);

                                if (titleConf.ClientType == 3)
                                {
                                    //如果类型是3，创建对称的装饰图片
                                    flipImageData = new ImageNameLabelData();
                                    // The flip image shares the same sprite and material
                                    // instances; only its data object is separate.
                                    flipImageData.m_sprite = sprite;
                                    flipImageData.m_Material = imageData.m_Material;
                                }
                            }
                        }

                        // ClientType 2 or 3 adds the title text beside the graphic, turning IMAGE
                        // into ImageAndText and EFFECT into EffectAndText. For example, ResType 1
                        // with ClientType 3 ends as ImageAndText with both imageData and
                        // flipImageData set. Other ClientType values keep the graphic alone.
                        if(titleConf.ClientType == 2 || titleConf.ClientType == 3)
                        {
							if (labelSourceType == NameLabelSourceType.IMAGE)
                            {
								labelSourceType = NameLabelSourceType.ImageAndText;
							}
                            else if (labelSourceType == NameLabelSourceType.EFFECT)
                            {
                                labelSourceType = NameLabelSourceType.EffectAndText;
                            }
						}
                    }
                }
            }

            //如果类型是单独的图片或者单独的特效（）只显示这一种效果
            switch(labelSourceType)
            {
                // Name and color are worked out only for sources that show text. Pure IMAGE and
                // EFFECT labels skip this block, so name stays empty and colorIndex keeps its
                // default.
                case NameLabelSourceType.TEXT:
                case NameLabelSourceType.ImageAndText:
                case NameLabelSourceType.EffectAndText:
                    {
                        //从自定义称号里面取
                        if (titleConf.IsCustomName > 0)
                        {
                            // Custom titles take the actor's Fashion_CustomTitle attribute. When
                            // that attribute is empty, name stays string.Empty and the table name
                            // is not used in its place.
                            string customName = actor.Attribute.GetStringAttribute(CyteTia.Framework.EnumActorAttribute.Fashion_CustomTitle);
                            if (!string.IsNullOrEmpty(customName))
                            {
                                //自定义称号替换内容
                                name = customName;
                            }
                        }
                        else
                        {
                            //从表中获取称号名字
                            name = m_TitleConfigBinStringTable.GetStringByID(titleConf.TitleName);
                        }
                        //颜色
                        if (titleConf.Colour > 0)
                        {
                            //直接用表当中的颜色
                            colorIndex = titleConf.Colour;
                        }
                        else if (m_dicQualityColor.ContainsKey(titleConf.Quality))
                        {
                            //直接用颜色品质分配颜色
                            colorIndex = (int)m_dicQualityColor[titleConf.Quality];
                        }
                        break;
                    }
            }

            // labelType follows bPriviledge in the same way as the unknown-title path above.
            NamelabelData data = new NamelabelData();
            if(bPriviledge)
            {
                data.labelType = NameLabelType.OFFICIAL_NAME;
            }
            else
            {
                data.labelType = NameLabelType.TITLE_NAME;
            }

            // The TEXT branch sets only Para, as the name string, and colorTableID, leaving
            // sourceType at the NamelabelData default. IMAGE and EFFECT set sourceType and put
            // their graphic object in Para with no color.
            if (labelSourceType == NameLabelSourceType.TEXT)
            {
                    data.Para = name;
                    data.colorTableID = colorIndex;
                }
            else if (labelSourceType == NameLabelSourceType.IMAGE)
                {
                    data.sourceType = labelSourceType;
                    data.Para = imageData;
                }
            else if (labelSourceType == NameLabelSourceType.EFFECT)
                {
                    data.sourceType = labelSourceType;
                    data.Para = effectObj;
                }
            else if (labelSourceType == NameLabelSourceType.ImageAndText || labelSourceType == NameLabelSourceType.EffectAndText)
            {
                data.sourceType = labelSourceType;
                // Combined modes wrap name, graphic and optional flip graphic in one object. For
                // ImageAndText the effect fields are null, and for EffectAndText the image fields
                // are null.
                EffectAndTextLabelData effectAndName = new EffectAndTextLabelData();
                data.colorTableID = colorIndex;
                effectAndName.m_name = name;
                effectAndName.m_ImageData = imageData;
                effectAndName.m_EffectObj = effectObj;
                effectAndName.m_ImageFlipData = flipImageData;
                effectAndName.m_EffectFlipObj = flipEffectObj;
                data.Para = effectAndName;
            }

            // Hands the finished label to the name-label manager under the actor's serialID.
            nameLabelManager.SetLabelName(actor.serialID, data);
        }
        //----------------------------------------------------------------------
        #region request function
        public void ReqTitleList()
        {
            // Asks for the full title list; the reply is handled by OnResTitleList, which rebuilds
            // all grouped data.
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_REQ_GET_TITLE_LIST, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }
        public void ReqActiveTitle(int titleID, EnmActivateTitleType type)
        {
            // Type and id are stored before sending because the reply handler reads only iResult.
            // These two fields are what tell SetTitleActive which slot to update and with which
            // id.
            m_curReqActiveTitleType = type;
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_REQ_ACTIVATE_TITLE, 0);
            CSReqActivateTitle req = msg.stBody.stCSReqActivateTitle;
            req.bActivateType = (byte)type;
            req.iActivateTitleID = titleID;
            m_currentSelectedId = titleID;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 刷新一次称号评分
        /// </summary>
        private void ReqRefreshTotalPower()
        {
            // Private and called only from NotifyUISetTitleResult after a successful activation.
            // Its reply is handled by OnResRefreshTotalPower.
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)EnmCmdID.CS_REQ_GET_TITLE_TOTAL_POWER, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 已读新得称号
        /// </summary>
        public void ReqReadNewTitle(List<int> lstReadTitle)
        {
            // A null or empty list sends nothing.
            if (lstReadTitle == null || lstReadTitle.Count == 0)
            {
                return;
            }
            CSPKG msg = ProtocolUtility.BuildCSMsg((int)net.EnmCmdID.CS_REQ_READ_NEW_TITLE, 0);

            CSReqReadNewTitle req = msg.stBody.stCSReqReadNewTitle;
            // The count is cast to byte, which in an unchecked context keeps the low eight bits
            // (300 ids give 44), while the array itself carries every id.
            req.bNewTitleCnt = (byte)lstReadTitle.Count;
            req.astNewTitleIDArr = lstReadTitle.ToArray();
            if(Singleton<NetworkSys>.Instance != null)
            {
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
            }
        }
        #endregion

        #region res function
        void OnResTitleList(CSMsgResult result, CSPKG msg)
        {
            // Each handler starts the same way: any result other than NoError goes to the network
            // system's error processing, and the message body is not read.
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            CSResGetTitleList titleListRes = msg.stBody.stCSResGetTitleList;
            // The scalar fields are copied before SetTitleData runs, because SetTitleData reads
            // m_TotleCnt as its loop bound.
            m_TotleCnt = titleListRes.iRecordCnt;
            m_TitleTotalPower = titleListRes.iTitlePower;
            m_ActivateTitleID = titleListRes.iActivateAttrTitleID;
            m_ActivateViewTitleID = titleListRes.iActivateViewTitleID;
            m_newTitleCount = titleListRes.bNewTitleCnt;
            m_NewTitles = titleListRes.astNewTitleIDArr;

            SetTitleData(titleListRes.astTitleRecord);

            if(m_onReFreshTitleUI != null)
            {
                // The event fires after SetTitleData, so subscribers see the rebuilt collections.
                // It also fires when SetTitleData returned early at one of its guards.
                m_onReFreshTitleUI(true, true, true);
            }
        }
        void OnResTitleAcitate(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            CSResActivateTitle res = msg.stBody.stCSResActivateTitle;
            // iResult 0 counts as success. Any other value leaves the active ids as they were, and
            // no power refresh is requested.
            bool bResult = res.iResult == 0;
            NotifyUISetTitleResult(bResult);
        }
        void OnResSingleNewTitle(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            // Only forwards the new id to subscribers. The grouped collections and counts are not
            // changed until the next list response.
            CSNotifyNewTitle notifyNew = msg.stBody.stCSNotifyNewTitle;
            int nNewTitle = notifyNew.iTitleID;
            if(m_onGetNewTitleCallback != null)
            {
                m_onGetNewTitleCallback(nNewTitle);
            }
        }

        void OnResRefreshTotalPower(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }
            // Updates only the total power and then raises the refresh event with all three flags
            // false.
            int totalPower = msg.stBody.stCSRspGetTitleTotalPower.iTotalPower;
            m_TitleTotalPower = totalPower;
            if (m_onReFreshTitleUI != null)
            {
                m_onReFreshTitleUI(false, false, false);
            }
        }
        #endregion res function


        /// <summary>
        /// Looks in the cache by id first. On a miss it loads path as a GameObject, instantiates
        /// it, takes the sprite from its Image component, caches that sprite and destroys the
        /// instance. If the instance has no Image, nothing is cached and null is returned, though
        /// the instance is still destroyed. Without a resource manager the result is null.
        /// </summary>
        private Sprite GetSprite(int id, string path)
        {
            Sprite sprite = null;
            IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
            if (m_dictSprite == null)
            {
                return sprite;
            }

            if (!m_dictSprite.TryGetValue(id, out sprite))
            {
                if (resourceManager != null)
                {
                    GameObject carrierObj = null;
                    // carrierObj is captured by the lambda, so an assignment made inside the
                    // callback is visible to the check after LoadResource returns.
                    resourceManager.LoadResource(path, typeof(UnityEngine.GameObject), (resource, error, resourcePath, customParam) =>
                    {
                        if (resource != null)
                        {
                            // 加入到池中时不能加入gameobject,只能加入sprite；
                            carrierObj = MonoBehaviour.Instantiate(resource) as GameObject;
                        }
                    });

                    // The sprite is read and cached only if the load callback has already run by
                    // the time LoadResource returns. If it has not, carrierObj is still null, nothing is
                    // cached, and this call returns null.
                    if (carrierObj != null)
                    {
                        Image img = carrierObj.GetComponent<Image>();
                        if (img != null)
                        {
                            sprite = img.sprite;
                            // TryGetValue missed for this id just above, so Add cannot meet a
                            // duplicate key here.
                            m_dictSprite.Add(id, sprite);
                        }
                        MonoBehaviour.Destroy(carrierObj);   //这里只是为了拿图片资源，所以之后就不需要了，销毁即可
                    }
                }
            }
            return sprite;
        }

        /// <summary>
        /// Looks in the cache by name first. On a miss it builds the path with GetMateralFullPath
        /// and loads a Material, reading the result right after LoadResource returns. As in
        /// GetSprite, only a callback that has already run is seen, and null is returned and not
        /// cached otherwise. A null materialName makes TryGetValue throw ArgumentNullException.
        /// </summary>
        private Material GetImageMaterial(string materialName)
        {
            Material m = null;
            if (m_dictMaterial == null)
            {
                return m;
            }
            if (!m_dictMaterial.TryGetValue(materialName, out m))
            {
                // An empty name yields an empty path, which is still passed to LoadResource.
                string path = GetMateralFullPath(materialName);
                IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                if (resourceManager != null)
                {
                    resourceManager.LoadResource(path, typeof(UnityEngine.Material), (resource, error, resourcePath, customParam) =>
                    {
                        if(resource != null)
                        {
                              m = resource as UnityEngine.Material;
                        }
                      
                    });
                }
                if (m == null)
                {
                    return m;
                }
                m_dictMaterial.Add(materialName, m);
            }
            return m;
        }

        private string GetMateralFullPath(string Name)
        {
            string fullpath = string.Empty;
            // A null or empty name returns string.Empty. Otherwise the name is placed in a fixed
            // folder with a ".mat" suffix, so "gold" becomes
            // "Resources/UI/Texture/Title/Title_rgbs/gold.mat".
            if (Name != null && Name != string.Empty)
            {
                fullpath ="Resources/UI/Texture/Title/Title_rgbs/" + Name + ".mat";
            }
            return fullpath;
        }

        /// <summary>
        /// 设置称号数据
        /// </summary>
        /// <param name="titleInfo"></param>
        private void SetTitleData(ClientTitleInfo[] titleInfo)
        {
            // Requires Initialize to have built exactly m_TypeCount dictionaries in each per-type
            // list. Otherwise it logs an error and leaves the previous data untouched.
            if (m_lstAllTypeTitleInfo == null || m_lstAllTypeSubTitleInfo == null 
                    ||m_lstAllTypeTitleInfo.Count != m_TypeCount || m_lstAllTypeSubTitleInfo.Count != m_TypeCount)
            {
                Debug.Error("dictionary is missing in TitleManager");
                return;
            }
            // All grouped data is rebuilt from scratch on each list response. The clears run
            // before the data-center check, so a missing data center leaves the collections empty
            // while m_TotleGetCnt keeps its old value.
            for (int i = 0; i < m_TypeCount; i++)
            {
                m_lstAllTypeTitleInfo[i].Clear();
                m_lstAllTypeSubTitleInfo[i].Clear();
            }
            m_listTitleInfo.Clear();
            IDataCenter _dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (_dataCenter == null)
            {
                return;
            }
            m_TotleGetCnt = 0; //已获得称号数量归0
            if(m_TotleCnt > 0)
            {
                // Walks titleInfo by index up to m_TotleCnt, so the array must hold at least that
                // many entries. Null slots are skipped.
                for (int i = 0; i < m_TotleCnt; i++)
                {
                    ClientTitleInfo oneTitle = titleInfo[i];
                    if(oneTitle != null)
                    {
                        // Owned titles are counted before the config check, so m_TotleGetCnt can
                        // include records that are dropped just below.
                        if (oneTitle.bHasThisTitle > 0)
                        {
                            m_TotleGetCnt += 1;
                            //得到称号的算进已经获得的
                        }

                        //去称号配置表找到数据
                        ClientTitleConf titleConf = _dataCenter.GetTableData<ClientTitleConf>((uint)oneTitle.iTitleID, 0) as ClientTitleConf;

                        //错误值的不要
                        if (titleConf == null || titleConf.Type > m_TypeCount || titleConf.Type < 1)
                        {
                            // Drops records whose config row is missing or whose Type is outside
                            // 1..m_TypeCount. This keeps Type - 1 a valid index into the per-type
                            // lists.
                            continue;
                        }
                        //所有的加入都是添加的已获得的
                        m_listTitleInfo.Add(oneTitle);

                        // Every record that passes the config check has just been added to the
                        // flat list, owned or not. The type index is then taken as Type - 1.
                        Dictionary<uint, ClientTitleInfo> typeTitle = m_lstAllTypeTitleInfo[titleConf.Type - 1];
                        Dictionary<uint, List<ClientTitleInfo>> typeSubTitle = m_lstAllTypeSubTitleInfo[titleConf.Type - 1];
                        // Worked example: suite 100 with titles 100, 101 and 102, all of Type 2,
                        // uses list index 1. Title 100 goes to main[100], while 101 and 102 are
                        // appended to sub[100]. If 101 arrives before 100, main[100] first gets a
                        // null placeholder, which the later record for 100 overwrites through the
                        // replace branch. A title 55 with suite 0 goes to main[55] and gets no sub
                        // entry.
                        if(titleConf != null )
                        {
                            //称号的组id
                            uint nSuiteID = (uint)titleConf.SuiteID;

                            //在配置表里面的称号有组id和称号id，当组id等于称号id或者是组id为零
                            //的时候说明该称号是独立的或者是组的第一个称号

                            //是独立称号时 || 是第一个组称号时
                            if (titleConf.SuiteID == titleConf.TitleID || titleConf.SuiteID == 0)
                            {
                                //添加到主字典
                                if (! typeTitle.ContainsKey((uint)titleConf.TitleID))
                                {
                                    typeTitle.Add((uint)titleConf.TitleID, oneTitle);
                                }
                                else
                                {
                                    //已有替换
                                    typeTitle[(uint)titleConf.TitleID] = oneTitle;
                                }

                            }
                            //不是第一个组称号时
                            else
                            {
                                //第一个组称号是主称号，没有的话就初始化数据和添加到主字典
                                if (!typeTitle.ContainsKey(nSuiteID))
                                {
                                    // The null placeholder puts the suite into the main dictionary
                                    // even when its head record is absent. Readers of
                                    // GetAllTypeTitleInfo and GetTitleInfo can therefore receive
                                    // null values.
                                    typeTitle.Add(nSuiteID, null);
                                }
                                //用组id来添加到子字典
                                if (!typeSubTitle.ContainsKey(nSuiteID))
                                {
                                    // Sub-lists keep the order in which records arrived in the
                                    // response.
                                    List<ClientTitleInfo> itemLst = new List<ClientTitleInfo>();
                                    itemLst.Add(oneTitle);
                                    typeSubTitle.Add(nSuiteID, itemLst);
                                }
                                else
                                {
                                    List<ClientTitleInfo> itemLst = typeSubTitle[nSuiteID];
                                    itemLst.Add(oneTitle);
                                }
                            }
                        }
                    }
                }
            }
        }

        #region 下面是外部访问函数
        /// <summary>
        /// These accessors return the live collections rather than copies. Callers see later
        /// rebuilds, and any change they make alters this manager's state.
        /// </summary>
        public List<Dictionary<UInt32, ClientTitleInfo>> GetAllTypeTitleInfo()
        {
            return m_lstAllTypeTitleInfo;
        }
        public List<Dictionary<UInt32, List<ClientTitleInfo>>> GetAllTypeSubTitleInfo()
        {
            return m_lstAllTypeSubTitleInfo;
        }
        public List<ClientTitleInfo> GetTotalTitleList()
        {
            return m_listTitleInfo;
        }
        public int GetTitleTypeCount()
        {
            return m_TypeCount;
        }
        public int GetTitleTotalPower()
        {
            return m_TitleTotalPower;
        }
        public int GetActivateTitleID()
        {
            return m_ActivateTitleID;
        }

        public int GetActivateViewTitleID()
        {
            return m_ActivateViewTitleID;
        }

        /// <summary>
        /// Returns the owned count m_TotleGetCnt, not the total record count m_TotleCnt.
        /// </summary>
        public int GetTitleTotalCount()
        {
            return m_TotleGetCnt;
        }
        public int GetNewTitleCount()
        {
            return m_newTitleCount;       
        }
        public int[] GetNewTitles()
        {
            return m_NewTitles;
        }
        /// <summary>
        /// 用于回应界面上点击称号的方式时设置一下激活称号
        /// </summary>
        /// <param name="ActiveID"></param>
        public void SetTitleActive(int ActiveID)
        {
            // The slot updated follows the type recorded by the last ReqActiveTitle: ATTR sets the
            // attribute id, VIEW sets the decoration id, and any other type sets both.
            if(m_curReqActiveTitleType == EnmActivateTitleType.ENM_ACTIVATE_TITLE_ATTR)
            {
                m_ActivateTitleID = ActiveID;
            }
            else if(m_curReqActiveTitleType == EnmActivateTitleType.ENM_ACTIVATE_TITLE_VIEW)
            {
                m_ActivateViewTitleID = ActiveID;
            }
            else //两者同时
            {
                m_ActivateTitleID = ActiveID;
                m_ActivateViewTitleID = ActiveID;
            }
        }

        /// <summary>
        /// 在actor更新属性的时候做检查，如果是自定义的则刷新
        /// </summary>
        /// <param name="actor"></param>
        public void CheckRefreshViewTitle(SceneActor actor)
        {
            // Re-renders only when the actor's Fashion_ViewTitle points to a known title with
            // IsCustomName > 0, so changed custom text reaches the label. The call passes
            // bPriviledge false, so a privileged-only custom title leaves the label unchanged.
            if(actor != null && actor.Attribute != null)
            {
                int viewTitleId = actor.Attribute.GetIntAttribute(CyteTia.Framework.EnumActorAttribute.Fashion_ViewTitle);
                System.Object configObj;
                if (viewTitleId > 0 && m_dictTitleConfig != null 
                    && m_dictTitleConfig.TryGetValue((uint)viewTitleId, out configObj))
                {
                    ClientTitleConf titleConf = configObj as ClientTitleConf;
                    if(titleConf != null && titleConf.IsCustomName > 0)    //注意这里只操作自定义称号的
                    {
                        SetActiveTitle(viewTitleId, actor, false);
                    }
                }
            }
        }

        /// <summary>
        /// 设置称号后的回调，要在这里通知Model改变数据
        /// </summary>
        public void NotifyUISetTitleResult(bool bResult)
        {
            // On success it applies m_currentSelectedId to the active slot and then requests a
            // fresh power total. On failure it does nothing, and the rejected id stays in
            // SelectedId.
            if(bResult == true)
            {
                SetTitleActive(m_currentSelectedId);
                //重新请求一次称号评分
                ReqRefreshTotalPower();
            }
        }

        /// <summary>
        /// 从界面调用，当界面打开的时候去刷新数据
        /// </summary>
        public void NotifyUIRefreshData()
        {
            // Refreshes the title view only if the UI system currently returns it and it carries a
            // TitleViewUI component, passing the flags (true, true, false).
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if(uiSys != null)
            {
                GameObject uiViewObj = uiSys.GetUI(UIID.UIID_TITLE_VIEW_UI);
                if(uiViewObj != null)
                {
                    TitleViewUI titleViewUI = uiViewObj.GetComponent<TitleViewUI>();
                    if(titleViewUI != null)
                    {
                        titleViewUI.ReFreshUIData(true, true, false);
                    }
                }
            }
        }

        /// <summary>
        /// 获得ActorAttr的对应名字（固有属性加成）
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetPropertyName(EnmResActorAttrType type)
        {
            // Maps each attribute enum value to a display label written directly in this switch,
            // not read from a string table. Any value without a case returns string.Empty.
            string propertyName = string.Empty;
            switch (type)
            {
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_HP:
                    propertyName = "最大血量";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_HP_PERCENT:
                    propertyName = "最大血量百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_CUR_HP:
                    propertyName = "當前血量";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_CUR_HP_PERCENT:
                    propertyName = "當前血量百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_MP:
                    propertyName = "最大魔法";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_MP_PERCENT:
                    propertyName = "最大魔法百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STRENGTH:
                    propertyName = "力量";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STRENGTH_PERCENT:
                    propertyName = "力量百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_AGILITY:
                    propertyName = "敏捷";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_AGILITY_PERCENT:
                    propertyName = "敏捷百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STAMINA:
                    propertyName = "體質";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STAMINA_PERCENT:
                    propertyName = "體質百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_INTELLECT:
                    propertyName = "智力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_INTELLECT_PERCENT:
                    propertyName = "智力百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_SPIRIT:
                    propertyName = "精神";
                    break;
                case EnmResActorAttrType.RES_ACTOR_BASE_ATTR_SPIRIT_PERCENT:
                    propertyName = "精神百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK:
                    propertyName = "物理攻擊力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK_PERCENT:
                    propertyName = "物理攻擊力百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTCK:
                    propertyName = "法術攻擊力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTCK_PERCENT:
                    propertyName = "法術攻擊力百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_DEFENCE:
                    propertyName = "物理防禦力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_DEFENCE_PERCENT:
                    propertyName = "物理防禦力百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_DEFENCE:
                    propertyName = "法術防禦力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_DEFENCE_PERCENT:
                    propertyName = "法術防禦力百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_REFLECT_POINT:
                    propertyName = "反射點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_ALL_RATE:
                    propertyName = "全身抗性百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WIND_ATTACK:
                    propertyName = "風攻";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WIND_ATTACK_PERCENT:
                    propertyName = "風攻百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WIND_DEFENCE:
                    propertyName = "風防";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WIND_DEFENCE_PERCENT:
                    propertyName = "風防百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_ATTACK:
                    propertyName = "火攻";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_ATTACK_PERCENT:
                    propertyName = "火攻百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_DEFENCE:
                    propertyName = "火防";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_DEFENCE_PERCENT:
                    propertyName = "火防百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WATER_ATTACK:
                    propertyName = "水攻";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WATER_ATTACK_PERCENT:
                    propertyName = "水攻百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WATER_DEFENCE:
                    propertyName = "水防";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_WATER_DEFENCE_PERCENT:
                    propertyName = "水防百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_ATTACK:
                    propertyName = "土攻";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_ATTACK_PERCENT:
                    propertyName = "土攻百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_DEFENCE:
                    propertyName = "玩家土防";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_DEFENCE_PERCENT:
                    propertyName = "土防百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_LONG_ATTACK_IMMUNE_POINT:
                    propertyName = "遠程豁免點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_LONG_ATTACK_IMMUNE_PERCENT:
                    propertyName = "遠程豁免百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_SHORT_ATTACK_IMMUNE_POINT:
                    propertyName = "近程豁免點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_SHORT_ATTACK_IMMUNE_PERCENT:
                    propertyName = "近程豁免百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_HURT_INCREASE_RATE:
                    propertyName = "物理增傷百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_HURT_INCREASE_RATE:
                    propertyName = "魔法增傷百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_HURT_DECREASE_RATE:
                    propertyName = "物理傷害減傷百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_HURT_DECREASE_RATE:
                    propertyName = "魔法傷害減傷百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_BLOW_HIT_RATE:
                    propertyName = "玩家重擊率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_CRITICAL_STRIKE_RATE:
                    propertyName = "玩家暴擊率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_BLOW_HIT_DEFENCE_RATE:
                    propertyName = "玩家抗重擊率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_CRITICAL_STRIKE_DEFENCE_RETE:
                    propertyName = "玩家抗暴擊率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_REFLECT_RATE:
                    propertyName = "玩家反射率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_DODGE_RATE:
                    propertyName = "閃避率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_SUNDER_RATE:
                    propertyName = "攻擊破甲百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_PARRY_RATE:
                    propertyName = "攻擊招架百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_IGNORE_DEFENCE_RATE:
                    propertyName = "忽視防禦百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ABSORB_DAMAGE:
                    propertyName = "吸收傷害(護盾BUFF可用)";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ABSORB_DAMAGE_PERCENT:
                    propertyName = "吸收傷害百分比(護盾BUFF可用)";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ATTACK_POINT:
                    propertyName = "基礎攻擊點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ATTACK_PERCENT:
                    propertyName = "基礎攻擊百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_DEFENCE_POINT:
                    propertyName = "基礎防禦點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_DEFENCE_PERCENT:
                    propertyName = "基礎防禦百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_SPEED_NORMAL_POINT:
                    propertyName = "常規速度點數加成";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_SPEED_NORMAL_PERCENT:
                    propertyName = "常規速度百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_SPEED_HORSE_POINT:
                    propertyName = "騎馬速度點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_ABSORB_DAMAGE_TOTAL:
                    propertyName = "吸收傷害總數值(不能配置)";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_SKILL_DISTANCE:
                    propertyName = "技能基礎射程";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK_MIN:
                    propertyName = "最小物理攻擊力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK_MAX:
                    propertyName = "最大物理攻擊力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTACK_MIN:
                    propertyName = "最小魔法攻擊力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTACK_MAX:
                    propertyName = "最大魔法攻擊力";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_HIT_RATE:
                    propertyName = "命中率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_LONG_ATTACT_IMMUNE_RATE:
                    propertyName = "遠程傷害豁免";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_SHORT_ATTACT_IMMUNE_RATE:
                    propertyName = "近程傷害豁免";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_CRIT_HIT_EXTRA_DAM:
                    propertyName = "暴擊附加";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_BLOW_HIT_EXTRA_DAM:
                    propertyName = "重擊附加";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_CRIT_HIT_IMMUNE:
                    propertyName = "暴擊豁免";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_BLOW_HIT_IMMUNE:
                    propertyName = "重擊豁免";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_SPEED_HORSE_PERCENT:
                    propertyName = "騎馬速度百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_ATTACK_RATE:
                    propertyName = "會心一擊率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_DEFENCE_RATE:
                    propertyName = "抗會心一擊率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_CRIT_RATE:
                    propertyName = "暴擊附加率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_CRIT_RATE:
                    propertyName = "暴擊豁免率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_BLOW_RATE:
                    propertyName = "重擊附加率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_BLOW_RATE:
                    propertyName = "重擊豁免率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_INCREASE_POINT:
                    propertyName = "物理增傷點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_INCREASE_POINT:
                    propertyName = "法術增傷點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_DECREASE_POINT:
                    propertyName = "物理減傷點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_DECREASE_POINT:
                    propertyName = "魔法增傷點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_INCREASE_POINT:
                    propertyName = "增傷點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_DECREASE_POINT:
                    propertyName = "減傷點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_INCREASE_RATE:
                    propertyName = "增傷百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_DECREASE_RATE:
                    propertyName = "減傷百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_WUXING_CRIT_RATE:
                    propertyName = "五行暴擊率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_LACHE_RATE:
                    propertyName = "拉扯抗性率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_JITUI_RATE:
                    propertyName = "擊退抗性率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_FIXBOY_RATE:
                    propertyName = "定身抗性率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_SLOWSPEED_RATE:
                    propertyName = "減速抗性率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_VERTIGO_RATE:
                    propertyName = "眩暈抗性率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_ALL_RATE:
                    propertyName = "全抗性率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_PROP_DECREASE_RATE:
                    propertyName = "屬性削弱抗性率";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_REDUCE_DEFENCE_PERCENT:
                    propertyName = "減防百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_REDUCE_DEFENCE_POINT:
                    propertyName = "減防點數";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_DRINK_EXP_PERCENT:
                    propertyName = "喝酒經驗百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_REFLECT_HURT_PRECENT:
                    propertyName = "反彈傷害百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_KILL_MONSTER_EXP_ADD_RATE:
                    propertyName = "殺怪經驗加成百分比";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_HIT_LEVEL:
                    propertyName = "命中等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_DODGE_LEVEL:
                    propertyName = "閃避等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_BLOW_HIT_LEVEL:
                    propertyName = "重擊等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_BLOW_HIT_DEFENCE_LEVEL:
                    propertyName = "抗重擊等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_CRITICAL_STRIKE_LEVEL:
                    propertyName = "暴擊等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_CRITICAL_STRIKE_DEFENCE_LEVEL:
                    propertyName = "抗暴擊等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_ATTACK_LEVEL:
                    propertyName = "會心等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_DEFENCE_LEVEL:
                    propertyName = "抗會心等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_CRIT_LEVEL:
                    propertyName = "暴擊附加等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_CRIT_LEVEL:
                    propertyName = "暴擊豁免等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_BLOW_LEVEL:
                    propertyName = "重擊附加等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_BLOW_LEVEL:
                    propertyName = "重擊豁免等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_INCREASE_LEVEL:
                    propertyName = "物理增傷等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_DECREASE_LEVEL:
                    propertyName = "物理減傷等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_INCREASE_LEVEL:
                    propertyName = "法術增傷等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_DECREASE_LEVEL:
                    propertyName = "法術減傷等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_WUXING_CRIT_LEVEL:
                    propertyName = "元素暴擊等級";
                    break;
                case EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_WUXING_CRIT_RATE:
                    propertyName = "抗五行暴擊率";
                    break;
                default:
                    propertyName = string.Empty;
                    break;
            }
            return propertyName;
        }

        public net.ClientTitleInfo GetTitleInfo(int titleID)
        {
            ClientTitleInfo titleInfo = null;
            IDataCenter _dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            // Returns null when the data center is missing or the per-type lists have not been
            // built, for example before Initialize or after UnInitialize.
            if (_dataCenter == null || m_lstAllTypeTitleInfo.Count != m_TypeCount || m_lstAllTypeSubTitleInfo.Count != m_TypeCount)
            {
                return titleInfo;
            }

            //去称号配置表找到数据
            ClientTitleConf titleConf = _dataCenter.GetTableData<ClientTitleConf>((uint)titleID, 0) as ClientTitleConf;

            // Uses the same head/member test as SetTitleData. For a standalone or head title it
            // returns the main-dictionary entry, which can be a null placeholder. For a suite
            // member it searches that suite's sub-list. The Type - 1 index relies on the same
            // 1..m_TypeCount range that SetTitleData enforces.
            if (titleConf != null)
            {
                //在配置表里面的称号有组id和称号id，当组id等于称号id或者是组id为零
                //的时候说明该称号是独立的或者是组的第一个称号

                //是独立称号时 || 是第一个组称号时
                if (titleConf.SuiteID == titleConf.TitleID  || titleConf.SuiteID == 0)
                {                 
                    Dictionary<uint, ClientTitleInfo> typeTitle = m_lstAllTypeTitleInfo[titleConf.Type - 1];
                    if(typeTitle != null && typeTitle.ContainsKey((uint)titleConf.TitleID))
                    {
                        titleInfo = typeTitle[(uint)titleConf.TitleID];
                    }
                }
                else
                {
                    Dictionary<uint, List<ClientTitleInfo>> typeSubTitle = m_lstAllTypeSubTitleInfo[titleConf.Type - 1];
                    if(typeSubTitle != null && typeSubTitle.ContainsKey((uint)titleConf.SuiteID))
                    {
                        List<ClientTitleInfo> itemLst = typeSubTitle[(uint)titleConf.SuiteID];
                        if(itemLst != null && itemLst.Count > 0)
                        {
                            // Linear scan by iTitleID with the first match winning, so if the same
                            // id appears twice in a suite list, the earlier record is returned.
                            for (int i = 0; i < itemLst.Count; i++)
                            {
                                ClientTitleInfo tmpTitle = itemLst[i];
                                if ( tmpTitle != null && tmpTitle.iTitleID == titleID)
                                {
                                    titleInfo = tmpTitle;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return titleInfo;
        }
        #endregion
    }
}
