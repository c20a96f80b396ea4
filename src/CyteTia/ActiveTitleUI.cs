/*
 * Shows one title's name and sends requests to activate that title. SetData stores the title ID
 * and puts the title's name in 【】 brackets, reading the ClientTitleConf row and its string table
 * from the data center. The three click handlers each send an activation request of a different
 * kind for the stored ID through the title manager, and set the shared TitleViewUI.EffectPos to a
 * matching value. The title manager is fetched in Awake, so if it was unavailable, SetData and
 * every click handler do nothing.
 */
using UnityEngine;
using net;
using CyteTia.Framework;
using pelnelix;
using UnityEngine.UI;

namespace CyteTia
{
    /// <summary>
    /// 称号左侧菜单
    /// </summary>	
    public class ActiveTitleUI : MonoBehaviour
    {
        public int m_titleID;

        public Text m_activeText;

        private ITitleManager m_titleMgr;

        void Awake()
        {
            m_titleMgr = GameKernel.Get(EServiceType.TitleManager) as ITitleManager;
        }

        void OnDestroy()
        {
            m_activeText = null;
            m_titleMgr = null;
        }

        public void SetData(int titleID)
        {
            // Returning here leaves m_titleID at its previous value, so the click handlers act on
            // the old ID.
            if (m_titleMgr == null || m_activeText == null)
            {
                return;
            }

            m_titleID = titleID;

            IDataCenter dataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
            if (dataCenter != null)
            {
                // The row is looked up by title ID with a second key of 0; TitleName is a string
                // ID that the string table below turns into display text.
                ClientTitleConf conf = dataCenter.GetTableData<ClientTitleConf>((uint)m_titleID, (uint)0) as ClientTitleConf;
                BinStringTable table = dataCenter.GetBinStringTable<ClientTitleConf>();
                if (conf != null && table != null)
                {
                    m_activeText.text = "【" + table.GetStringByID(conf.TitleName) + "】";
                }
            }
        }


        public void OnClickActiveBoth()
        {
            if (m_titleMgr != null)
            {
                m_titleMgr.ReqActiveTitle(m_titleID, EnmActivateTitleType.ENM_ACTIVATE_TITLE_BOTH);

                // EffectPos follows the activation kind: both gives 2, attribute gives 0, view
                // gives 1.
                TitleViewUI.EffectPos = 2;
            }
        }

        public void OnClickActiveAttr()
        {
            if (m_titleMgr != null)
            {
                m_titleMgr.ReqActiveTitle(m_titleID, EnmActivateTitleType.ENM_ACTIVATE_TITLE_ATTR);

                TitleViewUI.EffectPos = 0;
            }
        }

        public void OnClickActiveView()
        {
            if (m_titleMgr != null)
            {
                m_titleMgr.ReqActiveTitle(m_titleID, EnmActivateTitleType.ENM_ACTIVATE_TITLE_VIEW);

                TitleViewUI.EffectPos = 1;
            }
        }

        public void OnClose()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;

            if (uiSys != null)
            {
                // Closing destroys the whole activate-title UI by its UI ID, not just this
                // component.
                uiSys.DestroyUI(UIID.UIID_ActivateTitleUI);
            }
        }
    }
}
