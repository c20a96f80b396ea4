/*
 * Shows the family's TaiChange offices as one row per entry of the family system's office list,
 * and lets the family master appoint or dismiss holders. Start hides the template row, subscribes
 * to member and office-data events, and calls _refreshPanel. _refreshPanel decides whether the op
 * button shows and then rebuilds the rows. _updateSmallMemberList hides every existing row, then
 * _fillItemOfList reuses or clones one row per office and wires its buttons. _onClickFengGuan
 * flips m_bRenmingState, the shared flag that decides which rows show Feng (opens the appoint
 * panel) or Che (asks to confirm a dismissal).
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using net;
using CyteTia.LuaInterface;

namespace CyteTia {
    public class FamilyTaiChangePanel : MonoBehaviour {
        /// <summary>
        /// Row text colours: SelfTextColor when the office holder is the hero player,
        /// OtherTextColor otherwise, and XuweiColor for the name text of a vacant office.
        /// </summary>
        public Color SelfTextColor;
        public Color OtherTextColor;
        public Color XuweiColor;
        public Button m_btnOp;
        public Text m_textZhuangtaiFlag;
        /// <summary>
        /// Row template, kept inactive and cloned by _fillItemOfList whenever MemberScrollContent
        /// has fewer children than there are offices.
        /// </summary>
        [SerializeField]
        private GameObject OrigMemberItem;
        /// <summary>
        /// Parent of all rows; after a rebuild, child n shows office n of the list.
        /// </summary>
        [SerializeField]
        private GameObject MemberScrollContent;

        /// <summary>
        /// Appoint mode flag toggled by _onClickFengGuan; while it is true, vacant rows show Feng
        /// and occupied rows show Che.
        /// </summary>
        private bool m_bRenmingState;
        private IFamilySys m_kFamilySys;
        /// <summary>
        /// Holds the list last read from the family system; the click handlers index into it by row
        /// number.
        /// </summary>
        private List<FamilyTaiChangeOfficalData> m_TaiChangeOfficalMemberList = new List<FamilyTaiChangeOfficalData>();

        /// <summary>
        /// Hides the template so it never appears as an extra row; clones are activated one by one
        /// in _fillItemOfList.
        /// </summary>
        private void Start() {
            m_bRenmingState = false;
            if (OrigMemberItem != null) {
                OrigMemberItem.SetActive(false);
            }
            // With these handlers in place, the rows rebuild on office-data changes and on member
            // leave or update events, so the panel never needs to poll.
            m_kFamilySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (m_kFamilySys != null) {
                m_kFamilySys.onFamilyMemberUpdate += _OnFamilyMemberUpdate;
                m_kFamilySys.eventOnFamilyTaiChangDataChanged += _OnFamilyInfoUpdate;
            }
            _refreshPanel();
        }
        /// <summary>
        /// Looks the service up again if the field is still null, then removes both handlers;
        /// removing a handler that was never added leaves a C# event unchanged.
        /// </summary>
        private void OnDestroy() {
            if (m_kFamilySys == null) {
                m_kFamilySys = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            }
            if (m_kFamilySys != null) {
                m_kFamilySys.onFamilyMemberUpdate -= _OnFamilyMemberUpdate;
                m_kFamilySys.eventOnFamilyTaiChangDataChanged -= _OnFamilyInfoUpdate;
            }
            OrigMemberItem = null;
        }

        private void _OnFamilyInfoUpdate() {
            _updateSmallMemberList();
        }

        /// <summary>
        /// On a leave event, closes an open member head menu that shows the departing role, then
        /// rebuilds. Join events leave the rows as they are, and update events only rebuild.
        /// </summary>
        private void _OnFamilyMemberUpdate(net.ENMFamilyMemberUpdateOp operation, net.ClientFamilyMemberDetail member) {
            switch (operation) {
                case net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_LEAVE: {
                        HeadUIMenu uiHeadUI = HeadUIMenu.GetHeadUI();
                        if (uiHeadUI != null) {
                            if (
                                uiHeadUI.eType == EnumHeadUIInteractionType.FamilyMemberHeadUI &&
                                uiHeadUI.ullRoleID == member.ullRoleID) {
                                uiHeadUI.OnClose();
                            }
                        }
                        _updateSmallMemberList();
                    }
                    break;
                case net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_JOIN:
                    break;


                case net.ENMFamilyMemberUpdateOp.ENM_MEMBER_UPDATE_OP_UPDATE: {
                        _updateSmallMemberList();
                    }
                    break;
            }
        }

        /// <summary>
        /// Finds the panel through the main family UI's TaiChangeGO; returns null when that UI is
        /// not open or has no such object.
        /// </summary>
        public static FamilyTaiChangePanel GetFamilyTaiChangePanel() {
            FamilyMainUI uiFamilyMain = FamilyMainUI.GetFamilyMainUI();
            if (uiFamilyMain != null && uiFamilyMain.TaiChangeGO != null) {
                return uiFamilyMain.TaiChangeGO.GetComponent<FamilyTaiChangePanel>();
            }
            return null;
        }
        /// <summary>
        /// The op button that toggles appoint mode shows only when the hero player's ID equals the
        /// family master ID; with no hero player it is hidden.
        /// </summary>
        public void _refreshPanel() {
            FamilyData stData = m_kFamilySys.familyData;
            CyteTia.PlayerActor kPlayerActor = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            if (kPlayerActor != null && stData.ullMasterRoleID == kPlayerActor.Attribute.GetUlongAttribute(CyteTia.ENetPlayer.ean64PlayerID)) {
                m_btnOp.gameObject.SetActive(true);
            } else {
                m_btnOp.gameObject.SetActive(false);
            }
            _updateSmallMemberList();
        }

        /// <summary>
        /// Hides every existing row before filling, so rows past the current office count stay
        /// hidden. Example: 5 rows and 3 offices refill rows 0–2 and leave rows 3–4 hidden; 7
        /// offices would reuse all 5 rows and clone 2 more. A null service or list leaves the rows
        /// unchanged.
        /// </summary>
        public void _updateSmallMemberList() {
            if (m_kFamilySys == null) {
                m_kFamilySys = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            }
            if (m_kFamilySys != null) {
                m_TaiChangeOfficalMemberList = m_kFamilySys.listFamilyTaiChangeOfficalData;
                if (m_TaiChangeOfficalMemberList != null) {
                    if (MemberScrollContent != null) {
                        for (int n = 0; n < MemberScrollContent.transform.childCount; n++) {
                            MemberScrollContent.transform.GetChild(n).gameObject.SetActive(false);
                        }
                    }
                    for (int iIndex = 0; iIndex < m_TaiChangeOfficalMemberList.Count; ++iIndex) {
                        _fillItemOfList(m_TaiChangeOfficalMemberList[iIndex], iIndex);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the child at _index when there is one, else clones the template under
        /// MemberScrollContent; if either reference is missing, nothing is drawn.
        /// </summary>
        public void _fillItemOfList(FamilyTaiChangeOfficalData stItemData, int _index) {
            if (MemberScrollContent == null || OrigMemberItem == null) {
                return;
            }
            GameObject eleOfClone = null;
            if (_index < MemberScrollContent.transform.childCount) {
                eleOfClone = MemberScrollContent.transform.GetChild(_index).gameObject;
            }
            if (eleOfClone == null) {
                eleOfClone = UnityEngine.Object.Instantiate(OrigMemberItem) as GameObject;
                LuaHelper.SetParent(eleOfClone.transform, MemberScrollContent.transform);
            }
            // The row's name is its index, which the row and Feng click handlers parse back to
            // find their office.
            eleOfClone.name = _index.ToString();
            eleOfClone.SetActive(true);
            Button kButton = eleOfClone.GetComponent<Button>();
            if (kButton != null) {
                // Listeners are cleared first because rows are reused; without this, a reused row
                // would run one handler for every past rebuild.
                kButton.onClick.RemoveAllListeners();
                kButton.onClick.AddListener(() => {
                    _onClickItem(int.Parse(eleOfClone.name));
                });
            }

            Button kButtonFeng = null;
            Button kButtonChe = null;

            Transform tranf = eleOfClone.transform.FindChild("ButtonFeng");
            if (tranf != null) {
                kButtonFeng = tranf.gameObject.GetComponent<Button>();
                if (kButtonFeng != null) {
                    kButtonFeng.onClick.RemoveAllListeners();
                    kButtonFeng.onClick.AddListener(() => {
                        _onClickFeng(int.Parse(eleOfClone.name));
                    });
                    // Feng starts hidden and shows only in appoint mode for a vacant office,
                    // meaning an owner ID of 0.
                    kButtonFeng.gameObject.SetActive(false);

                    if (m_bRenmingState && stItemData.m_ullOwnerRoleID == 0) {
                        kButtonFeng.gameObject.SetActive(true);
                    }
                }
            }
            tranf = eleOfClone.transform.FindChild("ButtonChe");
            if (tranf != null) {
                kButtonChe = tranf.gameObject.GetComponent<Button>();
                if (kButtonChe != null) {
                    kButtonChe.onClick.RemoveAllListeners();
                    kButtonChe.onClick.AddListener(() => {
                        _onClickChe(_index);
                    });
                    // Che is the reverse case: it shows in appoint mode only when the office has
                    // an owner.
                    kButtonChe.gameObject.SetActive(false);
                    if (m_bRenmingState && stItemData.m_ullOwnerRoleID != 0) {
                        kButtonChe.gameObject.SetActive(true);
                    }
                }
            }

            // A row is the hero's own when the office holder's ID matches the hero player; this
            // choice sets the colour of all text in the row.
            bool bIsSelfInfo = false;
            CyteTia.PlayerActor kPlayerActor = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            if (kPlayerActor != null && stItemData.m_ullOwnerRoleID == kPlayerActor.Attribute.GetUlongAttribute(ENetPlayer.ean64PlayerID)) {
                bIsSelfInfo = true;
            }
            Button kItemButton = this.GetComponent<Button>();
            if (kItemButton != null) {
                kItemButton.interactable = !bIsSelfInfo;
            }
            Color kTextColor = bIsSelfInfo ? SelfTextColor : OtherTextColor;


            // An occupied office shows its holder's name; a vacant one gets a fixed placeholder
            // label in XuweiColor.
            Text TextItem0 = eleOfClone.transform.FindChild("Text0") != null ? eleOfClone.transform.FindChild("Text0").GetComponent<Text>() : null;
            if (TextItem0 != null) {
                if (stItemData.m_ullOwnerRoleID != 0) {
                    TextItem0.text = stItemData.m_strOwnerRoleName;
                    TextItem0.color = kTextColor;
                } else {
                    TextItem0.text = "虛位以待";
                    TextItem0.color = XuweiColor;
                }
            }

            Text TextItem1 = eleOfClone.transform.FindChild("Text1") != null ? eleOfClone.transform.FindChild("Text1").GetComponent<Text>() : null;
            if (TextItem1 != null) {
                TextItem1.text = stItemData.m_strPosName;
                TextItem1.color = kTextColor;
            }

            // The holder's member info fills power, contribution and online status. When the
            // lookup returns null, power and contribution read 0 and the status is blank.
            FamilyMemberInfo info = m_kFamilySys.GetFamilyMemberInfo(stItemData.m_ullOwnerRoleID);
            Text TextItem2 = eleOfClone.transform.FindChild("Text2") != null ? eleOfClone.transform.FindChild("Text2").GetComponent<Text>() : null;
            if (TextItem2 != null) {
                if (info != null) {
                    TextItem2.text = info.iPower.ToString();
                } else {
                    TextItem2.text = "0";
                }
                TextItem2.color = kTextColor;
            }

            Text TextItem3 = eleOfClone.transform.FindChild("Text3") != null ? eleOfClone.transform.FindChild("Text3").GetComponent<Text>() : null;
            if (TextItem3 != null) {
                if (info != null) {
                    TextItem3.text = info.iContribute.ToString();
                } else {
                    TextItem3.text = "0";
                }
                TextItem3.color = kTextColor;
            }

            Text TextItem4 = eleOfClone.transform.FindChild("Text4") != null ? eleOfClone.transform.FindChild("Text4").GetComponent<Text>() : null;
            if (TextItem4 != null) {
                if (info != null) {
                    if (info.btOnlineStat == 1) {
                        TextItem4.text = "線上";
                    } else {
                        // Offline time is the server clock minus the last logout, both converted
                        // by TimeUtility.GetDateTime, and its whole days pick the label. Example:
                        // 5 days 12 hours gives Days = 5, which is past the first limit of 3 but
                        // within 7, so the second label is used.
                        DateTime kLogoutTime = TimeUtility.GetDateTime(info.iLastLogoutTime);
                        DateTime kNowTime = TimeUtility.GetDateTime((int)CyteTia.Framework.GameKernel.Get<INetworkSys>(EServiceType.NetworkSys).GetServerSecond(eYlmConnectorType.GameSvr));
                        TimeSpan kSpan = kNowTime - kLogoutTime;
                        int iOfflineDay = kSpan.Days;
                        if (iOfflineDay <= 3) {
                            TextItem4.text = "最近";
                        } else if (iOfflineDay <= 7) {
                            TextItem4.text = "3天";
                        } else {
                            TextItem4.text = "7天";
                        }
                    }
                } else {
                    TextItem4.text = string.Empty;
                }
                TextItem4.color = kTextColor;
            }

        }

        /// <summary>
        /// Opens the member head menu for the clicked office's holder. Indexes past the list end
        /// and holders with no member info are ignored.
        /// </summary>
        public void _onClickItem(int _index) {
            if (m_TaiChangeOfficalMemberList.Count <= _index) {
                return;
            }
            FamilyTaiChangeOfficalData stData = m_TaiChangeOfficalMemberList[_index];
            if (stData == null) {
                return;
            }
            FamilyMemberInfo info = m_kFamilySys.GetFamilyMemberInfo(stData.m_ullOwnerRoleID);
            if (info != null) {
                HeadUIMenu.OpenUI(EnumHeadUIInteractionType.FamilyMemberHeadUI, stData.m_ullOwnerRoleID, info);
            }
        }
        /// <summary>
        /// Loads the appoint panel and passes the office entry as the load parameter, which the
        /// callback below receives as para.
        /// </summary>
        public void _onClickFeng(int _index) {
            if (m_TaiChangeOfficalMemberList.Count <= _index) {
                return;
            }
            IUISys uiSys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            uiSys.ReqLoadUI(UIID.UIID_FamilyTaiChangeOfficalAppointPanel, _onTaiChangeOfficalAppointPanelLoaded, m_TaiChangeOfficalMemberList[_index]);
        }

        /// <summary>
        /// Copies the office position and name into the loaded panel; that panel's Start writes
        /// m_strPosName into its title text.
        /// </summary>
        private void _onTaiChangeOfficalAppointPanelLoaded(object para, GameObject go) {
            FamilyTaiChangeOfficalData stDataTemp = (FamilyTaiChangeOfficalData)para;
            if (go != null) {
                FamilyTaiChangeAppointPanel kPanel = go.GetComponent<FamilyTaiChangeAppointPanel>();
                kPanel.m_iTaiChangeOfficalPos = stDataTemp.m_iPos;
                kPanel.m_strPosName = stDataTemp.m_strPosName;
            }
        }

        /// <summary>
        /// Shows an OK/Cancel message built from the holder's name and the office name; OK runs the
        /// Lua depose request with the holder's role ID.
        /// </summary>
        public void _onClickChe(int _index) {
            if (m_TaiChangeOfficalMemberList.Count <= _index) {
                return;
            }
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null) {
                string[] strParams = new string[]{m_TaiChangeOfficalMemberList[_index].m_strOwnerRoleName,
                        m_TaiChangeOfficalMemberList[_index].m_strPosName};
                ulong ullOwnerRoleID = m_TaiChangeOfficalMemberList[_index].m_ullOwnerRoleID;
                IGameTextManager textManager = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, textManager.GetGameText(ENMGameTextID.ENM_GAMETEXTID_IDX_1110_1101_1564,
                strParams), true, delegate (object para) {
                    // The holder is taken when the dialog opens, so OK dismisses the one it names
                    // even if the office list has changed since.
                    LuaScriptMgr.Instance.InvokeFuncEx<LuaTable, Ylm_LuaUInt64>("CalrinorFamilySystem.reqDeposeTaiChgFamilyOfficial", false, null, new Ylm_LuaUInt64(ullOwnerRoleID));
                }, null);
            }
        }

        /// <summary>
        /// Toggles appoint mode, swaps the op button label and hides the status text while the mode
        /// is on. It then rebuilds so every row's Feng and Che buttons match the new state.
        /// </summary>
        public void _onClickFengGuan() {
            m_bRenmingState = !m_bRenmingState;
            Text textButton = m_btnOp.gameObject.transform.FindChild("Text").GetComponent<Text>();
            if (m_bRenmingState) {
                textButton.text = "取消";
                m_textZhuangtaiFlag.gameObject.SetActive(false);
            } else {
                textButton.text = "封官";
                m_textZhuangtaiFlag.gameObject.SetActive(true);
            }
            _updateSmallMemberList();
        }
    }
}
