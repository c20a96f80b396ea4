/*
 * Builds the assistant UI pieces: an attribute window listing the totals held by AssistantSys, a
 * clickable assistant card, and a row of star icons. AssistantAttrWindows reads
 * AssistantSys.AllAssistantAttr and fills one AssistantBaseAttr row per kept attribute, reusing
 * its template row for entry 0 and cloning it for later entries. AssistantCard is filled in two
 * steps: InitAssistantCard stores the ID and loads config text, colour and an icon, then SetLevel
 * uses that stored ID to look up a star count and hands it to AssistantStarUI. Clicks on a
 * selectable card are forwarded to whichever assistant panels are open.
 */
using AttrPair = net.CSAttrPairInfo;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using pelnelix;
using net;

using UnityEngine.EventSystems;





public class AssistantAttrWindows : MonoBehaviour
{
    public Text m_textFightVal;
    public AssistantBaseAttr m_attrTemplate;

    public AssistantAttrWindows()
    {

    }

    void OnDestroy()
    {
        m_textFightVal = null;
        m_attrTemplate = null;
    }

    /// <summary>
    /// Always shows the fight value, then builds attribute rows only when AllAssistantAttr and its
    /// astAttr array both exist; with either missing, the window shows just the fight value.
    /// </summary>
    public void InitUseServerData()
    {
        //战斗力
        m_textFightVal.text = Singleton<AssistantSys>.Instance.TotalFightValue.ToString();

        if (Singleton<AssistantSys>.Instance.AllAssistantAttr == null || Singleton<AssistantSys>.Instance.AllAssistantAttr.astAttr == null)
        {
            return;
        }

        // The loop stops at the smaller of the array length and bAttrNum, so slots past the
        // reported count are ignored. Example: astAttr of length 10 with bAttrNum 3 reads only
        // indexes 0 to 2.
        for (int i = 0; i < Singleton<AssistantSys>.Instance.AllAssistantAttr.astAttr.Length && i < Singleton<AssistantSys>.Instance.AllAssistantAttr.bAttrNum; i++)
        {
            AttrPair attrPairAttr = Singleton<AssistantSys>.Instance.AllAssistantAttr.astAttr[i];
            // Null entries and entries with a non-positive ID or value get no row.
            if (attrPairAttr == null || attrPairAttr.iAttrId <= 0 || attrPairAttr.iValue <= 0)
            {
                continue;
            }

            // Troop capacity and reinforcement-speed attributes are left out of this list even
            // when their values are positive.
            if (
                attrPairAttr.iAttrId == (int)net.AttrType.ATTR_TYPE_CAPACITY || //容兵量
               attrPairAttr.iAttrId == (int)net.AttrType.ATTR_TYPE_WEAPONS_COEF)//增兵倍速
            {
                continue;
            }

            // The index, not the first kept entry, decides reuse: the template row itself shows
            // entry 0 and every later kept entry gets its own clone, so when entry 0 is filtered
            // out this loop never touches the template.
            if (i == 0)
            {
                m_attrTemplate.gameObject.SetActive(true);
                // false tells InitAttr the ID is already a server attribute ID, so no
                // config-to-server conversion runs.
                m_attrTemplate.InitAttr(attrPairAttr.iAttrId, attrPairAttr.iValue, false);
            }
            else
            {
                GameObject goNew = UnityEngine.Object.Instantiate(m_attrTemplate.gameObject) as GameObject;
                goNew.SetActive(true);
                goNew.transform.localScale = Vector3.one;
                goNew.transform.localPosition = Vector3.zero;

                goNew.transform.localRotation = Quaternion.identity;
                // The reset transform values are set before parenting; passing false to SetParent
                // keeps them as local values, so the clone sits beside the template in the same
                // container.
                goNew.transform.SetParent(m_attrTemplate.transform.parent,false);

                AssistantBaseAttr baseAttr = goNew.GetComponent<AssistantBaseAttr>();
                if (baseAttr != null)
                {
                    baseAttr.InitAttr(attrPairAttr.iAttrId, attrPairAttr.iValue, false);
                }
            }
        }
    }

    public void OnClickCloseBtn()
    {
        Singleton<UISys>.Instance.DestroyUI(UIID.UIID_AssistantAttrWindows);
    }
}

public class AssistantBaseAttr : MonoBehaviour
{
    public Text m_textAttrName;
    public Text m_textAttrValue;

    /// <summary>
    /// With bIsConfID true (the default) the ID is treated as a config attribute ID and mapped to a
    /// server ID through GamePropsSys first; the name lookup and the value formatting both use the
    /// resulting server ID. Each text field that is null is skipped on its own.
    /// </summary>
    public void InitAttr(int iAttrID, int iAttrValue, bool bIsConfID = true)
    {
        //属性ID转换
        int iServerAttrID = iAttrID;
        if (bIsConfID)
        {
            iServerAttrID = Singleton<GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((EnmResActorAttrType)iAttrID);
        }

        if (m_textAttrName != null)
        {
            m_textAttrName.text = ActorUtility.GetAttrNameByAttrID(iServerAttrID);
        }
        if (m_textAttrValue != null)
        {
            m_textAttrValue.text = "+" + GamePropsTipsHepler.FormatAttrValue(iServerAttrID, iAttrValue);
        }
    }

