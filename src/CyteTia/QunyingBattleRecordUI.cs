/*
 * Hosts the Qunying battle record window with its tabs, ranking button, help and close actions.
 * Awake requests the war-fire ranking from index 0, the worship info, the self score and the award
 * status up front; the ranking tab reads the same data through RankingSystem and QunyingSys. While
 * the window is enabled, the ranking button is greyed whenever the cached list has no records, and
 * this is rechecked on every ranking response.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingBattleRecordUI : MonoBehaviour
    {
        public GameObject[] m_Taps;

        public Image[] m_ButtonIcons;

        public  Sprite[] m_ButonPicArr;

        public Button m_rankButton;

        private RankingSystem m_RankingSystem = null;

        private QunyingSys m_QunyingSys = null;

        void OnDestroy()
        {
            for(int i = 0; i < m_Taps.Length; ++i)
                m_Taps[i] = null;
             
            for (int i = 0; i < m_ButtonIcons.Length; ++i)
                m_ButtonIcons[i] = null;
             
            for (int i = 0; i < m_ButonPicArr.Length; ++i)
                m_ButonPicArr[i] = null;
             
            m_rankButton = null;
            m_RankingSystem = null;
            m_QunyingSys = null;
        }

        void Awake()
        {
            m_RankingSystem = GameKernel.Get<IRankingSystem>(EServiceType.RankingSystem) as RankingSystem;
            m_RankingSystem.RequestGetRankData((uint)eBattleType.Qunying, (byte)RankType.WarFire, 0, (ushort)(eQunyingRankingRecordMax.Max));

            m_QunyingSys = GameKernel.Get<IQunyingSys>(EServiceType.QunyingSys) as QunyingSys;
            
            // 产生排行榜的入口
            m_QunyingSys.ReqQunyingCanBaiInfo();
            m_QunyingSys.ReqQunyingSelfScoreInfo();// 产生排行榜界面自己那一项入口
            m_QunyingSys.ReqQunyingAwardStatus();// 产生排行榜界面自己那一项的代领取宝箱入口

        }

        void OnEnable()
        {
            m_RankingSystem.OnResRankData.RegisterHandler(OnResRankData);
            RankingListData rankData = m_RankingSystem.GetRankingListData((uint)eBattleType.Qunying, (byte)RankType.WarFire);
            // If no list is cached yet, the button is left as it is until OnResRankData arrives.
            if (m_rankButton && rankData != null)
            {
                UI_Utl.SetButtonGrey(m_rankButton.gameObject, rankData.m_uRankingRecordNumber == 0);
            }
        }

        void OnDisable()
        {
            m_RankingSystem.OnResRankData.UnregisterHandler(OnResRankData);
        }

       private void OnResRankData(net.CSResGetRankData rankListData)
       {
           RankingListData rankData = m_RankingSystem.GetRankingListData((uint)eBattleType.Qunying, (byte)RankType.WarFire);
           if (m_rankButton && rankData != null)
           {
               UI_Utl.SetButtonGrey(m_rankButton.gameObject, rankData.m_uRankingRecordNumber == 0);
           }
       }

        public void OnClickScopeButton(int nTapIndex)
        {
            // Sprite 0 marks the selected tab and sprite 1 the others, so both must exist.
            if(m_ButonPicArr.Length < 2)
            {
                return;
            }

            // Only slots present in both arrays are handled, and null slots are skipped. An index
            // outside that range deactivates every tab.
            for (int i = 0; i < m_Taps.Length && i < m_ButtonIcons.Length; ++i)
            {
                if (m_Taps[i] && m_ButtonIcons[i])
                {
                    if (i == nTapIndex)
                    {
                        m_Taps[i].SetActive(true);
                        m_ButtonIcons[i].sprite = m_ButonPicArr[0];
                    }
                    else
                    {
                        m_Taps[i].SetActive(false);
                        m_ButtonIcons[i].sprite = m_ButonPicArr[1];
                    }
                }
            }

             
        }

        public void OnCloseBtnClick()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // Closes the window through the UI system by its id; nothing happens if the UI
                // service is unavailable.
                uiSys.DestroyUI(UIID.UIID_QunyingBattleRecordUI);
            }
        }

        public void OnClickHelpBtn()
        {
            Singleton<HelpSys>.Instance.ActiveHelpPage((uint)HelpPageType.CountryWarFire);
        }
    }
}
