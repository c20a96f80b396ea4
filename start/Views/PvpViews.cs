// Part of the start program (stands for the prefabs under Resources): the PvP screens (the PK mode choice with the
// hide-characters combo box, the Qunying battlefield's record and tips, the steal-pig notice), built in code with
// blank art.
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using net;
using static GameStart.SceneBuilder;
using static GameStart.CountryViews;

namespace GameStart
{
    public static class PvpViews
    {
        /// <summary>Each under the path UISys registers its UIID by.</summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/PKUI/PKSelectUI", BuildPKSelect);
            Engine.RegisterPrefab("UI/Prefabs/StealPig/StealPigNotify", BuildStealPigNotify);
            Engine.RegisterPrefab("UI/Prefabs/QunyingBattle/QunYingBattleRecord", BuildQunyingRecord);
            Engine.RegisterPrefab("UI/Prefabs/QunyingBattle/QunYingLeaveTip", BuildQunyingLeaveTip);
            Engine.RegisterPrefab("UI/Prefabs/QunyingBattle/QunYingAssistantTipsUI", () => Done(Screen<QunYingAssistantTipsUI>("QunYingAssistantTipsUI")));
        }

        /// <summary>One button a mode the player may choose, each passing its ENMPKModel; the hide-characters combo box.</summary>
        static GameObject BuildPKSelect()
        {
            PKSelectUI ui = Screen<PKSelectUI>("PKSelectUI");
            GameObject go = ui.gameObject;
            foreach (ENMPKModel mode in new ENMPKModel[] { ENMPKModel.ENM_PK_MODEL_PEACE, ENMPKModel.ENM_PK_MODEL_COUNTRY, ENMPKModel.ENM_PK_MODEL_FAMILY, ENMPKModel.ENM_PK_MODEL_ALL })
            {
                IntBtn(mode.ToString(), go, ui.OnSelectMode, (int)mode);
            }
            HideMode hide = Part<HideMode>("HideMode", go);
            hide.m_HideModeCombox = Combo("HideModeCombox", hide.gameObject).gameObject;
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>The server's steal-pig notice, its "don't show again" toggle and OK.</summary>
        static GameObject BuildStealPigNotify()
        {
            UIStealPigNotify ui = Screen<UIStealPigNotify>("StealPigNotify");
            ui.m_HintToggle = Check("HintToggle", ui.gameObject, false);
            ui.m_HintText = Label("Text", ui.m_HintToggle.gameObject);
            Btn("OKButton", ui.gameObject, ui.OnBtnClickOk);
            return Done(ui);
        }

        /// <summary>The record's three tabs (record, rank, worship) and their buttons, each passing its index.</summary>
        static GameObject BuildQunyingRecord()
        {
            QunyingBattleRecordUI ui = Screen<QunyingBattleRecordUI>("QunYingBattleRecord");
            GameObject go = ui.gameObject;
            string[] tabs = { "Record", "Rank", "Worship" };
            ui.m_Taps = new GameObject[tabs.Length];
            ui.m_ButtonIcons = new Image[tabs.Length];
            ui.m_ButonPicArr = new Sprite[2];
            for (int i = 0; i < tabs.Length; i++)
            {
                ui.m_Taps[i] = Node(tabs[i] + "Tab", go, i == 0);
                ui.m_ButtonIcons[i] = IntBtn(tabs[i] + "Button", go, ui.OnClickScopeButton, i).gameObject.AddComponent<Image>();
            }
            ui.m_rankButton = ui.m_ButtonIcons[1].GetComponent<Button>();
            Btn("HelpButton", go, ui.OnClickHelpBtn);
            Btn("CloseButton", go, ui.OnCloseBtnClick);
            return go;
        }

        /// <summary>The season's end: leave the battlefield (after the countdown) or stay.</summary>
        static GameObject BuildQunyingLeaveTip()
        {
            QunYingLeaveTip ui = Screen<QunYingLeaveTip>("QunYingLeaveTip");
            ui.BtnOk = Btn("OKButton", ui.gameObject, ui.OnClickOk).gameObject;
            ui.BtnOk.AddComponent<Image>();
            ui.BtnCancel = Btn("CancelButton", ui.gameObject, ui.OnClickCancel).gameObject;
            return Done(ui);
        }
    }
}