    void OnDestroy()
    {
        m_textAttrName = null;
        m_textAttrValue = null;
    }
}

public class AssistantCard : MonoBehaviour, IPointerClickHandler
{
    public bool m_bCanSelect = false; //是否可以点击选择
    public Text m_textName;
    public Text m_textStarLevel;
    public Text m_textDes;
    public Image m_imgCardBG;
    public Image m_imgHead;
    public GameObject m_objRedPoint;
    public GameObject m_objFightTag;
    public GameObject m_objNewTag;
    public GameObject m_objMaskImg;
    public GameObject m_objSelImg;      //点击本卡片背后的selImg图片       
    public AssistantStarUI m_starUI;

    public int m_iAssistantID = 0;   //本卡片对应的名将ID
    public int m_iAssistantLevel = 0; //本卡片对应的背后的星级 0：未拥有
    public int m_iAssistantQuality = 0; //本卡片对应的名将品质
    public bool m_bAssistantAcive = false;    //本卡片对应的名将是否已激活

    void OnDestroy()
    {
        m_textName = null;
        m_textStarLevel = null;
        m_textDes = null;
        m_imgCardBG = null;
        m_imgHead = null;
        m_objRedPoint = null;
        m_objFightTag = null;
        m_objNewTag = null;
        m_objMaskImg = null;
        m_objSelImg = null;
        m_starUI = null;
    }

    /// <summary>
    /// The ID is stored before the config lookup so SetLevel can use it later. If no config exists,
    /// only the ID changes and the card keeps its previous text, colour and icon. Name, description
    /// and icon path are string-table IDs resolved through AssistantSys, and the quality is both
    /// stored and mapped to a background colour.
    /// </summary>
    public void InitAssistantCard(int iAssistantID)
    {
        m_iAssistantID = iAssistantID;

        AssistantBaseInfoConf confAssistantInfo = Singleton<AssistantSys>.Instance.GetAssistantBaseConf(iAssistantID);
        if (confAssistantInfo != null)
        {
            m_textName.text = Singleton<AssistantSys>.Instance.GetAssistantBaseConfStringTable(confAssistantInfo.AssistantName);
            m_textDes.text = Singleton<AssistantSys>.Instance.GetAssistantBaseConfStringTable(confAssistantInfo.CardDes);
            m_imgCardBG.color = GetCardBGColor((EnmAssistantQuality)confAssistantInfo.AssistantQuality);
            m_iAssistantQuality = confAssistantInfo.AssistantQuality;

            string strResPath = Singleton<AssistantSys>.Instance.GetAssistantBaseConfStringTable(confAssistantInfo.IconName);
            // An empty icon path clears the head image. Otherwise the sprite arrives later through
            // OnSpriteResourceLoaded, and nothing is loaded if no sprite manager is registered.
            if (string.IsNullOrEmpty(strResPath))
            {
                m_imgHead.sprite = null;
            }
            else
            {
                ISpriteManager iSpriteManager = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                if (null != iSpriteManager)
                {
                    iSpriteManager.LoadSpriteAsync(strResPath, OnSpriteResourceLoaded);
                }
            }
        }
    }

    void OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        // On failure the error is logged and the head keeps whatever sprite it already had.
        if (sprite == null)
        {
            CyteTia.Debug.Error("加載" + resourcePath + "資源失敗!! error=" + error);
            return;
        }

