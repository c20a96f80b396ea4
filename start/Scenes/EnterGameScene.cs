// Part of the start program (stands for the scene file "EnterGame"): the installer, the UI root and the login, server and update panels.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static class EnterGameScene
    {
        /// <summary>
        /// ApolloManager wakes first: the installer's Awake creates the kernel, whose PreInstall
        /// starts the SDK through ApolloManager.Instance.
        /// </summary>
        public static void Build()
        {
            SceneBuilder scene = new SceneBuilder();
            GameObject apollo = scene.Root("ApolloManager");
            apollo.AddComponent<ApolloManager>();
            scene.Root("GameAppInstaller").AddComponent<GameAppInstaller>();
            GameObject dataConf = scene.Root("DataConfCenter");
            // The designers' values: the level from which a role attends the country war (CountrySys 0).
            DataConfCenter.DataRow countryWar = new DataConfCenter.DataRow { m_SysType = EServiceType.CountrySys };
            // A single int item, so only index 0 of m_lstIntData is filled.
            countryWar.m_lstIntData = new List<DataConfCenter.DataItemInt> { new DataConfCenter.DataItemInt { value = 1 } };
            dataConf.AddComponent<DataConfCenter>().m_CustomDataConfLst = new List<DataConfCenter.DataRow> { countryWar };

            GameObject camera = scene.Root("UICamera");
            camera.AddComponent<Camera>();
            camera.AddComponent<UI_Camera>();
            GameObject eventSystem = scene.Root("EventSystem");
            eventSystem.AddComponent<EventSystem>();
            eventSystem.AddComponent<UI_YL_EventSystem>();

            GameObject root = scene.Root("UIRoot_YL");
            root.AddComponent<RectTransform>();
            // The camera is built above so the canvas can point at its Camera here.
            root.AddComponent<Canvas>().worldCamera = camera.GetComponent<Camera>();
            root.AddComponent<PublicResource>().Fonts = new Font[] { new Font(), new Font(), new Font() };
            root.AddComponent<UIRootStart>();
            // StableUI must keep this exact name: the enter-game panel is looked up under it by
            // name below.
            foreach (string layer in new string[] { "UnderStableUI", "StableUI", "DynamicUI", "MessageBoxLayer", "GuidLayer", "JuhuaLayer" })
            {
                Node(layer, root);
            }
            GameObject popup = Node("CombatPopup", root);
            popup.AddComponent<Canvas>();
            popup.AddComponent<CombatPopupGenerator>();
            // Find returns null if StableUI is renamed, and the .gameObject access then throws.
            BuildEnterGamePanel(Node("EnterGamePanel", root.transform.Find("StableUI").gameObject));

            // GameAppInstaller and TdirFetcher get no tag, so the relogin cleanup by tag leaves
            // them alone.
            scene.Root("TdirFetcher").AddComponent<TdirFetcher>();
            // These outlive the scene: a relogin destroys them by this tag before it loads the scene again.
            foreach (GameObject kept in new GameObject[] { apollo, dataConf, camera, eventSystem, root })
            {
                kept.tag = "InStartScene";
            }
            scene.Activate();
        }

        static void BuildEnterGamePanel(GameObject go)
        {
            EnterGamePanel panel = go.AddComponent<EnterGamePanel>();
            panel.VersionUpdateUIPanel = BuildVersionUpdateUI(Node("VersionUpdateUI", go, false));
            panel.m_LoginUI = BuildLoginUI(Node("LoginUI", go, false));
            // Both fields refer to one GameObject, the LoginUI node.
            panel.LoginUIPanel = panel.m_LoginUI.gameObject;
            panel.SelectServerUIPanel = BuildSelectServer(Node("SelectServer", go, false));
            panel.MessageBoxGO = BuildMessageBox(Node("MessageBox", go, false));

            panel.m_JuhuaMsgUI = Node("JuhuaMsg", go, false).AddComponent<JuhuaMsgUI>();
            // Juhua and MsgText are children of the JuhuaMsg node, so they show and hide with it.
            panel.m_JuhuaMsgUI.m_juhuaObj = Node("Juhua", panel.m_JuhuaMsgUI.gameObject);
            panel.m_JuhuaMsgUI.m_MsgText = Label("MsgText", panel.m_JuhuaMsgUI.gameObject);

            panel.m_Announcement = Node("Announcement", go, false);
            Btn("CloseAnnouncementBtn", panel.m_Announcement, panel.OnCloseAnnoucement);
            panel.m_Announcement_Btn = Btn("AnnouncementBtn", go, panel.OnSeeAnnoucement).gameObject;
            panel.m_Animation_Btn = Btn("AnimationBtn", go, panel.OnShowVedio).gameObject;
            panel.m_Help_Btn = Btn("HelpBtn", go, panel.OnSeeHelp).gameObject;
            panel.m_KingPalace_Btn = Btn("KingPalaceBtn", go, panel.OnOpenURLKingPalace).gameObject;
        }

        static GameObject BuildVersionUpdateUI(GameObject go)
        {
            VersionUpdateUI ui = go.AddComponent<VersionUpdateUI>();
            ui.m_ProgressMsg = Label("ProgressMsg", go);
            ui.m_CurVersionText = Label("CurVersion", go);
            ui.m_ProgressBarObj = Node("ProgressBar", go);
            // The Slider sits on ProgressBarObj itself, so both fields refer to one object.
            ui.m_ProgressBar = ui.m_ProgressBarObj.AddComponent<Slider>();
            ui.m_subheading = Label("Subheading", go);
            ui.m_SizeNotifyRoot = Node("SizeNotify", go, false);
            ui.m_SizeInfo = Label("SizeInfo", ui.m_SizeNotifyRoot);
            // Both buttons live under SizeNotify and show only while that node is active.
            Btn("GoOnUpdateBtn", ui.m_SizeNotifyRoot, ui.OnClickGoOnUpdate);
            Btn("PauseUpdateBtn", ui.m_SizeNotifyRoot, ui.OnPauseUpdate);
            return go;
        }

        /// <summary>
        /// Awake shows the PC view (QQ number, password, login button) and hides the phone view,
        /// which OnChangeLoginType brings back.
        /// </summary>
        static LoginUI BuildLoginUI(GameObject go)
        {
            LoginUI ui = go.AddComponent<LoginUI>();
            ui.m_kLoginPc = Node("LoginPc", go);
            ui.m_kQQInput = Field("QQInput", ui.m_kLoginPc);
            ui.m_kQQPwdInput = Field("QQPwdInput", ui.m_kLoginPc);
            ui.m_kPCLoginBtn = Btn("PCLoginBtn", ui.m_kLoginPc, ui.OnWinQQLogin);
            Btn("LoginBtn", ui.m_kLoginPc, ui.OnTWLogin);
            ui.m_kLoginPhone = Node("LoginPhone", go);
            // The Android QQ button shares OnPhoneQQLogin with this one; the two WeChat buttons
            // likewise share OnPhoneWeixinLogin.
            ui.m_kLoginByQQ = Btn("LoginByQQ", ui.m_kLoginPhone, ui.OnPhoneQQLogin);
            ui.m_kLoginByWinXin = Btn("LoginByWeiXin", ui.m_kLoginPhone, ui.OnPhoneWeixinLogin);
            ui.m_kLoginGuset = Btn("LoginGuest", ui.m_kLoginPhone, ui.OnIOSGuestLogin);
            ui.m_kLoginByQQ4Android = Btn("LoginByQQ4Android", ui.m_kLoginPhone, ui.OnPhoneQQLogin);
            ui.m_kLoginByWeiXin4Android = Btn("LoginByWeiXin4Android", ui.m_kLoginPhone, ui.OnPhoneWeixinLogin);
            ui.m_kChangeLoginType = Btn("ChangeLoginTypeBtn", go, ui.OnChangeLoginType).gameObject;
            ui.m_Agree = Check("AgreeToggle", go, true);
            ui.m_UserProtocolTips = Node("UserProtocolTips", go, false);
            ui.m_UserProtocol = Node("UserProtocol", go, false);
            // Agree and Disagree sit inside UserProtocol, so they appear only while it is active.
            Btn("AgreeBtn", ui.m_UserProtocol, ui.OnAgree);
            Btn("DisagreeBtn", ui.m_UserProtocol, ui.OnDisagree);
            return ui;
        }

        /// <summary>
        /// The server rows and region toggles are cloned from OrigServerItem and MyRegionToggleItem
        /// beside them, and their children are found by name ("Text", "StatImage", "FlagImage",
        /// "Label").
        /// </summary>
        static GameObject BuildSelectServer(GameObject go)
        {
            SelectServer ui = go.AddComponent<SelectServer>();
            ui.ShowedStatImage = Node("StatImage", go).AddComponent<Image>();
            ui.ShowedStatText = Label("StatText", go);
            ui.ShowedServerNameText = Label("ServerName", go);
            ui.EnterGameButton = Btn("EnterGameBtn", go, ui.OnClickEnterGameBtn);
            ui.VersionText = Label("Version", go);
            Btn("ChangeAccountBtn", go, ui.OnClickChangeAccountBtn);
            Btn("ChangeServerBtn", go, ui.OnClickChangeServerBtn);
            Btn("UserProtocolBtn", go, ui.OnOpenUserProtocol);
            // Same name as the login panel's toggle but under a different parent, so
            // Transform.Find from each panel reaches its own.
            ui.m_Agree = Check("AgreeToggle", go, true);
            ui.m_UserProtocolTips = Node("UserProtocolTips", go, false);
            Btn("CloseTipsBtn", ui.m_UserProtocolTips, ui.OnCloseUserProtocolTips);
            ui.m_UserProtocol = Node("UserProtocol", go, false);
            Btn("AgreeBtn", ui.m_UserProtocol, ui.OnAgree);
            Btn("DisagreeBtn", ui.m_UserProtocol, ui.OnDisagree);
            Btn("CloseProtocolBtn", ui.m_UserProtocol, ui.OnCloseUserProtocol);

            ui.SelectPanelGO = Node("SelectPanel", go, false);
            Btn("ClosePanelBtn", ui.SelectPanelGO, ui.OnClosePanel);
            ui.ShowedRegionText = Label("RegionName", ui.SelectPanelGO);
            ui.MyRegionToggleItem = Check("MyRegion", Node("Regions", ui.SelectPanelGO), false);
            Label("Label", ui.MyRegionToggleItem.gameObject);
            ui.OrigServerItem = Node("ServerItem", Node("Servers", ui.SelectPanelGO));
            // The Toggle is on the row template, so every cloned row carries its own Toggle.
            ui.OrigServerItem.AddComponent<Toggle>();
            Label("Text", ui.OrigServerItem);
            Node("StatImage", ui.OrigServerItem).AddComponent<Image>();
            Node("FlagImage", ui.OrigServerItem).AddComponent<Image>();
            return go;
        }

        static GameObject BuildMessageBox(GameObject go)
        {
            UpdateMessageBoxUI box = go.AddComponent<UpdateMessageBoxUI>();
            // RootObj is the MessageBox node itself, the object BuildEnterGamePanel keeps as
            // MessageBoxGO.
            box.RootObj = go;
            box.BackPanel = Node("BackPanel", go);
            box.MessageText = Label("MessageText", go);
            box.MidOkButton = Btn("MidOkBtn", go, box.OnMidOKResponse).gameObject;
            box.OKButton = Btn("OkBtn", go, box.OnOKResponse).gameObject;
            // OKText and CancelText are separate Text children, one under each button.
            box.OKText = Label("Text", box.OKButton);
            box.CancelButton = Btn("CancelBtn", go, box.OnCancelResponse).gameObject;
            box.CancelText = Label("Text", box.CancelButton);
            Btn("CloseBtn", go, box.ClosePanel);
            return go;
        }
    }
}
