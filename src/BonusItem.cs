/*
 * Displays one bonus chat entry. UpdateBonusItem fills the sender header, portrait and rich-text
 * body from kInfo, and OnClickBonusItem asks the lucky money service to open the matching bonus
 * window. GenerateTextHead builds the header by gathering time, country, official and team tags
 * through one shared StringBuilder and arranging them by the channel being viewed. kInfo must be
 * assigned before UpdateBonusItem is called, and Awake must have run so the channel label table
 * exists. A click counter, reset whenever the object is disabled, decides which state a click on
 * another player's bonus requests.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using System.Text;
using net;

    //============================================================================//
public class BonusItem : MonoBehaviour
    {
        /// <summary>
        /// The message data for this entry is set from outside and read by both UpdateBonusItem and
        /// the click handler, so it must be assigned before either runs.
        /// </summary>
        public ChatContentInfo kInfo;
        public Text NameText;
        public Text BonusText;

        public Image HeadImg;

        public EnumHeadUIInteractionType eInteractionType;   //角色头像对话框操作类型

        public RectTransform ChatContentRootRect;  //聊天内容根节点
        public RectTransform PanelrectRect;

        public Sprite m_SpriteWoman;
        public Sprite m_SpriteMan;

        /// <summary>
        /// Short channel labels indexed by numeric channel type. Only the comprehensive and system
        /// headers use them, and they index by the message's own type, not the viewed channel.
        /// </summary>
        string[] m_ChannelName;

        /// <summary>
        /// Clicks since the object was last disabled. The first click on another player's bonus
        /// requests a different state than the later ones.
        /// </summary>
        private int iClickTime = 0;
        /// <summary>
        /// A shared scratch buffer. Each section of GenerateTextHead empties it before or after
        /// use, so text from one tag never leaks into the next.
        /// </summary>
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(256);

        void Awake()
        {
            iClickTime = 0;
            // The table is sized to the channel enum's Max value so every channel type is a valid
            // index. SetChannelName checks this length before writing.
            m_ChannelName = new string[(int)EnmChatChannelType.eChatChannelType_Max];
            stringBuilder = new StringBuilder(256);
            SetChannelName();
        }

        void OnDestroy()
        {
            // Serialized references are released on destruction. kInfo and the label table are
            // left as they are.
            NameText = null;
            BonusText = null;
            HeadImg = null;
            ChatContentRootRect = null;
            PanelrectRect = null;
            m_SpriteWoman = null;
            m_SpriteMan = null;
            stringBuilder = null;
        }

        void OnDisable()
        {
	        // Resetting here makes the next click after re-enabling count as a first click again.
	        iClickTime = 0;
        }

        private void SetChannelName()
        {
            // Labels are written only when the table has exactly the expected length. Any channel
            // type not listed keeps a null entry, which StringBuilder.Append adds as nothing.
            if (m_ChannelName != null && m_ChannelName.Length == (int)EnmChatChannelType.eChatChannelType_Max)
            {
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Zonghe] = "[綜]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_System] = "[系]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_World] = "[世]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Country] = "[國]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Family] = "[家]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Team] = "[隊]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Near] = "[近]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Private] = "[私]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Ally] = "[號]";
                m_ChannelName[(int)EnmChatChannelType.eChatChannelType_Beauty] = "[盟]";
            }
        }

        public void UpdateBonusItem(EnmChatChannelType eChannelType)
        {
            if (NameText != null && kInfo != null)
            {
                // kInfo is read here before the null check below, so it is checked here as well.
                NameText.color = kInfo.Color;
                NameText.text = GenerateTextHead(kInfo, eChannelType);
            }

            SceneActor hero = ((IActorManager)(Framework.GameKernel.Get(EServiceType.ActorManager))).GetHero();            
            IChatSys chatsys = Framework.GameKernel.Get(EServiceType.ChatSys) as IChatSys;

            // The header above is written before these checks, so it still updates when the hero
            // or the chat service is unavailable; the portrait and the body below do not.
            if (kInfo == null || chatsys == null || hero == null)
            {
                return;
            }

            if (HeadImg != null)
            {
                Sprite headsprite = ActorUtility.GetPortrait(kInfo.SpeakerFace);

                if (headsprite != null)
                {
                    HeadImg.sprite = headsprite;
                }
                else
                {
                    // When no portrait is found for the speaker's face value, the whole image
                    // object is hidden instead of keeping the previous sprite.
                    HeadImg.gameObject.SetActive(false);
                }
            }

            if (BonusText != null)
            {
                // The body is assigned as already formatted rich text, with no changes.
                BonusText.text = kInfo.RichTextContent;
            }
        }

        /// <summary>
        /// Builds the name line for one message. Example: a World-type message viewed in the
        /// comprehensive channel, from another player named R with no country or official, sent at
        /// 09:05, gives "[世]R  09:05". The same message from the local hero gives "09:05  [世]R".
        /// </summary>
        private string GenerateTextHead(ChatContentInfo kInfo, EnmChatChannelType eCurChannel)
        {
            string text = string.Empty;
            // A missing message yields an empty header.
            if (kInfo == null)
            {
                return text;
            }

            stringBuilder.Remove(0, stringBuilder.Length);
            if (kInfo != null)
            {
                var dateTime = TimeUtility.GetDateTime(kInfo.TimeStamp);
                // The timestamp is converted by TimeUtility and formatted as 24-hour hours and
                // minutes, such as 21:07.
                stringBuilder.Append(dateTime.ToString("HH:mm"));
            }
            string time = stringBuilder.ToString();

            stringBuilder.Remove(0, stringBuilder.Length);
            // The country tag is added only when the speaker has a country, in the form "[name]".
            if (kInfo.SpeakerCountryID != (uint)ENMCountryID.ENM_CountryID_No)
            {
                stringBuilder.Append("[");
                stringBuilder.Append(CountrySys.GetCountryFirstNameByID((ENMCountryID)kInfo.SpeakerCountryID));
                stringBuilder.Append("]");
            }
            string country = stringBuilder.ToString();

            stringBuilder.Remove(0, stringBuilder.Length);
            string official = string.Empty;
            // The official title is looked up with the speaker's gender as well as the office.
            // When the office is invalid, official stays empty.
            if (kInfo.SpeakerOfficialID != (uint)ENMCountryOfficialID.ENM_CountryOfficial_Invalid)
            {
                stringBuilder.Append("[");
                stringBuilder.Append(CountryOfficial.GetOfficialName((ENMCountryOfficialID)kInfo.SpeakerOfficialID, (ENMGender)kInfo.SpeakerGender));
                stringBuilder.Append("]");
                official = stringBuilder.ToString();
                stringBuilder.Remove(0, stringBuilder.Length);
            }

            // The leader tag is computed for every message, but only the team channel case puts it
            // into the header.
            string team = string.Empty;
            var teamSys = (ITeamSys)(Framework.GameKernel.Get(EServiceType.TeamSys));
            if (teamSys != null && teamSys.IsTeamLeader(kInfo.SpeakerRoleID))
            {
                team = "[隊長]";
            }

            var famIlySys = (IFamilySys)(Framework.GameKernel.Get(EServiceType.FamilySys));
            if (famIlySys != null)
            {
                ENMFamilyOfficialPosition eFamilyPosition = famIlySys.GetFamilyOfficialPosByRoleID(kInfo.SpeakerRoleID);
                if (eFamilyPosition != ENMFamilyOfficialPosition.ENM_FamilyOfficialPosition_InVaild)
                {
                    stringBuilder.Append("[");
                    stringBuilder.Append(famIlySys.GetOfficialPosName((byte)eFamilyPosition));
                    stringBuilder.Append("]");
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
            }

            // Each viewed channel picks its own tags. The comprehensive and system views prefix
            // the message's own channel label before country, official and name. World, nearby,
            // ally and beauty use country and official. Country and family use only the official
            // tag. Team uses only the leader tag.
            switch (eCurChannel)
            {
                case EnmChatChannelType.eChatChannelType_Zonghe:
                    // kInfo.Type is used directly as an index, so it must lie within the channel
                    // enum range or this line throws.
                    stringBuilder.Append(m_ChannelName[kInfo.Type]);
                    stringBuilder.Append(country);
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_System:
                    stringBuilder.Append(m_ChannelName[kInfo.Type]);
                    stringBuilder.Append(country);
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_World:
                    stringBuilder.Append(country);
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_Country:
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_Family:
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_Team:
                    stringBuilder.Append(team);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_Near:
                    stringBuilder.Append(country);
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_Ally:
                    stringBuilder.Append(country);
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                case EnmChatChannelType.eChatChannelType_Beauty:
                    stringBuilder.Append(country);
                    stringBuilder.Append(official);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    text = stringBuilder.ToString();

                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
                // Any channel without a case, private included, produces an empty name part, so
                // the header holds at most the time and its separator.
                default:
                    stringBuilder.Remove(0, stringBuilder.Length);
                    break;
            }

            stringBuilder.Append(text);
            text = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            // Where the time goes depends on the sender. The local hero's own messages put the
            // time first and all others put it last, with two spaces between. Without a hero, the
            // time is left out.
            var hero = ((IActorManager)(Framework.GameKernel.Get(EServiceType.ActorManager))).GetHero();
            if (hero != null)
            {
                if (hero.Attribute.GetUlongAttribute(GameActorAttr.eActorAttr_roleID) == kInfo.SpeakerRoleID)
                {
                    stringBuilder.Append(time);
                    stringBuilder.Append("  ");
                    stringBuilder.Append(text);
                    text = stringBuilder.ToString();
                }
                else
                {
                    stringBuilder.Append(text);
                    stringBuilder.Append("  ");
                    stringBuilder.Append(time);
                    text = stringBuilder.ToString();
                }
            }
            stringBuilder.Remove(0, stringBuilder.Length);
            return text;
        }

        //对红包的点击回调
        public void OnClickBonusItem()
        {
            // The count rises on every click, even when the checks below fail, so a failed first
            // click makes the next one count as a repeat.
            iClickTime++;
            ILuckyMoneySys luckyMoneySys = Framework.GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
            var hero = ((IActorManager)(Framework.GameKernel.Get(EServiceType.ActorManager))).GetHero();
            if (kInfo != null && luckyMoneySys != null && hero != null)
            {
                var heroId = hero.Attribute.GetUlongAttribute(GameActorAttr.eActorAttr_roleID);
                if (heroId == kInfo.SpeakerRoleID)
                {
                    // The tip flag is raised only for this one request and lowered right after it,
                    // so other requests run with the flag off.
                    luckyMoneySys.m_ShowTips = true;	//自己点击自己的红包总是需要显示提示
                    luckyMoneySys.ReqOpenGetluckyMonayUI(EnmBonusStat.ENM_BONUS_STAT_MINE, kInfo.BonusID);
                    luckyMoneySys.m_ShowTips = false;
                }
                else
                {
                    // For another player's bonus, no bonus ID is passed. Only the first click
                    // since enable asks for the not-opened state; every later click asks for the
                    // opened state.
                    if (iClickTime == 1)
                    {
                        luckyMoneySys.ReqOpenGetluckyMonayUI(EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN, 0);
                    }
                    else
                    {
                        luckyMoneySys.ReqOpenGetluckyMonayUI(EnmBonusStat.ENM_BONUS_STAT_OPENED, 0);
                    }
                }
            }

        }
        
    }
