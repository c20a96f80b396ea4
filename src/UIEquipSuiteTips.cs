/*
 * Fills a suite tip panel from an EquipSuiteTip. The title comes first. Then one text line is
 * written for each current-suite entry, then for the optional star defense entry, then for each
 * next-suite entry, in that order. The template text item serves as the first line, and clones are
 * added under m_ContentRootTrans to reach GetTotalCount lines. OnBackgroundClick closes the panel
 * through the UI service.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIEquipSuiteTips : MonoBehaviour
{
    public Text m_TitleText;
    public Transform m_ContentRootTrans;
    public GameObject m_TextItem;

    public Color m_Color0 = Color.white;
    public Color m_Color1 = Color.blue;
    public Color m_Color2 = Color.green;
    public Color m_Color3 = new Color(1, 0, 1);
    public Color m_Color4 = new Color(1, 0.843f, 0);
    public Color m_Color5 = new Color(0, 0, 0);

    /// <summary>
    /// Maps an entry's color id 0–5 to the inspector colors; any other id falls back to m_Color0.
    /// </summary>
    private Color GetColorById(int colorId)
    {
        switch (colorId)
        {
            case 0:
                return m_Color0;
            case 1:
                return m_Color1;
            case 2:
                return m_Color2;
            case 3:
                return m_Color3;
            case 4:
                return m_Color4;
            case 5:
                return m_Color5;
            default:
                return m_Color0;
        }
    }
    public void UpdateTipInfo(CyteTia.EquipSuiteTip suiteTip)
    {
        m_TitleText.text = suiteTip.m_Title;

        List<Text> uiTextList = new List<Text>();
        uiTextList.Add(m_TextItem.GetComponent<Text>());
        int totalCount = suiteTip.GetTotalCount();
        // Starts at 1 because the template is line one; lines are filled by a running index, so
        // GetTotalCount must cover the entries of all three sources or indexing runs past the
        // list.
        for (int i = 1; i < totalCount; i++)
        {
            GameObject newGo = Instantiate(m_TextItem) as GameObject;
            newGo.transform.SetParent(m_ContentRootTrans, false); 
            uiTextList.Add(newGo.GetComponent<Text>());
        }

        int index = 0;
        List<CyteTia.EquipSuiteTip.AttrNode> attrList = suiteTip.m_CurSuiteInfoList;
        for (int i = 0; i < attrList.Count; i++)
        {
            CyteTia.EquipSuiteTip.AttrNode node = attrList[i];
            Text textElem = uiTextList[index];
            textElem.text = node.ToString();
            textElem.color = GetColorById(node.m_FmtColor);
            index++;
        }

        if (suiteTip.m_StarDefenseAttrNode != null)
        {
            Text textElem = uiTextList[index];
            textElem.text = suiteTip.m_StarDefenseAttrNode.ToString();
            textElem.color = GetColorById(suiteTip.m_StarDefenseAttrNode.m_FmtColor);
            index++;
        }

        List<CyteTia.EquipSuiteTip.AttrNode> attrList2 = suiteTip.m_NextSuiteInfoList;
        for (int i = 0; i < attrList2.Count; i++)
        {
            CyteTia.EquipSuiteTip.AttrNode node = attrList2[i];
            Text textElem = uiTextList[index];
            textElem.text = node.ToString();
            // Next-suite entries ignore their own color id and always use m_Color5.
            textElem.color = m_Color5;
            index++; 
        }

    }

    public void OnBackgroundClick()
    {
        CyteTia.IUISys uiSvc = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
        if (uiSvc != null)
        {
            uiSvc.DestroyUI(CyteTia.UIID.UIID_EQUIP_SUITE_TIP, false);
        }
    }
}
