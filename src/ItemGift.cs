/*
 * Plays a reveal sequence for the gift items returned by the props service. One hidden icon clone
 * is built per item. Each icon in turn flies from a start point to a slot that a Lua helper
 * supplies, and then appears. When an item is flagged important, the sequence pauses: the main
 * view is hidden and a card for that item fades and scales in. Closing the card restores the icons
 * already shown and resumes at the next index. The chain is driven by DOTween completion
 * callbacks, not a loop, and iCurEffectIcon is the cursor they all share.
 */
#define CALRINOR_LOG_ERROR_ON

using System.Text;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;
using CyteTia.Framework;
using CyteTia.LuaInterface;

public class ItemGift : MonoBehaviour
{
    #region Memeber
    #region Sprite
    /// <summary>
    /// Frame sprites per item color; SetIconProps assigns one to the color-layer image, and Orange
    /// items also receive m_SptPurple.
    /// </summary>
    public Sprite m_SptWhite;
    public Sprite m_SptBlue;
    public Sprite m_SptYellow;
    public Sprite m_SptGreen;
    public Sprite m_SptPurple;
    #endregion
    #region Ui
    public Image m_BkgLeft;
    public Image m_BkgRight;
    public Image m_IconBkgLeft;
    public Image m_IconBkgRight;
    public Text m_Text;
    /// <summary>
    /// Template for every gift icon; clones, fly-in effects and the card are all parented under
    /// this template's parent.
    /// </summary>
    public GameObject m_iCon;
    /// <summary>
    /// Icon clones, one per gift item and indexed like the gift list; rebuilt by BuildGiftItem and
    /// destroyed by Restart.
    /// </summary>
    [HideInInspector]
    public GameObject[] m_IconGroup;
    /// <summary>
    /// Fly-in effect clones, filled slot by slot as PlayIconEffectMove reaches each index, so slots
    /// not yet reached stay null.
    /// </summary>
    [HideInInspector]
    public GameObject[] m_IconEffectGroup;
    public GameObject m_Card;
    public Text m_CardItemNameText;
    public Text m_CardItemIconNum;
    public Image m_CardLeft;
    public Image m_CardIcon;
    public Image m_CardIconColor;
    public GameObject m_iConEffect;
    public GameObject m_BkgEffect;
    public GameObject m_CardEffect;
    public GameObject m_CardBkgEffect;
    #endregion
    #region Vec
    public Vector3 CardScaleVec = new Vector3(0.8f, 0.8f, 0.8f);
    public float CardScaleTime = 0.2f;
    public float CardMoveY = 100f;
    public float CardMoveTime = 0.5f;
    public Vector3 IniIconScale = new Vector3(0.7f, 0.7f, 1);

    public Vector3 BkgScaleVec;
    public float BkgScaleTime;
    public Vector3 BkgMoveVec;
    public float BkgMoveTime;

    public Vector3 TextScaleVec;
    public float TextScaleTime;
    public Color TextColorVec;
    public float TextColorTime;

    public Vector3 IconGroupRotateVec;
    public float IconGroupFadeTime;
    public float IconGroupMoveTime;
    public Vector3 CardRotateVec;
    public float CardRotateTime;
    public float IniCardPosY;
    public Color CardColorVec;
    public float CardColorTime;
    public Vector3 IconRotateVec;
    public float IconRotateTime;

    public Vector3 IniBkgVec;
    public Vector3 IniBkgScaleVec;
    public Vector3 IniTextVec;
    public Vector3 IniIconVec;
    #endregion
    #region Param
    /// <summary>
    /// Index of the gift currently being animated; the callbacks read and advance it, so only one
    /// item moves at a time.
    /// </summary>
    private int iCurEffectIcon;
    /// <summary>
    /// Gift count from the last build; PlayIconEffect only starts a move while the cursor is below
    /// it.
    /// </summary>
    private int iMaxEffectIcon;
    /// <summary>
    /// Maps gift index to its important flag; an index with no entry reads as false through
    /// TryGetValue.
    /// </summary>
    private Dictionary<int, bool> DicVitalGift;
    #endregion

