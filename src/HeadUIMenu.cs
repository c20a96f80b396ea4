using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using System;
using net;
using System.Text;
using UnityEngine.UI;
using CyteTia.Framework;
using CyteTia.LuaInterface;
using DG.Tweening;

public class HeadUIMenu : MonoBehaviour
{
    enum FamilyBtnType
    {
        None,
        Invite,
        Join,
    }

    public Text Name;
    public Text Level;
    public Text FightPowerText;
    public FamilyTitleIcon m_FamilyTitleIcon;
    public Image Gender;

    public Sprite Male;
    public Sprite FeMale;
    public ulong ullRoleID = 0;
    byte bGender;
    int iCharacterType;

    public object stExtrInfo;
    byte bCountryID;
    ulong ullEngageId;
    EnmMaritalStatus bEngageStatus;
    byte ilevel;
    ulong ullFamilyID;
    FamilyBtnType eFamilyBtnType = FamilyBtnType.None;
    public bool bAddTeamBtn = false;
    public bool bAddBreedBtn = false;
    public bool bAddFriendBtn = false;
    public bool bCancelEngage = false;
    public bool bHideEngage = false;
    public bool bAddBlackBtn = false;
    public bool bDelFriend = false;
    public bool bAddBanSpeakBtn = false;
    bool bShowBkgImg = false;

    public delegate void OnBtnClickDelegate();
    public EnumHeadUIInteractionType eType;

    string strRoleName = string.Empty;
    StringBuilder stringBuilder = new StringBuilder(256);

    public RectTransform RectBkgImg;
    public GameObject BtnMenu;
    public GameObject BtnWatch;
    public GameObject BtnTeam;
    public GameObject BtnAddFriend;
    public GameObject BtnDelFriend;
    public GameObject BtnBlackList;
    public GameObject BtnChat;
    public GameObject BtnInviteFamily;
    public GameObject BtnJoinFamily;
    public GameObject BtnFlower;
    public GameObject BtnJubao;
    public GameObject BtnBreed;
    public GameObject BtnTeamTransLeader;
    public GameObject BtnTeamKick;
    public GameObject BtnFamilyAppoint;
    public GameObject BtnFamilyTransferMaster;
    public GameObject BtnFamilyKick;
    public GameObject BtnBanSpeak;
    public GameObject BtnCopyName;
    public GameObject BtnEngage;
    public GameObject BtnCancelEngage;
    public GameObject BtnJieYiChangeNick;
    public GameObject BtnJieYiSetLaoEr;
    public GameObject BtnJieYiRemoveLaoEr;
    public GameObject BtnJieYiSetBoss;
    public GameObject BtnJieYiRemove;

    void Start()
    {
        Initiate(eType);
    }

    void Update()
    {
        if (bShowBkgImg)
        {
            if (RectBkgImg != null)
            {
                Vector3 localpos = RectBkgImg.localPosition;
                RectBkgImg.localPosition = new Vector3(localpos.x, localpos.y, 0);
            }
            bShowBkgImg = false;
        }
    }

    void OnDestroy()
    {
        Name = null;
        Level = null;
        FightPowerText = null;
        Gender = null;

        Male = null;
        FeMale = null;

        m_FamilyTitleIcon = null;
    }