        m_imgHead.sprite = sprite;
    }

    /// <summary>
    /// Relies on m_iAssistantID from InitAssistantCard, because the star count comes from
    /// AssistantSys for that ID and the given level. A level above 0 shows the count as a Chinese
    /// numeral with a star suffix and hides the mask. A level of 0 or less shows the not-owned
    /// label and the mask. m_iAssistantLevel is updated only when both the level text and the mask
    /// are assigned.
    /// </summary>
    public void SetLevel(int iLevel)
    {
        int iStarCount = Singleton<AssistantSys>.Instance.GetAssistantStarLev(m_iAssistantID, iLevel);
        if (m_textStarLevel != null && m_objMaskImg != null)
        {
            if (iLevel > 0)
            {
                m_textStarLevel.text = TextUtility.GetChineseNum(iStarCount) + "星";
                m_objMaskImg.SetActive(false);
                m_iAssistantLevel = iLevel;
            }
            else
            {
                m_textStarLevel.text = "未獲得";
                m_objMaskImg.SetActive(true);
                m_iAssistantLevel = 0;
            }
        }

        // The star row gets the looked-up count only for owned levels; otherwise it gets 0, which
        // hides every icon.
        if (m_starUI != null)
        {
            if (iLevel > 0)
            {
                m_starUI.InitStarUI(iStarCount);
            }
            else
            {
                m_starUI.InitStarUI(0);
            }
        }
    }


    /// <summary>
    /// Maps quality to RGB values in the 0 to 255 range, then divides by 255 to get Unity's 0 to 1
    /// range, always fully opaque. Example: BLUE gives (48, 195, 255), about (0.19, 0.76, 1.0). Any
    /// quality not listed keeps the initial 255s and gives pure white.
    /// </summary>
    public static Color GetCardBGColor(EnmAssistantQuality iColor)
    {
        float fRed = 255f;
        float fGreen = 255f;
        float fBlue = 255f;

        switch (iColor)
        {
            case EnmAssistantQuality.ENM_ASSISTANT_QUALITY_WHITE:
                {
                    fRed = 255f;
                    fGreen = 225f;
                    fBlue = 225f;
                    break;
                }
            case EnmAssistantQuality.ENM_ASSISTANT_QUALITY_BLUE:
                {
                    fRed = 48f;
                    fGreen = 195f;
                    fBlue = 255f;
                    break;
                }
            case EnmAssistantQuality.ENM_ASSISTANT_QUALITY_YELLOW:
                {
                    fRed = 255f;
                    fGreen = 203f;
                    fBlue = 33f;
                    break;
                }
            case EnmAssistantQuality.ENM_ASSISTANT_QUALITY_GREEN:
                {
                    fRed = 116f;
                    fGreen = 255f;
                    fBlue = 61f;
                    break;
                }
            case EnmAssistantQuality.ENM_ASSISTANT_QUALITY_PURPLE:
                {
                    fRed = 222f;
                    fGreen = 106f;
                    fBlue = 255f;
                    break;
                }
        }

        Color colorBack = new Color(fRed / 255F, fGreen / 255F, fBlue / 255F, 1F);
        return colorBack;
    }

    #region IPointerClickHandler
    public void OnPointerClick(PointerEventData eventData)
    {
        // Cards shown for display only ignore clicks.
        if (!m_bCanSelect)
        {
            return;
        }

        // Each panel is checked independently, so when both the hero panel and the other-player
        // panel are open, both receive the click.
        Hero heroUI = Singleton<UISys>.Instance.GetUI<Hero>(UIID.UIID_Hero);
        if (heroUI != null && heroUI.m_assistantUI != null)
        {
            heroUI.m_assistantUI.OnClickAssistantCard(m_iAssistantID);
        }

        WatchOtherPlayer watchUI = Singleton<UISys>.Instance.GetUI<WatchOtherPlayer>(UIID.UIID_WatchOtherPlayerUI);
        if (watchUI != null && watchUI.m_otherAssistantUI != null)
        {
            watchUI.m_otherAssistantUI.OnClickAssistantCard(m_iAssistantID);
        }
    }
    #endregion
}

public class AssistantStarUI : MonoBehaviour
{
    public Image[] m_arrImg;
    public Sprite m_sptSun;
    public Sprite m_sptMoon;
    public Sprite m_sptStar;

    void OnDestroy()
    {
        if (m_arrImg != null)
        {
            for (int i = 0; i < m_arrImg.Length; i++)
            {
                m_arrImg[i] = null;
            }
        }
        m_arrImg = null;
        m_sptSun = null;
        m_sptMoon = null;
        m_sptStar = null;
    }

    /// <summary>
    /// Splits the star count into suns worth 6, moons worth 3 and plain stars for the remainder,
    /// filled in that order from slot 0. Example: 14 gives 2 suns (12), leaving 2, so 0 moons and 2
    /// stars, four icons in all; 11 gives 1 sun, 1 moon and 2 stars.
    /// </summary>
    public void InitStarUI(int iStarLevel)
    {
        if (m_arrImg == null)
        {
            return;
        }

        int i = 0;

        if (iStarLevel > 0)
        {
            int iSunCount = iStarLevel / 6;
            iStarLevel = iStarLevel - 6 * iSunCount;
            int iMoonCount = iStarLevel / 3;
            iStarLevel = iStarLevel - 3 * iMoonCount;
            int iStarCount = iStarLevel;

            for (int j = 0; j < iSunCount; j++)
            {
                // Icons beyond the array length are still counted in i but not shown, so a large
                // count is cut off at the number of available slots.
                if (i < m_arrImg.Length)
                {
                    m_arrImg[i].gameObject.SetActive(true);
                    m_arrImg[i].sprite = m_sptSun;
                }
                i++;
            }
            for (int j = 0; j < iMoonCount; j++)
            {
                if (i < m_arrImg.Length)
                {
                    m_arrImg[i].gameObject.SetActive(true);
                    m_arrImg[i].sprite = m_sptMoon;
                }
                i++;
            }
            for (int j = 0; j < iStarCount; j++)
            {
                if (i < m_arrImg.Length)
                {
                    m_arrImg[i].gameObject.SetActive(true);
                    m_arrImg[i].sprite = m_sptStar;
                }
                i++;
            }
        }

        // Hides every slot after the last filled one; for a count of 0 or less, i stays 0 and all
        // slots are hidden.
        for (int j = i; j < m_arrImg.Length; j++)
        {
            m_arrImg[j].gameObject.SetActive(false);
        }
    }
}
