// Part of the start program (stands for the prefabs under Resources): the views and models on the path from the server
// list into the world, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;
using static GameStart.SceneBuilder;

namespace GameStart
{
    /// <summary>
    /// Builds the screens, camera and actors met between the server list and the world. Each
    /// builder makes a fresh object tree, so any field a component reads has to be assigned here.
    /// </summary>
    public static class EnterWorldViews
    {
        /// <summary>
        /// Each under the path UISys, SceneMgr, CGManager or PlayerActor loads it by.
        /// </summary>
        public static void Register()
        {
            // The key is the path the code loads by. The builder runs in place of the prefab, so a
            // path with a typo is never found.
            Engine.RegisterPrefab("SceneFreeCamera", BuildSceneFreeCamera);
            Engine.RegisterPrefab(CGManager.CG_CANVAS_PREFAB, BuildCGCanvas);
            // All four body paths share one builder. The four objects differ only in the path they
            // were loaded by.
            foreach (string hero in new string[] { "Man/P1HeroP1UnarmedM", "Woman/P1HeroUnarmed_W", "Man/M_Ri_500", "Woman/M_Ri_500" })
            {
                Engine.RegisterPrefab("Actor/Player/" + hero, BuildHero);
            }
            foreach (string ride in new string[] { "M_Ri_600_HeroUnarmed", "Ri_500/Ri_500", "Ri_1039_feima/Ri_1039_feima" })
            {
                Engine.RegisterPrefab("Actor/Ride/" + ride, BuildRide);
            }
            // 5 weapons × 3 skeletons × 2 genders gives 30 hero paths, and each weapon adds 2 ride
            // paths, 40 in all. For example, "P1Hero" with "Longsword" registers
            // "Actor/Player/Man/P1HeroLongsword_M" and ".../Woman/P1HeroLongsword_W".
            foreach (string weapon in new string[] { "Longsword", "Fan", "Bow", "Broadsword", "Spear" })
            {
                foreach (string skeleton in new string[] { "P1Hero", "M_P1Hero", "M_Pi_600_Hero" })
                {
                    Engine.RegisterPrefab("Actor/Player/Man/" + skeleton + weapon + "_M", BuildHero);
                    Engine.RegisterPrefab("Actor/Player/Woman/" + skeleton + weapon + "_W", BuildHero);
                }
                Engine.RegisterPrefab("Actor/Ride/M_Ri_Hero" + weapon, BuildRide);
                Engine.RegisterPrefab("Actor/Ride/M_Ri_600_Hero" + weapon, BuildRide);
            }
            Engine.RegisterPrefab("UI/Prefabs/EnterGame/CreateActor", BuildCreateActor);
            Engine.RegisterPrefab("UI/Prefabs/Loading/Loading_Stable", BuildLoading);
            // These views hold nothing but a RectTransform. The lambda is needed because View
            // takes the object's name.
            Engine.RegisterPrefab("UI/Prefabs/Loading/LoadingDescription", () => View("LoadingDescription"));
            Engine.RegisterPrefab("UI/Prefabs/Tips/NetWaitingMessage", BuildNetWaitingMessage);
            Engine.RegisterPrefab("UI/Prefabs/Tips/MessageBox", BuildMessageBox);
            Engine.RegisterPrefab("UI/Prefabs/Tips/DeletePlayerMessageBox", BuildDeletePlayerMessageBox);
            Engine.RegisterPrefab("UI/Prefabs/Tips/Reconnecting", () => View("Reconnecting"));
            Engine.RegisterPrefab("UI/Prefabs/Task/WelcomPanel", BuildWelcomPanel);
        }

        /// <summary>
        /// Adding a RectTransform replaces the plain Transform, which makes the object a UI element
        /// that can be laid out under a canvas.
        /// </summary>
        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        /// <summary>A button whose call takes a fixed argument, wired as the inspector wires it.</summary>
        static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        static GameObject BuildSceneFreeCamera()
        {
            GameObject go = new GameObject("SceneFreeCamera");
            // The MainCamera tag is what lets Camera.main find this camera.
            go.tag = "MainCamera";
            go.AddComponent<Camera>();
            go.AddComponent<ThirdPersonFreeCamera>();
            return go;
        }

        static GameObject BuildCGCanvas()
        {
            GameObject go = View("CGCanvas");
            go.AddComponent<Canvas>();
            go.AddComponent<PlayCGProxy>().m_Content = Label("Content", go);
            return go;
        }

        /// <summary>
        /// A hero skeleton, on the layer a tap picks actors on: BaseActorManager initialises its PlayerPort, turns its
        /// collider on and keeps track of its body.
        /// </summary>
        static GameObject BuildHero()
        {
            GameObject go = new GameObject("Hero");
            // The ActorStage layer has to be defined in the project. If it is not, NameToLayer
            // returns -1, which is not a valid layer.
            go.layer = LayerMask.NameToLayer("ActorStage");
            go.AddComponent<PlayerPort>();
            go.AddComponent<CapsuleCollider>();
            // Passing false keeps the child's local placement, so Body sits at the hero's origin.
            new GameObject("Body").transform.SetParent(go.transform, false);
            return go;
        }

