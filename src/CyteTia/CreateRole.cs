/*
 * Runs the role selection and role creation screen. It copies the server's role list into
 * m_lstRoleData, keeps the current choice in the static Index, and switches between the select
 * view and the create view. Awake replays the cached list and subscribes to role-list,
 * create-role, delete-role, role-login and gray-control notifications, and OnDestroy removes the
 * same subscriptions. Entering the game runs OnEntreGame, then ReLogin, then OnAccountLogin, which
 * sends the role login for the role at Index. A successful create re-requests the list and sets
 * bNeedShowEnterVedio, so the next OnGetRoleList enters the game directly.
 */
using UnityEngine;
using System.Text;
using System;
using System.Collections.Generic;
using net;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class CreateRole : MonoBehaviour
    {

        public const int SOUND_ID_NORMAL = 8;
        public const int SOUND_ID_LOGIN = 11;

        //父对象
        public GameObject RoleSelectGO;
        /// <summary>
        /// RoleSelectGO and CreateRoleGO are toggled as a pair, and every view switch in this class
        /// runs only when both are assigned.
        /// </summary>
        public GameObject CreateRoleGO;
        /// <summary>
        /// Shown only when more than one role exists, and _SetRoleData highlights list items only
        /// while it is active.
        /// </summary>
        public GameObject SelectRolePanelGO;

        //界面元素
        public InputField nameInputField;
        /// <summary>
        /// Supplies the chosen gender and character for the create request, selects the recommended
        /// country when the create view opens, and generates a random name after a name clash.
        /// </summary>
        public CreateRoleUI createRoleUI;

        //数据
        public static int Index;
        /// <summary>
        /// Static model object that shows the current role. It is hidden whenever the create view
        /// is shown, and its Denglu component receives the role in _SetRoleData.
        /// </summary>
        public static GameObject ShowRole;         //展示的角色
        /// <summary>
        /// Static cached list that Awake replays before any response arrives. When it is null, or
        /// it holds no roles, the replay goes to the create view.
        /// </summary>
        public static net.CSResGetRoleList roleList;
        /// <summary>
        /// Holds the first iRoleCount entries of the last list response. Index is an offset into
        /// this list, and delete responses shrink it in place.
        /// </summary>
        List<RoleListBriefData> m_lstRoleData = new List<RoleListBriefData>();

        /// <summary>
        /// Assigned by name only in Start, so it is still null when Awake replays the cached list.
        /// That is why every use of it is null-checked.
        /// </summary>
        GameObject selectPlayer;

        //选择角色信息
        public Text playerName;
        public Text playerLevel;
        public Text playerCountry;
        public Button ReturnButton;
        public Button DeleteButton;
        public Button EnterGameButton;

        //选择国家界面 
        public SelectCountry[] selectRoleCountries;

        //性别界面
        public SelectSexsual[] selectRoleSexsuals;

        //SelectRoleUI
        public SelectRoleItem[] selectRoleItems;

        /// <summary>
        /// Both positions are captured in Awake. When the return button is hidden, the delete
        /// button moves to the return button's place and later moves back.
        /// </summary>
        private Vector3 m_DeleteBtnPos;     //删除按钮初始位置
        private Vector3 m_ReturnBtnPos;     //返回按钮初始位置

        /// <summary>
        /// The cached list is replayed before any subscription, so the screen is built from the
        /// last known roles even when no network instance exists.
        /// </summary>
        private void Awake()
        {
            //有缓存的rolelist
            OnGetRoleList(roleList);
            if (Singleton<NetworkSys>.Instance != null)
            {
                IBaseProtocalSys baseProtocalSys = (IBaseProtocalSys)GameKernel.Get(EServiceType.BaseProtocalSys);
                // Removing the handler before adding it means a second Awake on the same object
                // cannot attach the same handler twice.
                baseProtocalSys.m_GetRoleListEventHandler -= OnGetRoleList;
                baseProtocalSys.m_GetRoleListEventHandler += OnGetRoleList;

                baseProtocalSys.m_CreateRoleEventHandler -= OnCreateRoleResponse;
                baseProtocalSys.m_CreateRoleEventHandler += OnCreateRoleResponse;

                //gray注册注销
                IGrayCtrlSys gray = GameKernel.Get(EServiceType.GrayCtrlSys) as IGrayCtrlSys;
                if (gray != null)
                {
                    // Lets the return button react when the change-account function is greyed or
                    // enabled at runtime, not only at start-up.
                    gray.RegisterGrayInfoListener(_OnGrayCtrlInfoChange);
                }

                // Delete responses are registered under CS_RES_DELETE_ROLE. OnDestroy must unregister with
                // the same id, handler and connector type, or the handler stays bound to a
                // destroyed object.
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_DELETE_ROLE, OnDeleteRoleResponse, eYlmConnectorType.GameSvr);

                // The role login reply is used here only to restore the Enter button that
                // OnEntreGame greyed out.
                Singleton<NetworkSys>.Instance.RegisterMsgHandler((int)net.EnmCmdID.CS_RES_ROLE_LOGIN, _OnRoleLoginResponse, eYlmConnectorType.GameSvr);
            }

            //是否灰底处理返回按钮
            if (DeleteButton != null  && ReturnButton != null)
            {
                //取得初始位置
                m_DeleteBtnPos = DeleteButton.transform.localPosition;
                m_ReturnBtnPos = ReturnButton.transform.localPosition;

                IGrayCtrlSys gray = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                // Counts as gray only when a gray service exists and reports the change-account
                // function as gray. Without that service, the return button stays visible.
                bool isGray = gray != null && gray.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_CHANGE_ACCOUNT);

                _HandleReturnBtn(isGray);
            }
        }

        // Use this for initialization
        void Start()
        {
            // Finds the object by name once, so it must exist in the scene when Start runs.
            // Otherwise every later toggle of it is skipped.
            selectPlayer = GameObject.Find("SelectPlayers");

            // Frees assets that nothing references any more once the screen is up.
            Resources.UnloadUnusedAssets();
        }

        /// <summary>
        /// Mirrors Awake's subscriptions with the same handlers. The event and gray listeners are
        /// removed even when the network instance is gone, and the message handlers only when it
        /// exists.
        /// </summary>
        void OnDestroy()
        {
            IBaseProtocalSys baseProtocalSys = GameKernel.Get(EServiceType.BaseProtocalSys) as IBaseProtocalSys;
            if (baseProtocalSys != null)
            {
                baseProtocalSys.m_GetRoleListEventHandler -= OnGetRoleList;
                baseProtocalSys.m_CreateRoleEventHandler -= OnCreateRoleResponse;
            }

            IGrayCtrlSys gray = GameKernel.Get(EServiceType.GrayCtrlSys) as IGrayCtrlSys;
            if (gray != null)
            {
                gray.UnRegisterGrayInfoListener(_OnGrayCtrlInfoChange);
            }

            if (Singleton<NetworkSys>.Instance != null)
            {
                Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_DELETE_ROLE, OnDeleteRoleResponse, eYlmConnectorType.GameSvr);

                Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((int)net.EnmCmdID.CS_RES_ROLE_LOGIN, _OnRoleLoginResponse, eYlmConnectorType.GameSvr);
            }

            //引用清空
            RoleSelectGO = null;
            // Every reference is dropped after unsubscribing, so this component no longer holds
            // scene objects or role data.
            CreateRoleGO = null;
            SelectRolePanelGO = null;
            nameInputField = null;
            createRoleUI = null;
            selectPlayer = null;
            playerName = null;
            playerLevel = null;
            playerCountry = null;
            ReturnButton = null;
            DeleteButton = null;
            if (selectRoleCountries != null)
            {
                for (int i = 0; i < selectRoleCountries.Length; i++)
                {
                    selectRoleCountries[i] = null;
                }
                selectRoleCountries = null;
            }
            if (selectRoleSexsuals != null)
            {
                for (int i = 0; i < selectRoleSexsuals.Length; i++)
                {
                    selectRoleSexsuals[i] = null;
                }
                selectRoleSexsuals = null;
            }
            if (selectRoleItems != null)
            {
                for (int i = 0; i < selectRoleItems.Length; i++)
                {
                    selectRoleItems[i] = null;
                }
                selectRoleItems = null;
            }
            // The list is cleared last, after every handler shown here that reads it has been
            // unsubscribed.
            for (int i = 0; i < m_lstRoleData.Count; i++)
            {
                m_lstRoleData[i] = null;
            }
            m_lstRoleData = null;
        }

        /// <summary>
        /// Raises the quality level by one step while the screen is enabled on devices that support
        /// shadows. OnDisable lowers it again, so the two must stay paired.
        /// </summary>
        void OnEnable()
        {
            if (PerformanceDetector.Instance.IsSupportShadow())
            {
                QualitySettings.IncreaseLevel();
            }
        }

        void OnDisable()
        {
            if (PerformanceDetector.Instance.IsSupportShadow())
            {
                QualitySettings.DecreaseLevel();
            }
        }


        /// <summary>
        /// Selects the widget whose gender matches and deselects every other widget, passing false
        /// as the second argument to each call.
        /// </summary>
        public void InitRoleSexsual(ENMGender gender)
        {
            for (int i = 0; i < selectRoleSexsuals.Length; i++)
            {
                SelectSexsual sexsual = selectRoleSexsuals[i];
                if (sexsual.sexsual == gender)
                {
                    sexsual.OnSelectChanged(true, false);
                }
                else {
                    sexsual.OnSelectChanged(false, false);
                }
            }
        }

        public void InitRoleCountry(ENMCountryID id)
        {
            HeroCreateData roleData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
            // Updates only as many widgets as both the configured country count and the array
            // allow. For example, 3 countries and 4 widgets update the first three, and the fourth
            // keeps its state.
            int count = Mathf.Min(roleData.countryCount, selectRoleCountries.Length);
            for (int i = 0; i < count; i++)
            {
                SelectCountry country = selectRoleCountries[i];
                if (country.countryID == id)
                {
                    country.OnSelectChanged(true);
                }
                else {
                    country.OnSelectChanged(false);
                }
            }
        }

        #region 网络协议

        /// <summary>
        /// 返回角色列表
        /// </summary>
        /// <param name="roleData"></param>
        void OnGetRoleList(net.CSResGetRoleList roleData)
        {
            // Moves the login state from Account to RoleSelect. Both role-login senders send only
            // in RoleSelect state, so this step must happen before entering the game.
            IBaseProtocalSys baseProtocalSys = (IBaseProtocalSys)GameKernel.Get(EServiceType.BaseProtocalSys);

            if (baseProtocalSys != null && baseProtocalSys.loginState == LoginState.Account)
            {
                baseProtocalSys.loginState = LoginState.RoleSelect;
            }

            // Only the first iRoleCount entries of astRoleList are copied, and the cache is
            // rebuilt from scratch on each response.
            if (roleData != null && roleData.iRoleCount > 0)
            {//有角色
                m_lstRoleData.Clear();
                for (int i = 0; i < roleData.iRoleCount; i++)
                {
                    m_lstRoleData.Add(roleData.astRoleList[i]);
                }
                // Set after a successful create. Index is reset to 0 when it falls outside the new
                // list, for example Index 3 with 2 roles, and the game is then entered at once
                // without showing the list.
                if (ValueUtl.bNeedShowEnterVedio == true)
                {
                    if (Index < 0 || Index >= m_lstRoleData.Count)
                    {
                        Index = 0;
                    }
                    OnEntreGame();
                }
                else
                {
                    _UpdateRoleListUI();
                }
                return;
            }

            // Reached when the list is null or empty: the create view opens with the recommended
            // country preselected and the role model hidden.
            if (RoleSelectGO != null && CreateRoleGO != null)
            {
                // 显示角色创建
                gameObject.SetActive(true);
                RoleSelectGO.SetActive(false);
                CreateRoleGO.SetActive(true);
                if (selectPlayer != null)
                {
                    selectPlayer.SetActive(true);
                }
                HeroCreateData roleData2 = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                createRoleUI.SelectCountry(roleData2.m_recommendCountryID);
                if (ShowRole != null)
                {
                    ShowRole.SetActive(false);
                }
            }
        }

        /// <summary>
        /// 更新角色列表UI
        /// </summary>
        void _UpdateRoleListUI()
        {
            // With one role, the list panel is hidden and Index becomes 0. With several roles, the
            // panel shows the first count roles and Index moves to the highest level; an empty
            // list leaves Index unchanged.
            if (m_lstRoleData.Count == 1)
            {
                //只有一个角色
                SelectRolePanelGO.SetActive(false);
                Index = 0;
            }
            else if (m_lstRoleData.Count > 1)
            {
                //多个角色
                SelectRolePanelGO.SetActive(true);
                int level = 0;
                int count = Math.Min(m_lstRoleData.Count, selectRoleItems.Length);
                for (int i = 0; i < count; i++)
                {
                    //选择等级最高的角色
                    if (m_lstRoleData[i].iLevel > level)
                    {
                        level = m_lstRoleData[i].iLevel;
                        Index = i;
                    }

                    selectRoleItems[i].gameObject.SetActive(true);
                    selectRoleItems[i].SetRole(m_lstRoleData[i]);
              
                }

                // Hides the surplus items. For example, 2 roles and 4 items hide items 2 and 3.
                for (int j = count; j < selectRoleItems.Length; j++)
                {
                    selectRoleItems[j].gameObject.SetActive(false);
                }

            }
            _SetRoleData();
        }

        /// <summary>
        /// 设置默认角色
        /// </summary>
        /// <param name="index"></param>
        public void SetRole(int index)
        {
            // Entry point for picking a role by position. The new Index drives the model, the
            // labels, the highlight and the later login or delete.
            Index = index;
            _SetRoleData();
        }

        void _SetRoleData()
        {
            // The role is read before any UI change, so Index must already point into
            // m_lstRoleData.
            RoleListBriefData role = m_lstRoleData[Index];

            if (RoleSelectGO != null && CreateRoleGO != null)
            {
                //UI更新
                RoleSelectGO.SetActive(true);
                CreateRoleGO.SetActive(false);
                if (selectPlayer != null)
                {
                    selectPlayer.SetActive(false);
                }

                //角色模型更新
                Denglu showRoleScript = null;
                // The model is activated first, then its Denglu component gets this script and the
                // role, so it can show that role's base character.
                if (ShowRole != null)
                {
                    ShowRole.SetActive(true);
                    showRoleScript = ShowRole.GetComponent<Denglu>();
                }
                gameObject.SetActive(true);
                if (showRoleScript != null)
                {
                    showRoleScript.createScript = this;
                    showRoleScript.ShowBaseCharacter(role);
                }

                //选择国家
                InitRoleCountry((ENMCountryID)role.bCountryID);

                // The name bytes are decoded as UTF-8, the level gets the "級" suffix, and the
                // country name is shown without brackets.
                playerName.text = StringUtility.UTF8BytesToString(ref role.szRolename);
                playerLevel.text = (role.iLevel).ToString() +"級";
                playerCountry.text = ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)role.bCountryID);
            }

            // The item at Index is highlighted and all others are darkened, but only while the
            // multi-role panel is visible.
            if (SelectRolePanelGO != null && SelectRolePanelGO.activeSelf)
            {
                if (selectRoleItems != null)
                {
                    for (int i = 0; i < selectRoleItems.Length; i++)
                    {
                        if (i == Index)
                        {
                            selectRoleItems[i].SetHighlight();
                        }
                        else {
                            selectRoleItems[i].SetDark();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 创建角色
        /// </summary>
        public void OnCreateRole()
        {
            // Nothing is sent without a network instance. An empty name opens an OK box and
            // returns before the request is filled in.
            if (Singleton<NetworkSys>.Instance != null)
            {
                net.CSPKG stPKG = ProtocolUtility.BuildCSMsg((int)EnmCmdID.CS_REQ_CREATE_ROLE,
                                                  (int)EnmCmdID.CS_RES_CREATE_ROLE);
                string roleName = GetInputName();
                if (string.IsNullOrEmpty(roleName))
                {
                    IUISys ui = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (ui != null)
                    {
                        MessageBoxUI messageData = new MessageBoxUI();
                        messageData.notification = "名字不能為空,請重新輸入";
                        messageData.msgboxType = ENMMessageBoxType.OK;
                        messageData.OKcallBack = NullNameCallBack;
                        ui.NotifyMessage(messageData);
                        return;
                    }
                }
                stPKG.stBody.stCSReqCreateRole.szRoleName = Encoding.UTF8.GetBytes(roleName);
                // Gender and character type are filled in only when a gender widget is selected.
                // The country always comes from the shared HeroCreateData.
                if (createRoleUI != null && createRoleUI.currentSexsual != null)
                {
                    stPKG.stBody.stCSReqCreateRole.bGender = (byte)createRoleUI.currentSexsual.sexsual;
                    stPKG.stBody.stCSReqCreateRole.iCharacterType = createRoleUI.currentSexsual.characterId;
                }
                HeroCreateData roleData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                stPKG.stBody.stCSReqCreateRole.bCountryID = (byte)roleData.CountryID;

                Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKG, eYlmConnectorType.GameSvr);
            }
        }


        /// <summary>
        /// Returns an empty string when no input field is assigned, and OnCreateRole treats that
        /// the same as an empty name.
        /// </summary>
        string GetInputName() 
        {
            string str = string.Empty;
            InputField input = nameInputField;
            if (input != null)
            {
                str = input.text;
            }
            return str;
        }

        /// <summary>
        /// 响应角色创建
        /// </summary>
        /// <param name="roleData"></param>
        public void OnCreateRoleResponse(net.CSResCreateRole roleData)
        {
            // A result of 0 means the role was created. The list is fetched again, and the flag
            // makes that list response enter the game directly instead of showing the select view.
            if (roleData.bResult == 0)
            {
                //只有在角色创建成功的情况下才回重新取一次角色列表信息
                if (Singleton<NetworkSys>.Instance != null)
                {
                    net.CSPKG stPKG = ProtocolUtility.BuildCSMsg((int)EnmCmdID.CS_REQ_GET_ROLE_LIST,
                                                      (int)EnmCmdID.CS_RES_GET_ROLE_LIST);
                    Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKG, eYlmConnectorType.GameSvr);
                }

                ValueUtl.bNeedShowEnterVedio = true;
            }
            else if (roleData.bResult == (int)ENMCreateRoleResult.CreateRoleResult_NameUsed)
            {
                if (Singleton<GameTextManager>.Instance != null)
                {
                    Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FAILED_INPUT_NAME);
                }
                if (createRoleUI != null)
                {
                    createRoleUI.OnRandomName();
                }
            }
        }
        #endregion


        //进入游戏
        public void OnEntreGame()
        {
            // Needs a network instance and at least one role. The chosen role's name, gender,
            // weapon and dress are copied onto the hero before the account login is repeated.
            if (Singleton<NetworkSys>.Instance != null && m_lstRoleData.Count > 0)
            {
                //选择角色登陆
                SceneActor actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                PlayerActor hero = actor as PlayerActor;
                if (hero != null)
                {
                    hero.Attribute.SetStringAttribute((int)AttributeConstant.ATTR_NICKNAME, StringUtility.UTF8BytesToString(ref m_lstRoleData[Index].szRolename));
                    hero.Attribute.SetByteAttribute((int)AttributeConstant.ATTR_GENDER, m_lstRoleData[Index].bGender);
                    hero.Attribute.SetIntAttribute((int)AttributeConstant.ATTR_WEAPON, m_lstRoleData[Index].iWeaponNo);
                    hero.Attribute.SetIntAttribute((int)AttributeConstant.ATTR_DRESS, m_lstRoleData[Index].iClothesNo);

                    // 设置角色性别
                    hero.SetPlayerSkeleton();
                }

                // The server id comes from the chosen role and is set before ReLogin, so the
                // repeated login goes to that role's server.
                GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys).SetServerID(m_lstRoleData[Index].iServerID);
                //重新账户登陆，成功才进行角色登陆
                IBaseProtocalSys baseProtocalSys = GameKernel.Get(EServiceType.BaseProtocalSys) as IBaseProtocalSys;
                // OnAccountLogin runs when the repeated account login finishes and sends the role
                // login only if it connected.
                baseProtocalSys.ReLogin(OnAccountLogin, true);

              
                // OnAccountLogin hides this message whether or not the login succeeded.
                NetWaitingMessage.ShowWaitingMessage(ENMGameTextID.TEXTID_GAME_LOGING);

                //灰底处理
                if (EnterGameButton != null) 
                {
                    // The Enter button is greyed until _OnRoleLoginResponse clears it, which marks
                    // a login as pending.
                    UI_Utl.SetButtonGrey(EnterGameButton.gameObject, true, PublicResource.data.CommonGreyMaterial);
                }

            }
        }

        /// <summary>
        /// 角色登陆返回
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnRoleLoginResponse(CSMsgResult result, CSPKG msg)
        {
            //灰底取消
            if (EnterGameButton != null)
            {
                // The grey is cleared on any reply, success or error.
                UI_Utl.SetButtonGrey(EnterGameButton.gameObject, false, null);
            }
        }

        /// <summary>
        /// Sends the same role login as the second half of OnAccountLogin. It stores the role's UID
        /// and country in HeroCreateData before sending.
        /// </summary>
        private void RoleLogin()
        {
            if (Singleton<NetworkSys>.Instance != null)
            {
                HeroCreateData roleData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;

                IBaseProtocalSys baseProtocalSys = GameKernel.Get(EServiceType.BaseProtocalSys) as IBaseProtocalSys;
                //是否就绪
                if (baseProtocalSys != null
                    && baseProtocalSys.loginState == LoginState.RoleSelect
                    && Singleton<NetworkSys>.Instance != null 
                    && m_lstRoleData.Count > 0)
                {
                    net.CSPKG stPKG = ProtocolUtility.BuildCSMsg((int)EnmCmdID.CS_REQ_ROLE_LOGIN,
                                                      (int)EnmCmdID.CS_RES_ROLE_LOGIN);
                    stPKG.stBody.stCSReqRoleLogin.ullRoleID = m_lstRoleData[Index].ullUID;
                    roleData.UID = m_lstRoleData[Index].ullUID;
                    roleData.CountryID = (ENMCountryID)m_lstRoleData[Index].bCountryID;
                    Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKG, eYlmConnectorType.GameSvr);
                }
            }
        }

        /// <summary>
        /// 请求删除角色
        /// </summary>
        public void ReqDeleteRole()
        {
            // Opens the confirmation box only when Index points into the list. The role's UID goes
            // in OKParam and comes back in OnDeleteRoleOK, and the current label texts are shown
            // in the box.
            if (m_lstRoleData.Count > Index)
            {
                DeletePlayerMessageBoxParam param = new DeletePlayerMessageBoxParam();
                param.OKcallBack = OnDeleteRoleOK;
                param.OKParam = m_lstRoleData[Index].ullUID;
                param.PlayerName = playerName.text;
                param.PlayerCountry = playerCountry.text;
                param.PlayerLevel = playerLevel.text;
                param.EnsureType = EnmEnsureType.DeletePlayer;

                //进入UI
                GameKernel.Get<IUISys>(EServiceType.UISys).ReqLoadUI(UIID.UIID_DeletePlayerMessageBox, OnDeletePlayerMessageBoxUI, param);
            }
        }

        /// <summary>
        /// 删除角色确认框加载完成
        /// </summary>
        private void OnDeletePlayerMessageBoxUI(object customParam, GameObject resource)
        {
            // Runs once the confirmation box has loaded and hands it the parameter built in
            // ReqDeleteRole.
            DeletePlayerMessageBoxParam param = customParam as DeletePlayerMessageBoxParam;

            DeletePlayerMessageBox deletePlayerMessageBox = resource.GetComponent<DeletePlayerMessageBox>();

            deletePlayerMessageBox.Init(param);
        }

        /// <summary>
        /// 确认删除角色
        /// </summary>
        /// <param name="para"></param>
        void OnDeleteRoleOK(object para)
        {
            // Unboxes the UID that ReqDeleteRole stored as OKParam, so that value must stay a
            // ulong.
            ulong roleid = (ulong)para;

            if (Singleton<NetworkSys>.Instance != null)
            {
                // The response id is 0 because the delete reply is handled by the handler
                // registered for CS_RES_DELETE_ROLE in Awake.
                net.CSPKG stPKG = ProtocolUtility.BuildCSMsg((int)EnmCmdID.CS_REQ_DELETE_ROLE, 0);
                stPKG.stBody.stCSReqDeleteRole.ullRoleID = roleid;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKG, eYlmConnectorType.GameSvr, false, false);
            }
        }

        //重新账户登陆框架返回
        public void OnAccountLogin(bool bConnect, string Msg, net.CSResAccLogin resData)
        {
            if (bConnect && Singleton<NetworkSys>.Instance != null)
            {
                HeroCreateData roleData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                // The player id from the account login response goes to both HeroCreateData and
                // the hero's serialID, when a hero exists.
                roleData.PlayerID = resData.iPlayerID;

                SceneActor actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (actor != null)
                    actor.serialID = resData.iPlayerID;

                IBaseProtocalSys baseProtocalSys = GameKernel.Get(EServiceType.BaseProtocalSys) as IBaseProtocalSys;

                //是否就绪
                if (baseProtocalSys != null
                    && baseProtocalSys.loginState == LoginState.RoleSelect
                    && Singleton<NetworkSys>.Instance != null
                    && m_lstRoleData.Count > 0)
                {
                    net.CSPKG stPKG = ProtocolUtility.BuildCSMsg((int)EnmCmdID.CS_REQ_ROLE_LOGIN,
                                                      (int)EnmCmdID.CS_RES_ROLE_LOGIN);
                    stPKG.stBody.stCSReqRoleLogin.ullRoleID = m_lstRoleData[Index].ullUID;
                    roleData.UID = m_lstRoleData[Index].ullUID;
                    roleData.CountryID = (ENMCountryID)m_lstRoleData[Index].bCountryID;
                    Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKG, eYlmConnectorType.GameSvr);
                }
            }
            // Runs on every path, so the waiting message from OnEntreGame never stays on screen.
            NetWaitingMessage.HideWaitingMessage();
        }

        /// <summary>
        /// 响应角色删除
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        void OnDeleteRoleResponse(CSMsgResult result, CSPKG msg)
        {
            // Transport errors go to the network system's error handling, and the list stays
            // untouched.
            if (result != CSMsgResult.NoError)
            {
                Singleton<NetworkSys>.Instance.ProcessRecieveErrorMsg(result);
                return;
            }

            net.CSResDeleteRole stResDeleteRole = msg.stBody.stCSResDeleteRole;
            if (stResDeleteRole.iResult == 0)
            {
                //删除选中的角色
                if (Index < m_lstRoleData.Count && m_lstRoleData[Index].ullUID == stResDeleteRole.ullRoleID)
                {
                    m_lstRoleData.Remove(m_lstRoleData[Index]);
                }

                if (m_lstRoleData.Count > 0)
                {//还有剩余角色
                    // _UpdateRoleListUI chooses Index again from the remaining roles. For example,
                    // with two roles left, the higher-level one becomes current.
                    _UpdateRoleListUI();
                    return;
                }

                //没有剩余角色，显示角色创建
                if (RoleSelectGO != null && CreateRoleGO != null)
                {
                    RoleSelectGO.SetActive(false);
                    CreateRoleGO.SetActive(true);

                    //选人
                    GameObject SelectPlayersUI = GameObject.Find("xuanren");
                    Transform xuanrenCamera;
                    if (SelectPlayersUI != null)
                    {
                        xuanrenCamera = SelectPlayersUI.transform.FindChild("xuanrenCamera");
                        if (xuanrenCamera != null)
                        {
                            xuanrenCamera.gameObject.SetActive(true);
                        }
                    }

                    InputField input = nameInputField;
                    if (input != null)
                    {
                        input.text = string.Empty;
                    }
                    if (selectPlayer != null)
                    {
                        selectPlayer.SetActive(true);
                    }
                    if (ShowRole != null)
                    {
                        ShowRole.SetActive(false);
                    }
                    HeroCreateData roleData = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetRoleData(0, typeof(HeroCreateData)) as HeroCreateData;
                    createRoleUI.SelectCountry(roleData.m_recommendCountryID);
                }
            }
        }

        /// <summary>
        /// OK handler for the empty-name box. It does nothing, so the player stays on the create
        /// view to type a name.
        /// </summary>
        void NullNameCallBack(object para)
        {

        }

        //处理点击重新登入協議按钮
        public void OnClickReLoginBtn() 
        {
            // Asks for confirmation before going back to the start. The callback is built once and
            // kept in the static field, and it uses no instance members, so every instance shares
            // it.
            UISys sys = Singleton<UISys>.Instance;

            ENMMessageBoxType type = ENMMessageBoxType.OKCancle;
            ENMGameTextID textID = ENMGameTextID.TEXTID_RELOGIN;
            bool bTitle = true;

            if (s_ReLoginCallBack == null)
            {
                s_ReLoginCallBack = delegate(System.Object para)
                {
                    // On confirm, the callback logs the action and drops all connections. It then
                    // clears unused resources, resets the service level to 0, destroys every
                    // object tagged InStartScene and loads the EnterGame scene.
                    ReportService.GetInstance().ReportLog("ReLogin");
                    Singleton<NetworkSys>.Instance.DisconnectAll();

                    IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                    if (resMgr != null)
                    {
                        resMgr.ClearUnusedResources(false);
                    }
                    GameKernel.ServiceLevel = 0;

                    GameObject[] objsArr = GameObject.FindGameObjectsWithTag("InStartScene");

                    foreach (GameObject obj in objsArr)
                    {
                        GameObject.Destroy(obj);
                    }
                    Application.LoadLevel("EnterGame");
                };
            }
            sys.NotifyMessage(type, textID, bTitle, s_ReLoginCallBack);
        }

        /// <summary>
        /// Only changes to the change-account function affect this screen, and other function ids
        /// are ignored.
        /// </summary>
        private void _OnGrayCtrlInfoChange(int funID, bool isGray)
        {
            if (funID == (int)ENMFunctionID.ENM_FUNCTION_ID_CHANGE_ACCOUNT)
            {
                _HandleReturnBtn(isGray);
            }
        }

        /// <summary>
        /// Gray hides the return button and moves the delete button into its place. Not gray shows
        /// the return button and puts the delete button back. Both positions come from Awake.
        /// </summary>
        private void _HandleReturnBtn(bool isGray)
        {
            if (DeleteButton != null && ReturnButton != null)
            {
                if (isGray)
                {
                    ReturnButton.gameObject.SetActive(false);
                    DeleteButton.transform.localPosition = m_ReturnBtnPos;
                }
                else
                {
                    ReturnButton.gameObject.SetActive(true);
                    DeleteButton.transform.localPosition = m_DeleteBtnPos;
                }
            }
        }

        #region Member

        /// <summary>
        /// Created on first use in OnClickReLoginBtn and reused by every later click.
        /// </summary>
        private static MessageboxCallBack s_ReLoginCallBack;

        #endregion
    }


}
