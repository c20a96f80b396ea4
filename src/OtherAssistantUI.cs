/*
 * Shows another player's assistants from a CSResLookOtherPlayer reply. InitOtherAssistantData
 * stores the reply and loads the card prefab asynchronously. The load callback creates one card
 * per active assistant, sorts them and selects the first. Selecting a card highlights it and fills
 * the name, attribute rows and five war-attribute bars from the stored reply and the assistant
 * system's config.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using pelnelix;
using CyteTia;
using CyteTia.Framework;
using System;
using System.Collections.Generic;
using Debug = CyteTia.Debug;



public class OtherAssistantUI : MonoBehaviour 
{
    public Text m_textFightVal;
    public GameObject m_objContainer;
    public Text m_textCurAssistantName;
    public AssistantBaseAttr m_objAttrTemplate;
    public Image m_imgWarHP;
    public Image m_imgWarWG;
    public Image m_imgWarFG;
    public Image m_imgWarWF;
    public Image m_imgWarFF;
    /// <summary>
    /// Cards created for the current reply, kept in display order after sorting.
    /// </summary>
    List<AssistantCard> m_lstAssistantCard;
    /// <summary>
    /// Reusable attribute rows; the first entry is the scene template itself, and clones are
    /// appended as needed.
    /// </summary>
    List<AssistantBaseAttr> m_lstAttrNode;
    int m_iCurSelAssistantID;
    CSResLookOtherPlayer m_otherPlayerData;

    public void OnClickFightValueDetail()
    {
        Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_AssistantAttrWindows, AssistantAttrWindowsUILoadOK);
    }

    void AssistantAttrWindowsUILoadOK(object para, GameObject go)
    {

    }

    public void InitOtherAssistantData(CSResLookOtherPlayer otherPlayerData)
    {
        m_otherPlayerData = otherPlayerData;
        // Shown straight from the reply; the cards and details appear only once the prefab load
        // completes.
        m_textFightVal.text = otherPlayerData.llAssistantAddFightPower.ToString();
        m_lstAttrNode = new List<AssistantBaseAttr>();
        m_lstAttrNode.Add(m_objAttrTemplate);
        m_lstAssistantCard = new List<AssistantCard>();
        IResourceManager rManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
        if (rManager != null)
        {
            // The reply travels as the custom parameter and is read back from it in the callback.
            rManager.LoadResource("Resources/UI/Prefabs/Assistant/AssistantCard.prefab", typeof(GameObject), OnAssistantCardUILoadSuccess, otherPlayerData, true, false);
        }
    }

    private void OnAssistantCardUILoadSuccess(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        // A load error is logged and no cards are created.
        if (resource == null || error != null)
        {
            Debug.Error(error);
            return;
        }
        CSResLookOtherPlayer otherPlayerData = customParam as CSResLookOtherPlayer;
        if (otherPlayerData == null)
        {
            return;
        }
        // Bounded by both the array length and iAssistantCnt, so a count larger than the array
        // cannot overrun it.
        for (int i = 0; i < otherPlayerData.astAssistantData.Length && i < otherPlayerData.iAssistantCnt; ++i)
        {
            CSLookAssistantNode assistantNode = otherPlayerData.astAssistantData[i];
            if (assistantNode != null && assistantNode.bActiveFlag > 0)
            {
                GameObject cardObj = UnityEngine.Object.Instantiate(resource) as GameObject;
                cardObj.transform.SetParent(m_objContainer.transform, false);
                cardObj.transform.localRotation = Quaternion.identity;
                cardObj.transform.localScale = Vector3.one;
                AssistantCard assistantCard = cardObj.GetComponent<AssistantCard>();
                if (assistantCard != null)
                {
                    m_lstAssistantCard.Add(assistantCard);
                    assistantCard.InitAssistantCard(assistantNode.iAssistantNo);
                    assistantCard.SetLevel(assistantNode.iAssistantStepNo);
                    // Only the card whose number equals iFightAssistantNo gets the fight tag.
                    assistantCard.m_objFightTag.SetActive(otherPlayerData.iFightAssistantNo == assistantNode.iAssistantNo);
                    assistantCard.m_bAssistantAcive = true;
                    assistantCard.m_bCanSelect = true;
                }
            }
        }
        SortAssistantCard();
        // With no active assistants nothing is selected, and the detail area keeps its earlier
        // content.
        if (m_lstAssistantCard.Count > 0)
        {
            OnClickAssistantCard(m_lstAssistantCard[0].m_iAssistantID);
        }
    }

    private void SortAssistantCard()
    {
        m_lstAssistantCard.Sort(AssistantUI.SortRule);
        for (int i = 0; i < m_lstAssistantCard.Count; i++)
        {
            AssistantCard card = m_lstAssistantCard[i];
            if (card != null)
            {
                // Sibling order under the container is made to match the sorted list.
                card.gameObject.transform.SetSiblingIndex(i);
            }
        }
    }

    public void OnClickAssistantCard(int iAssistantID)
    {
        // Each card is compared by ID, so only matching cards show the selection image; an ID with
        // no card clears every highlight.
        m_iCurSelAssistantID = iAssistantID;
        for (int i = 0; i < m_lstAssistantCard.Count; ++i)
        {
            AssistantCard card = m_lstAssistantCard[i];
            if (card != null)
            {
                if (card.m_iAssistantID == iAssistantID)
                {
                    card.m_objSelImg.SetActive(true);
                }
                else
                {
                    card.m_objSelImg.SetActive(false);
                }
            }
        }
        InitCurSelectAssistantInfo();
    }

    private CSLookAssistantNode GetOtherOneAssistant(int iID)
    {
        if (m_otherPlayerData != null && m_otherPlayerData.astAssistantData != null)
        {
            // Linear search over the same bounded range as card creation; it does not check
            // bActiveFlag and returns null when nothing matches.
            for (int i = 0; i < m_otherPlayerData.astAssistantData.Length && i < m_otherPlayerData.iAssistantCnt; ++i)
            {
                CSLookAssistantNode assistantNode = m_otherPlayerData.astAssistantData[i];
                if (assistantNode != null)
                {
                    if (assistantNode.iAssistantNo == iID)
                    {
                        return assistantNode;
                    }
                }
            }
        }
        return null;
    }

    private void InitCurSelectAssistantInfo()
    {
        CSLookAssistantNode assistantNode = GetOtherOneAssistant(m_iCurSelAssistantID);
        // A null node leaves the name, attribute rows and bars unchanged.
        if (assistantNode != null)
        {
            AssistantBaseInfoConf baseConf = Singleton<AssistantSys>.Instance.GetAssistantBaseConf(m_iCurSelAssistantID);
            if (baseConf != null)
            {
                string assistantName = Singleton<AssistantSys>.Instance.GetAssistantBaseConfStringTable(baseConf.AssistantName);
                string assistantElemetType = Singleton<AssistantSys>.Instance.GetAssistantElementName(m_iCurSelAssistantID);
                // Rich text: the element name follows in parentheses with its own colour, while
                // the rest takes the quality colour set next.
                m_textCurAssistantName.text = string.Format("{0}<color=#FABE69> ({1})</color>", assistantName, assistantElemetType);
                m_textCurAssistantName.color = AssistantCard.GetCardBGColor((EnmAssistantQuality)baseConf.AssistantQuality);
            }
            InitAssistantAttr(m_iCurSelAssistantID, assistantNode.iAssistantStepNo, m_lstAttrNode, m_objAttrTemplate);
            AssistantWarAttr assistantWarAttrInfo = Singleton<AssistantSys>.Instance.GetAssistantWarAttrInfo(m_iCurSelAssistantID);
            if (assistantWarAttrInfo != null)
            {
                // Each war attribute is divided by 10000, so 2500 fills a quarter of its bar and
                // 10000 fills it; a missing config empties all five bars.
                float fAllWarAttr = 10000f;
                m_imgWarHP.fillAmount = assistantWarAttrInfo.HP / fAllWarAttr;
                m_imgWarWG.fillAmount = assistantWarAttrInfo.WG / fAllWarAttr;
                m_imgWarFG.fillAmount = assistantWarAttrInfo.FG / fAllWarAttr;
                m_imgWarWF.fillAmount = assistantWarAttrInfo.WF / fAllWarAttr;
                m_imgWarFF.fillAmount = assistantWarAttrInfo.FF / fAllWarAttr;
            }
            else
            {
                m_imgWarHP.fillAmount = 0f;
                m_imgWarWG.fillAmount = 0f;
                m_imgWarFG.fillAmount = 0f;
                m_imgWarWF.fillAmount = 0f;
                m_imgWarFF.fillAmount = 0f;
            }
        }
    }

    private void InitAssistantAttr(int iAssistantID, int iLevel, List<AssistantBaseAttr> lstAttrNode, AssistantBaseAttr template)
    {
        // All rows are hidden first, so rows a shorter list leaves unused stay hidden.
        int i = 0;
        if (lstAttrNode != null)
        {
            for (i = 0; i < lstAttrNode.Count; i++)
            {
                lstAttrNode[i].gameObject.SetActive(false);
            }
        }
        List<AssistantAttrNode> assistantAttrCfgList = Singleton<AssistantSys>.Instance.GetAssistantAllAttrList(iAssistantID, iLevel);
        // The row list only grows: with 5 configs and 1 row, 4 clones are added, and a later
        // 3-config assistant reuses 3 of those 5 rows.
        if (assistantAttrCfgList.Count > lstAttrNode.Count)
        {
            AddAttrNodeGameObject(assistantAttrCfgList.Count - lstAttrNode.Count, lstAttrNode, template);
        }

        int iIndex = 0;
        for (int j = 0; j < assistantAttrCfgList.Count; j++)
        {
            AssistantAttrNode attrCfg = assistantAttrCfgList[j];
            // Entries with a non-positive ID or value are skipped without taking a row, so valid
            // entries fill rows from index 0 with no gaps.
            if (attrCfg.AttrID <= 0 || attrCfg.AttrValue <= 0)
            {
                continue;
            }
            if (iIndex < lstAttrNode.Count)
            {
                AssistantBaseAttr baseAttr = lstAttrNode[iIndex];
                if (baseAttr != null)
                {
                    baseAttr.InitAttr(attrCfg.AttrID, attrCfg.AttrValue, true);
                    baseAttr.gameObject.SetActive(true);
                }
                else
                {
                    Debug.Error("assistantAttr[{0}] = null", iIndex);
                }
            }
            else
            {
                Debug.Error("當前的屬性節點不夠用，不科學，前面已經提前Initialization了");
            }
            iIndex++;
        }

    }

    /// <summary>
    /// Clones go under the template's parent and stay hidden until InitAssistantAttr fills and
    /// activates them.
    /// </summary>
    private void AddAttrNodeGameObject(int iNum, List<AssistantBaseAttr> lstAttrNode, AssistantBaseAttr template)
    {
        for (int i = 0; i < iNum; ++i)
        {
            GameObject attrNode = UnityEngine.Object.Instantiate(template.gameObject) as GameObject;
            attrNode.transform.localScale = Vector3.one;
            attrNode.transform.localPosition = Vector3.zero;
            attrNode.transform.localRotation = Quaternion.identity;
            // worldPositionStays false keeps the local scale, position and rotation just set.
            attrNode.transform.SetParent(template.transform.parent, false);
            attrNode.SetActive(false);
            AssistantBaseAttr assistantAttrNode = attrNode.GetComponent<AssistantBaseAttr>();
            if (assistantAttrNode != null && lstAttrNode != null)
            {
                lstAttrNode.Add(assistantAttrNode);
            }
        }
    }

    void OnDestroy()
    {
        m_textFightVal = null;
        m_objContainer = null;
        m_textCurAssistantName = null;
        m_objAttrTemplate = null;
        m_imgWarHP = null;
        m_imgWarWG = null;
        m_imgWarFG = null;
        m_imgWarWF = null;
        m_imgWarFF = null;

        // Only references are dropped here; the card and row objects are not destroyed.
        if (m_lstAssistantCard != null)
        {
            for (int i = 0; i < m_lstAssistantCard.Count; ++i)
            {
                m_lstAssistantCard[i] = null;
            }
            m_lstAssistantCard.Clear();
            m_lstAssistantCard = null;
        }

        if (m_lstAttrNode != null)
        {
            for (int i = 0; i < m_lstAttrNode.Count; ++i)
            {
                m_lstAttrNode[i] = null;
            }
            m_lstAttrNode.Clear();
            m_lstAttrNode = null;
        }
        m_otherPlayerData = null;
    }
}