        /// <summary>A mount: the rider is seated on its ride bone.</summary>
        static GameObject BuildRide()
        {
            GameObject go = new GameObject("Ride");
            go.layer = LayerMask.NameToLayer("ActorStage");
            go.AddComponent<PlayerPort>();
            go.AddComponent<CapsuleCollider>();
            new GameObject("RideBody").transform.SetParent(go.transform, false);
            // The child must carry exactly the name ValueUtl.RideBone, because that name is how
            // the rider's seat is found.
            new GameObject(ValueUtl.RideBone).transform.SetParent(go.transform, false);
            return go;
        }

        /// <summary>
        /// The select view (roles, the chosen one's name, level and country, enter, delete, return
        /// and a new role) and the create view (name, random name, the four characters, the
        /// countries, create). Each role slot selects its role; the country arrows step through the
        /// countries; no code leaves the select view for the create view, so its button switches the
        /// two views itself.
        /// </summary>
        static GameObject BuildCreateActor()
        {
            GameObject go = View("CreateActor");
            CreateRole create = go.AddComponent<CreateRole>();

            // Both views start hidden. Every select view field hangs off RoleSelectGO, so it has
            // to exist before them.
            create.RoleSelectGO = Node("RoleSelect", go, false);
            create.playerName = Label("PlayerName", create.RoleSelectGO);
            create.playerLevel = Label("PlayerLevel", create.RoleSelectGO);
            create.playerCountry = Label("PlayerCountry", create.RoleSelectGO);
            create.selectRoleCountries = BuildCountries(Node("RoleCountries", create.RoleSelectGO));
            // The role slots are built further down, under this hidden panel.
            create.SelectRolePanelGO = Node("SelectRolePanel", create.RoleSelectGO, false);
            create.EnterGameButton = Btn("EnterGameButton", create.RoleSelectGO, create.OnEntreGame);
            create.DeleteButton = Btn("DeleteButton", create.RoleSelectGO, create.ReqDeleteRole);
            create.ReturnButton = Btn("ReturnButton", create.RoleSelectGO, create.OnClickReLoginBtn);
            // The new role button gets two persistent listeners, which run in the order they were
            // added. This one hides the select view. The one that shows the create view is added
            // after CreateRoleGO exists.
            Button newRole = Node("NewRoleButton", create.RoleSelectGO).AddComponent<Button>();
            UnityEventTools.AddBoolPersistentListener(newRole.onClick, create.RoleSelectGO.SetActive, false);

            create.CreateRoleGO = Node("CreateRole", go, false);
            create.createRoleUI = create.CreateRoleGO.AddComponent<CreateRoleUI>();
            CreateRoleUI ui = create.createRoleUI;
            // CreateRoleUI and CreateRole share one input field, so both read the same typed name.
            ui.nameInputField = Field("NameInput", create.CreateRoleGO).GetComponent<InputField>();
            create.nameInputField = ui.nameInputField;
            Btn("RandomNameButton", create.CreateRoleGO, ui.OnRandomName);
            ui.serverName = Label("ServerName", create.CreateRoleGO);
            // The four characters go male, female, male, female. Slot i passes i to
            // OnClickSelectSexual and gets characterId i + 1. For example, Character3 passes 2,
            // has id 3 and is male.
            ENMGender[] genders = { ENMGender.ENM_GENDER_MALE, ENMGender.ENM_GENDER_FEMALE, ENMGender.ENM_GENDER_MALE, ENMGender.ENM_GENDER_FEMALE };
            // The characters and their hints are parallel arrays indexed by slot. Both are sized
            // from genders.
            ui.sexsuals = new SelectSexsual[genders.Length];
            ui.sexsualsHint = new GameObject[genders.Length];
            for (int i = 0; i < genders.Length; i++)
            {
                Button button = IntBtn("Character" + (i + 1), create.CreateRoleGO, ui.OnClickSelectSexual, i);
                ui.sexsuals[i] = button.gameObject.AddComponent<SelectSexsual>();
                ui.sexsuals[i].sexsual = genders[i];
                ui.sexsuals[i].characterId = i + 1;
                ui.sexsuals[i].m_HeaderIcon = Node("HeaderIcon", button.gameObject).AddComponent<Image>();
                ui.sexsualsHint[i] = Node("Hint", button.gameObject);
            }
            ui.countries = BuildCountries(Node("Countries", create.CreateRoleGO));
            IntBtn("PrevCountryButton", create.CreateRoleGO, ui.OnClickSelectCountry, -1);
            IntBtn("NextCountryButton", create.CreateRoleGO, ui.OnClickSelectCountry, 1);
            Btn("CreateButton", create.CreateRoleGO, create.OnCreateRole);
            // This listener runs second on the same click and shows the create view once the
            // select view is hidden.
            UnityEventTools.AddBoolPersistentListener(newRole.onClick, create.CreateRoleGO.SetActive, true);

            // There is one slot per role an account may hold. Role1 passes 0 to SetRole, so the
            // argument indexes selectRoleItems.
            create.selectRoleItems = new SelectRoleItem[MACROS_COMM_MACRO.MAX_ROLE_NUM_ONE_ACCOUNT];
            for (int i = 0; i < create.selectRoleItems.Length; i++)
            {
                Button button = IntBtn("Role" + (i + 1), create.SelectRolePanelGO, create.SetRole, i);
                SelectRoleItem item = button.gameObject.AddComponent<SelectRoleItem>();
                item.BkgImage = button.gameObject.AddComponent<Image>();
                item.HeadImage = Node("HeadImage", button.gameObject).AddComponent<Image>();
                item.NameText = Label("NameText", button.gameObject);
                item.LevelText = Label("LevelText", button.gameObject);
                item.CountryText = Label("CountryText", button.gameObject);
                item.createRoleUI = ui;
                create.selectRoleItems[i] = item;
            }
            return go;
        }

