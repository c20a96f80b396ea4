/*
 * Exposes a scene-held instance and a set of static entry points for the Pandora features. Most
 * entry points carry Conditional("PANDORA_ENABLE"), so calls to them are dropped unless that
 * symbol is defined where they are called. PandoraEnable returns false, which ends ShowIcon at
 * once. The static flags hold lucky-star and face visibility for callers to set and read.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using net;
    using CyteTia.Framework;


    public class PandoraWrapper : MonoBehaviour
    {
        const string ServiceType = "ylzt";
        public static bool ShowLuckyStarButton = false;
        public static bool ShowLuckyStarRedPoint = false;
        public static bool CanShowFace = false;
        /// <summary>
        /// Set in Awake and cleared in OnDestroy, so it is null before the component wakes and
        /// after it is destroyed; a second instance that wakes replaces the first.
        /// </summary>
        public static PandoraWrapper Instance;
        private static GameObject m_PandoraRoot;
        Dictionary<GameObject, UIData> PrefabToUIData = new Dictionary<GameObject, UIData>();

        private Dictionary<string, Action<Dictionary<string, string>>> m_EventHanlders;

        void Awake()
        {
            Instance = this;
        }
        void OnDestroy()
        {
            Instance = null;
            m_EventHanlders = null;
        }
        void InitPandoraEvent()
        {
            Warning("Init InitPandoraEvent");
        }

        public void OnPandoraEvent(Dictionary<string, string> dataDict)
        {
        }

        static bool m_PandoraInternalSwitch = true;

        /// <summary>
        /// 是否启用潘多拉项目
        /// </summary>
        public static bool PandoraEnable
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// 初始化潘多拉项目
        /// </summary>
        /// <param name="enable">是否允许潘多拉项目</param>
        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void InitPandora(bool enable)
        {
        }

        /// <summary>
        /// 关闭潘多拉SDK
        /// </summary>
        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void Shutdown()
        {
        }

        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void SetAccountInfo()
        {
        }

        /// <summary>
        /// Takes a message and does nothing with it, so InitPandoraEvent and InitUIRoot produce no
        /// output.
        /// </summary>
        private static void Warning(string msg)
        {
        }

        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void InitUIRoot()
        {
            Warning("[ylmGame] Pandora InitUIRoot");
        }

        public static void ShowIcon()
        {
            if (!PandoraEnable)
                return;
        }

        public static void ShowRedPoint()
        {
        }
        /// <summary>
        /// 幸运星入口
        /// </summary>
        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void ShowLucky()
        {
        }

        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void ShowFanKui(string content)
        {
        }

        /// <summary>
        /// Refuses while the SavageAssault service's IsInKuaFuState returns true for null, showing
        /// the cannot-open game text. Otherwise it goes on only when CanShowFace is set, as read
        /// through IsAbleToShowFace.
        /// </summary>
        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void ShowFace()
        {
            // If GameKernel returns no service, this check is passed over.
            var systemSavage = (ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);
            if (systemSavage != null && systemSavage.IsInKuaFuState(null))
            {
                var txtSys = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
                {
                    txtSys.ShowGameText(ENMGameTextID.TEXTID_CANNOT_BEOPEN);
                    return;
                }
            }

            if (!IsAbleToShowFace())
                return;
        }

        static bool IsAbleToShowFace()
        {
            return CanShowFace;
        }

        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void ChangeStage(ENMGameState state)
        {
        }

        /// <summary>
        /// 当游戏为主线时，其他相关全部关闭
        /// </summary>
        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void CloseAllPanel()
        {
        }
        /// <summary>
        /// 场景切换到登出界面重置
        /// </summary>
        [System.Diagnostics.Conditional("PANDORA_ENABLE")]
        public static void Logout()
        {
        }
    }
}