    /// <summary>
    /// Reused for each name label and emptied with Remove before every use.
    /// </summary>
    private StringBuilder stringBuilder = new StringBuilder(256);
    #endregion
    #region Logic
    #region Unity
    /// <summary>
    /// Icons must exist before the sequence starts, because the sequence indexes m_IconGroup.
    /// </summary>
    void Start()
    {
        BuildGiftItem();
        OnIconEffectBegin();
        Singleton<AudioManager>.Instance.PlayEvent(86);
    }

    void OnDestroy()
    {
        m_SptWhite = null;
        m_SptBlue = null;
        m_SptYellow = null;
        m_SptGreen = null;
        m_SptPurple = null;

        m_BkgLeft = null;
        m_BkgRight = null;
        m_IconBkgLeft = null;
        m_IconBkgRight = null;
        m_Text = null;
        m_iCon = null;
        if (m_IconGroup != null)
        {
            for (int i = 0; i < m_IconGroup.Length; i++)
            {
                m_IconGroup[i] = null;
            }

            m_IconGroup = null;
        }

        if (m_IconEffectGroup != null)
        {
            for (int i = 0; i < m_IconEffectGroup.Length; i++)
            {
                m_IconEffectGroup[i] = null;
            }

            m_IconEffectGroup = null;
        }

        m_Card = null;
        m_CardItemNameText = null;
        m_CardLeft = null;
        m_CardIcon = null;
        m_CardIconColor = null;
        m_iConEffect = null;
        m_BkgEffect = null;
        m_CardEffect = null;
        m_CardBkgEffect = null;
    }
    #endregion

    #region Function
    /// <summary>
    /// Destroys the icon and effect clones from the previous run, resets the left background to its
    /// initial pose, rebuilds from the current gift list and replays from index 0.
    /// </summary>
    public void Restart()
    {
        for (int i = 0; i < m_IconGroup.Length; i++)
        {
            Object.Destroy(m_IconGroup[i].gameObject);
        }

        for (int i = 0; i < m_IconEffectGroup.Length; i++)
        {
            if (m_IconEffectGroup[i] != null)
            {
                Object.Destroy(m_IconEffectGroup[i].gameObject);
            }
        }

        m_BkgLeft.rectTransform.localPosition = IniBkgVec;
        m_BkgLeft.rectTransform.localScale = IniBkgScaleVec;

        BuildGiftItem();
        m_BkgEffect.transform.localPosition = BkgMoveVec;


        OnIconEffectBegin();
    }