        /// <summary>One per country of the server's count; only the chosen one is shown.</summary>
        static SelectCountry[] BuildCountries(GameObject parent)
        {
            // Country i gets the id ENM_CID_1 + i, so Country1 is ENM_CID_1. The ids are taken to
            // run on from ENM_CID_1 without gaps. Every country starts hidden, and its Deactive
            // image starts hidden too.
            SelectCountry[] countries = new SelectCountry[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            for (int i = 0; i < countries.Length; i++)
            {
                GameObject go = Node("Country" + (i + 1), parent, false);
                countries[i] = go.AddComponent<SelectCountry>();
                countries[i].countryID = ENMCountryID.ENM_CID_1 + i;
                countries[i].yangDescText = Label("Desc", go);
                countries[i].activeImage = Node("Active", go).AddComponent<Image>();
                countries[i].deactiveImage = Node("Deactive", go, false).AddComponent<Image>();
            }
            return countries;
        }

        static GameObject BuildLoading()
        {
            GameObject go = View("Loading_Stable");
            go.AddComponent<Image>();
            LoadingTexture loading = go.AddComponent<LoadingTexture>();
            loading.m_ProcessImg = Node("Process", go).AddComponent<Image>();
            // Only the highlight's RectTransform is kept, not an Image.
            loading.m_HighLight = Node("HighLight", go).GetComponent<RectTransform>();
            loading.loadingDesc = Label("LoadingDesc", go);
            return go;
        }

        static GameObject BuildNetWaitingMessage()
        {
            GameObject go = View("NetWaitingMessage");
            NetWaitingMessage waiting = go.AddComponent<NetWaitingMessage>();
            waiting.m_JiuhuaObj = Node("Juhua", go);
            waiting.m_MessageText = Label("Message", go);
            return go;
        }

        /// <summary>
        /// The middle button answers an OK box, OK and Cancel the others; the text sits at Image/Text, where UISys
        /// compares a new box's text with the open one's.
        /// </summary>
        static GameObject BuildMessageBox()
        {
            GameObject go = View("MessageBox");
            MessageBoxResponse box = go.AddComponent<MessageBoxResponse>();
            box.BackPanel = Node("BackPanel", go);
            box.MessageImage = Node("MessageImage", go).AddComponent<Image>();
            // The message text is a child of Image named Text. The summary above explains why this
            // path matters.
            box.Text = Label("Text", Node("Image", go));
            // The middle button is named MidOKButton and is held in ExitGameButton. Each button's
            // caption is its child Text.
            box.ExitGameButton = Btn("MidOKButton", go, box.OnMidOKResponse).gameObject;
            box.ExitGameMessageText = Label("Text", box.ExitGameButton);
            box.OKGameButton = Btn("OKButton", go, box.OnOKResponse).gameObject;
            box.OKText = Label("Text", box.OKGameButton);
            box.CancelGameButton = Btn("CancelButton", go, box.OnCancelResponse).gameObject;
            box.CancelGameMessageText = Label("Text", box.CancelGameButton);
            // The no-remind toggle starts unticked and hidden.
            box.NoRemindToggle = Check("NoRemindToggle", go, false).gameObject;
            box.NoRemindToggle.SetActive(false);
            box.TodayNoRemind = Node("TodayNoRemind", go, false);
            return go;
        }

        static GameObject BuildDeletePlayerMessageBox()
        {
            GameObject go = View("DeletePlayerMessageBox");
            DeletePlayerMessageBox box = go.AddComponent<DeletePlayerMessageBox>();
            box.m_PreText = Label("PreText", go);
            box.m_PlayerName = Label("PlayerName", go);
            box.m_Note = Label("Note", go);
            box.InputField = Field("EnsureInput", go).GetComponent<InputField>();
            box.m_OKButton = Btn("DeleteOKButton", go, box.OnOK).gameObject;
            Btn("DeleteCancelButton", go, box.OnCancel);
            return go;
        }

        static GameObject BuildWelcomPanel()
        {
            GameObject go = View("WelcomPanel");
            WelcomePanelUI panel = go.AddComponent<WelcomePanelUI>();
            Btn("CloseButton", go, panel.CloseWelcomePanel);
            Btn("SubmitButton", go, panel.ClickSubmitBtn);
            return go;
        }
    }
}
