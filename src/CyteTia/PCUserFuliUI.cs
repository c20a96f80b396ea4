/*
 * Panel for the bound desktop-account benefits, driven by PCUserFuliSystem. It redraws through
 * OnUpdateUI whenever the system raises m_evtUpdateFuliInfo, and 0.3 seconds after each enable.
 * Unbound users see a description text; bound users see the bind reward, the bound account number
 * and the list of other rewards. The bind reward is act number 1: it is handled apart from the
 * list and claimed through OnGetBindMoney. OnClickBindPcAccount opens the binding web page with
 * the player's identifiers.
 */
using UnityEngine;
using CyteTia.Framework;
using UnityEngine.UI;
using net;
using System.Collections.Generic;
using System.Text;

namespace CyteTia
{
    public class PCUserFuliUI : MonoBehaviour
    {
        /// <summary>
        /// Act number 1 is kept out of the scroll list and shown by the dedicated bind-reward
        /// button instead.
        /// </summary>
        private const int BINDMONEY_ACTNO = 1;//绑定帐号的ID
        
        public GameObject m_NoBind;//未绑定
        public GameObject m_HasBind;//已绑定

        public Text m_NoBindDescText;//描述文字

        public Text m_BindAwardMoney;//可领取的绑定奖励文件
        public Text m_BindQQ;//绑定的帐号呢
        public Text m_GetBtnText;//金币领取按钮的文字

        public Button m_GetBtn;//领取金币按钮

        public DynamicScrollContent m_ScrollAward; //奖励列表滑动框

        void Start()
        {
            if (PCUserFuliSystem.Instance != null)
            {
                // Subscribed in Start and removed in OnDestroy, so the system does not call a
                // destroyed panel.
                PCUserFuliSystem.Instance.m_evtUpdateFuliInfo += OnUpdateUI;   
            }
        }

        void OnDestroy()
        {
            if (PCUserFuliSystem.Instance != null)
            {
                PCUserFuliSystem.Instance.m_evtUpdateFuliInfo -= OnUpdateUI;
            }
            m_NoBind = null;
            m_HasBind = null;

            m_NoBindDescText = null;
            m_BindAwardMoney = null;
            m_BindQQ = null;
            m_GetBtnText = null;
            m_GetBtn = null;
            m_ScrollAward = null;
        }

        void OnEnable()
        {
            // Invoke finds OnUpdateUI by its name string after 0.3 seconds, so renaming the method
            // breaks this redraw without a compile error.
            Invoke("OnUpdateUI", 0.30f);
        }

        void OnUpdateUI()
        {
            if (PCUserFuliSystem.Instance == null)
                return;
            if (PCUserFuliSystem.Instance.PcUserIsBind())
            {
                m_HasBind.SetActive(true);
                m_NoBind.SetActive(false);
                UpdateBindMoneyItem();//更新绑定的物品
                UpdateAwardList();
            }
            else
            {
                m_HasBind.SetActive(false);
                m_NoBind.SetActive(true);
                if (m_NoBindDescText != null)
                {
                    IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (gameTextManager != null)
                    {
                        string str = gameTextManager.GetGameText(ENMGameTextID.TEXTID_PC_USER_FULI_DESC);
                        m_NoBindDescText.text = str;
                    }
                }
            }
            
        }

