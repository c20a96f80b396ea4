// Part of the start program (stands for the prefabs under Resources): the rest mode's screens (its entering bar, its
// main screen with the hero's head, the rest experience and the event list, and the box that leaves it), built in
// code with blank art.
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;
using static GameStart.TaskViews;

namespace GameStart
{
    public static class ActivityRestViews
    {
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/RestModUI/RestEnterProgress", BuildRestEnterProgress);
            Engine.RegisterPrefab("UI/Prefabs/RestModUI/RestModMainUI", BuildRestModMain);
            Engine.RegisterPrefab("UI/Prefabs/RestModUI/RestMessageBox", BuildRestMessageBox);
        }

        /// <summary>The bar that fills while the hero settles down to rest.</summary>
        static GameObject BuildRestEnterProgress()
        {
            GameObject go = View("RestEnterProgress");
            FillFields(go.AddComponent<RestEnterProgress>());
            return go;
        }

        /// <summary>
        /// The rest screen: the home and chat tabs and the return tab that asks to leave, the hero's head, the rest
        /// experience with its time left, and the event list whose rows are cloned from its hidden template. The
        /// chat page is left plain.
        /// </summary>
        static GameObject BuildRestModMain()
        {
            GameObject go = View("RestModMainUI");
            RestModMainUI ui = go.AddComponent<RestModMainUI>();
            ToggleGroup pages = go.AddComponent<ToggleGroup>();
            ui.m_togHome = Tab("HomeTog", go, false, ui.OnHomePageTogValueChanged, pages);
            ui.m_togChat = Tab("ChatTog", go, false, ui.OnChatPageTogValueChanged, pages);
            Tab("ReturnTog", go, false, ui.OnReturnTogValueChanged);
            ui.m_goChatPage = Node("m_goChatPage", go, false);
            ui.m_goHomePage = Node("m_goHomePage", go);
            Btn("FriendBtn", ui.m_goHomePage, ui.OnClickFriend);
            ui.m_goSmallChatRoot = Btn("m_goSmallChatRoot", ui.m_goHomePage, ui.OnClickSmallChatArea).gameObject;
            ui.m_goEventList = Node("m_goEventList", ui.m_goHomePage);
            ui.m_goEventInst = Node("EventItem", ui.m_goHomePage, false);
            RestEventItem item = ui.m_goEventInst.AddComponent<RestEventItem>();
            FillFields(item);
            Btn("EventIcon", ui.m_goEventInst, item.OnClickEventIcon);
            FillFields(ui, ui.m_goHomePage);
            return go;
        }

        /// <summary>The box that asks whether to leave rest mode.</summary>
        static GameObject BuildRestMessageBox()
        {
            GameObject go = View("RestMessageBox");
            RestMessageBox box = go.AddComponent<RestMessageBox>();
            Btn("BtnSure", go, box.OnClickBtnSure);
            Btn("BtnCancle", go, box.OnClickBtnCancle);
            return go;
        }
    }
}
