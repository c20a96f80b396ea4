using net;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class PrivateChatPanel : MonoBehaviour
    {
        //全局UI,要用到
        public PrivateChatPanel m_selfPanel; 

        //控件
        public Text m_TexRelation; //关系
        public GameObject m_GoOfflineText;//离线提示
        public Text m_TexChatName; //聊天好友名字
        public GameObject m_GoClosenessTitle; //亲密度标题
        public Text m_TexCloseness; //亲密度值
        public GameObject m_GoChatBody; //对话栏
        public GameObject m_GoChatContentList; //聊天内容列表(实际对话框内容列表, 根节点)
        public GameObject m_InstanceChatContent; //内容实例
        public GameObject m_InstanceHeroChatContent; ////主角(自己)内容实例
        public GameObject m_InstanceVoipContent; //VOIP语音内容实例, 非主角
        public GameObject m_InstanceHeroVoipContent; //VOIP语音内容实例, 主角
        public GameObject m_InstanceFriendOfflineMsg; //好友离线消息的实例
        public GameObject m_GoVoice; //语音切换
        public GameObject m_GoSpeakBtn; //对讲机...        
        public GameObject m_GoLinkBtn; //超链按钮
        public GameObject m_GoSendBtn; //发送按钮
        public Sprite m_spriteKey; //键盘图标
        public Sprite m_spriteVoice; //语音图标
        public InputField m_InputFieldChat; //对讲机
        public GameObject m_MicrophoneTips; //录音时的麦克风提示
        public GameObject m_MicrophoneCancelTips; //录音完成准备取消时候的提示

        //属性,外部要用到
        private IVoiceSystem m_VoiceSystem;                //语音中介系统
        
        public byte[] m_szVoiceTargetName = new byte[48]; //录音存储文件名.
        private uint m_uCurrentVoiceChannel = 15u;//录音目标频道.
        private bool m_bTriggerPointerUp = false;          //是否触发PointerUp.
        private bool m_bTriggerPointerExit = false;        //是否触发PointerExit.
        private float m_fForceTriggerPointerUpTimer = 0.0f;//强制触发Up处理计时器.
        private float m_fOfflineVoiceStartRecordTimer = 0.0f;  //离线语音开始录音计时器.
        private bool m_bMicrophoneButtonPointerDown = false;//麦克风按键摁下的状态.
        private bool m_bOfflineVoiceRecordOvertime = false;//离线语音录音超时.
        /*超链相关开始*/
        private EnmChatContentLinkType enmLinkType = EnmChatContentLinkType.eChatContentLinkType_None;//超链类型
        private int LinkStart = -1;
        private int LinkEnd = -1;
        private string sendChatText;
        /*超链相关结束*/

        /*加载过的聊天内容对象放这个缓存池里面复用*/
        private List<GameObject> m_lstChatContentPool = new List<GameObject>();

        //聊天对象名
        public string strChatName = string.Empty;
        private FriendSys friendSys = null;
        //聊天对象的角色ID
        public ulong uiChatID = 0;

        //存储文件位置,ios设备上使用该路径可用于上传.
        static string m_strRecordFilePath = string.Empty;
        static string m_strRecordFileName =
	    /*PC平台上可用GetSystemTemp获得windows临时文件目录，可选路径文件夹名为my_temp*/
#if UNITY_EDITOR || (UNITY_STANDALONE && !UNITY_IPHONE)
	    "/my_temp/ylm_record.sound";
#else
	    "/ylm_record.sound";
#endif

        #region PrivateChatPanel

        private void Awake()
        {
            friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
            if (friendSys != null)
            {
                friendSys.m_evtUpdateChatUI += CreatAndUpdateChatItem; //私聊更新回调
                friendSys.m_evtUpdateChatRelation += UpdateChatRelation; //私聊好友关系更新回调
                friendSys.m_evtCloseFriendChatPanel += CloseFriendChatPanel;//关闭聊天界面事件
            }

            m_VoiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            m_strRecordFilePath = Application.persistentDataPath + m_strRecordFileName;
        }

        public void GenerateChatPanel()
        {
            UpdateChatRelation();//跟好友聊天的时候(看不看到关系), 不影响聊天内容
            ShowOfflineText();
            //好友聊天对象名 || int 转string 
            m_TexChatName.text = strChatName;

            List<ChatContentInfo> lstChatContentInfo = null;
            if (friendSys.m_DicLatelyMessage.TryGetValue(uiChatID, out lstChatContentInfo) &&
                lstChatContentInfo != null)
            {
                for (int i = 0; i < lstChatContentInfo.Count; i++)
                {
                    CreatAndUpdateChatItem(lstChatContentInfo[i]);
                }
            }
        }

        //显示离线提示
        public void ShowOfflineText()
        {
            bool isShowOfflineText = false;
            bool isFriendChat = friendSys.IsFriend(uiChatID);
            if (isFriendChat)//如果当前是好友聊天对象，验证离线属性
            {
                isShowOfflineText = !friendSys.IsFriendOnline(uiChatID);//好友聊天对象，当他在线时，离线属性为false
            }
            if (isShowOfflineText)
            {
                m_GoOfflineText.SetActive(true);
            }
            else
            {
                m_GoOfflineText.SetActive(false);
            }
        }

        /// <summary>
        /// 创建并更新聊天栏滚动列表的显示
        /// </summary>
        /// <param name="_chatInfo"></param>
        public void CreatAndUpdateChatItem(ChatContentInfo _chatInfo)
        {
            GameObject objGoChatConentItem = null;
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (hero != null)//这个发送消息的对象是主角(自己)
            {
                if (hero.Attribute.GetUlongAttribute((int) FRAMEWORK.ATTRIBUTE.ObjectRoleID) == _chatInfo.SpeakerRoleID)
                {
                    objGoChatConentItem = GetOneInstChatContentFromPool(true, _chatInfo.SpeakType);//当前选择为主角发言
                }
                else//非主角
                {
                    objGoChatConentItem = GetOneInstChatContentFromPool(false, _chatInfo.SpeakType);//当前选择为非主角发言
                }
            }

            if (objGoChatConentItem == null)
            {
                return;
            }

            //获得ChatTextContent组件, 以此来刷新文本内容
            if (_chatInfo.SpeakType == EnmChatSpeakType.eChatSpeakType_Text)//文本栏
            {
                ChatTextContent ccc = objGoChatConentItem.GetComponent<ChatTextContent>();
                if (ccc != null)
                {
                    ccc.kInfo = _chatInfo;
                    ccc.SetText(EnmChatChannelType.eChatChannelType_Private, _chatInfo.lstImageInfo);
                }
            }
            else if (_chatInfo.SpeakType == EnmChatSpeakType.eChatSpeakType_Voip) //语音栏
            {
                ChatVoipContent ccc = objGoChatConentItem.GetComponent<ChatVoipContent>();
                if (ccc != null)
                {
                    ccc.kInfo = _chatInfo;
                    ccc.UpdateVoipContent(EnmChatChannelType.eChatChannelType_Private);
                }

            }
            else if (_chatInfo.SpeakType == EnmChatSpeakType.eChatSpeakType_FriendOfflineMsg)//好友离线消息栏
            {
                FriendOfflineMsg ccc = objGoChatConentItem.GetComponent <FriendOfflineMsg>();
                if (ccc != null)
                {
                    ccc.SetMsgText(_chatInfo.Content);
                    ccc.SetTimeText(_chatInfo.TimeStamp);
                }
            }

            //超过上限时.
            if (m_GoChatContentList.transform.childCount >= ChatContentMgr.MAX_CONTENTSIZE_PERCHANNEL_SHOW)
            {
                Transform oldChild = m_GoChatContentList.transform.GetChild(0);
                //从scroll View里面找到挂好友聊天脚本的物体, 摧毁.
                if (oldChild != null && oldChild.gameObject != null)
                {
                    DelOneInstChatContent(oldChild.gameObject);//全局聊天第二条放到这里
                }
            }

            objGoChatConentItem.transform.SetParent(m_GoChatContentList.transform);
            objGoChatConentItem.transform.localPosition = new Vector3(0, 0, 1000000f);
            objGoChatConentItem.transform.localScale = Vector3.one;
            objGoChatConentItem.transform.localRotation = Quaternion.identity;
        }


        //如果是这样的物体, 从聊天内容池子里面拿走. 找到要激活的对象. //目前只针对 私聊.
        GameObject GetOneInstChatContentFromPool(bool bHero, EnmChatSpeakType eType)
        {
            string strInstanceName = string.Empty;
            GameObject objResultObject = null;
            switch (eType)
            {
                case EnmChatSpeakType.eChatSpeakType_Text:
                    {
                        if (bHero)//主角
                        {
                            strInstanceName = m_InstanceHeroChatContent.name + "(Clone)";
                            objResultObject = m_InstanceHeroChatContent;
                        }
                        else//非主角
                        {
                            strInstanceName = m_InstanceChatContent.name + "(Clone)";
                            objResultObject = m_InstanceChatContent;
                        }
                    }
                    break;
                case EnmChatSpeakType.eChatSpeakType_Voip:
                    {
                        if (bHero)//主角
                        {
                            strInstanceName = m_InstanceHeroVoipContent.name + "(Clone)";
                            objResultObject = m_InstanceHeroVoipContent;
                        }
                        else//非主角
                        {
                            strInstanceName = m_InstanceVoipContent.name + "(Clone)";
                            objResultObject = m_InstanceVoipContent;
                        }
                    }
                    break;
                case EnmChatSpeakType.eChatSpeakType_FriendOfflineMsg:
                    {
                        strInstanceName = m_InstanceFriendOfflineMsg.name + "(Clone)";
                        objResultObject = m_InstanceFriendOfflineMsg;
                    }
                    break;
                default:
                    return null;
            }

            //先从池子里找有没有一个有looping脚本名称约定的物体, 如果有, 激活返回.
            for (int iCnt = 0; iCnt < m_lstChatContentPool.Count; iCnt++)
            {
                GameObject objExistInst = m_lstChatContentPool[iCnt];
                if (!objExistInst.activeSelf &&              //看下是否有不显示的   //如果之前有一个景象就会复用
                    objExistInst.name == strInstanceName)    //看下是否有名称约定的 //如果有，就会复用, 避免不停增加对象
                {
                    objExistInst.SetActive(true);
                    return objExistInst;
                }
            }
            GameObject objNewFriendChatContent = Instantiate(objResultObject) as GameObject;
            objNewFriendChatContent.SetActive(true);
            m_lstChatContentPool.Add(objNewFriendChatContent);
            return objNewFriendChatContent;
        }

        void DelOneInstChatContent(GameObject objChatContent)
        {
            for (int i = 0; i < m_lstChatContentPool.Count; i++)
            {
                if (objChatContent == m_lstChatContentPool[i])
                {
                    objChatContent.SetActive(false);
                    objChatContent.transform.SetParent(m_GoChatBody.transform);
                    break;
                }
            }
        }


        //清除聊天栏
        public void ClearChatPanel()
        {
            int iChildCnt = m_GoChatContentList.transform.childCount;
            for (int i = 0; i < iChildCnt; i++)
            {
                Transform child = m_GoChatContentList.transform.GetChild(0);
                DelOneInstChatContent(child.gameObject);
            }

            m_GoChatContentList.GetComponent<RectTransform>().sizeDelta =
                new Vector2(m_GoChatContentList.GetComponent<RectTransform>().rect.width, 0f);
        }

        public void UpdateChatRelation()
        {
            CSOneFriendInfo info = null;
            if (friendSys != null)
            {
                if (friendSys.m_DicFriendListInfo.TryGetValue(uiChatID, out info))
                {
                    m_TexRelation.text = GenerateRelationText(info);
                    m_GoClosenessTitle.gameObject.SetActive(true);
                    m_TexCloseness.text = info.iAffinityPoint.ToString();
                }
                else
                {
                    //陌生人
                    m_TexRelation.text = "[陌生人]";
                    m_GoClosenessTitle.gameObject.SetActive(false);
                    m_TexCloseness.text = string.Empty;
                }
            }
        }

        /// <summary>
        /// 关闭聊天界面，初始化聊天对象为世界聊天
        /// </summary>
        public void CloseFriendChatPanel()
        {
            friendSys.m_iCurChatTarget = 0;
            if (m_selfPanel != null)
            {
                m_selfPanel.gameObject.SetActive(false);
            }
        }

        private string GenerateRelationText(CSOneFriendInfo kCSOneFriendInfo)
        {
            string resultString = "[好友]";

            ulong heroid = 0;
            EnmMaritalStatus heroStatus = EnmMaritalStatus.ENM_MARITAL_STATUS_NONE;//为了更新共用物体自己的聊天数据，这里进行修改
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (hero != null)
            {
                heroid = hero.Attribute.GetUlongAttribute((int)ATTRIBUTE.HeroSpouseRoleID);//获取伴侣角色ID
                heroStatus = (EnmMaritalStatus)(hero.Attribute.GetByteAttribute((int)ATTRIBUTE.HeroSpouseMarriageStatus));//婚恋状态
            }
            if (kCSOneFriendInfo != null)
            {
                if (heroid == kCSOneFriendInfo.ullRoleID && heroid != 0 )
                {
                    switch (heroStatus)
                    {
                        case EnmMaritalStatus.ENM_MARITAL_STATUS_MARRIED:
                            {
                                IGameTextManager gtMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                                if (gtMgr != null)
                                {
                                    resultString = gtMgr.GetGameText(ENMGameTextID.TEXTID_FRIEND_RELATION_FUQI);
                                }
                            }
                            break;
                        case EnmMaritalStatus.ENM_MARITAL_STATUS_ENGAGED:
                            {
                                resultString = "[戀人]";
                            }
                            break;
                    }
                }
                else//结义
                {
                    JieYiSystem jysystem = Singleton<JieYiSystem>.Instance;
                    if (jysystem.MemHasJieyi(kCSOneFriendInfo.ullRoleID))
                    {
                        resultString = "[結義]";
                    }
                }
            }

            return resultString;
        }

        #endregion

        /// <summary>
        /// 添加超链按钮
        /// </summary>
        public void OnClickLinkBtn()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                GameObject link = uiSys.GetUI(UIID.UIID_ChatLinkPanel);
                if (link != null)
                {
                    uiSys.DestroyUI(UIID.UIID_ChatLinkPanel, false);
                }
                else
                {
                    uiSys.ReqLoadUI(UIID.UIID_ChatLinkPanel, _OnChatLinkPanelLoaded, 0);
                }
            }
        }


        private void _OnChatLinkPanelLoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            if (para == null)
            {
                return;
            }

            int openType = (int)para;
            ChatLinkPanel.EnmChatLinkPanelOpenType type = (ChatLinkPanel.EnmChatLinkPanelOpenType)openType;
            ChatLinkPanel cpanel = go.GetComponent<ChatLinkPanel>();
            if (this != null)
            {
                if (cpanel != null && cpanel.kCommonInputToggle != null)
                {
                    cpanel.OpenUIType = EnmChatLinkPanelOpenUIType.FriendUI;
                    cpanel.eOpenType = type;
                }
            }
        }

        //显示组件层的超链实现. [超链index为0实现后面会加: 1.物品背包未加 2.充值界面未加]
        public void GeneratePropsLink(uint uID, Int32 iBagID, Int32 iSlotID, ulong ullItemGID)
        {
            ClearChatInputText();
            if (LinkEnd != -1)//不需要这个判断
            {
                return;
            }

            IGamePropsSys gamePropSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            string strText = string.Empty;
            if (gamePropSys != null)
            {
                GameProps kGameProps = gamePropSys.BuildGameProps(uID);
                if (kGameProps.PropsType == EnmItemType.ITEM_TYPE_GOODS)
                {
                    //取道具表
                    ClientGoodsBaseInfo kItemBaseAttr = gamePropSys.GetPropsItemBaseAttrByItemID(uID);
                    strText = kItemBaseAttr.ItemName;
                }
                else if (kGameProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                {
                    //取装备表
                    ClientEquipBaseInfo kEquipBaseAttr = gamePropSys.GetPropsEquipBaseAttrByItemID(uID);
                    strText = kEquipBaseAttr.EquipName;
                }
                else
                    return;//非法超链请求
            }

            LinkStart = m_InputFieldChat.text.Length;//还没绘制贴图, 不知道多长. 可以用call
            IChatSys chatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
            //展示文本过滤：替换’&‘绑死符号
            if (chatSys != null)
            {
                chatSys.GeneratePropsLink(uID, iBagID, iSlotID, ullItemGID, ref strText, ref sendChatText);
            }
            m_InputFieldChat.text = m_InputFieldChat.text + "<" + strText + ">";//贴图替换文本
            LinkEnd = m_InputFieldChat.text.Length - 1;
            enmLinkType = EnmChatContentLinkType.eChatContentLinkType_BagItem;//通知别的脚本自己的类型(如果多类型脚本, 这里设置更合理)
        }
        //校正状态
        public void ClearChatInputText()
        {
            if (m_InputFieldChat != null) { m_InputFieldChat.text = string.Empty; }
            sendChatText = string.Empty;
            LinkStart = -1;
            LinkEnd = -1;
            enmLinkType = EnmChatContentLinkType.eChatContentLinkType_None;
        }

        //点击发送
        public void OnClickSendMesage()
        {
            IChatSys chatSys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
            if (chatSys != null && !chatSys.FilterEmptyString(m_InputFieldChat.text) &&//空白消息
                !string.IsNullOrEmpty(m_InputFieldChat.text) && //空串
                m_InputFieldChat.text.Length < 261)
            {
                if (LinkEnd == -1 || enmLinkType == EnmChatContentLinkType.eChatContentLinkType_None)//没有超链
                {
                    sendChatText = m_InputFieldChat.text;
                }
                else/*有超链*/ if (enmLinkType == EnmChatContentLinkType.eChatContentLinkType_BagItem)//这需要外部再添加.
                {
                    LinkStart = m_InputFieldChat.text.IndexOf('<');
                    LinkEnd = m_InputFieldChat.text.IndexOf('>');

                    if (LinkStart == -1 || LinkEnd == -1)//error 没发现显示线, 当时替换 超链内为物品名 错误
                    {
                        sendChatText = m_InputFieldChat.text;
                    }
                    else
                    {
                        string strChatText1, strChatText2;
                        strChatText1 = m_InputFieldChat.text.Substring(0, (LinkStart));
                        strChatText2 = m_InputFieldChat.text.Substring((LinkEnd + 1));
                        if (chatSys != null)
                        {
                            sendChatText = chatSys.GeneratePropsLinkText(strChatText1, sendChatText, strChatText2);//构建本地发送的文本
                        }
                    }
                }

                string speakerName = string.Empty;
                speakerName = m_TexChatName.text;//这里自己的聊天对象名字显示永远正确
                chatSys.OnReqSpeak(7u,//频道
                                   0,//沟通实体的id
                                   StringUtility.StringToUTF8Bytes(speakerName),//名称
                                   StringUtility.StringToUTF8Bytes(sendChatText),//内容
                                   friendSys.m_iCurChatTarget
                                   );
                chatSys.UpdateInputHistory(m_InputFieldChat.text);
            }
            ClearChatInputText();
        }

        #region VOIP

        //点击切换输入栏或语音功能
        public void OnClickVoiceBtn()
        {
            if (m_InputFieldChat.gameObject.activeInHierarchy)//输入栏
            {
                m_GoVoice.GetComponent<Image>().sprite = m_spriteKey;
                m_InputFieldChat.gameObject.SetActive(false);
                m_GoSpeakBtn.SetActive(true);
                m_GoLinkBtn.SetActive(false);
                m_GoSendBtn.SetActive(false);
            }
            else
            {
                m_GoVoice.GetComponent<Image>().sprite = m_spriteVoice;
                m_InputFieldChat.gameObject.SetActive(true);
                m_GoSpeakBtn.SetActive(false);
                m_GoSendBtn.SetActive(true);
                m_GoLinkBtn.SetActive(true);
            }
        }

        // Update is called once per frame
        void Update()
        {
            _UpdateOfflineVoice();
        }

        //录音按键按下.
        public void OnSpeakButtonPointerDown()
        {
            m_MicrophoneTips.SetActive(true);
            if (m_VoiceSystem != null)
            {
                m_VoiceSystem.StartRecord(m_strRecordFilePath);
            }
            m_bTriggerPointerUp = false;
            m_bTriggerPointerExit = false;
            m_bMicrophoneButtonPointerDown = true;
            m_fOfflineVoiceStartRecordTimer = 0;
        }

        //录音按键松开.
        public void OnSpeakButtonPointerUp()
        {
            if (m_bOfflineVoiceRecordOvertime == false)
            {
                m_bTriggerPointerUp = true;
                if (m_bTriggerPointerExit == false)
                {
                    if (m_VoiceSystem != null)
                    {
                        m_VoiceSystem.StopRecord(m_strRecordFilePath, m_uCurrentVoiceChannel, m_szVoiceTargetName, friendSys.m_iCurChatTarget, 2, true);
                    }
                }
                else if (m_VoiceSystem != null)
                {
                    m_VoiceSystem.StopRecord(m_strRecordFilePath, m_uCurrentVoiceChannel, m_szVoiceTargetName, friendSys.m_iCurChatTarget, 2, false);
                }

                m_MicrophoneTips.SetActive(false);
                m_MicrophoneCancelTips.SetActive(false);
                m_bMicrophoneButtonPointerDown = false;
            }
            else
            {
                m_bOfflineVoiceRecordOvertime = false;
            }
        }

        //录音按键脱出区域.
        public void OnSpeakButtonPointerExit()
        {
            m_bTriggerPointerExit = true;
            m_fForceTriggerPointerUpTimer = 0;

            if (m_bTriggerPointerUp == false)
            {
                m_MicrophoneTips.SetActive(false);
                m_MicrophoneCancelTips.SetActive(true);
            }

            m_bMicrophoneButtonPointerDown = false;
            m_bOfflineVoiceRecordOvertime = false;
        }

        //更新离线语音的VoipTalk.
        private void _UpdateOfflineVoice()
        {
            if (m_VoiceSystem != null)
            {
                m_VoiceSystem.UpdateUploading(m_strRecordFilePath, 2);
            }
            if (m_bTriggerPointerExit && !m_bTriggerPointerUp)//录音按键脱出区域且没有松开录音按键.
            {
                m_fForceTriggerPointerUpTimer += Time.deltaTime;
                if (m_fForceTriggerPointerUpTimer >= 2f)
                {
                    OnSpeakButtonPointerUp();
                }
            }

            if (m_bMicrophoneButtonPointerDown)//一直属于按下状态.
            {
                m_fOfflineVoiceStartRecordTimer += Time.deltaTime;
                if (m_fOfflineVoiceStartRecordTimer >= 10f)
                {
                    OnSpeakButtonPointerUp();
                    m_bOfflineVoiceRecordOvertime = true;
                    IGameTextManager mgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    if (mgr != null)
                    {
                        mgr.ShowGameText(ENMGameTextID.TEXTID_RECORD_TIMEOUT);
                    }
                }
            }
        }

        #endregion

        private void OnDestroy()
        {
            if (friendSys != null)
            {
                friendSys.m_evtUpdateChatUI -= CreatAndUpdateChatItem;
                friendSys.m_evtUpdateChatRelation -= UpdateChatRelation;
                friendSys.m_evtCloseFriendChatPanel -= CloseFriendChatPanel;
            }
            m_selfPanel = null;

            m_TexRelation = null;
            m_TexChatName = null;
            m_GoClosenessTitle = null;
            m_TexCloseness = null;
            m_GoChatBody = null;
            m_GoChatContentList = null;

            m_InstanceChatContent = null;
            m_InstanceHeroChatContent = null;
            m_InstanceVoipContent = null;
            m_InstanceHeroVoipContent = null;

            m_GoVoice = null;
            m_GoSpeakBtn = null;
            m_GoLinkBtn = null;
            m_GoSendBtn = null;
            m_spriteKey = null;
            m_spriteVoice = null;
            m_InputFieldChat = null;

            m_MicrophoneTips = null;
            m_MicrophoneCancelTips = null;
        }

    }
}
