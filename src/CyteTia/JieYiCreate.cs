/*
 * Edits the name and per-member titles for a new sworn-brotherhood group, or for members being
 * added to the hero's existing group, and sends the request to the game server. Start binds the
 * character filter to the input fields, lists the current team into m_MemList and the slots, and
 * shows the cost and a header tip. Each of these branches on JieYiSystem.hasJieYi. OnClickOK
 * validates the texts, then either checks money and asks for confirmation before sending the
 * commit request, or sends the add-member request directly. Closing saves the typed titles and
 * name back to JieYiSystem, so reopening restores them.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class JieYiCreate : MonoBehaviour
    {

        public InputField m_JieYiTitle;
        public GameObject[] m_memObj;
        public Text[] m_memName;
        public InputField[] m_memNewTitle;
        /// <summary>
        /// Per-field budget used by ValidateInput: characters in the first count from
        /// CalculateUTF8ChineseCharNum weigh 2, and the rest weigh 1.
        /// </summary>
        public int m_InputBytes = 8;
        public GameObject m_MoneyArea;
        public Image m_imgMoneyType;
        public Text m_textMoneyNum;
        public Text m_TopTipsText;

        /// <summary>
        /// Built from the team in ShowTeamMemInfoToUi. Index i lines up with slot i in m_memObj,
        /// m_memName and m_memNewTitle, and the send methods and SaveBuffName rely on that pairing.
        /// </summary>
        List<JieYiBufferInfo> m_MemList = new List<JieYiBufferInfo>();
        private int m_iMoneyCount;
        /// <summary>
        /// Silver and a count of zero remain when JieYiSystem has no cost info, and these are what
        /// OnClickOK passes to the money check.
        /// </summary>
        EnmMoneyType m_eMoneyType = net.EnmMoneyType.ENM_MONEY_TYPE_SILVER;

        // Use this for initialization
        void Start()
        {
            // Binding runs first because BindInputValidate also fills the group title field.
            BindInputValidate(true);
            ShowTeamMemInfoToUi();
            ShowCostMoneyInfo();
            ShowTipsTextToUI();
        }

        void OnDestroy()
        {
            BindInputValidate(false);
            m_JieYiTitle = null;
            for (int i = 0; i < m_memObj.Length;++i )
            {
                m_memObj[i] = null;
            }
            for (int i = 0; i < m_memName.Length; ++i)
            {
                m_memName[i] = null;
            }
            for (int i = 0; i < m_memNewTitle.Length; ++i)
            {
                m_memNewTitle[i] = null;
            }

            m_MoneyArea = null;
            m_imgMoneyType = null;
            m_textMoneyNum = null;
            m_TopTipsText = null;
        }

        void ShowTipsTextToUI()
        {
            if (m_TopTipsText == null)
            {
                return;
            }

            IGameTextManager textManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textManager == null)
            {
                return;
            }

            string tips = string.Empty;
            if (Singleton<JieYiSystem>.Instance.hasJieYi())
            {
                textManager.GetGameText(ENMGameTextID.THE_GAME_800070, out tips);
            }
            else
            {
                textManager.GetGameText(ENMGameTextID.THE_GAME_800037, out tips);
            }

            m_TopTipsText.text = tips;
        }

        void ShowCostMoneyInfo()
        {
            if (Singleton<JieYiSystem>.Instance == null)
            {
                return;
            }

            // When the hero already has a group, the cost area is hidden and the money fields keep
            // their defaults.
            if (Singleton<JieYiSystem>.Instance.hasJieYi())
            {
                m_MoneyArea.SetActive(false);
            }
            else
            {
                m_MoneyArea.SetActive(true);
                CSResCheckCommitJieYi rspJieyiMoney = Singleton<JieYiSystem>.Instance.GetJieYiCreateMoneyInfo();
                if (rspJieyiMoney != null)
                {
                    m_eMoneyType = (EnmMoneyType)rspJieyiMoney.iMoneyType;
                    m_iMoneyCount = rspJieyiMoney.iMoneyCnt;
                    string priceText = TextUtility.GetPriceNumStr(m_eMoneyType, m_iMoneyCount);
                    if (m_imgMoneyType != null)
                    {
                        m_imgMoneyType.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon(m_eMoneyType);
                    }

                    if (m_textMoneyNum != null)
                    {
                        m_textMoneyNum.text = priceText;
                    }
                }
            }
            
        }

        void BindInputValidate(bool isBind)
        {
            if (m_JieYiTitle != null)
            {
                // With an existing group, the title field shows the group's name and is disabled.
                // Otherwise it restores the draft name that SaveBuffName stored in JieYiName.
                if (Singleton<JieYiSystem>.Instance.hasJieYi())
                {
                    m_JieYiTitle.text = Singleton<JieYiSystem>.Instance.GetJieyiName();
                    m_JieYiTitle.enabled = false;
                }
                else
                {
                    m_JieYiTitle.text = Singleton<JieYiSystem>.Instance.JieYiName;
                    m_JieYiTitle.enabled = true;
                }

                if (isBind)
                {
                    // Removing before adding keeps the handler from being attached twice if
                    // binding runs more than once. The unbind call from OnDestroy also rewrites
                    // the title text and its enabled state.
                    m_JieYiTitle.onValidateInput -= ValidateInput;
                    m_JieYiTitle.onValidateInput += ValidateInput;
                }
                else
                {
                    m_JieYiTitle.onValidateInput -= ValidateInput;
                }
            }

            for (int i = 0; i < m_memNewTitle.Length; ++i)
            {
                if (m_memNewTitle[i] == null)
                {
                    continue;
                }
                if (isBind)
                {
                    m_memNewTitle[i].onValidateInput -= ValidateInput;
                    m_memNewTitle[i].onValidateInput += ValidateInput;
                }
                else
                {
                    m_memNewTitle[i].onValidateInput -= ValidateInput;
                }
            }
        }

        void ShowTeamMemInfoToUi()
        {
            TeamSys teamsys = Singleton<TeamSys>.Instance;
            if (teamsys == null)
            {
                return;
            }

            List<TeamMemberInfo> teamMemList = teamsys.GetMyTeam();
            m_MemList.Clear();
            if (teamMemList == null)
            {
                return;
            }
            
            for (int i = 0; i < teamMemList.Count; ++i)
            {
                // When adding to an existing group, the hero is already a member and is skipped,
                // so a team of three that includes the hero builds two rows.
                if (Singleton<JieYiSystem>.Instance.hasJieYi() &&
                    teamMemList[i].ullRoleID ==ActorUtility.GetHeroRoleID())
                {
                    
                    continue;
                }

                JieYiBufferInfo bufInfo = new JieYiBufferInfo();
                bufInfo.memUid = teamMemList[i].ullRoleID;
                bufInfo.buffName = StringUtility.UTF8BytesToString(ref teamMemList[i].szName);
                m_MemList.Add(bufInfo);
            }

            int iMemCount = m_MemList.Count;
            // Rows are capped at the slot count: with three entries and five slots, slots 0 to 2
            // are shown and the loop below hides 3 and 4.
            if (iMemCount > m_memObj.Length)
            {
                iMemCount = m_memObj.Length;
            }
            for (int i = 0; i < iMemCount; ++i)
            {
                if (m_memObj[i] != null)
                {
                    m_memObj[i].SetActive(true);
                }
                JieYiBufferInfo jyInfo = m_MemList[i];
                string nickName = jyInfo.buffName;
                if (m_memName[i] != null)
                {
                    m_memName[i].text = nickName;
                }

                if (m_memNewTitle[i] != null)
                {
                    // Prefills each title with the one JieYiSystem holds for this role ID, such as
                    // one saved earlier by SaveBuffName.
                    m_memNewTitle[i].text = Singleton<JieYiSystem>.Instance.GetJieYiMemBuffNickName(m_MemList[i].memUid);
                }
            }

            for (int i = iMemCount; i < m_memObj.Length; ++i)
            {
                if (m_memObj[i] != null)
                {
                    m_memObj[i].SetActive(false);
                }
            }
        }

        /// <summary>
        /// Hooked to onValidateInput; returning '\0' makes the InputField drop the typed character,
        /// and spaces are always refused. The character is appended to measure the would-be text.
        /// With a budget of 8, three weight-2 characters plus two others total 8 and pass, while
        /// one more other character makes 9 and is refused.
        /// </summary>
        public char ValidateInput(string text, int charIndex, char addedChar)
        {
            if (addedChar == ' ')
            {
                return '\0';
            }


            int iCharsNum = 0;
            int iOtherCharNum = 0;
            string strNewText = text + addedChar;
            StringUtility.CalculateUTF8ChineseCharNum(strNewText, out iCharsNum, out iOtherCharNum);

            if (iCharsNum * 2 + iOtherCharNum > m_InputBytes)
            {
                addedChar = '\0';
            }

            return addedChar;
        }

        /// <summary>
        /// Stops at the first problem, shows the empty-text message (800015) or the duplicate
        /// message (800016), and returns false. It checks only the first min(m_MemList.Count,
        /// m_memNewTitle.Length) title fields.
        /// </summary>
        bool NameIsValidate()
        {
            IGameTextManager textMan = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (textMan == null)
            {
                return false;
            }

            if (m_JieYiTitle != null && m_JieYiTitle.text == string.Empty)
            {
                textMan.ShowGameText(ENMGameTextID.THE_GAME_800015);
                return false;
            }

            int memCount = m_MemList.Count;
            if (memCount > m_memNewTitle.Length)
            {
                memCount = m_memNewTitle.Length;
            }

            // Each title is checked for being empty, and duplicate titles are caught in pairs.
            for (int i = 0; i < memCount; ++i)
            {
                if (m_memNewTitle[i] != null && m_memNewTitle[i].text == string.Empty)
                {
                    textMan.ShowGameText(ENMGameTextID.THE_GAME_800015);
                    return false;
                }
                // For titles "A", "B", "A", the pair i = 0, j = 2 matches and shows the duplicate
                // message. The comparison is exact and case-sensitive, and pairs with a null field
                // are skipped.
                for (int j = i + 1; j < memCount; ++j)
                {
                    if (m_memNewTitle[i] == null || m_memNewTitle[j] == null)
                    {
                        continue;
                    }
                    if (m_memNewTitle[j].text == string.Empty)
                    {
                        textMan.ShowGameText(ENMGameTextID.THE_GAME_800015);
                        return false;
                    }
                    else if (m_memNewTitle[i].text == m_memNewTitle[j].text)
                    {
                        textMan.ShowGameText(ENMGameTextID.THE_GAME_800016);
                        return false;
                    }
                }
            }

            return true;
        }

        public void OnClickOK()
        {
            if (!NameIsValidate())
            {
                return;
            }
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys == null)
            {
                return;
            }

            // Creating a group goes through the money check and an OK/Cancel box whose OK runs
            // OnConfirmOk. Adding members to an existing group sends the request without either.
            if (!Singleton<JieYiSystem>.Instance.hasJieYi())
            {
                // The callback opens the confirmation box; the cost type and count come from
                // ShowCostMoneyInfo.
                Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount, () =>
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.THE_GAME_800019, true,
                        OnConfirmOk, cancelCall: null, okCallParam: null, cancelCallParam: null, showCheckToggle:false, autoCloseMessageBox: true);
                   
                });
               
            }
            else
            {
                OnConfirmAddMember();
            }     
        }

        /// <summary>
        /// Stores the current titles keyed by role ID, plus the draft group name when no group
        /// exists yet. BindInputValidate and ShowTeamMemInfoToUi use these to refill the fields the
        /// next time the panel opens. Only OnClickClose calls this.
        /// </summary>
        void SaveBuffName()
        {
            List<JieYiBufferInfo> bufInfoList = new List<JieYiBufferInfo>();
            for (int i=0;i<m_MemList.Count;++i)
            {
                JieYiBufferInfo bufInfo = new JieYiBufferInfo();
                bufInfo.memUid = m_MemList[i].memUid;
                bufInfo.buffName = m_memNewTitle[i].text;
                bufInfoList.Add(bufInfo);
            }

            Singleton<JieYiSystem>.Instance.SetJieYiMemBufferInfo(bufInfoList);
            if (!Singleton<JieYiSystem>.Instance.hasJieYi())
            {
                Singleton<JieYiSystem>.Instance.JieYiName = m_JieYiTitle.text;
            }
        }

        void OnConfirmAddMember()
        {

            int iMemCount = m_MemList.Count;
            if (iMemCount > m_memObj.Length)
            {
                iMemCount = m_memObj.Length;
            }
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)EnmCmdID.CS_REQ_ADD_JIEYI_MEMBER, 0);
            CSReqAddJieYiMember addData = msg.stBody.stCSReqAddJieYiMember;
            // The member count is capped at the slot count to match the rows shown. Each title is
            // written as UTF-8 bytes into the fixed message buffer beside its role ID.
            addData.wMemberNum = (UInt16)iMemCount;
            for (int i=0;i< iMemCount;++i)
            {
                StringUtility.StringToUTF8Bytes(m_memNewTitle[i].text, ref addData.astMemberList[i].szNickName);
                addData.astMemberList[i].ullRoleID = m_MemList[i].memUid;
            }

            // The request is sent only if the network service resolves to NetworkSys; otherwise
            // nothing is sent and no message is shown.
            NetworkSys netWorkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (netWorkSys != null)
            {
                netWorkSys.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
            }
        }

        void OnConfirmOk(System.Object t)
        {

            int iMemCount = m_MemList.Count;
            if (iMemCount > m_memObj.Length)
            {
                iMemCount = m_memObj.Length;
            }
            // Builds the commit request carrying the group name and each member's title and role
            // ID, capped at the slot count like the add-member request.
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)SocialCmd_S.CS_CMD_SOCIAL_CS_REQ_JIEYI_COMMIT, 0);
            CSReqCommitJieYiTask commitData = msg.stBody.stCSReqCommitJieYiTask;
            StringUtility.StringToUTF8Bytes(m_JieYiTitle.text, ref commitData.szName);
            commitData.wMemberNum = (UInt16)iMemCount;
            for (int i = 0; i < iMemCount; ++i)
            {
                StringUtility.StringToUTF8Bytes(m_memNewTitle[i].text, ref commitData.astMemberList[i].szNickName);
                commitData.astMemberList[i].ullRoleID = m_MemList[i].memUid;
            }

            NetworkSys netWorkSys = GameKernel.Get<INetworkSys>(EServiceType.NetworkSys) as NetworkSys;
            if (netWorkSys != null)
            {
                netWorkSys.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
            }
        }

        public void OnClickClose()
        {
            // Titles and name are saved before the panel is destroyed, so closing keeps the
            // drafts; the OK path does not save them.
            SaveBuffName();
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_JieYiCreate, false);
            }
        }
    }
}
