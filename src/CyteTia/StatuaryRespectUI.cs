/*
 * Fills the statuary respect dialog with the title and holder name of the ZhongLiKing statuary.
 * The respect button sends the respect request, then closes the dialog through the UI system. The
 * text is built once in Start. Callers can rebuild it by finding this component with
 * GetStatuaryRespectUI and calling UpdateStatuaryRespectUI.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using bralevan;
using net;
using DG.Tweening;
using UnityEngine.UI;

namespace CyteTia
{
    public class StatuaryRespectUI : MonoBehaviour
    {
        public Text respectDesc = null;
        void OnDestroy()
        {
            respectDesc = null;
        }

        /// <summary>
        /// Does nothing if the text field is unassigned or the statuary system is unavailable.
        /// </summary>
        public void UpdateStatuaryRespectUI()
        {
            if(null == respectDesc)
            {
                return;
            }

            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys == null)
            {
                return;
            }
          
            bool bIsEmperor = false;
            string strCountryName = string.Empty;
            string fCreateStr = string.Empty;
            string sTitle = string.Empty;
            statuarySys.GetSelectedStatuaryInfo(enmStatuaryType.ZhongLiKing, ref fCreateStr, ref strCountryName, ref bIsEmperor);

            if (bIsEmperor)
            {
                sTitle = "皇帝";
            }
            else
            {
                sTitle = string.Format("{0}國王", fCreateStr);
            }

            // With a text manager, the title goes into custom slot 1 and the name into slot 2, and
            // both must be set before the TEXTID_STATUARY_RESPECT_TIPS template is read. Without
            // one, an inline string with the name highlighted is used. Only that inline path puts
            // fCreateStr before 國王.
            IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager); ;
            if(null == gameTextMgr)
            {
                respectDesc.text = string.Format("參拜{0}<color=#ffdb33> {1} </color>,可以獲得經驗獎勵",sTitle,strCountryName);
            }
            else
            {
                if (bIsEmperor)
                {
                    gameTextMgr.SetCustomStringData(1, "皇帝");
                }
                else
                {
                    gameTextMgr.SetCustomStringData(1, "國王");
                }
                gameTextMgr.SetCustomStringData(2, strCountryName);

                respectDesc.text = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_STATUARY_RESPECT_TIPS);
            }
        }

        // 獲取該界面的腳本
        public static StatuaryRespectUI GetStatuaryRespectUI()
        {
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            GameObject goRes = uisys.GetUI(UIID.UIID_STatuaryRespectUI);
            if (goRes != null)
            {
                return goRes.GetComponent<StatuaryRespectUI>();
            }
            return null;

        }


        //點擊參拜
        public void OnClickRespectBtn()
        {
            // The dialog closes even when the statuary system is missing and no request was sent.
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys != null)
            {
                statuarySys.ReqRespectStatuary();
            }
           
            OnClickCloseBtn();
        }

        // 關閉界面
        public void OnClickCloseBtn()
        {
            IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);

            if (uisys != null)
            {
                uisys.DestroyUI(UIID.UIID_STatuaryRespectUI);
            }
        }

        void Start()
        {
            UpdateStatuaryRespectUI();
        }

    }
}
