/*
 * A Unity component that fills one chat row from a ChatContentInfo and lays it out over several
 * frames. SetText writes the speaker header, the head portrait, the bubble tint and the body text,
 * then sets a flag. Update follows a chain of flags so that sizing, element height and anchoring
 * each run on a later frame than the change before them. OnEnable parks the row at z = 1000000,
 * and it stays there until sizing is done. The header comes from GenerateChatUITextHead, which
 * combines country, office, team and family titles by channel with an HH:mm time, or from
 * GenerateFriendChatTextHead when bFriendUI is set; both share one StringBuilder as scratch space.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using DG.Tweening;
using System.Collections.Generic;
using net;
using System;
using System.Text;
using CyteTia.Framework;

/// <summary>
/// Many serialized references are optional: the block that uses one checks it for null and skips
/// its own step when it is missing.
/// </summary>
public class ChatTextContent : MonoBehaviour
{
    /// <summary>
    /// Width threshold for the body text, compared with its preferred width. Text at most 317 wide
    /// keeps its natural size; anything wider switches SetContentSize to fixed-width mode.
    /// </summary>
    public const float MAX_CONTENT_TEXT_WIDTH = 317;

    /// <summary>
    /// Written to the fitter's RectTransform sizeDelta before every fit. In the wide case the
    /// horizontal fit is Unconstrained, so fContentFitterWidth becomes the bubble width.
    /// </summary>
    public float fContentFitterWidth = 0.0f;
    public float fContentFitterHeight = 0.0f;

    /// <summary>
    /// Added to ChatContent's laid-out height when CalculatePos sets the LayoutElement's preferred
    /// height, e.g. a content height of 60 gives 60 + 40 = 100.
    /// </summary>
    public float fChatContentLayoutOffset = 40.0f;

    /// <summary>
    /// Message being shown; the owner assigns it before SetText. When it is null, SetText only
    /// activates and renames the object.
    /// </summary>
    public ChatContentInfo kInfo;

    /// <summary>
    /// When true, the header is only a day label plus the time, and the channel argument of SetText
    /// plays no part in it.
    /// </summary>
    public bool bFriendUI = false;

    public Text NameText;
    public RectTransform ChatContent;
    public ImageText ChatText;
    public Outline TextOutline;
    public Outline NameTextOutline;
    public RectTransform ChatTextRect;
    public ContentSizeFitter ChatTextContentSizeFitter;
    public VerticalLayoutGroup ChatTextVerticalLayoutGroup;
    public Image ImgChatContent;
    public Image HeadImg;
    /// <summary>
    /// Passed to ActorManager.OnClickHeadUI by OnClickSpeakerName; the Null value turns the click
    /// off.
    /// </summary>
    public EnumHeadUIInteractionType eInteractionType;
    public Text RegionText;

    /// <summary>
    /// Non-horn content root and the panel it is compared with in SetAnchorPos; the Horn pair below
    /// plays the same role for horn-channel messages.
    /// </summary>
    public RectTransform ChatContentRootRect;
    public RectTransform PanelrectRect;

    public RectTransform HornChatContentRootRect;
    public RectTransform HornPanelrectRect;

    /// <summary>
    /// CalculatePos sets its preferredHeight so a parent layout can size the row; when it is null,
    /// the height step and the anchoring that follows are both skipped.
    /// </summary>
    public LayoutElement layoutElement;

    /// <summary>
    /// Object name captured in Awake; CalculatePos uses it to undo the "(Used)" suffix that SetText
    /// appends.
    /// </summary>
    private string strName = string.Empty;

    /// <summary>
    /// Sprite and material for the head image of NotifyEnemyLianzhan messages; m_MatHead goes with
    /// ordinary speaker portraits instead.
    /// </summary>
    public Sprite m_SpriteEnemyLianzhan;
    public Material m_MatEnemyLianzhan;
    public Material m_MatHead;

    /// <summary>
    /// Item icon shown beside the bubble when kInfo.ItemID is positive; SetItemImagePos shows,
    /// fills and places it.
    /// </summary>
    public Image m_ItemImage;
    public RectTransform m_itemImageRect;

    /// <summary>
    /// Scratch buffer reused by the header builders. Each use clears it first, so a piece must be
    /// read out with ToString before the next piece is built.
    /// </summary>
    private StringBuilder stringBuilder = new StringBuilder(256);
    /// <summary>
    /// Set by SetText. While it is set, Update counts frames in nCount and runs SetContentSize on
    /// the second counted frame.
    /// </summary>
    private bool bDelayUpte = false;
    private int nCount = 0;

    /// <summary>
    /// Set by SetContentSize so the row height is measured on the next frame, after the fitter has
    /// applied its new settings.
    /// </summary>
    private bool bDelayLayoutElementUpdate = false;

    /// <summary>
    /// Set when sizing finishes; the next Update moves the row from z = 1000000 back to z = 10.
    /// </summary>
    private bool bShowGameObject = false;

    /// <summary>
    /// Set by CalculatePos so that anchoring runs one frame after the LayoutElement height changed.
    /// </summary>
    private bool bDelaySetAnchor = false;

    /// <summary>
    /// GenerateText gives it kInfo and fills its fields directly, through ref arguments, with any
    /// link data it extracts.
    /// </summary>
    public ChatTextLink  ChatTextLink;

    /// <summary>
    /// Allocates the 17-slot channel tag array before SetChannelName fills it. That method writes
    /// its main tags only when the length is exactly 17.
    /// </summary>
    void Awake()
    {
        m_ChannelName = new string[17];
        strName = this.gameObject.name;

        stringBuilder = new StringBuilder(256);
        SetChannelName();
    }

    /// <summary>
    /// When the object is destroyed, drops references to its components and assets, the channel
    /// tags and the builder.
    /// </summary>
    void OnDestroy()
    {
        NameText = null;
        ChatContent = null;
        ChatText = null;
        TextOutline = null;
        NameTextOutline = null;
        ChatTextRect = null;
        ChatTextContentSizeFitter = null;
        ChatTextVerticalLayoutGroup = null;
        ImgChatContent = null;
        HeadImg = null;
        ChatContentRootRect = null;
        PanelrectRect = null;
        HornChatContentRootRect = null;
        HornPanelrectRect = null;
        layoutElement = null;
        m_SpriteEnemyLianzhan = null;
        m_MatEnemyLianzhan = null;
        if (m_ChannelName != null) 
        { 
           for(int i = 0; i < m_ChannelName.Length; i++)
           {
               m_ChannelName[i] = null;
           }
        }
        stringBuilder = null;
    }

    /// <summary>
    /// Each activation pushes the row to z = 1000000 and clears the show flag. Only the sizing
    /// stage in Update brings it back to z = 10, so a row that is enabled again stays at that depth
    /// until it has been laid out again.
    /// </summary>
    void OnEnable()
    {
        bShowGameObject = false;
        Vector3 pos = this.gameObject.transform.localPosition;
        this.gameObject.transform.localPosition = new Vector3(pos.x, pos.y, 1000000.0f);
        pos = this.gameObject.transform.localPosition;
    }

    /// <summary>
    /// Runs the delayed layout chain, one stage per frame. The checks are ordered last stage first,
    /// so a flag set by one stage is only seen on the next frame. Trace after SetText: frame 1 sets
    /// nCount to 1; frame 2 runs SetContentSize and sets the show and height flags; frame 3 moves z
    /// to 10 and calls CalculatePos, which sets the anchor flag when the hero and layoutElement
    /// exist; frame 4 runs SetAnchorPos and SetItemImagePos.
    /// </summary>
    void Update()
    {
        if (bShowGameObject)
        {
            Vector3 pos = this.gameObject.transform.localPosition;
            this.gameObject.transform.localPosition = new Vector3(pos.x, pos.y, 10.0f);
            bShowGameObject = false;
        }

        //设置锚点
        if (bDelaySetAnchor)
        {
            SetAnchorPos();
            // The icon is placed again after anchoring, and again after each earlier stage that
            // can resize the bubble.
            SetItemImagePos();
            bDelaySetAnchor = false;
        }

        //延迟统计高度
        if (bDelayLayoutElementUpdate)
        {
            CalculatePos();
            SetItemImagePos();
            bDelayLayoutElementUpdate = false;
        }

        //重新计算
        if (bDelayUpte)
        {
            // nCount > 1 needs two Update calls while the flag is set, so the preferred width is
            // read at least one frame after the text was assigned.
            nCount++;
            if (nCount > 1)
            {
                SetContentSize();
                SetItemImagePos();
                // The next Update takes the show flag, so the row returns to z = 10 one frame
                // after sizing.
                bShowGameObject = true;
                nCount = 0;

                bDelayUpte = false;
            }
        }

    }

    /// <summary>
    /// Fills the row for the message in kInfo, with lstImageInfo handed to ChatText for inline
    /// images. eChannelType is the channel the panel shows and only shapes the header; kInfo.Type
    /// is the message's own channel. Only when kInfo, the chat system and the hero all exist is
    /// anything drawn and the layout chain started.
    /// </summary>
    public void SetText(EnmChatChannelType eChannelType, List<ChatEmojiInfo> lstImageInfo)
    {
        // Activating first lets Awake run on a first activation before the name changes, so
        // strName holds the name without "(Used)".
        gameObject.SetActive(true);
        gameObject.name += "(Used)";
        // The hero is needed to tell the player's own messages apart by role ID.
        SceneActor kHero = GameKernel.Get<ActorManager>(EServiceType.ActorManager).GetHero();
        IChatSys kChatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
        if(kInfo != null && kChatSys != null && kHero != null)
        {
            if (NameText != null)
            {

                NameText.color = kInfo.Color;

                NameText.text = GenerateTextHead(kInfo , eChannelType);


                if (NameTextOutline != null)
                {
                    // The outline follows the message's own channel, not the panel channel passed
                    // in.
                    if ((EnmChatChannelType)kInfo.Type == EnmChatChannelType.eChatChannelType_Horn)
                    {
                        NameTextOutline.enabled = true;
                    }
                    else
                    {
                        NameTextOutline.enabled = false;
                    }
                }
            }

            if (HeadImg != null)
            {
                // Hidden first, so it stays hidden when no sprite is set below.
                HeadImg.gameObject.SetActive(false);

                switch ((EnmChatContentType)kInfo.ContentType)
                {
                    case EnmChatContentType.NotifyEnemyLianzhan:
                        {
                            if (m_SpriteEnemyLianzhan != null)
                            {
                                HeadImg.gameObject.SetActive(true);
                                HeadImg.sprite = m_SpriteEnemyLianzhan;
                                HeadImg.material = m_MatEnemyLianzhan;
                            }
                        }
                        break;
                    default:
                        {
                            // Any other content type shows the speaker's portrait, chosen by
                            // kInfo.SpeakerFace.
                            Sprite HeadSprite = ActorUtility.GetPortrait(kInfo.SpeakerFace);
                            if (HeadSprite != null)
                            {
                                HeadImg.gameObject.SetActive(true);
                                HeadImg.material = m_MatHead;
                                HeadImg.sprite = HeadSprite;
                            }
                            else
                            {
                                HeadImg.gameObject.SetActive(false);
                            }
                        }
                        break;
                }
            }

            if (RegionText != null)
            {
                if (!string.IsNullOrEmpty(kInfo.Region))
                {
                    RegionText.gameObject.SetActive(true);
                    RegionText.text = kInfo.Region;
                }
                else
                {
                    RegionText.gameObject.SetActive(false);
                }
            }

            if (ImgChatContent != null)
            {
                // Bubble tint: the two special content types get fixed tints. Otherwise, horn
                // messages and ordinary messages each get one tint for the hero's own messages and
                // another for everyone else, decided by comparing the hero's role ID with
                // kInfo.SpeakerRoleID.
                switch ((EnmChatContentType)kInfo.ContentType)
                {
                    case EnmChatContentType.NotifyEnemyLianzhan:
                        {
                            ImgChatContent.color = new Color32(255, 220, 142, 255);
                        }
                        break;

                    case EnmChatContentType.BeautyGift:
                        {
                            ImgChatContent.color = new Color32(255, 202, 198, 255);
                        }
                        break;

                    default:
                        {
                            switch ((EnmChatChannelType)kInfo.Type)
                            {
                                case EnmChatChannelType.eChatChannelType_Horn:
                                    {
                                        if (kHero.Attribute.GetUlongAttribute((int)AttributeCreature.eCrt_RoleID) == kInfo.SpeakerRoleID)
                                        {
                                            ImgChatContent.color = new Color32(255, 186, 0, 255);
                                        }
                                        else
                                        {
                                            ImgChatContent.color = new Color32(255, 255, 0, 255);
                                        }
                                    }

                                    break;

                                default:
                                    {
                                        if(kHero.Attribute.GetUlongAttribute((int)AttributeCreature.eCrt_RoleID) == kInfo.SpeakerRoleID)
                                        {
                                            ImgChatContent.color = new Color32(198, 237, 255, 255);
                                        }
                                        else
                                        {
                                            ImgChatContent.color = new Color32(255, 255, 255, 255);
                                        }
                                    }
                                    break;
                            }
                        }
                        break;
                }
            }
			
            // The body text is assigned before bDelayUpte is set, so the first sizing pass
            // measures it.
            GenerateText(lstImageInfo);
            bDelayUpte = true;
        }
    }

    /// <summary>
    /// Writes the body text according to kInfo.LinkType and fills the link component. The default
    /// look is black text with no outline; bag item, marriage invite and family refine help switch
    /// to white text with an outline. Nothing happens unless both ChatText and the chat system
    /// exist.
    /// </summary>
    private void GenerateText(List<ChatEmojiInfo> lstImageInfo)
    {
        IChatSys kChatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
        // Passed to ImageText.SetImageText, together with the original text and the rich text, for
        // the link types that show inline images.
        string str = CyteTia.ChatSys.strEmojiParseText;
        if (ChatText != null && kChatSys != null)
        {
            if (TextOutline != null)
            {
                TextOutline.enabled = false;
            }

            ChatText.color = new Color32(0, 0, 0, 255);

            switch (kInfo.LinkType)
            {
                case EnmChatContentLinkType.eChatContentLinkType_None:
                {
                    if(ChatTextLink != null)
                    {
                        ChatTextLink.text = kInfo;
                    }
                    ChatText.SetImageText(kInfo.OriContent,kInfo.RichTextContent,str);
                    ChatText.ImageInfo = lstImageInfo;
                }
                    break;
                // The chat system builds the open-UI link only when a link component exists.
                case EnmChatContentLinkType.eChatOpenOneUI:
                {
                    if(ChatTextLink != null)
                    {
                       ChatTextLink.text = kInfo;
                        kChatSys.GenerateOpenUILinkText(kInfo);
                    }
                    ChatText.text = kInfo.OriContent;
                }
                    break;
                case EnmChatContentLinkType.eChatContentLinkType_BagItem:
                {
                     if(ChatTextLink != null)
                     { 
                        ChatTextLink.text = kInfo;
                        // Bag, slot and item IDs are written straight into the link component's
                        // fields.
                        kChatSys.GenerateTextBagLink(kInfo, ref ChatTextLink.iBagID, ref ChatTextLink.iSlotID, ref ChatTextLink.ullItemGID);
                     }
                     if (TextOutline != null)
                     {
                         TextOutline.enabled = true;
                     }

                     ChatText.color = new Color32(255, 255, 255, 255);
                     ChatText.SetImageText(kInfo.OriContent,kInfo.RichTextContent,str);
                     ChatText.ImageInfo = lstImageInfo;
                    ChatText.text = kInfo.RichTextContent;
                }
                    break;
                case EnmChatContentLinkType.eChatMarryInvite:
				{
					if(ChatTextLink != null)
					{
						ChatTextLink.text = kInfo;
					}
					if (TextOutline != null)
					{
					    TextOutline.enabled = true;
					}
					
					ChatText.color = new Color32(255, 255, 255, 255);
					ChatText.text  = kInfo.Content;
				}
					break;
                case EnmChatContentLinkType.eChatContentLinkType_Team:
                    {
                        if (ChatTextLink != null)
                        {
                            ChatTextLink.text = kInfo;
                            kChatSys.GenerateTextTeamLink(kInfo, ref ChatTextLink.ullRoleID);
                        }
                        else
                        {
                            // Without a link component, the team link is still generated, with a
                            // throwaway local receiving the role ID.
                            ulong ullRoleRandID = 0;
                            kChatSys.GenerateTextTeamLink(kInfo, ref ullRoleRandID);
                        }
                        ChatText.text = kInfo.OriContent;
                    }
                    break;
                case EnmChatContentLinkType.eChatContentLinkType_Pos:
                    {
                        // GeneratePosLinkText resets the five coordinates and fills them only for
                        // positional messages.
                        ChatText.text = kInfo.RichTextContent;
                        if (ChatTextLink != null)
                        {
                            ChatTextLink.text = kInfo;
                            GeneratePosLinkText(kInfo, ref ChatTextLink.iDungeonID, ref ChatTextLink.iCountryID, ref ChatTextLink.iMapID, ref ChatTextLink.iPosX, ref ChatTextLink.iPosZ);
                        }
                    }
                    break;
                case EnmChatContentLinkType.eChatContentLinkType_FamilyRefineHelp:
                {
                    ChatText.text = kInfo.OriContent;
                    if(TextOutline != null)
                    {
                        TextOutline.enabled = true;
                    }
                    ChatText.color = new Color32(255, 255, 255, 255);
                    if(ChatTextLink != null)
                    {
                        ChatTextLink.text = kInfo;
                        // Created on first use, so the role name has somewhere to be written.
                        if (ChatTextLink.kFamilyRefineHelpPara == null)
                        {
                            ChatTextLink.kFamilyRefineHelpPara = new FamilyRefineHelpPara();
                        }
                        kChatSys.GenerateFamilyRefineHelpLink(kInfo, ref ChatTextLink.kFamilyRefineHelpPara.strRoleName);
                    }
                }
                break;
                // Any other link type shows RichTextContent with the default black, outline-free
                // look.
                default:
                {
                    ChatText.text = kInfo.RichTextContent;
                    if(ChatTextLink != null)
                    {
                        ChatTextLink.text = kInfo;
                    }
                }
                    break;
            }
        }
    }

    /// <summary>
    /// Chooses a natural-width or a fixed-width bubble from the text's preferred width, sets the
    /// padding, requests the height pass and builds the inline images. The right padding grows by
    /// 30 when an item icon is shown. Example: width 200 with an item gives padding left 20, right
    /// 45, top and bottom 0, with preferred-size fitting. Width 400 gives 20, 40, 10 and 10, with
    /// the width held at fContentFitterWidth.
    /// </summary>
    private void SetContentSize()
    {
        float fTextWidth = LayoutUtility.GetPreferredWidth(ChatTextRect);
        if (fTextWidth <= MAX_CONTENT_TEXT_WIDTH)
        {
            if (ChatTextContentSizeFitter != null)
            {
                ChatTextContentSizeFitter.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);
                ChatTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
                ChatTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
            }

            if (ChatTextVerticalLayoutGroup != null)
            {
                ChatTextVerticalLayoutGroup.padding.left = 20;
                ChatTextVerticalLayoutGroup.padding.right = 15 + GetItemImageOffSet();
                ChatTextVerticalLayoutGroup.padding.top = 0;
                ChatTextVerticalLayoutGroup.padding.bottom = 0;
            }
        }
        else
        {
            if (ChatTextVerticalLayoutGroup != null)
            {
                ChatTextVerticalLayoutGroup.padding.left = 20;
                ChatTextVerticalLayoutGroup.padding.right = 10 + GetItemImageOffSet();
                ChatTextVerticalLayoutGroup.padding.top = 10;
                ChatTextVerticalLayoutGroup.padding.bottom = 10;
            }

            if (ChatTextContentSizeFitter != null)
            {
                // With horizontal fit Unconstrained, the width stays at this sizeDelta, so
                // fContentFitterWidth sets the bubble width and only the height follows the text.
                ChatTextContentSizeFitter.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);
                ChatTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
                ChatTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
        }

        // The height is measured next frame, once the fitter has applied these settings.
        bDelayLayoutElementUpdate = true;

        if (ChatText != null)
        {
            ChatText.GenerateImage();
        }
    }

    /// <summary>
    /// Shows and places the gift item icon beside the bubble, or hides it and returns when
    /// kInfo.ItemID is zero or less. Without a hero it returns before touching the icon. Own
    /// messages put it to the left: x moves by -(text width + left + right padding + 10), e.g. 200
    /// + 20 + 45 + 10 = 275. Other speakers' messages put it to the right by text width + left
    /// padding + 5, e.g. 225. y is always -23.
    /// </summary>
    private void SetItemImagePos()
    {
        if (kInfo.ItemID <= 0)
        {
            if (m_itemImageRect != null)
            {
                m_itemImageRect.gameObject.SetActive(false);
            }
            return;
        }

        SceneActor kHero = GameKernel.Get<ActorManager>(EServiceType.ActorManager).GetHero();
        if(kHero == null)
        {
            return;
        }

        if (m_ItemImage != null)
        {
            // Sprite lookup by item ID through the ZBGiftManager singleton.
            m_ItemImage.sprite = Singleton<ZBGiftManager>.Instance.GetSpriteWithItemID(kInfo.ItemID);
        }
        if (m_itemImageRect != null)
        {
            m_itemImageRect.gameObject.SetActive(true);
        }

        Vector2 vItemImagePos = ChatContent.anchoredPosition;
        if (kHero.Attribute.GetUlongAttribute((int)AttributeCreature.eCrt_RoleID) == kInfo.SpeakerRoleID)
        {
            vItemImagePos.x -= ChatTextRect.sizeDelta.x;
            vItemImagePos.x -= ChatTextVerticalLayoutGroup.padding.left;
            vItemImagePos.x -= ChatTextVerticalLayoutGroup.padding.right;
            vItemImagePos.x -= 10;
        }
        else
        {
            vItemImagePos.x += ChatTextRect.sizeDelta.x;
            vItemImagePos.x += ChatTextVerticalLayoutGroup.padding.left;
            vItemImagePos.x += 5;
        }

        vItemImagePos.y = -23;

        if (m_itemImageRect != null)
        {
            m_itemImageRect.anchoredPosition = vItemImagePos;
        }
    }

    /// <summary>
    /// Extra right padding reserved for the item icon: 30 when kInfo.ItemID is positive, else 0.
    /// </summary>
    private int GetItemImageOffSet()
    {
        if (kInfo.ItemID <= 0)
        {
            return 0;
        }

        return 30;
    }

    /// <summary>
    /// The element height is ChatContent's laid-out height plus fChatContentLayoutOffset.
    /// </summary>
    private void CalculatePos()
    {
        float fElementHeight = ChatContent.rect.height + fChatContentLayoutOffset;
        CalculatePos(fElementHeight);
    }

    /// <summary>
    /// Fills the channel tags, indexed by the numeric channel type in kInfo.Type. Slots 10 to 12
    /// stay null and slots 14 to 16 are empty; appending either adds nothing. Slot 13 is written
    /// even when the length check fails, so the array needs at least 14 slots.
    /// </summary>
    private void SetChannelName()
    {
        if (m_ChannelName.Length  == 17)
        {
            m_ChannelName[0] = "[綜]";
            m_ChannelName[1] = "[系]";
            m_ChannelName[2] = "[世]";
            m_ChannelName[3] = "[國]";
            m_ChannelName[4] = "[家]";
            m_ChannelName[5] = "[隊]";
            m_ChannelName[6] = "[近]";
            m_ChannelName[7] = "[私]";
            m_ChannelName[8] = "[號]";
            m_ChannelName[9] = "[盟]";

            m_ChannelName[14] = string.Empty;
            m_ChannelName[15] = string.Empty;
            m_ChannelName[16] = string.Empty;

        }
        m_ChannelName[13] = "[蠻]";
    }

    /// <summary>
    /// Needs both the hero and layoutElement. When either is missing, the height, the name restore
    /// and the anchor stage all stop here.
    /// </summary>
    private void CalculatePos(float fElementHeight)
    {
        SceneActor kHero = GameKernel.Get<ActorManager>(EServiceType.ActorManager).GetHero();
        if (kHero != null && layoutElement != null )
        {
            layoutElement.preferredHeight = fElementHeight;

            // Restores the name captured in Awake, removing the "(Used)" marker that SetText
            // added.
            if (!string.IsNullOrEmpty(strName))
            {
                this.gameObject.name = strName;
            }

            bDelaySetAnchor = true;
        }
    }

    /// <summary>
    /// Allocated in Awake and filled by SetChannelName. GenerateChatUITextHead indexes it by
    /// kInfo.Type, which must be below its length of 17.
    /// </summary>
    private string[] m_ChannelName;

    /// <summary>
    /// Builds the chat-panel header in two passes. First it builds separate pieces: the HH:mm time,
    /// "[country]" when SpeakerCountryID is non-zero, "[office]" when SpeakerOfficialID is
    /// non-zero, a team leader tag, and "[position]" for a family master or vice master. Then the
    /// panel channel eCurChannel picks which pieces go before the speaker name. Returns an empty
    /// string for a null kInfo.
    /// </summary>
    private string GenerateChatUITextHead(ChatContentInfo kInfo, EnmChatChannelType eCurChannel)
    {
        string strHeadText = string.Empty;
        stringBuilder.Remove(0, stringBuilder.Length);

        if (kInfo == null)
        {
            return strHeadText;
        }

        DateTime dataTime;
        if (kInfo != null)
        {
            dataTime = TimeUtility.GetDateTime(kInfo.TimeStamp);
            stringBuilder.Append(dataTime.ToString("HH:mm"));
        }
        // Each piece is read out and the builder cleared before the next one, because all pieces
        // share one StringBuilder.
        string strTimeStamp = stringBuilder.ToString();
        stringBuilder.Remove(0, stringBuilder.Length);

        if (kInfo.SpeakerCountryID != 0)
        {
            stringBuilder.Append("[");
            stringBuilder.Append(CountrySys.GetCountryFirstNameByID((ENMCountryID)kInfo.SpeakerCountryID));
            stringBuilder.Append("]");
        }
        string strCountryName = stringBuilder.ToString();
        stringBuilder.Remove(0, stringBuilder.Length);

        string strOfficialTitle = string.Empty;
        if (kInfo.SpeakerOfficialID != 0)
        {
            stringBuilder.Append("[");
            stringBuilder.Append(CountryOfficial.GetOfficialName((ENMCountryOfficialID)kInfo.SpeakerOfficialID, (ENMGender)kInfo.SpeakerGender));
            stringBuilder.Append("]");
            strOfficialTitle = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);
        }

        string strTeamLeaderTitle = string.Empty;
        ITeamSys kTeamSy = GameKernel.Get(EServiceType.TeamSys) as ITeamSys;
        // The team system decides the team leader tag from the speaker's role ID.
        if (kTeamSy != null && kTeamSy.IsTeamLeader(kInfo.SpeakerRoleID))
        {
            strTeamLeaderTitle = "[隊長]";
        }

        string strMasterTitle = string.Empty;
        IFamilySys kFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
        if (kFamilySys != null)
        {
            ENMFamilyOfficialPosition enmFamilyOfficialPos = kFamilySys.GetFamilyOfficialPosByRoleID(kInfo.SpeakerRoleID);
            if (enmFamilyOfficialPos == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER || enmFamilyOfficialPos == ENMFamilyOfficialPosition.ENM_FAMILY_POS_VICE_MASTER)
            {
                stringBuilder.Append("[");
                stringBuilder.Append(kFamilySys.GetOfficialPosName((byte)enmFamilyOfficialPos));
                stringBuilder.Append("]");
                strMasterTitle = stringBuilder.ToString();
                stringBuilder.Remove(0, stringBuilder.Length);
            }
        }
        // In the combined and system panels, the message's own channel tag from m_ChannelName
        // leads the header, so messages from different channels can be told apart. The combined
        // panel uses the family title instead of country and office for family messages.
        switch (eCurChannel)
        {
            case EnmChatChannelType.eChatChannelType_Zonghe:
                {
                    stringBuilder.Append(m_ChannelName[kInfo.Type]);
                    if (kInfo.Type != (uint)EnmChatChannelType.eChatChannelType_Family)
                    {
                        stringBuilder.Append(strCountryName);
                        stringBuilder.Append(strOfficialTitle);
                    }
                    else
                    {
                        stringBuilder.Append(strMasterTitle);
                    }
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_System:
                {
                    stringBuilder.Append(m_ChannelName[kInfo.Type]);
                    stringBuilder.Append(strCountryName);
                    stringBuilder.Append(strOfficialTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_World:
				{
					// KuafuType 1 replaces the country tag with the same tag stored in slot 13 of
					// m_ChannelName.
					if(kInfo.KuafuType != 1) 
					{
						stringBuilder.Append(strCountryName);
					}
					else
					{
						stringBuilder.Append("[蠻]");
					}
				
					stringBuilder.Append(strOfficialTitle);
					stringBuilder.Append(kInfo.SpeakerRoleName);
					strHeadText = stringBuilder.ToString();
					stringBuilder.Remove(0, stringBuilder.Length);
				}
                break;
            case EnmChatChannelType.eChatChannelType_Country:
                {
                    stringBuilder.Append(strOfficialTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_Family:
                {
                    stringBuilder.Append(strMasterTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_Team:
                {
                    stringBuilder.Append(strTeamLeaderTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_Near:
                {
                    stringBuilder.Append(strCountryName);
                    stringBuilder.Append(strOfficialTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_Ally:
                {
                    stringBuilder.Append(strCountryName);
                    stringBuilder.Append(strOfficialTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_Beauty:
                {
                    stringBuilder.Append(strCountryName);
                    stringBuilder.Append(strOfficialTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            // Region headers carry the country tag but no office title.
            case EnmChatChannelType.eChatChannelType_Region:
                {
                    stringBuilder.Append(strCountryName);

                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);


                }
                break;
            // Battle self and battle system headers are just the speaker name.
            case EnmChatChannelType.eChatChannelType_Battle_Me:
            case EnmChatChannelType.eChatChannelType_Battle_System:
                {
                    strHeadText = kInfo.SpeakerRoleName;
                }
                break;
            // Battle-all adds a side marker after the name. For the hero's own messages, and
            // outside the QunYing battle, the marker comes from the Lua function
            // GetAllChannelPreText, called with the speaker ID and whether it is the hero. Inside
            // that battle, whether the speaker is in WarBattleSystem's team member list picks one
            // of two fixed markers.
            case EnmChatChannelType.eChatChannelType_Battle_All:
                {
                    stringBuilder.Append(kInfo.SpeakerRoleName);

                    SceneActor kHero = GameKernel.Get<ActorManager>(EServiceType.ActorManager).GetHero();
                    if (kHero != null)
                    {
                        ulong ulSpeakerID = kInfo.SpeakerRoleID;
                        if (kHero.Attribute.GetUlongAttribute((int)AttributeCreature.eCrt_RoleID) == kInfo.SpeakerRoleID)
                        {
                            if (LuaScriptMgr.Instance != null)
                            {
                                string strInfo = LuaScriptMgr.Instance.InvokeFunc<string, string, string, ulong, bool>("CalrinorCallSysFunc", false, "ChatSystem", "GetAllChannelPreText", ulSpeakerID, true);
                                stringBuilder.Append(strInfo);
                            }
                        }
                        else
                        {
                            if (WarBattleSystem.IsInQunYingBattle())
                            {
                                QunYingTeamMemberInfo kMemberInfo = Singleton<WarBattleSystem>.Instance.FindTeamMember(ulSpeakerID);
                                if (kMemberInfo != null)
                                {
                                    stringBuilder.Append("(我方)");
                                }
                                else
                                {
                                    stringBuilder.Append("(敵方)");
                                }
                            }
                            else
                            {
                                if (LuaScriptMgr.Instance != null)
                                {
                                    string strInfo = LuaScriptMgr.Instance.InvokeFunc<string, string, string, ulong, bool>("CalrinorCallSysFunc", false, "ChatSystem", "GetAllChannelPreText", ulSpeakerID, false);
                                    stringBuilder.Append(strInfo);
                                }
                            }
                        }
                    }

                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            case EnmChatChannelType.eChatChannelType_Nanman:
                {
                    stringBuilder.Append(strCountryName);
                    stringBuilder.Append(strOfficialTitle);
                    stringBuilder.Append(kInfo.SpeakerRoleName);
                    strHeadText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
                break;
            // Unknown channels give an empty head, though the time is still added below when the
            // hero exists.
            default:
                stringBuilder.Remove(0, stringBuilder.Length);
                break;
        }
        
        stringBuilder.Append(strHeadText);
        strHeadText = stringBuilder.ToString();
        stringBuilder.Remove(0, stringBuilder.Length);

        // Time placement mirrors the bubble side: the hero's own header reads time then name, and
        // others read name then time, joined by two spaces, e.g. "14:05  Name" and "Name  14:05".
        // With no hero, the time is left out.
        SceneActor kHero2 = GameKernel.Get<ActorManager>(EServiceType.ActorManager).GetHero();
        if (kHero2 != null)
        {
            if (kHero2.Attribute.GetUlongAttribute((int)AttributeCreature.eCrt_RoleID) == kInfo.SpeakerRoleID)
            {
                stringBuilder.Append(strTimeStamp);
                stringBuilder.Append("  ");
                stringBuilder.Append(strHeadText);
                strHeadText = stringBuilder.ToString();
            }
            else
            {
                stringBuilder.Append(strHeadText);
                stringBuilder.Append("  ");
                stringBuilder.Append(strTimeStamp);
   
                strHeadText = stringBuilder.ToString();
            }
        }
        stringBuilder.Remove(0, stringBuilder.Length);

        return strHeadText;
    }

    /// <summary>
    /// Chooses the friend-window header or the chat-panel header according to bFriendUI.
    /// </summary>
    private string GenerateTextHead(ChatContentInfo kInfo, EnmChatChannelType eCurChannel)
    {
        string strHeadText = string.Empty;

        if(bFriendUI)
        {
            strHeadText = GenerateFriendChatTextHead(kInfo);
        }
        else
        {
            strHeadText = GenerateChatUITextHead(kInfo, eCurChannel);

        }


        return strHeadText;
    }

    /// <summary>
    /// Friend header: a day label from GenerateDayPreText followed by the message time in HH:mm.
    /// The current server second from NetworkSys is cast to int before conversion. Returns empty
    /// for a null kInfo.
    /// </summary>
    private string GenerateFriendChatTextHead(ChatContentInfo kInfo)
    {
        string strHeadText = string.Empty;
        string strChatPreText = string.Empty;
        if (kInfo != null)
        {
            int nCurSec = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            DateTime CurDate = TimeUtility.GetDateTime(nCurSec);
            DateTime ChatTimeStampDate = TimeUtility.GetDateTime(kInfo.TimeStamp);

            stringBuilder.Remove(0, stringBuilder.Length);
            stringBuilder.Append(GenerateDayPreText(CurDate, ChatTimeStampDate));
            stringBuilder.Append(ChatTimeStampDate.ToString("HH:mm"));
              
            strHeadText = stringBuilder.ToString();
        }
        return strHeadText;
    }

    /// <summary>
    /// Labels a message by how many calendar days separate it from now: a difference of 0 gives 今天,
    /// 1 gives 昨天, and any larger difference gives 前天. A message time later than now gives an empty
    /// string.
    /// </summary>
    private string GenerateDayPreText(DateTime CurDate, DateTime ChatTimeStampDate)
    {
        string strPreText = string.Empty;


        if (CurDate >= ChatTimeStampDate)
        {
            // Both dates are local times, so measuring both from a plain 1970-01-01 start puts
            // day boundaries at local midnight.
            DateTime UnixStart = new DateTime(1970, 1, 1, 0, 0, 0);
            DateTime LocalTimeAsStart = UnixStart;


            TimeSpan CurTimeSpan = CurDate - LocalTimeAsStart;
            TimeSpan StampTimeSpan = ChatTimeStampDate - LocalTimeAsStart;

            // Whole-day counts since the epoch are subtracted, not the raw span, so the label
            // follows date changes rather than 24-hour periods. Example: now at 01:00 and a
            // message at 23:00 the evening before differ by one in day count, so the message gets
            // 昨天 although only two hours have passed.
            int _month = CurTimeSpan.Days - StampTimeSpan.Days;
            if (_month == 1)
            {
                strPreText = "昨天";
            }
            else if (_month == 0)
            {
                strPreText = "今天";
            }
            else if (_month > 1)
            {
                strPreText = "前天";
            }
            else
            {
                strPreText = "";
            }
        }
        return strPreText;
    }

    /// <summary>
    /// Resets the outputs to 0 for the IDs and -1 for the coordinates, then fills them only for
    /// positional links. Ordinary chat content goes to the chat system, whose argument order is
    /// country, map, x, z, dungeon. NotifyEnemyLianzhan takes the map and position from
    /// kInfo.PosLinkInfo, with the hero's own country ID and dungeon 0. Other content types keep
    /// the defaults.
    /// </summary>
    private void GeneratePosLinkText(ChatContentInfo kInfo, ref int iDungeonID, ref int iCountryID, ref int iMapID, ref int iPosX, ref int iPosZ)
    {
        iDungeonID = 0;
        iCountryID = 0;
        iMapID     = 0;
        iPosX      = -1;
        iPosZ      = -1;
        if (kInfo != null && kInfo.LinkType == EnmChatContentLinkType.eChatContentLinkType_Pos)
        {
            switch (kInfo.ContentType)
            {
                case EnmChatContentType.CommonChatContent:
                    {
                        IChatSys kChatSys = GameKernel.Get(EServiceType.ChatSys) as IChatSys;
                        if (kChatSys != null)
						{
							kChatSys.GenerateTextPosLink(kInfo, ref iCountryID ,ref iMapID, ref iPosX, ref iPosZ, ref iDungeonID);
						}
                    }
                    break;
                case EnmChatContentType.NotifyEnemyLianzhan:
                    {
                        IActorManager iActorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                        if (iActorMgr != null)
                        {
                            SceneActor hero = iActorMgr.GetHero();
                            if (kInfo != null && kInfo.PosLinkInfo != null && hero != null)
							{
								iDungeonID = 0;
                                iCountryID = hero.Attribute.GetByteAttribute((int)AttributeCreature.eCrt_CountryID);
								iMapID		= kInfo.PosLinkInfo.MapStaticID;
								iPosX		= kInfo.PosLinkInfo.PosX;
								iPosZ		= kInfo.PosLinkInfo.PosZ;
							}

                        }
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Anchors the content root at the horizontal centre of its parent, with pivot x 0 in both
    /// cases. A root taller than its panel is anchored and pivoted at the bottom, otherwise at the
    /// top; e.g. a 500-high root in a 400-high panel goes to the bottom. Horn messages use the horn
    /// pair of rects, all others the normal pair.
    /// </summary>
    private void SetAnchorPos()
    {
        if (kInfo != null)
        {
            if (kInfo.Type == (uint)EnmChatChannelType.eChatChannelType_Horn)
            {
                if (HornChatContentRootRect != null && HornPanelrectRect != null)
                {
                    Vector2 vContentRootCenter = HornChatContentRootRect.rect.size;
                    if(vContentRootCenter.y > HornPanelrectRect.rect.size.y)
                    {
                        HornChatContentRootRect.anchorMax = new Vector2(0.5f, 0.0f);
                        HornChatContentRootRect.anchorMin = new Vector2(0.5f, 0.0f);
                        HornChatContentRootRect.pivot     = new Vector2(0.0f, 0.0f);
                    }
                    else
                    {
                        HornChatContentRootRect.anchorMax = new Vector2(0.5f, 1.0f);
                        HornChatContentRootRect.anchorMin = new Vector2(0.5f, 1.0f);
                        HornChatContentRootRect.pivot     = new Vector2(0.0f, 1.0f);
                    }
                }
            }
            else
            {

                if (ChatContentRootRect != null)
                {
                    Vector2 vContentRootCenter = ChatContentRootRect.rect.size;

                    if (vContentRootCenter.y > PanelrectRect.rect.size.y)
                    {
                        ChatContentRootRect.anchorMax = new Vector2(0.5f, 0.0f);
                        ChatContentRootRect.anchorMin = new Vector2(0.5f, 0.0f);
                        ChatContentRootRect.pivot     = new Vector2(0.0f, 0.0f);

                    }
                    else
                    {
                        ChatContentRootRect.anchorMax = new Vector2(0.5f, 1.0f);
                        ChatContentRootRect.anchorMin = new Vector2(0.5f, 1.0f);
                        ChatContentRootRect.pivot     = new Vector2(0.0f, 1.0f);

                    }
                }
            }
        }
    }

    /// <summary>
    /// Forwards a click on the speaker to ActorManager.OnClickHeadUI with eInteractionType. Nothing
    /// happens when the speaker role ID is zero, the ActorManager is missing, or the interaction
    /// type is Null.
    /// </summary>
    public void OnClickSpeakerName()
    {
        ActorManager kActorManager = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
        if (kInfo != null && kInfo.SpeakerRoleID != 0 && kActorManager != null && eInteractionType != EnumHeadUIInteractionType.Null)
        {
            kActorManager.OnClickHeadUI(eInteractionType, (ulong)kInfo.SpeakerRoleID);
        }
    }

}