    public static HeadUIMenu GetHeadUI()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            GameObject headUIObj = uiSys.GetUI(UIID.UIID_HEADINTERACTIONUI);
            if (headUIObj != null)
            {
                return headUIObj.GetComponent<HeadUIMenu>();
            }
        }

        return null;
    }

    public void Initiate(EnumHeadUIInteractionType eType)
    {
        this.eType = eType;

        Name.gameObject.SetActive(false);
        Level.gameObject.SetActive(false);
        Gender.gameObject.SetActive(false);
        foreach (Transform tran in BtnMenu.transform)
        {
            Destroy(tran.gameObject);
        }

        SeePlayer(net.ENMLookOtherPlayerType.ENM_LOOK_OTHER_PALYER_TYPE_PART_INFO);
    }

    void AddBtnMenu()
    {
        foreach (Transform tran in BtnMenu.transform)
        {
            Destroy(tran.gameObject);
        }
        if (eType == EnumHeadUIInteractionType.ChatHeadUI)
        {
            AddBtn(BtnWatch);
            if (bAddTeamBtn)
            {
                AddBtn(BtnTeam);
            }
            AddBtn(BtnChat);
            if (bAddFriendBtn)
            {
                AddBtn(BtnAddFriend);
            }
            AddBtn(BtnCopyName);
            AddBtn(BtnFlower);
            if (!bHideEngage)
            {
                if (bCancelEngage)
                {
                    AddBtn(BtnCancelEngage);
                }
                else
                {
                    AddBtn(BtnEngage);
                }
            }
            if (bAddBreedBtn)
            {
                AddBtn(BtnBreed);
            }
            if (eFamilyBtnType == FamilyBtnType.Invite)
            {
                AddBtn(BtnInviteFamily);
            }
            else if (eFamilyBtnType == FamilyBtnType.Join)
            {
                AddBtn(BtnJoinFamily);
            }
            if (bAddBlackBtn)
            {
                AddBtn(BtnBlackList);
            }
            AddBtn(BtnJubao);
            if (bAddBanSpeakBtn)
            {
                AddBtn(BtnBanSpeak);
            }
        }
        else if (eType == EnumHeadUIInteractionType.RankListHeadUI)
        {
            AddBtn(BtnWatch);
            if (bAddTeamBtn)
            {
                AddBtn(BtnTeam);
            }
            AddBtn(BtnChat);
            if (bAddFriendBtn)
            {
                AddBtn(BtnAddFriend);
            }
            AddBtn(BtnCopyName);
            AddBtn(BtnFlower);
            if (eFamilyBtnType == FamilyBtnType.Invite)
            {
                AddBtn(BtnInviteFamily);
            }
            else if (eFamilyBtnType == FamilyBtnType.Join)
            {
                AddBtn(BtnJoinFamily);
            }
            if (bAddBlackBtn)
            {
                AddBtn(BtnBlackList);
            }
            AddBtn(BtnJubao);
        }
        else if (eType == EnumHeadUIInteractionType.FriendHeadUI)
        {
            AddBtn(BtnWatch);
            if (bAddTeamBtn)
            {
                AddBtn(BtnTeam);
            }
            AddBtn(BtnChat);
            if (bAddFriendBtn)
            {
                AddBtn(BtnAddFriend);
            }
            else if (bDelFriend)
            {
                AddBtn(BtnDelFriend);
            }
            AddBtn(BtnCopyName);
            AddBtn(BtnFlower);
            if (!bHideEngage)
            {
                if (bCancelEngage)
                {
                    AddBtn(BtnCancelEngage);
                }
                else
                {
                    AddBtn(BtnEngage);
                }
            }
            if (eFamilyBtnType == FamilyBtnType.Invite)
            {
                AddBtn(BtnInviteFamily);
            }
            else if (eFamilyBtnType == FamilyBtnType.Join)
            {
                AddBtn(BtnJoinFamily);
            }
            if (bAddBlackBtn)
            {
                AddBtn(BtnBlackList);
            }
            AddBtn(BtnJubao);
        }
        else if (eType == EnumHeadUIInteractionType.PickHeadUI)
        {
            AddBtn(BtnWatch);
            if (bAddTeamBtn)
            {
                AddBtn(BtnTeam);
            }
            AddBtn(BtnChat);
            if (bAddFriendBtn)
            {
                AddBtn(BtnAddFriend);
            }
            AddBtn(BtnCopyName);
            AddBtn(BtnFlower);
            if (!bHideEngage)
            {
                if (bCancelEngage)
                {
                    AddBtn(BtnCancelEngage);
                }
                else
                {
                    AddBtn(BtnEngage);
                }
            }
            if (bAddBreedBtn)
            {
                AddBtn(BtnBreed);
            }
            if (eFamilyBtnType == FamilyBtnType.Invite)
            {
                AddBtn(BtnInviteFamily);
            }
            else if (eFamilyBtnType == FamilyBtnType.Join)
            {
                AddBtn(BtnJoinFamily);
            }
            if (bAddBlackBtn)
            {
                AddBtn(BtnBlackList);
            }
            AddBtn(BtnJubao);
        }
        else if (eType == EnumHeadUIInteractionType.TeamHeadUI)
        {
            AddBtn(BtnWatch);
            AddBtn(BtnChat);
            if (bAddFriendBtn)
            {
                AddBtn(BtnAddFriend);
            }
            AddBtn(BtnCopyName);
            AddBtn(BtnFlower);
            if (!bHideEngage)
            {
                if (bCancelEngage)
                {
                    AddBtn(BtnCancelEngage);
                }
                else
                {
                    AddBtn(BtnEngage);
                }
            }

            AddBtn(BtnBreed);
            ITeamSys teamSys = GameKernel.Get<ITeamSys>(EServiceType.TeamSys);
            if (teamSys != null && teamSys.AmITeamLeader())
            {
                AddBtn(BtnTeamTransLeader);
                AddBtn(BtnTeamKick);
            }
        }
        else if (eType == EnumHeadUIInteractionType.FamilyMemberHeadUI)
        {
            AddBtn(BtnWatch);
            AddBtn(BtnChat);
            if (bAddFriendBtn)
            {
                AddBtn(BtnAddFriend);
            }
            if (bAddTeamBtn)
            {
                AddBtn(BtnTeam);
            }
            AddBtn(BtnCopyName);
            AddBtn(BtnFlower);
            if (!bHideEngage)
            {
                if (bCancelEngage)
                {
                    AddBtn(BtnCancelEngage);
                }
                else
                {
                    AddBtn(BtnEngage);
                }
            }
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                if (familySys.IfHasRight(ENMFamilyRight.APPOINT))
                {
                    AddBtn(BtnFamilyAppoint);
                }
                if (familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
                {
                    AddBtn(BtnFamilyTransferMaster);
                }
                if (familySys.IfHasRight(ENMFamilyRight.KICK))
                {
                    AddBtn(BtnFamilyKick);
                }
            }
        }
        else if (eType == EnumHeadUIInteractionType.JieYiMemberHeadUI)
        {
            AddJieYiMenuButtons();
        }

        LuaTable t = LuaScriptMgr.Instance.InvokeFunc<LuaTable, int>("GetPanelByUIID", false, 206);
        if(t != null)
        {
            LuaScriptMgr.Instance.InvokeFunc<bool, LuaTable, string, int>("Library.CallTableFunc", false, t, "AddBtnMenu", (int)eType);
        }
        bShowBkgImg = true;
    }

    /// <summary>
    /// 添加结义最下面菜单按钮
    /// </summary>
    void AddJieYiMenuButtons()
    {
        AddBtn(BtnWatch);
        AddBtn(BtnChat);
        if (bAddTeamBtn)
        {
            AddBtn(BtnTeam);
        }
        AddBtn(BtnCopyName);
        AddBtn(BtnFlower);
        AddBtn(BtnJieYiChangeNick);
        if (Singleton<JieYiSystem>.Instance.IsJieyiBoss())
        {
            if (Singleton<JieYiSystem>.Instance.IsJieYiLaoEr(ullRoleID))
            {
                AddBtn(BtnJieYiRemoveLaoEr);
            }
            else
            {
                AddBtn(BtnJieYiSetLaoEr);
            }
            AddBtn(BtnJieYiSetBoss);
            AddBtn(BtnJieYiRemove);
        }
    }

    public GameObject AddBtn(GameObject objBtn)
    {
        if (objBtn != BtnJubao)
        {
            GameObject btnObj = Instantiate(objBtn) as GameObject;
            btnObj.SetActive(true);
            btnObj.transform.SetParent(BtnMenu.transform);
            btnObj.transform.localPosition = Vector3.zero;
            btnObj.transform.localScale = Vector3.one;
            btnObj.transform.localRotation = Quaternion.identity;
            return btnObj;
        }
        else
        {
            return null;
        }
    }

    public void OnClickCopyName()
    {
#if UNITY_IOS && ENABLE_IOS_PLATFORM
#elif UNITY_ANDROID
        using (AndroidJavaClass ajc = new AndroidJavaClass("com.tencent.tmgp.ylm.ApolloTest"))
        {
            ajc.CallStatic("CopyDataToClipboard", strRoleName);
        }
#endif

        IGameTextManager gameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        gameText.ShowGameText(ENMGameTextID.TEXTID_HEADUI_COPYNAME);
    }

    public void OnClickSeePlayer()
    {
        ActorManager actorMgr = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
        if(ullRoleID != 0 && actorMgr != null)
        {
            actorMgr.ReqOtherPlayerRoleData(ullRoleID, ENMLookOtherPlayerType.ENM_LOOK_OTHER_PALYER_TYPE_ALL, eType);
        }

        OnClose();
    }

    void SeePlayer(ENMLookOtherPlayerType eType)
    {
        ActorManager actorMgr = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
        if (ullRoleID != 0 && actorMgr != null)
        {
            actorMgr.ReqOtherPlayerRoleData(ullRoleID, eType, this.eType);
        }
    }

    public void UpdateRoleInfo(net.CSResLookOtherPlayerPartInfo kInfo)
    {
        strRoleName = StringUtility.UTF8BytesToString(ref kInfo.szRolename);
        bGender = kInfo.bGender;
        iCharacterType = kInfo.iCharacterType;

        Name.text = strRoleName;
        ilevel  = kInfo.bLevel;
        Level.text = "Lv." + ilevel.ToString();
        Sprite spriteAvatar = ActorUtility.GetPortrait(iCharacterType);
        if (spriteAvatar != null)
            Gender.sprite = spriteAvatar;
        else
            Gender.gameObject.SetActive(false);

        if (m_FamilyTitleIcon != null)
        {
            if (eType == EnumHeadUIInteractionType.FamilyMemberHeadUI)
            {
                m_FamilyTitleIcon.gameObject.SetActive(true);
                FamilyMemberInfo info = Singleton<FamilySys>.Instance.GetFamilyMemberInfo(ullRoleID);
                if (info != null)
                {
                    m_FamilyTitleIcon.SetTitleLevel(info.iTitleLevel);
                }
            }
            else
            {
                m_FamilyTitleIcon.gameObject.SetActive(false);
            }
        }          

        Name.gameObject.SetActive(true);
        Level.gameObject.SetActive(true);
        Gender.gameObject.SetActive(true);

        bCountryID = kInfo.bCountryID;
        ullFamilyID = kInfo.ullFamilyGID;
        SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
        IFamilySys familySys = (IFamilySys)(GameKernel.Get(EServiceType.FamilySys));
        ITeamSys teamSys = (ITeamSys)(GameKernel.Get(EServiceType.TeamSys));
        IFriendSys friendSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        IEngageSys engageSys = GameKernel.Get<IEngageSys>(EServiceType.EngageSys);
        CountryOfficial official = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryOfficial();
        CountryRelation relation = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();
        byte bHeroCountryId = 0;
        if (hero != null)
        {
            bHeroCountryId = (byte)hero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY); 
        }

        List<AllyInfo> AllyCounty = relation.GetCountryAllies((ENMCountryID)bHeroCountryId);

        bool bIsAllyCounty = false;
        if (AllyCounty != null && AllyCounty.Count > 0 && bCountryID == (byte)AllyCounty[0].m_AllyCountryId)
            bIsAllyCounty = true;

        if (engageSys != null)
        {
            bCancelEngage = false;
            bHideEngage = false;
            if (hero != null)
            {
                ullEngageId = hero.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_MATE_ROLEID);
            }
            if (ullEngageId == ullRoleID)
            {
                bCancelEngage = true;
            }
            else if (ullEngageId != 0)
            {
                bHideEngage = true;
            }
        }

        if (familySys != null && hero != null && teamSys != null && friendSys != null && official != null)
        {
            eFamilyBtnType = FamilyBtnType.None;
            bAddTeamBtn = bAddBreedBtn = bAddFriendBtn = bDelFriend = bAddBlackBtn = bAddBanSpeakBtn = false;
            if (bHeroCountryId == bCountryID)
            {
                if (familySys.IfHasFamily())
                {
                    if (ullFamilyID == 0)
                    {
                        eFamilyBtnType = FamilyBtnType.Invite;
                    }
                }
                else
                {
                    if (ullFamilyID != 0)
                    {
                        eFamilyBtnType = FamilyBtnType.Join;
                    }
                }
            }
            if (bHeroCountryId == bCountryID || bIsAllyCounty)
            {
                if (!teamSys.IsTeamMember(ullRoleID))
                {
                    bAddTeamBtn = true;
                }
                bAddBreedBtn = true;
            }
            if (!friendSys.IsFriend(ullRoleID))
            {
                bAddFriendBtn = true;
            }
            else
            {
                bDelFriend = true;
            }
            if (!friendSys.IsBlack(ullRoleID))
            {
                bAddBlackBtn = true;
            }
            IChatSys chatSys = (IChatSys)GameKernel.Get(EServiceType.ChatSys);
            if (chatSys.GetCurChannel() == EnmChatChannelType.eChatChannelType_Country && official.Permission(hero, ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_BAN_TALK))
            {
                bAddBanSpeakBtn = true;
            }
            AddBtnMenu();
        }
    }

    void AddBlackOKCallback(object para)
    {
        IFriendSys friendSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if (friendSys != null)
        {
            friendSys.OnReqAddBlackList(ullRoleID, StringUtility.StringToUTF8Bytes(strRoleName));
        }
    }

    public void OnClickTeam()
    {
        TeamMsgSender.RequestTeamInvitePlayerJoin(ullRoleID);
    }

    public void OnClickChat()
    {
        IFriendSys friendsys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if (friendsys != null)
        {
            friendsys.OpenPrivateChatPanel(ullRoleID, strRoleName, iCharacterType, bCountryID, ilevel);
        }

        OnClose();
    }

    public void OnclickBreed()
    {
        IRideSystem ridesys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
        if (ridesys != null)
        {
            ridesys.ReqBreedHorseWithFriend(ullRoleID);
        }
    }

    public void OnClickEngage()
    {
        IEngageSys engageSys = GameKernel.Get<IEngageSys>(EServiceType.EngageSys);
        if (engageSys != null)
        {
            engageSys.ReqEngage(ullRoleID);
        }

        OnClose();
    }

    public void OnClickDisEngage()
    {
        MessageBoxUI message = new MessageBoxUI();
        ENMGameTextID id = ENMGameTextID.TEXTID_ENGAGE_DIS;
        message.notification = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(id);
        message.msgboxType = ENMMessageBoxType.OK_CANCEL;
        message.CancelText = "協議解除";
        message.OKText = "強制解除";
        message.CancelCallBack = new MessageboxCallBack(OnClickDisEngageId1);
        message.OKcallBack = new MessageboxCallBack(OnClickDisEngageId2);
        message.bCountDown = false;
        ((IUISys)(GameKernel.Get(EServiceType.UISys))).NotifyMessage(message);

        OnClose();
    }

    public void OnClickDisEngageId1(object para)
    {
        IEngageSys engageSys = GameKernel.Get<IEngageSys>(EServiceType.EngageSys);
        if (engageSys != null)
        {
            engageSys.ReqDissolveEngage(ullRoleID, EnmDissolveEngageType.ENM_DISSOLVE_ENGAGE_TYPE_DOUBLE);
        }
    }

    public void OnClickDisEngageId2(object para)
    {
        IEngageSys engageSys = GameKernel.Get<IEngageSys>(EServiceType.EngageSys);
        if (engageSys != null)
        {
            engageSys.ReqDissolveEngage(ullRoleID, EnmDissolveEngageType.ENM_DISSOLVE_ENGAGE_TYPE_SINGLE);
        }
    }

    public void OnClickAddFriend()
    {
        IFriendSys friendSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if (friendSys != null)
        {
            friendSys.OnAddFriend(ullRoleID, StringUtility.StringToUTF8Bytes(strRoleName));
        }
    }

    public void OnClickDelFriend()
    {
        IFriendSys friendSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if (friendSys != null)
        {
            friendSys.OnReqDelFriend(ullRoleID);
        }
    }

    public void OnClickFlower()
    {
        if (LuaHelper.isLuaInstalled())
        {
            string userName = "_panelUserData" + DateTime.UtcNow.Ticks;
            LuaScriptMgr.Instance.lua.NewTable(userName);
            LuaTable dt = LuaScriptMgr.Instance.GetLuaTable(userName);
            dt["_name"] = strRoleName;
            dt["_ruid"] = ullRoleID;
            LuaHelper.OpenUIPanel(int.Parse(LuaScriptMgr.Instance.lua["CyteTia_UUID.UIID_FLOWER_SEND_PANEL"].ToString()), null, null, dt);
        }
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        uiSys.DestroyUI(UIID.UIID_FriendUI, false);

        OnClose();
    }

    public void OnClickJubao()
    {
        IGameTextManager textManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        textManager.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
    }

    public void OnClickInviteFamily()
    {
        FamilyMsgSender.RequestRecruitPlayer(ullRoleID);
    }

    public void OnClickJoinFamily()
    {
        FamilyMsgSender.RequestJoinFamily(ullFamilyID);
    }

    public void OnClickBlackList()
    {
        IFriendSys friendSys = (IFriendSys)GameKernel.Get(EServiceType.FriendSys);
        if(friendSys != null)
        {
            if(friendSys.IsBlack(ullRoleID) == true)
            {
                IGameTextManager gameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if(gameText != null)
                {
                    if(!string.IsNullOrEmpty(strRoleName))
                    {
                        gameText.SetCustomStringData(1, strRoleName);
                        gameText.ShowGameText(ENMGameTextID.TEXTID_ADDBLACKLIST_NOTIFY);
                    }
                }
            }
            else
            {
                friendSys.OnReqAddBlackList(ullRoleID, StringUtility.StringToUTF8Bytes(strRoleName));
            }
        }
    }

    public void OnClickTeamTransLeader()
    {
        TeamMsgSender.RequestTeamTransLeader(ullRoleID);
    }

    public void OnClickBanSpeak()
    {
        ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        CountryOfficial official = countrySys.GetCountryOfficial();
        official.ReqBanSpeak(strRoleName);
    }

    public void OnClickTeamKick()
    {
        TeamMsgSender.RequestKickTeamMember(ullRoleID);
    }

    public void OnClickFamilyAppointButton()
    {
        FamilyMemberInfo memberInfo = stExtrInfo as FamilyMemberInfo;
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        if (uiSys != null)
        {
            if (familySys != null && familySys.IfHasRight(ENMFamilyRight.APPOINT) && memberInfo != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_AppointMemberUI, _OnAppointUILoaded, memberInfo);
            }
            else
            {
                uiSys.NotifyMessage(ENMMessageBoxType.OK, "您沒有任命成員的權限！");
            }
        }
        
    }

    void _OnAppointUILoaded(object para, GameObject go)
    {
        if (go == null)
        {
            return;
        }

        AppointMemberUI appointUI = go.GetComponent<AppointMemberUI>();
        FamilyMemberInfo info = para as FamilyMemberInfo;
        if (appointUI != null && info != null)
        {
            AppointMemberUIPara uiPara = new AppointMemberUIPara();
            uiPara.RoleID = info.ullRoleID;
            uiPara.RoleName = info.szRoleName;
            uiPara.Pos = info.btOfficialPos;
            appointUI.SetData(uiPara);
        }
    }

    public void OnClickFamilyKickButton()
    {
        FamilyMemberInfo memberInfo = stExtrInfo as FamilyMemberInfo;
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (memberInfo != null && uiSys != null)
        {
            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "您是否確定開除家族成員" + memberInfo.szRoleName + "?", true, _EnsureKickCallback, memberInfo.ullRoleID);
        }
    }

    void _EnsureKickCallback(object t)
    {
        FamilyMsgSender.RequestKickFamilyMember((ulong)t);
    }

    public void OnClickFamilyTransMasterBtn()
    {
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        IGameTextManager gameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
        if (uiSys != null && gameText != null)
        {
            string msg = gameText.GetGameText(ENMGameTextID.TEXTID_FAMILY_ENSURE_TRANS_MASTER, strRoleName);
            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, msg, true, _OnEnsureTransMaster);
        }
    }

    public void OnClickJieYiChangeNick()
    {
        if(Singleton<JieYiSystem>.Instance.IsJieyiBoss() || Singleton<JieYiSystem>.Instance.IsJieYiLaoEr(ActorUtility.GetHeroRoleID()))
        {
            Singleton<JieYiSystem>.Instance.ChangeJieYiNick(this.ullRoleID);
            OnClose();
        }
        else
        {
            IGameTextManager iGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if(iGameTextManager != null)
            {
                iGameTextManager.ShowGameText((ENMGameTextID)(800080));
            }
        }
    }

    public void OnClickJieYiSetLaoEr()
    {
        Singleton<JieYiSystem>.Instance.SetJieYiLaoEr(this.ullRoleID);
        OnClose();
    }

    public void OnClickJieYiRemoveLaoEr()
    {
        Singleton<JieYiSystem>.Instance.RemoveJieYiLaoEr(this.ullRoleID);
        OnClose();
    }

    public void OnClickJieYiSetBoss()
    {
        Singleton<JieYiSystem>.Instance.SetBoss(this.ullRoleID);
        OnClose();
    }

    public void OnClickJieYiRemove()
    {
        Singleton<JieYiSystem>.Instance.RemoveJieyiMember(this.ullRoleID);
        OnClose();
    }

    void _OnEnsureTransMaster(object para) //按下转让按钮响应的函数
    {
        DeletePlayerMessageBoxParam param = new DeletePlayerMessageBoxParam();
        param.OKcallBack = _OnTransMaster;
        FamilyMemberInfo info = stExtrInfo as FamilyMemberInfo;
        param.OKParam = info.ullRoleID;
        param.PlayerName = info.szRoleName;
        param.PlayerLevel = info.iLevel.ToString();
        param.EnsureType = EnmEnsureType.TransMaster;
        ((IUISys)GameKernel.Get(EServiceType.UISys)).ReqLoadUI(UIID.UIID_DeletePlayerMessageBox, _OnDeletePlayerMessageBoxUI, param);
    }

    void _OnDeletePlayerMessageBoxUI(object customParam, GameObject resource)
    {
        DeletePlayerMessageBoxParam param = customParam as DeletePlayerMessageBoxParam;
        DeletePlayerMessageBox ui = resource.GetComponent<DeletePlayerMessageBox>();
        ui.Init(param);
    }

    void _OnTransMaster(object para) //确认转让族长
    {
        IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        ISnsSys snsSys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER && snsSys.isBound && EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.QQ)
        {

            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "請先解除綁定群後再解散家族", false, _NotifyUnboundGroup);
            return;
        }
        FamilyMsgSender.RequestAppointFamilyPos((ulong)para, ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER);
        this.OnClose();
    }

    void _NotifyUnboundGroup(object t)
    {
        IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
        ISnsSys snsSys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
    }

    public void OnClose()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        uiSys.DestroyUI(UIID.UIID_HEADINTERACTIONUI, false);

        if (eType == EnumHeadUIInteractionType.FamilyMemberHeadUI)
        {
            FamilyInfoPanelUI infoPanelUI = FamilyInfoPanelUI.GetFamilyInfoPanelUI();
            if (infoPanelUI != null)
            {
                
            }
        }
    }

    public static void OpenUI(EnumHeadUIInteractionType eType, ulong ullRoleID, object stExtraInfo = null)
    {
        HeadUIInteraction uiPara = new HeadUIInteraction();
        uiPara.ullRoleID = ullRoleID;
        uiPara.eType = eType;
        uiPara.stExtrInfo = stExtraInfo;

        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            GameObject obj = uiSys.GetUI(UIID.UIID_HEADINTERACTIONUI);
            if (obj == null)
            {
                uiSys.ReqLoadUI(UIID.UIID_HEADINTERACTIONUI, OnHeadInteractionUILoaded, uiPara);
            }
            else
            {
                HeadUIMenu s = obj.GetComponent<HeadUIMenu>();
                if (s != null)
                {
                    s.ullRoleID = ullRoleID;
                    s.stExtrInfo = stExtraInfo;
                    s.Initiate(eType);
                }
            }
        }
    }

    static void OnHeadInteractionUILoaded(object para, GameObject go)
    {
        if (go == null || para == null)
        {
            return;
        }

        HeadUIMenu s = go.GetComponent<HeadUIMenu>();
        HeadUIInteraction uiPara = para as HeadUIInteraction;

        if (s != null && uiPara != null)
        {
            s.ullRoleID = uiPara.ullRoleID;
            s.eType = uiPara.eType;
            s.stExtrInfo = uiPara.stExtrInfo;
        }
    }
}
