/*
 * Panel for writing a team recruitment declaration and choosing its target activity. Start fills
 * the combo box with the name of each entry in the team system's teamConfList, in list order, so
 * combo index i stands for list entry i. On the recruit click, the declaration is measured in
 * width units and rejected with a message box if it is too long. Otherwise the selected entry's
 * ActID and the text are sent as a release-recruit request, the recruit list is requested again,
 * and the panel closes. OpenUI loads the panel and shows a chosen combo item.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using System.Text;

using bralevan;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 招募宣言界面
    /// </summary>
    class TeamRecruitUI : MonoBehaviour
    {
        private int iActID = -1;

        /// <summary>
        /// Counted in width units, not characters: 30 ASCII characters fit, but only 15 CJK
        /// characters.
        /// </summary>
        private const int MAX_DECLARATION_LENGTH = 30;

        [SerializeField]
        private InputField DeclarationInputField;

        /// <summary>
        /// 目标选择combobox
        /// </summary>
        [SerializeField]
        private ComboBox m_MelbeRex;

        /// <summary>
        /// 目标选择combobox
        /// </summary>
        public ComboBox targetComboBox
        {
            get
            {
                return this.m_MelbeRex;
            }
        }

        void Start()
        {
            ITeamSys kTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (kTeamSys != null)
            {
                List<CTeamRecuritConfInfo> recuritConfInfoList = kTeamSys.teamConfList;
                if (recuritConfInfoList != null)
                {
                    // Array order must match teamConfList, because OnRecruitBtnClicked uses the
                    // combo's selected index directly as a list index.
                    string[] strArray = new string[recuritConfInfoList.Count];
                    for (int i = 0; i < recuritConfInfoList.Count; ++i)
                    {
                        strArray[i] = kTeamSys.GetCompressedBinString(recuritConfInfoList[i].ActName);
                    }

                    if (this.m_MelbeRex != null)
                    {
                        m_MelbeRex.InitComboBoxList(strArray);
                    }
                }
            }


        }

        void OnDestroy()
        {
            DeclarationInputField = null;
            this.m_MelbeRex = null;
        }

        /// <summary>
        /// 点击招募按钮
        /// </summary>
        public void OnRecruitBtnClicked()
        {
            string tempDeclaration = string.Empty;
            if (DeclarationInputField != null)
            {
                tempDeclaration = DeclarationInputField.text;
            }

            // 将字符串转成unicode 16编码格式，用于计算一个中文占两位字符
            int tempDeclarationLength = 0;
            byte[] tempUtf8Str = Encoding.UTF8.GetBytes(tempDeclaration);
            // Encoding.Unicode is little-endian UTF-16, so the second byte of each two-byte code
            // unit is its high byte. Code units below 256 count 1; all others count 2.
            byte[] tempUniStr = Encoding.Convert(Encoding.UTF8, Encoding.Unicode, tempUtf8Str);
            // Example: "Hi你" gives bytes 48 00 69 00 60 4F, so the length is 1 + 1 + 2 = 4. A
            // surrogate pair counts 4.
            for (int i = 0; i < tempUniStr.Length - 1; i += 2)
            {
                if (tempUniStr[i + 1] == 0)
                {
                    tempDeclarationLength += 1;
                }
                else
                {
                    tempDeclarationLength += 2;
                }
            }


            if (tempDeclarationLength > MAX_DECLARATION_LENGTH)
            {
                // declaration is too long  
                IUISys kUiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                kUiSys.NotifyMessage(ENMMessageBoxType.OK, "招募宣言過長！請重新輸入");
                // Returning here keeps the panel open so the player can edit the text.
                return;
            }

            ITeamSys kTeamSys = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
            if (kTeamSys != null)
            {
                // If the combo box is missing, activity 0 is sent.
                int recuritConfIdx = 0;         // default value is 0
                if (this.m_MelbeRex != null)
                {
                    List<CTeamRecuritConfInfo> lstRecuritConf = kTeamSys.teamConfList;
                    // The value sent is the entry's ActID, not the combo index.
                    recuritConfIdx = lstRecuritConf[m_MelbeRex.curSelectIndex].ActID;
                }
                TeamMsgSender.RequestTeamReleaseRecruit(recuritConfIdx, tempDeclaration);
                // 重获取列表信息
                TeamMsgSender.RequestTeamGetRecruitList();
            }

            // Reached whenever the length check passes, even if the team system is unavailable.
            OnClosePanel();
        }

        /// <summary>
        /// 关闭自己
        /// </summary>
        public void OnClosePanel()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_TeamRecruitUI);
            }
        }

        public static void OpenUI(int index = 0)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // The callback gets the loaded panel object; a null object means loading failed.
                uiSys.ReqLoadUI(UIID.UIID_TeamRecruitUI, (object para, GameObject go) =>
                {
                    if (go == null)
                    {
                        Debug.Error("Failed to Load UI TeamRecruitUI");
                        return;
                    }

                    TeamRecruitUI teamRecruitUi = go.GetComponent<TeamRecruitUI>();
                    if (teamRecruitUi != null && teamRecruitUi.targetComboBox != null)
                    {
                        // index selects which combo item is shown; it defaults to 0.
                        teamRecruitUi.targetComboBox.OnShowItem(index);
                    }
                }
                );
            }
        }
    }
}
