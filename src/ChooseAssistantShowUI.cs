/*
 * Plays the reveal sequence for an assistant card draw and lets the player draw again.
 * BuildGiftItem reads the draw result from AssistantSys into ChooseResult, creates one hidden icon
 * per item and records in DicVitalGift which items are important. Control then runs through
 * DOTween OnComplete callbacks: the background tween ends in OnBkgEffectEnd, and each icon's
 * fly-in ends in OnIconBkgEffectEnd, which moves on to the next icon or, for an important item,
 * opens a full card whose close resumes the chain. iCurEffectIcon is the cursor every step of that
 * chain shares, so steps must run in this order. Restart destroys the previous icons and replays
 * the sequence, and the choose button requests another draw, greyed out while the request is
 * pending.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;

public class ChooseAssistantShowUI : MonoBehaviour
{
	/// <summary>
	/// Inspector-tuned tween targets and durations; CopyFromItemGift can fill them from an ItemGift
	/// on the same object.
	/// </summary>
	public Vector3 CardScaleVec = new Vector3(0.8f, 0.8f, 0.8f);
	public float CardScaleTime = 0.2f;
	public float CardMoveY = 100.0f;
	public float CardMoveTime = 0.5f;
	/// <summary>
	/// Quality frame sprites that SetIconProps picks by item quality.
	/// </summary>
	public Sprite m_SptWhite;
	public Sprite m_SptBlue;
	public Sprite m_SptYellow;
	public Sprite m_SptGreen;
	public Sprite m_SptPurple;
	public Image m_BkgLeft;
    public Text m_Text;
    public GameObject m_iCon;
    public GameObject[] m_IconGroup;
    public GameObject[] m_IconEffectGroup;
    public GameObject m_Card;
    public Text m_CardItemNameText;
    public Image m_CardLeft;
    public Image m_CardIcon;
    public Image m_CardIconColor;
    public GameObject m_iConEffect;
    public GameObject m_BkgEffect;
    public GameObject m_CardEffect;
    public GameObject m_CardBkgEffect;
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
    /// <summary>
    /// Copied by CopyFromItemGift but not read by the reveal code here.
    /// </summary>
    public float IniCardPosY;
    public Color CardColorVec;
    public float CardColorTime;

    public Vector3 IconRotateVec;
    public float IconRotateTime;

    /// <summary>
    /// Start and Restart put the background back at these values, and IniIconVec is where each icon
    /// effect starts its flight.
    /// </summary>
    public Vector3 IniBkgVec;
    public Vector3 IniBkgScaleVec;
    public Vector3 IniTextVec;
    public Vector3 IniIconVec;

	public Image m_MoneyType = null;
	public Text m_Price = null;
	public GameObject m_ChooseBtn = null;
	public GameObject m_OKBtn = null;
	/// <summary>
	/// Objects hidden at the start of a run and shown only once the last icon lands.
	/// </summary>
	public GameObject[] EffectEndObj;

	/// <summary>
	/// Index of the icon being revealed, shared by the icon chain, the card chain and HideCard.
	/// </summary>
	int iCurEffectIcon;
	/// <summary>
	/// Number of drawn items; PlayIconEffect ends the UI once the cursor reaches it.
	/// </summary>
	int iMaxEffectIcon;

	/// <summary>
	/// Item index to importance flag. Only items that build as GamePropsItem get an entry, and a
	/// missing key reads as not important.
	/// </summary>
	private Dictionary<int, bool> DicVitalGift = null;
	private net.CSChooseAssistantCardRes ChooseResult;
    /// <summary>
    /// Only drops references; the loops expect both icon arrays and EffectEndObj to be non-null.
    /// </summary>
    private void OnDestroy()
	{
        m_SptWhite = null;
        m_SptBlue = null;
        m_SptYellow = null;
        m_SptGreen = null;
        m_SptPurple = null;
        m_BkgLeft = null;
        m_Text = null;
        m_iCon = null;
        for(int i=0; i< m_IconGroup.Length; ++i)
	    {
		    m_IconGroup[i]=null;
	    }
        for(int i=0; i< m_IconEffectGroup.Length; ++i)
	    {
		    m_IconEffectGroup[i]=null;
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
        m_MoneyType = null;
        m_Price = null;
        m_ChooseBtn = null;
        m_OKBtn = null;
		for (int i = 0; i < EffectEndObj.Length; ++i)
		{
			EffectEndObj[i] = null;
		}
    }
    
	/// <summary>
	/// Editor context-menu helper. It copies only while not playing and only if an ItemGift sits on
	/// the same GameObject.
	/// </summary>
	[ContextMenu("CopyFrom")]
    public void CopyFromItemGift()
    {
        ItemGift itemGift = gameObject.GetComponent<ItemGift>();
        if (!Application.isPlaying && itemGift != null)
        {
            m_SptWhite = itemGift.m_SptWhite;
            m_SptBlue = itemGift.m_SptBlue;
            m_SptYellow = itemGift.m_SptYellow;
            m_SptGreen = itemGift.m_SptGreen;
            m_SptPurple = itemGift.m_SptPurple;
            m_BkgLeft = itemGift.m_BkgLeft;
            m_Text = itemGift.m_Text;
            m_iCon = itemGift.m_iCon;
            m_IconGroup = itemGift.m_IconGroup;
            m_IconEffectGroup = itemGift.m_IconEffectGroup;

            m_Card = itemGift.m_Card;
            m_CardItemNameText = itemGift.m_CardItemNameText;
            m_CardLeft = itemGift.m_CardLeft;
            m_CardIcon = itemGift.m_CardIcon;
            m_CardIconColor = itemGift.m_CardIconColor;

            m_iConEffect = itemGift.m_iConEffect;
            m_BkgEffect = itemGift.m_BkgEffect;
            m_CardEffect = itemGift.m_CardEffect;
            m_CardBkgEffect = itemGift.m_CardBkgEffect;

            BkgScaleVec = itemGift.BkgScaleVec;
            BkgScaleTime = itemGift.BkgScaleTime;
            BkgMoveVec = itemGift.BkgMoveVec;
            BkgMoveTime = itemGift.BkgMoveTime;
            TextScaleVec = itemGift.TextScaleVec;
            TextScaleTime = itemGift.TextScaleTime;
            TextColorVec = itemGift.TextColorVec;
            TextColorTime = itemGift.TextColorTime;
            IconGroupRotateVec = itemGift.IconGroupRotateVec;
            IconGroupFadeTime = itemGift.IconGroupFadeTime;
            IconGroupMoveTime = itemGift.IconGroupMoveTime;
            CardRotateVec = itemGift.CardRotateVec;
            CardRotateTime = itemGift.CardRotateTime;
            CardScaleVec = itemGift.CardScaleVec;
            CardScaleTime = itemGift.CardScaleTime;
            IniCardPosY = itemGift.IniCardPosY;
            CardMoveY = itemGift.CardMoveY;
            CardMoveTime = itemGift.CardMoveTime;
            CardColorVec = itemGift.CardColorVec;
            CardColorTime = itemGift.CardColorTime;

            IconRotateVec = itemGift.IconRotateVec;
            IconRotateTime = itemGift.IconRotateTime;

            IniBkgVec = itemGift.IniBkgVec;
            IniBkgScaleVec = itemGift.IniBkgScaleVec;
            IniTextVec = itemGift.IniTextVec;
            IniIconVec = itemGift.IniIconVec;
        }
    }

    /// <summary>
    /// Matches Restart minus the destroy step: reset the background scale, hide the end objects,
    /// build icons, then start the background tween that drives the rest.
    /// </summary>
    void Start()
    {
		m_BkgLeft.rectTransform.localScale = IniBkgScaleVec;
		for (int i = 0; i < EffectEndObj.Length; ++i)
		{
			EffectEndObj[i].SetActive(false);
		}

        BuildGiftItem();
		BkgEffect();
        Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_EquipTipsShow);
    }

    /// <summary>
    /// Destroys the previous run's icon and effect objects before BuildGiftItem replaces both
    /// arrays with new ones.
    /// </summary>
    public void Restart()
    {
        for (int i = 0; i < m_IconGroup.Length; ++i)
        {
            Destroy(m_IconGroup[i].gameObject);
        }

        for (int i = 0; i < m_IconEffectGroup.Length; ++i)
        {
            Destroy(m_IconEffectGroup[i].gameObject);
        }

		for (int i = 0; i < EffectEndObj.Length; ++i)
		{
			EffectEndObj[i].SetActive(false);
		}

		m_BkgLeft.rectTransform.localPosition = IniBkgVec;
		m_BkgLeft.rectTransform.localScale = IniBkgScaleVec;
        
		Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_EquipTipsShow);

        BuildGiftItem();
        BkgEffect();
    }

    /// <summary>
    /// Icons are created hidden at the background's position. PlayIconEffectMove places and shows
    /// each one later, in turn.
    /// </summary>
    void BuildGiftItem()
    {
		ChooseResult = Framework.Singleton<AssistantSys>.Instance.GetChooseAssistantCard();
		if (ChooseResult != null)
		{
			iMaxEffectIcon = ChooseResult.iItemCnt;

			// Both arrays are sized to the item count. Effect slots stay empty until that icon's
			// flight starts.
			m_IconGroup = new GameObject[ChooseResult.iItemCnt];
			m_IconEffectGroup = new GameObject[ChooseResult.iItemCnt];
			if (DicVitalGift == null)
			{
				DicVitalGift = new Dictionary<int, bool>();
			}
			// Cleared on each build so a Restart does not make Dictionary.Add throw on a duplicate
			// index.
			DicVitalGift.Clear();
			for(int i = 0; i < ChooseResult.iItemCnt; ++i)
			{
				m_IconGroup[i]  = Instantiate(m_iCon) as GameObject;
				m_IconGroup[i].SetActive(false);

				int iRowNum = i/5;
				int iLineNum = i%5;
				SetIconBkgPos(iRowNum, iLineNum, m_IconGroup[i]);

				IGamePropsSys gamePropsSys = (IGamePropsSys)Framework.GameKernel.Get(EServiceType.GamePropsSys);
				GameProps itemBase = gamePropsSys.BuildGameProps((uint)ChooseResult.astCardInfo[i].iItemNo);
				if (itemBase != null)
				{
					// The true argument includes inactive children, which is needed because the
					// icon was just deactivated. The second and third Images in hierarchy order
					// become the icon and the quality layer.
					Image[] img = m_IconGroup[i].GetComponentsInChildren<Image>(true);
					if (img != null && img.Length > 1)
					{
						Text[] txt = m_IconGroup[i].GetComponentsInChildren<Text>(true);
						if (txt != null && txt.Length > 0)
						{
							SetIconProps(itemBase, img[1], img[2], txt[0]);
						}
					}

					GamePropsItem gameItem = itemBase as GamePropsItem;
					if (gameItem != null)
					{
						if (gameItem.IsImportant == 1)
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

    /// <summary>
    /// Only parents the copy under the template icon's parent and resets it to the background's
    /// position with identity rotation and unit scale.
    /// </summary>
    void SetIconBkgPos(int iRowNum, int iLineNum, GameObject go)
    {
        go.transform.SetParent(m_iCon.transform.parent);
        go.transform.localPosition = m_BkgLeft.transform.localPosition;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Move and scale run in parallel, and only the move's completion goes on. If BkgScaleTime is
    /// longer, scaling is still running when the icons start.
    /// </summary>
    void BkgEffect()
    {
        Tweener tween = m_BkgLeft.transform.DOLocalMove(BkgMoveVec, BkgMoveTime).OnComplete(OnBkgEffectEnd);
        tween.SetEase(Ease.Linear);
        Tweener tweenBkg = m_BkgLeft.transform.DOScale(BkgScaleVec, BkgScaleTime);
        tweenBkg.SetEase(Ease.Linear);
    }

    void OnBkgEffectEnd()
    {
		m_BkgEffect.SetActive(true);
		m_BkgEffect.transform.localPosition = BkgMoveVec;
		
		OnIconEffectBegin();
    }

    /// <summary>
    /// Resets the cursor so a Restart reveals from the first icon again.
    /// </summary>
    void OnIconEffectBegin()
    {
        iCurEffectIcon = 0;
        PlayIconEffect();
    }

    /// <summary>
    /// With zero items this goes straight to OnIconEffectsEnd and no icon is shown.
    /// </summary>
    void PlayIconEffect()
    {
        if (iMaxEffectIcon > iCurEffectIcon)
        {
            PlayIconEffectMove();
        }
        else
        { 
            OnIconEffectsEnd();
        }
    }

    /// <summary>
    /// Grid layout is five per row with 120-unit column spacing from x = -240, giving columns at
    /// -240, -120, 0, 120, 240.
    /// </summary>
    void PlayIconEffectMove()
	{
		Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_LifTitleShow);

        Vector3 IconBkgVec = new Vector3(-240.0f, 0.0f, 1.0f);
        
        int iRowNum = iCurEffectIcon/5;
        int iLineNum = iCurEffectIcon % 5;
        // A single item is forced into column 2, x = -240 + 2*120 = 0, which centres it.
        if (ChooseResult != null && ChooseResult.iItemCnt == 1)
        {
            iLineNum = 2;
        }
        // Up to five items sit on one row at y = -16. With more, rows start at y = 25 and step
        // down 150, so index 7 of 8 is row 1, column 2, at (0, -125).
        float fRowY = -16.0f;
        if (iMaxEffectIcon > 5)
        {
            fRowY = 25.0f - iRowNum*150.0f;
        }

        // Past the last icon only the sound above plays and no tween starts, so no further
        // callback fires from here.
        if (iCurEffectIcon < m_IconGroup.Length)
		{
			// The icon stays hidden while a separate effect object flies from IniIconVec to the
			// same slot. OnIconBkgEffectEnd then shows the icon.
			m_IconGroup[iCurEffectIcon].SetActive(false);
			m_IconGroup[iCurEffectIcon].transform.localPosition = new Vector3(IconBkgVec.x + iLineNum*120.0f, fRowY, IconBkgVec.z);
			m_IconGroup[iCurEffectIcon].transform.localScale = new Vector3(0.7f, 0.7f, 1f);
			
			m_IconEffectGroup[iCurEffectIcon] = Instantiate(m_iConEffect) as GameObject;
			m_IconEffectGroup[iCurEffectIcon].transform.SetParent(m_iCon.transform.parent);
			m_IconEffectGroup[iCurEffectIcon].transform.localScale = Vector3.one;
			m_IconEffectGroup[iCurEffectIcon].SetActive(true);
			m_IconEffectGroup[iCurEffectIcon].transform.localPosition = IniIconVec;

			Tweener tween = m_IconEffectGroup[iCurEffectIcon].transform.DOLocalMove(new Vector3(IconBkgVec.x + iLineNum*120.0f, fRowY, IconBkgVec.z), IconGroupMoveTime).OnComplete(OnIconBkgEffectEnd);
		}
    }

    /// <summary>
    /// Runs when one icon's flight ends. For the last icon it also sets up the end-of-draw
    /// controls, then shows the icon and either opens the card for an important item or starts the
    /// next flight.
    /// </summary>
    void OnIconBkgEffectEnd()
    {
		if (ChooseResult != null && iCurEffectIcon == ChooseResult.iItemCnt - 1)
		{
			for (int i = 0; i < EffectEndObj.Length; ++i)
			{
				EffectEndObj[i].SetActive(true);
			}

			ChooseAssistantConf conf = Framework.Singleton<AssistantSys>.Instance.GetChooseAssistConf((pelnelix.ENMChooseAssistantCardType)ChooseResult.iChooseCardType);
			if (conf != null)
            {
                ChooseAssistantUI.RefreshMoney(m_MoneyType, m_Price, null, conf, null);
            }

            // A free draw hides the choose button and centres OK at x = 0. Paid draws show it and
            // move OK to x = -225 beside it.
            if (ChooseResult.iChooseCardType == (int)pelnelix.ENMChooseAssistantCardType.ENM_CHOOSEASSISTANT_TYPE_FREE)
            {
                m_ChooseBtn.gameObject.SetActive(false);
                m_OKBtn.transform.localPosition = new Vector3(0, m_OKBtn.transform.localPosition.y, 0);
            }
            else
            {
                m_ChooseBtn.gameObject.SetActive(true);
                m_OKBtn.transform.localPosition = new Vector3(-225, m_OKBtn.transform.localPosition.y, 0);
            }
        }

        PlayIconEffectFadeIn(iCurEffectIcon);
		bool bIsVital = false;
		// TryGetValue leaves bIsVital false when the index has no entry.
		DicVitalGift.TryGetValue(iCurEffectIcon, out bIsVital);
		if (bIsVital)
		{
			OnCardEffectBegin();
		}	
		else
		{
			// Advances and calls PlayIconEffectMove directly, not PlayIconEffect, so the
			// end-of-sequence check is not run on this path.
			iCurEffectIcon++;
			PlayIconEffectMove();
		}
    }

    void PlayIconEffectFadeIn(int iCurEffectIcon)
    {
        if (iCurEffectIcon < m_IconGroup.Length)
        {
            m_IconGroup[iCurEffectIcon].SetActive(true);
        }
    }

    /// <summary>
    /// Plays the hide sound and closes the UI under UIID_ItemGiftUI.
    /// </summary>
    void OnIconEffectsEnd()
    {
        Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_EquipTipsHide);
        ((IUISys)Framework.GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_ItemGiftUI, false);
    }

    /// <summary>
    /// Hides the grid and shows the current item as a large card. The result is fetched again from
    /// AssistantSys and guarded on its item count before the item is indexed.
    /// </summary>
    void OnCardEffectBegin()
    {
        InitiateCardColor();
        HideMain();
        net.CSChooseAssistantCardRes cardRes = Framework.Singleton<AssistantSys>.Instance.GetChooseAssistantCard();
        if (cardRes != null && cardRes.iItemCnt > iCurEffectIcon)
        {
            IGamePropsSys gamePropsSys = (IGamePropsSys)Framework.GameKernel.Get(EServiceType.GamePropsSys);
            GameProps itemBase = gamePropsSys.BuildGameProps((uint)cardRes.astCardInfo[iCurEffectIcon].iItemNo);
            SetIconProps(itemBase, m_CardIcon, m_CardIconColor, m_CardItemNameText);
            m_CardItemNameText.color = Color.white;

            // Yellow, green and purple/orange play different upgrade sounds. Other qualities play
            // none.
            switch (itemBase.Color)
            {
                case (int)PropsQuality.Yellow:
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_UpgradeHeroA3);    
                    break;
                case (int)PropsQuality.Green:
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_UpgradeHeroA2);    
                    break;
                case (int)PropsQuality.Purple:
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_UpgradeHeroA1);    
                    break;
                case (int)PropsQuality.Orange:
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_UpgradeHeroA1);    
                    break;
            }
        }
        // The effect flies to the origin and grows to 1.3x over 0.6 s. Only the move's completion
        // starts the card fade-in.
        Tweener tweenEffect = m_CardEffect.transform.DOLocalMove(new Vector3(0, 0, 1), 0.6f, false);
		Tweener tweenSclae = m_CardEffect.transform.DOScale(new Vector3(1.3f, 1.3f, 1.3f), 0.6f);
        tweenEffect.OnComplete(OnCardBkgEffectEnd);
    }

    /// <summary>
    /// Reparents the card effects into the icon container and makes the card and effect the last
    /// siblings, so Unity UI draws them above the icons.
    /// </summary>
    void InitiateCardColor()
    {
		m_CardBkgEffect.SetActive(true);
		m_CardBkgEffect.transform.SetParent(m_iCon.transform.parent);
		m_CardBkgEffect.transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);

		m_CardEffect.SetActive(true);
		m_CardEffect.transform.SetParent(m_iCon.transform.parent);
		m_CardEffect.transform.localScale = new Vector3(1, 1, 1);

        m_Card.transform.SetAsLastSibling();
		m_CardEffect.transform.SetAsLastSibling();

        // The card starts inactive with all three images at zero alpha, so OnCardBkgEffectEnd can
        // fade them in from transparent.
        m_Card.SetActive(false);
        m_Card.transform.localScale = new Vector3(1, 1, 1);
        m_CardLeft.color = new Color(CardColorVec.r, CardColorVec.g, CardColorVec.b, 0.0f);
        m_CardIcon.color = new Color(CardColorVec.r, CardColorVec.g, CardColorVec.b, 0.0f);
        m_CardIconColor.color = new Color(CardColorVec.r, CardColorVec.g, CardColorVec.b, 0.0f);
    }

    /// <summary>
    /// m_CardLeft is already at CardColorVec here, so this tween changes nothing and works as a 0.5
    /// s pause before the scale step.
    /// </summary>
    void CardStop()
    {
        Tweener tween = m_CardLeft.DOColor(CardColorVec, 0.5f).OnComplete(OnCardFadeInEnd);
    }

    /// <summary>
    /// The three images fade together, and only the background's completion goes on, to CardStop.
    /// </summary>
    void OnCardBkgEffectEnd()
    {
        m_Card.SetActive(true);
        Tweener tweenBkg = m_CardLeft.DOColor(CardColorVec, CardColorTime);
        Tweener tweenIcon = m_CardIcon.DOColor(CardColorVec, CardColorTime);
        Tweener tweenColor = m_CardIconColor.DOColor(CardColorVec, CardColorTime);
        tweenBkg.OnComplete(CardStop);
    }

    void OnCardFadeInEnd()
    {
        Tweener tween = m_Card.transform.DOScale(CardScaleVec, CardScaleTime);
        tween.OnComplete(OnCardScaleEnd);
    }

    /// <summary>
    /// The name text appears only after the scale-down, the last step of the card chain.
    /// </summary>
    void OnCardScaleEnd()
    {
        m_CardItemNameText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Used for both grid icons and the big card. Any image parameter may be null, and a null item
    /// leaves everything unchanged.
    /// </summary>
    void SetIconProps(GameProps kGameProps, Image img, Image imgColorLayer, Text txt)
    {
        if (kGameProps != null)
		{
            ISpriteManager spriteManager = (ISpriteManager)Framework.GameKernel.Get(EServiceType.SpriteManager);
            if (spriteManager != null)
            {
                // The target Image travels as customParam, so one shared callback can handle every
                // pending load.
                spriteManager.LoadSpriteAsync(kGameProps.PropsImgAtlasKey, OnShowSpriteResourceLoaded, img);
            }

			// White quality and unmatched qualities keep this default white for the name text.
			Color32 co = new Color32(255, 255, 255, 255);
			GamePropsItem gameItem = kGameProps as GamePropsItem;
			if (gameItem != null)
			{
				if (imgColorLayer != null)
				{
					switch (gameItem.Color)
					{
						case (int)PropsQuality.White://白色
							imgColorLayer.sprite = this.m_SptWhite;
							break;
						case (int)PropsQuality.Blue://蓝色
							co = new Color32(53, 180, 255, 255);
							imgColorLayer.sprite = this.m_SptBlue;
							break;
						case (int)PropsQuality.Yellow://黄色
							co = new Color32(255, 235, 4, 255);
							imgColorLayer.sprite = this.m_SptYellow;
							break;
						case (int)PropsQuality.Green://绿色
							co = new Color32(0, 255, 0, 255);
							imgColorLayer.sprite = this.m_SptGreen;
							break;
						case (int)PropsQuality.Purple://紫色
							co = new Color32(175, 47, 255, 255);
							imgColorLayer.sprite = this.m_SptPurple;
							break;
						case (int)PropsQuality.Orange://橙色
							co = new Color32(255, 165, 0, 255);
							imgColorLayer.sprite = this.m_SptPurple;
							break;
						default:
							break;
					}
				}
				if (txt != null)
				{
					txt.color = co;
					txt.text = gameItem.PropsName;
				}	
			}
		}
    }

    /// <summary>
    /// Logs and returns when loading failed, leaving the image's current sprite.
    /// </summary>
    void OnShowSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        if (sprite == null)
        {
            CyteTia.Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
            return;
        }

        // 判断界面是否还存在
        UnityEngine.Object destObj = this as UnityEngine.Object;
        if (destObj == null)
        {
            return;
        }

        Image img = customParam as Image;
        if (img != null)
        {
            img.sprite = sprite;
        }
    }

    /// <summary>
    /// Hides the background, title and every grid icon while a card is on screen.
    /// </summary>
    void HideMain()
    {
        m_BkgLeft.gameObject.SetActive(false);
        m_Text.gameObject.SetActive(false); 

        for (int i = 0; i < m_IconGroup.Length; ++i)
        {
            m_IconGroup[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Restores the grid but re-shows only icons up to and including the current one, so icons not
    /// yet revealed stay hidden.
    /// </summary>
    void HideCard()
    {
        m_Card.SetActive(false);
        m_CardBkgEffect.SetActive(false);
        m_CardEffect.SetActive(false);

        m_BkgLeft.gameObject.SetActive(true);
        m_Text.gameObject.SetActive(true); 

        for (int i = 0; i < iCurEffectIcon+1 && i < m_IconGroup.Length; ++i)
        {
            m_IconGroup[i].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Resumes after a card. It goes through PlayIconEffect, so closing the card of the last item
    /// ends the UI.
    /// </summary>
    public void OnCloseCardEffect()
    {
        HideCard();
        iCurEffectIcon++;
        PlayIconEffect();
    } 

	/// <summary>
	/// Taps count only while the card is showing. Taps during icon flights or the card fly-in are
	/// ignored.
	/// </summary>
	public void OnClickBkg()
	{
		if (m_Card.activeInHierarchy)
		{
			OnCloseCardEffect();
		}
	}


	/// <summary>
	/// Plays the hide sound and closes the UI under UIID_ChooseAssistantShow.
	/// </summary>
	public void OnClose()
	{
		Framework.Singleton<AudioManager>.Instance.PlayEvent((int)YellowStone.Sound.EventID.UI_EquipTipsHide);
		((IUISys)Framework.GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_ChooseAssistantShow, false);
	}

	/// <summary>
	/// Uses the configuration of the card type just drawn, so "choose again" repeats the same kind
	/// of draw.
	/// </summary>
	public void OnContinuChoose()
	{
		if (ChooseResult != null)
		{
			ChooseAssistantConf kConf = Framework.Singleton<AssistantSys>.Instance.GetChooseAssistConf((pelnelix.ENMChooseAssistantCardType)ChooseResult.iChooseCardType);
			OnChooseBtnClick(kConf);
		}
	}

	/// <summary>
	/// A remaining free draw sets the money cost to 0. If an item cost is configured and the player
	/// holds enough of that item, the request goes out at once with no money check.
	/// </summary>
	void OnChooseBtnClick(ChooseAssistantConf conf)
	{
		IMoneyManager moneySys = (IMoneyManager)Framework.GameKernel.Get(EServiceType.MoneyManager);
		if (moneySys != null && conf != null)
		{
			int costMoney = conf.iCostMoneyCnt;

			if (conf.iLeftFreeeCnt > 0)
			{
				costMoney = 0;
			}

			if (conf.iCostItemNo > 0 && conf.iCostItemCnt > 0)
			{
				int iPropsNum = Framework.Singleton<GamePropsSys>.Instance.GetItemNum((uint)conf.iCostItemNo);
				if (iPropsNum >= conf.iCostItemCnt)
				{
					Framework.Singleton<AssistantSys>.Instance.ReqChooseAssistantCard(conf.eChooseCardType, (int)conf.eCostMoneyType, costMoney);
					StartCoroutine(WaitForButtonEnable(m_ChooseBtn, 2.0f, PublicResource.data.CommonMaterial, PublicResource.data.CommonGreyMaterial));
				}
				else
				{
					moneySys.CheckMoneyIsEnough(conf.eCostMoneyType, costMoney, ()=>{
						Framework.Singleton<AssistantSys>.Instance.ReqChooseAssistantCard(conf.eChooseCardType, (int)conf.eCostMoneyType, costMoney);
						StartCoroutine(WaitForButtonEnable(m_ChooseBtn, 2.0f, PublicResource.data.CommonMaterial, PublicResource.data.CommonGreyMaterial));
					});
				}
			}
			else
			{
				moneySys.CheckMoneyIsEnough(conf.eCostMoneyType, costMoney, ()=>{
					Framework.Singleton<AssistantSys>.Instance.ReqChooseAssistantCard(conf.eChooseCardType, (int)conf.eCostMoneyType, costMoney);
					StartCoroutine(WaitForButtonEnable(m_ChooseBtn, 2.0f, PublicResource.data.CommonMaterial, PublicResource.data.CommonGreyMaterial));
				});
			}
		}
	}

	/// <summary>
	/// Greys the button, then waits until more than fWaitTime seconds of frame time pass or the
	/// button is deactivated, then restores the normal material. At 60 fps, 2.0 s is about 120
	/// frames.
	/// </summary>
	private IEnumerator WaitForButtonEnable(GameObject btn, float fWaitTime, Material mat, Material grayMat)
	{
		if (btn != null)
		{
			UI_Utl.SetButtonGrey(btn, true, grayMat);
			float fTimerPass = 0.0f;
			while (true)
			{
				yield return null;
				fTimerPass += Time.deltaTime;
				if (fTimerPass > fWaitTime)
				{
					break;
				}
				// Deactivating the button ends the wait early, so a button hidden for a free draw
				// does not stay greyed.
				if (btn != null && !btn.activeSelf)
				{
					break;
				}
			}
			UI_Utl.SetButtonGrey(btn, false, mat);
		}
		yield return null;
	}
}