    void BuildGiftItem()
    {
        // The list is fetched on every build, so Restart picks up changes. A null list leaves the
        // arrays and count from the earlier build untouched.
        List<net.CSItemDetail> Gift = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPropsItemGift();

        if (Gift != null)
        {
            iMaxEffectIcon = Gift.Count;
        }

        if (Gift != null)
        {
            m_IconGroup = new GameObject[Gift.Count];
            m_IconEffectGroup = new GameObject[Gift.Count];
            if (DicVitalGift == null)
            {
                DicVitalGift = new Dictionary<int, bool>();
            }

            // Cleared so that indexes left from a previous build cannot make Add throw on a
            // duplicate key.
            DicVitalGift.Clear();

            RectTransform board_left = m_IconBkgLeft.GetComponent<RectTransform>();
            RectTransform board_right = m_IconBkgRight.GetComponent<RectTransform>();
            if (board_left != null && board_right != null)
            {
                // Lua works out the board position and height from the item count. Only the left
                // board is moved, both boards get the same height, and a null result leaves both
                // as they are.
                LuaTable resultTable = LuaScriptMgr.Instance.InvokeFunc<LuaTable, string, string, int>("CalrinorCallSysFunc", false, "GiftItemSystem", "GetIconBkgPos", Gift.Count);
                if (resultTable != null)
                {
                    float iconBkg_anchoredPosX = (float)resultTable.GetNumber("anchoredPosX");
                    float iconBkg_anchoredPosY = (float)resultTable.GetNumber("anchoredPosY");
                    float iconBkg_sizeDeltaY = (float)resultTable.GetNumber("sizeDeltaY");

                    board_left.anchoredPosition = new Vector2(iconBkg_anchoredPosX, iconBkg_anchoredPosY);
                    board_left.sizeDelta = new Vector2(board_left.sizeDelta.x, iconBkg_sizeDeltaY);
                    board_right.sizeDelta = new Vector2(board_right.sizeDelta.x, iconBkg_sizeDeltaY);
                }
            }

            for (int i = 0; i < Gift.Count; i++)
            {
                // Clones start hidden and are shown only when their fly-in completes.
                m_IconGroup[i] = Instantiate(m_iCon) as GameObject;
                m_IconGroup[i].SetActive(false);

                SetIconBkgPos(m_IconGroup[i]);

                // 奖励
                GameProps kGameProps = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).BuildGameProps(Gift[i].stBaseAttr);
                if (kGameProps != null)
                {
                    Image[] kImageGroup = m_IconGroup[i].GetComponentsInChildren<Image>(true);
                    Text[] kTextGroup = m_IconGroup[i].GetComponentsInChildren<Text>(true);
                    // Inactive children are included. Image 1 becomes the icon, image 2 the color
                    // layer, text 0 the name and text 1 the count label.
                    if (kImageGroup != null && kImageGroup.Length > 1 && kTextGroup != null && kTextGroup.Length > 1)
                    {
                        SetIconProps(kGameProps, kImageGroup[1], kImageGroup[2], kTextGroup[0], kTextGroup[1]);
                    }

                    GamePropsItem kGamePropsItem = kGameProps as GamePropsItem;
                    if (kGamePropsItem != null)
                    {
						// Only GamePropsItem results receive a flag; other prop types leave the
						// index absent, which later reads as not important.
						if (kGamePropsItem.IsImportant == 1)
                        {
                            DicVitalGift.Add(i, true);
                        }
                        else
                        {
                            DicVitalGift.Add(i, false);
                        }
                    }
                }
            }
        }
    }

    void SetIconBkgPos(GameObject go)
    {
        // Starting pose only; PlayIconEffectMove later overwrites this position and scale.
        go.transform.SetParent(m_iCon.transform.parent);
        go.transform.localPosition = new Vector3(122,225,0);
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
    }

    void BkgEffect()
    {
        // Moves and scales the left background linearly. Only the move's completion starts the
        // icon sequence, through OnBkgEffectEnd.
        Tweener kColorFadeIn = m_BkgLeft.transform.DOLocalMove(BkgMoveVec, BkgMoveTime).OnComplete(OnBkgEffectEnd);
        kColorFadeIn.SetEase(Ease.Linear);

        Tweener kColorFadeOut = m_BkgLeft.transform.DOScale(BkgScaleVec, BkgScaleTime);
        kColorFadeOut.SetEase(Ease.Linear);
    }

    void OnBkgEffectEnd()
    {
        m_BkgEffect.transform.localPosition = BkgMoveVec;

        OnIconEffectBegin();
    }

    void OnIconEffectBegin()
    {
        // Resets the cursor so the sequence starts from the first gift.
        iCurEffectIcon = 0;
        PlayIconEffect();
    }

    void PlayIconEffect()
    {
        if (iMaxEffectIcon > iCurEffectIcon)
        {
            PlayIconEffectMove();
        }
    }

    void PlayIconEffectMove()
    {
        Singleton<AudioManager>.Instance.PlayEvent(88);

        // Lua returns the target slot for index iCurEffectIcon out of iMaxEffectIcon; a null
        // result sends the icon to the local origin.
        LuaTable resultTable = LuaScriptMgr.Instance.InvokeFunc<LuaTable, string, string, int, int>("CalrinorCallSysFunc", false, "GiftItemSystem", "GetGiftItemPos", iCurEffectIcon, iMaxEffectIcon);
        Vector3 goPos = new Vector3(0, 0, 0);
        if (resultTable != null)
        {
            float posX = (float)resultTable.GetNumber("PosX");
            float posY = (float)resultTable.GetNumber("PosY");
            float posZ = (float)resultTable.GetNumber("PosZ");
            goPos = new Vector3(posX, posY, posZ);
        }

        // Once the cursor passes the last icon, no tween is created, so no further completion
        // callback fires and the chain stops.
        if (iCurEffectIcon < m_IconGroup.Length)
        {
            m_IconGroup[iCurEffectIcon].SetActive(false);
            m_IconGroup[iCurEffectIcon].transform.localPosition = goPos;
            m_IconGroup[iCurEffectIcon].transform.localScale = IniIconScale;

            // A new effect clone starts at IniIconVec and tweens to the icon's slot; the icon
            // itself stays hidden until OnIconBkgEffectEnd.
            m_IconEffectGroup[iCurEffectIcon] = Instantiate(m_iConEffect) as GameObject;
            m_IconEffectGroup[iCurEffectIcon].transform.SetParent(m_iCon.transform.parent);
            m_IconEffectGroup[iCurEffectIcon].transform.localScale = Vector3.one;
            m_IconEffectGroup[iCurEffectIcon].SetActive(true);
            m_IconEffectGroup[iCurEffectIcon].transform.localPosition = IniIconVec;

            m_IconEffectGroup[iCurEffectIcon].transform.DOLocalMove(goPos, IconGroupMoveTime).OnComplete(OnIconBkgEffectEnd);
        }
    }

    void OnIconBkgEffectEnd()
    {
        // Shows the icon that just landed. An important item diverts into the card reveal and
        // keeps the cursor until the card is closed. Otherwise the cursor advances and the next
        // move starts directly, bypassing PlayIconEffect's count check.
        PlayIconEffectFadeIn(iCurEffectIcon);

        bool bIsImportant = false;
        DicVitalGift.TryGetValue(iCurEffectIcon, out bIsImportant);
        if (bIsImportant)
        {
            OnCardEffectBegin();
        }
        else
        {
            iCurEffectIcon++;
            PlayIconEffectMove();
        }
    }

    void PlayIconEffectFadeIn(int iCurEffectIcon)
    {
        // The parameter shadows the field of the same name; the caller passes the cursor.
        if (iCurEffectIcon < m_IconGroup.Length)
        {
            m_IconGroup[iCurEffectIcon].SetActive(true);
        }
    }

    /// <summary>
    /// Plays the close sound and asks the UI system to destroy the gift panel.
    /// </summary>
    void OnIconEffectsEnd()
    {
        Singleton<AudioManager>.Instance.PlayEvent(87);
        ((IUISys)GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_ItemGiftUI, false);
    }

    /// <summary>
    /// Runs when an important icon lands. It prepares the card at zero alpha, hides the main view
    /// and fills the card from the gift at the cursor. It then grows the card effect over 0.6s
    /// before OnCardBkgEffectEnd fades the card in.
    /// </summary>
    void OnCardEffectBegin()
    {
        InitiateCardColor();
        HideMain();

        List<net.CSItemDetail> Gift = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPropsItemGift();
        if (Gift != null)
        {
            GameProps kGameProps = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).BuildGameProps(Gift[iCurEffectIcon].stBaseAttr);
            SetIconProps(kGameProps, m_CardIcon, m_CardIconColor, m_CardItemNameText, m_CardItemIconNum);
            // Only Yellow, Green, Violet and Orange play a reveal sound, and Violet and Orange
            // share the same event.
            switch (kGameProps.Color)
            {
                case (int)EnmuItemColorType.Yellow:
                    Singleton<AudioManager>.Instance.PlayEvent(90);
                    break;
                case (int)EnmuItemColorType.Green:
                    Singleton<AudioManager>.Instance.PlayEvent(89);
                    break;
                case (int)EnmuItemColorType.Violet:
                    Singleton<AudioManager>.Instance.PlayEvent(91);
                    break;
                case (int)EnmuItemColorType.Orange:
                    Singleton<AudioManager>.Instance.PlayEvent(91);
                    break;
            }
        }

        m_CardEffect.transform.DOLocalMove(new Vector3(0, 0, 1), 0.6f).OnComplete(OnCardBkgEffectEnd);
        m_CardEffect.transform.DOScale(new Vector3(1.3f, 1.3f, 1.3f), 0.6f);
    }

    void InitiateCardColor()
    {
        m_CardBkgEffect.SetActive(true);
        m_CardBkgEffect.transform.SetParent(m_iCon.transform.parent);
        m_CardBkgEffect.transform.localScale = new Vector3(1.2f, 1.2f, 1f);

        m_CardEffect.SetActive(true);
        m_CardEffect.transform.SetParent(m_iCon.transform.parent);
        m_CardEffect.transform.localScale = new Vector3(1f, 1f, 1f);

        // Moving the card and its effect to the end of the sibling list draws them over the icons
        // under the same parent.
        m_Card.transform.SetAsLastSibling();
        m_CardEffect.transform.SetAsLastSibling();


        m_Card.SetActive(false);
        m_Card.transform.localScale = new Vector3(1, 1, 1);
        // Alpha zero keeps the tint but hides the art, so the later DOColor to CardColorVec acts
        // as a fade-in.
        m_CardLeft.color = new Color(CardColorVec.r, CardColorVec.g, CardColorVec.b, 0f);
        m_CardIcon.color = new Color(CardColorVec.r, CardColorVec.g, CardColorVec.b, 0f);
        m_CardIconColor.color = new Color(CardColorVec.r, CardColorVec.g, CardColorVec.b, 0f);
    }

    void CardStop()
    {
        // By this point m_CardLeft already has CardColorVec, so this tween acts as a 0.5s hold
        // before the card scales.
        m_CardLeft.DOColor(CardColorVec, 0.5f).OnComplete(OnCardFadeInEnd);
    }

    void OnCardBkgEffectEnd()
    {
        m_Card.SetActive(true);


        // The art fades in over CardColorTime. The chain then continues through CardStop,
        // OnCardFadeInEnd and OnCardScaleEnd, which finally shows the name text.
        m_CardLeft.DOColor(CardColorVec, CardColorTime).OnComplete(CardStop);
        m_CardIcon.DOColor(CardColorVec, CardColorTime);
        m_CardIconColor.DOColor(CardColorVec, CardColorTime);
    }

    void OnCardFadeInEnd()
    {
        m_Card.transform.DOScale(CardScaleVec, CardScaleTime).OnComplete(OnCardScaleEnd);
    }

    void OnCardScaleEnd()
    {
        m_CardItemNameText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Fills an icon's widgets from a prop. The sprite arrives asynchronously through
    /// OnShowSpriteResourceLoaded, with the target Image as the custom parameter. For a
    /// GamePropsItem, the color-layer sprite and name color follow the item color, starting from
    /// white.
    /// </summary>
    void SetIconProps(GameProps kGameProps, Image img, Image imgColorLayer, Text txtName, Text txtNum = null)
    {
        if (kGameProps != null)
        {
            ISpriteManager kSpriteManager = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
            if (kSpriteManager != null)
            {
                kSpriteManager.LoadSpriteAsync(kGameProps.PropsImgAtlasKey, OnShowSpriteResourceLoaded, img);
            }

            Color32 kColor32 = new Color32(255, 255, 255, 255);
            GamePropsItem kGamePropsItem = kGameProps as GamePropsItem;
            if (kGamePropsItem != null)
            {
                if (imgColorLayer != null)
                {
                    switch (kGamePropsItem.Color)
                    {
                        case (int)EnmuItemColorType.White:
                            imgColorLayer.sprite = m_SptWhite;
                            break;
                        case (int)EnmuItemColorType.Blue:
                            kColor32 = new Color32(53, 180, 255, 255);
                            imgColorLayer.sprite = m_SptBlue;
                            break;
                        case (int)EnmuItemColorType.Yellow:
                            kColor32 = new Color32(255, 235, 4, 255);
                            imgColorLayer.sprite = m_SptYellow;
                            break;
                        case (int)EnmuItemColorType.Green:
                            kColor32 = new Color32(0, 255, 0, 255);
                            imgColorLayer.sprite = m_SptGreen;
                            break;
                        case (int)EnmuItemColorType.Violet:
                            kColor32 = new Color32(175, 47, 255, 255);
                            imgColorLayer.sprite = m_SptPurple;
                            break;
                        case (int)EnmuItemColorType.Orange:
                            kColor32 = new Color32(255, 165, 0, 255);
                            imgColorLayer.sprite = m_SptPurple;
                            break;
                    }
                }

                if (txtName != null)
                {
                    txtName.color = kColor32;
                    stringBuilder.Remove(0, stringBuilder.Length);
                    stringBuilder.Append(kGamePropsItem.PropsName);
                    // For example, a name with Count 3 reads as name*3; a count of 1 or less shows
                    // the bare name.
                    if (kGamePropsItem.Count > 1)
                    {
                        stringBuilder.Append("*");
                        stringBuilder.Append(kGamePropsItem.Count.ToString());
                    }
                    txtName.text = stringBuilder.ToString();
                }

                if (txtNum != null)
                {
                    // The separate count label appears only for stacks larger than one.
                    if (kGamePropsItem.Count > 1)
                    {
                        txtNum.gameObject.SetActive(true);
                        txtNum.text = kGamePropsItem.Count.ToString();
                    }
                    else
                    {
                        txtNum.gameObject.SetActive(false);
                    }
                }
            }
        }
    }

    private void OnShowSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        // On failure, the error is logged with the path and the image keeps its previous sprite.
        if (sprite == null)
        {
            CyteTia.Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
            return;
        }

        Image image = customParam as UnityEngine.UI.Image;
        if (image != null)
        {
            image.sprite = sprite;
        }
    }

    void HideMain()
    {
        m_BkgLeft.gameObject.SetActive(false);
        m_Text.gameObject.SetActive(false);
        for (int i = 0; i < m_IconGroup.Length; i++)
        {
            m_IconGroup[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Restores the main view after a card. It re-shows icons 0 through the cursor, so a cursor of
    /// 2 shows icons 0, 1 and 2, and icons not yet reached stay hidden.
    /// </summary>
    void HideCard()
    {
        m_Card.SetActive(false);
        m_CardBkgEffect.SetActive(false);
        m_CardEffect.SetActive(false);
        m_Text.gameObject.SetActive(true);
        for (int i = 0; i < iCurEffectIcon + 1 && i < m_IconGroup.Length; i++)
        {
            m_IconGroup[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Closes the card and resumes with the next gift; PlayIconEffect ends the chain after the last
    /// one.
    /// </summary>
    public void OnCloseCardEffect()
    {
        HideCard();
        iCurEffectIcon++;
        PlayIconEffect();
    }

    //! 关闭.
    public void OnClose()
    {
        // An active card means the sequence is paused on an important item, so closing only
        // dismisses the card and continues; otherwise the whole gift panel is destroyed.
        if (m_Card.activeInHierarchy)
        {
            OnCloseCardEffect();
        }
        else
        {
            Singleton<AudioManager>.Instance.PlayEvent(87);
            ((IUISys)GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_ItemGiftUI, false);
        }
    }
    #endregion
    #endregion
}
