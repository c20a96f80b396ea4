// Part of the start program (stands for the prefabs under Resources): the voice room console and its music player,
// the QGameKit panel and the country's JWW and YSDF panels, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class MiscViews
    {
        static void RegisterOthers()
        {
            Engine.RegisterPrefab("UI/Prefabs/Voice/UIRealTimeVoiceConsole", BuildVoiceConsole);
            Engine.RegisterPrefab("UI/Prefabs/Voice/MusicPlayer", BuildMusicPlayer);
            Engine.RegisterPrefab("UI/Prefabs/QGameKit/QGameKitUIPanel", BuildQGameKit);
            Engine.RegisterPrefab("UI/Prefabs/Country/JWWUI", BuildJWW);
            Engine.RegisterPrefab("UI/Prefabs/Country/YSDFUI", BuildYSDF);
        }

        /// <summary>
        /// The room's console: its title, the summon button with its cool-down, the microphone and room-mode switches
        /// (sliders over 0..1), the music volume and the place the music player is put under.
        /// </summary>
        static GameObject BuildVoiceConsole()
        {
            GameObject go = View("UIRealTimeVoiceConsole");
            UIRealtimeVoiceConsole ui = go.AddComponent<UIRealtimeVoiceConsole>();
            ui.m_TitleText = Label("Title", go);
            ui.m_SummonBtnGo = Btn("SummonButton", go, ui.OnSummonBtnClicked).gameObject;
            ui.m_SummonBtnGo.AddComponent<Image>();
            ui.m_SummonCDText = Label("SummonCD", ui.m_SummonBtnGo);
            ui.m_MicToggle = Bar("MicToggle", go, 1f, null);
            ui.m_RoomModelToggleGo = Node("RoomModel", go);
            ui.m_RoomModelToggle = Bar("RoomModelToggle", ui.m_RoomModelToggleGo, 1f, null);
            ui.m_BgVolSlider = Node("BgVolSlider", go).AddComponent<Slider>();
            UnityEventTools.AddPersistentListener(ui.m_BgVolSlider.onValueChanged, ui.OnBGMusicVolChanged);
            ui.m_MusicPlayRootTrans = Node("MusicPlayRoot", go).transform;
            Btn("CloseButton", go, ui.OnCloseBtnClicked);
            return go;
        }

        /// <summary>
        /// The music player: the play list or the search results in one list (rows of MusicScrollItem, each with its
        /// play and search parts), the search field and button, and the play and search operation panels.
        /// </summary>
        static GameObject BuildMusicPlayer()
        {
            GameObject go = View("MusicPlayer");
            UIMusicPlayController ui = go.AddComponent<UIMusicPlayController>();
            ui.m_SearchInputField = Field("SearchInput", go).GetComponent<InputField>();
            Btn("SearchButton", go, ui.OnSearchBtnClicked);
            ui.m_ListHintTitleText = Label("ListHintTitle", go);

            GameObject list = Node("MusicList", go);
            ui.m_MusicListContent = list.AddComponent<DynamicScrollContent>();
            ui.m_MusicListContent.m_ScrollRect = list.AddComponent<ScrollRect>();
            ui.m_MusicListContent.m_ViewPortRectTrans = Node("ViewPort", list).GetComponent<RectTransform>();
            ui.m_MusicListContent.m_ViewPortRectTrans.sizeDelta = new Vector2(600f, 600f);
            ui.m_MusicListContent.m_ContentRoot = Node("Content", ui.m_MusicListContent.m_ViewPortRectTrans.gameObject).GetComponent<RectTransform>();
            ui.m_MusicListContent.m_ContentRoot.gameObject.AddComponent<VerticalLayoutGroup>();
            ui.m_MusicListContent.m_ScrollRect.content = ui.m_MusicListContent.m_ContentRoot;
            GameObject row = Node("Item", ui.m_MusicListContent.m_ContentRoot.gameObject);
            row.AddComponent<LayoutElement>().preferredHeight = 100f;
            ui.m_MusicListContent.m_ItemTemplate = row;
            MusicScrollItem item = row.AddComponent<MusicScrollItem>();
            item.m_UIMusicPlayController = ui;
            UnityEventTools.AddPersistentListener(row.AddComponent<Button>().onClick, item.OnMusicSelectClicked);
            item.m_SelectedBgGo = Node("SelectedBg", row, false);
            item.m_PlayRootGo = Node("PlayRoot", row);
            item.m_PlayIndexText = Label("Index", item.m_PlayRootGo);
            item.m_PlayMusicNameText = Label("Name", item.m_PlayRootGo);
            item.m_PlaySingerText = Label("Singer", item.m_PlayRootGo);
            item.m_PlayStatusText = Label("Status", item.m_PlayRootGo);
            item.m_SearchRootGo = Node("SearchRoot", row, false);
            item.m_SearchMusicNameText = Label("Name", item.m_SearchRootGo);
            item.m_SearchSingerText = Label("Singer", item.m_SearchRootGo);
            item.m_SearchAddBtn = Btn("AddButton", item.m_SearchRootGo, item.OnMusicAddClicked).gameObject;
            item.m_SearchAddedHintText = Label("AddedHint", item.m_SearchRootGo).gameObject;

            ui.m_OperationPanelPlayGo = Node("PlayOperations", go);
            ui.m_OperationPlayBtnGo = Btn("PlayButton", ui.m_OperationPanelPlayGo, ui.OnPlayBtnClicked).gameObject;
            ui.m_OperationPauseBtnGo = Btn("PauseButton", ui.m_OperationPanelPlayGo, ui.OnPlayBtnClicked).gameObject;
            ui.m_OperationPauseBtnGo.SetActive(false);
            Btn("MoveToTopButton", ui.m_OperationPanelPlayGo, ui.OnMoveToTopBtnClicked);
            Btn("MoveUpButton", ui.m_OperationPanelPlayGo, ui.OnMoveUpBtnClicked);
            Btn("MoveDownButton", ui.m_OperationPanelPlayGo, ui.OnMoveDownClicked);
            Btn("DelButton", ui.m_OperationPanelPlayGo, ui.OnDelBtnClicked);
            ui.m_OperationPanelSearchGo = Node("SearchOperations", go, false);
            Btn("BackButton", ui.m_OperationPanelSearchGo, ui.OnBackToMusicListBtnClicked);
            Btn("PrePageButton", ui.m_OperationPanelSearchGo, ui.OnPrePageBtnClicked);
            Btn("NextPageButton", ui.m_OperationPanelSearchGo, ui.OnNextPageBtnClicked);
            ui.m_NumText = Label("Page", ui.m_OperationPanelSearchGo);
            return go;
        }

        /// <summary>
        /// The live hall's in-game panel: its small view (a click enlarges it) and large view (it lists clones of the
        /// hidden comment line), the shield, and the camera, share and close buttons.
        /// </summary>
        static GameObject BuildQGameKit()
        {
            GameObject go = View("QGameKitUIPanel");
            QGameKitUIPanel ui = go.AddComponent<QGameKitUIPanel>();
            ui.mShieldImg = go.AddComponent<Image>();
            ui.mMinObj = Btn("Min", go, ui.OnClickMax).gameObject;
            ui.mMinMsg = Label("Text", ui.mMinObj);
            ui.mMaxObj = Node("Max", go);
            Btn("MinButton", ui.mMaxObj, ui.OnClickMin);
            Btn("ShareButton", ui.mMaxObj, ui.OnClickShare);
            ui.m_scroll = ui.mMaxObj.AddComponent<ScrollRect>();
            ui.mMaxContentsRoot = Node("Contents", ui.mMaxObj);
            ui.mMaxTMsg = Label("Comment", ui.mMaxObj).gameObject;
            ui.mMaxTMsg.SetActive(false);
            ui.mShowCameraObj = Btn("ShowCameraButton", go, ui.OnClickOpenCamera).gameObject;
            ui.mHideCameraObj = Btn("HideCameraButton", go, ui.OnClickHideCamera).gameObject;
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>The imperial guard's panel: the red-name kills of the day against their limit.</summary>
        static GameObject BuildJWW()
        {
            GameObject go = View("JWWUI");
            JWWUI ui = go.AddComponent<JWWUI>();
            ui.KillCount = Label("KillCount", go);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        static GameObject BuildYSDF()
        {
            GameObject go = View("YSDFUI");
            YSDFUI ui = go.AddComponent<YSDFUI>();
            Btn("Button", go, ui.OnButtonPress);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }
    }
}
