/*
 * Panel that lets the player pick which colored token to use. Start registers for the token
 * manager's info notification, binds the five rows to fixed colors, then does a first refresh.
 * Every notification repeats the refresh. If all tokens are already used, the refresh shows a
 * message and has the UI system destroy the panel. Otherwise each row is marked dirty and redraws
 * itself in its own LateUpdate.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using System.Collections.Generic;

/// <summary>
/// 选择讨伐牌界面
/// </summary>
namespace CyteTia
{
    public class SelectTaoFaUI : MonoBehaviour
    {
        /// <summary>
        /// Rows bound by InitUI in fixed order: index 0 purple, then green, yellow and blue, with
        /// index 4 white.
        /// </summary>
        public SelectTaoFaItemUI[] arrTaoFaInfo;

        void Start()
        {
            // Registered before the first refresh and removed in OnDestroy, so notifications reach
            // the panel only while it lives.
            TaoFaLing.Instance.eventNotifyTaoFaInfo.RegisterHandler(_OnTaoFaUpdate);

            InitUI();
            UpdateUI();
        }

        void OnDestroy()
        {
            TaoFaLing.Instance.eventNotifyTaoFaInfo.UnregisterHandler(_OnTaoFaUpdate);

            if (arrTaoFaInfo != null)
            {
                for(int i=0; i<arrTaoFaInfo.Length; ++i)
                {
                    arrTaoFaInfo[i] = null;
                }
                arrTaoFaInfo = null;
            }
           
        }

        /// <summary>
        /// The notified list is not read; the rows re-query the owned counts themselves.
        /// </summary>
        void _OnTaoFaUpdate(List<net.CSTaoFaInfo> list)
        {
            UpdateUI();
        }


        #region public methods
        public void InitUI()
        {
            if(arrTaoFaInfo != null && arrTaoFaInfo.Length <= 5)
            {
                arrTaoFaInfo[0].InitUI(EnmColorQuality.ENM_COLOR_QUALITY_PURPLE);
                arrTaoFaInfo[1].InitUI(EnmColorQuality.ENM_COLOR_QUALITY_GREEN);
                arrTaoFaInfo[2].InitUI(EnmColorQuality.ENM_COLOR_QUALITY_YELLOW);
                arrTaoFaInfo[3].InitUI(EnmColorQuality.ENM_COLOR_QUALITY_BLUE);
                arrTaoFaInfo[4].InitUI(EnmColorQuality.ENM_COLOR_QUALITY_WHITE);
            }
        }

        public void UpdateUI()
        {
            // Checked on every refresh, including the one in Start, so the panel can close as soon
            // as it opens.
            if(TaoFaLing.Instance.useAllTaoFa)
            {
                IGameTextManager gameTextMgr = CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (gameTextMgr != null)
                {
                    gameTextMgr.ShowGameText(ENMGameTextID.ENM_TEXT_ID_AllTaoFaHasUsed);
                }
                OnClickClosePanel();
            }
            else
            {
                if (arrTaoFaInfo != null)
                {
                    for (int i = 0; i < arrTaoFaInfo.Length; ++i)
                    {
                        var item = arrTaoFaInfo[i];
                        if (item != null)
                        {
                            item.UpdateUI();
                        }
                    }
                }
            }
            
        }

        public void OnClickClosePanel()
        {
            IUISys iUISys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (iUISys != null)
            {
                // Closing goes through the UI system by UIID, which leads to OnDestroy and the
                // handler removal.
                iUISys.DestroyUI(UIID.UIID_SelectTaoFaUI);
            }
        }
        #endregion
    }
}