        //更新奖励列表
        void UpdateAwardList()
        {
            // The list is skipped until the system has stored a full-state reply.
            if (m_ScrollAward == null || PCUserFuliSystem.Instance.m_AllStateInfo == null)
            {
                return;
            }

            List<XGameBenefitStat> listStateCanGet = new List<XGameBenefitStat>();
            List<XGameBenefitStat> listStateCannotGet = new List<XGameBenefitStat>();
            for (int i = 0; i < PCUserFuliSystem.Instance.m_AllStateInfo.bActNum; i++)
            {
                XGameBenefitStat item = PCUserFuliSystem.Instance.m_AllStateInfo.astBenefitStat[i];
                if (item == null)
                    continue;
                if (item.bActNo == BINDMONEY_ACTNO)//绑定服务器领取的单独处理
                    continue;
                // bGetStat 1 or 7 counts as not claimable and goes to the tail list; every other
                // value, including 0, counts as claimable.
                if (item.bGetStat == 1 || item.bGetStat == 7)
                {
                    listStateCannotGet.Add(item);
                }
                else
                {
                    listStateCanGet.Add(item);
                }              
            }

            // listState is the same list object, so sorting it sorts listStateCanGet in place.
            List<XGameBenefitStat> listState = listStateCanGet;
            listState.Sort((left, right) =>
            {
                int state1 = left.bGetStat;
                int state2 = right.bGetStat;
                //处理之前asc2个优先领取的放到顶上
                if(state1 != state2)
                {
                    // Entries are ordered by bGetStat ascending, then by bActNo ascending. For
                    // example, (act 3, state 0), (act 2, state 2), (act 4, state 0) become act 3,
                    // act 4, act 2.
                    return state1 > state2 ? 1 : -1;
                }                
                if(left.bActNo == right.bActNo)
                {
                    return 0;
                }
                return left.bActNo > right.bActNo ? 1 : -1;
            });

            // The sorted claimable entries come first; the not-claimable entries are appended
            // after them in server order, unsorted.
            m_ScrollAward.Clear();
            m_ScrollAward.ResetData(listStateCanGet);
            m_ScrollAward.AppendData(listStateCannotGet);
        }

        //更新绑定按钮
        void UpdateBindMoneyItem()
        {
            if (PCUserFuliSystem.Instance.m_AllStateInfo == null)
                return;

            if (m_BindAwardMoney != null)
            {
                m_BindAwardMoney.text = PCUserFuliSystem.Instance.m_AllStateInfo.llReturnBindGold.ToString();
            }
            if (m_BindQQ != null)
            {
                m_BindQQ.text = PCUserFuliSystem.Instance.m_AllStateInfo.ullBindQQ.ToString();
            }

            //已领取
            if (IsGetBindMoney())
            {
                if (m_GetBtnText != null)
                {
                    m_GetBtnText.text = "已領取";
                }
                UI_Utl.SetButtonGrey(m_GetBtn.gameObject, true);
            }
        }

        private bool IsGetBindMoney()
        {
            if (PCUserFuliSystem.Instance.m_AllStateInfo == null)
                return false;

            // The bind reward counts as claimed when act 1 has bGetStat 1 or 7, the same rule
            // UpdateAwardList uses.
            for (int i = 0; i < PCUserFuliSystem.Instance.m_AllStateInfo.bActNum; i++)
            {
                XGameBenefitStat item = PCUserFuliSystem.Instance.m_AllStateInfo.astBenefitStat[i];
                if(item.bActNo == BINDMONEY_ACTNO)
                {
                    if(item.bGetStat == 1 || item.bGetStat == 7)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //绑定帐号点击
        public void OnClickBindPcAccount()
        {
            //弹出网页
            StringBuilder urlBuilder = new StringBuilder();
            urlBuilder.Append("https://fuli.example/bind/index.html");
            urlBuilder.Append("?openid=");
            urlBuilder.Append(ApolloManager.TDIR_OPEN_ID);
            urlBuilder.Append("&areaid=");
            urlBuilder.Append(((int)EnterGameData.m_ePlatForm).ToString());
            urlBuilder.Append("&platid=");
            urlBuilder.Append("1");
            urlBuilder.Append("&partition=");
            urlBuilder.Append(EnterGameData.m_ZoneId.ToString());
            SysUtl.OpenUrl(urlBuilder.ToString(), false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }

        //寄送绑定奖励
        public void OnGetBindMoney()
        {
            if (PCUserFuliSystem.Instance != null)
            {
                // An already claimed reward only shows a popup text and sends no request.
                if (IsGetBindMoney())
                {
                    IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    if (gameTextManager != null)
                    {
                        gameTextManager.ShowGameText("已領取", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);                        
                    }
                    return;
                }
                PCUserFuliSystem.Instance.ReqGetFuliAward(BINDMONEY_ACTNO);
            }
        }
    }
}
