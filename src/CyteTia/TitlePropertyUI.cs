/*
 * Shows a title-properties panel: the summed attribute bonuses of every title the player owns, the
 * activation effect of the title given to SetData, and the title manager's total power. SetData
 * stores the id, then ShowProperty adds up the owned titles' attributes into a dictionary keyed by
 * attribute id. The two Show helpers then stack their labels downward from y = 0, sharing a ref
 * offset that records the height used so far. That height sizes the scroll rect, toggles the
 * "more" arrow and shifts every label. Awake must run before SetData, since it fetches the title
 * manager and creates the dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;
using ClientTitleInfo=net.ClientTitleInfo;

namespace CyteTia
{
    public class TitlePropertyUI : MonoBehaviour
    {
        public Image                                   m_PropertyMoreArrow;
        public RectTransform                           m_PropertyScrollRect;
        public Text                                    m_SubUIPropertyTitle;
        public Text                                    m_SubUIPropertyContext;
        public Text                                    m_SubUIEffectTitle;
        public Text                                    m_SubUIEffectText;
        public Text                                    m_SubUIPowerBonusText;
        /// <summary>
        /// Id of the title whose ClientTitleConf supplies the ActivateAttr row shown in the effect
        /// section.
        /// </summary>
        public int m_titleID;

        private ITitleManager m_titleMgr;
        private List<ClientTitleInfo> m_listTitle;
        /// <summary>
        /// Filled in ShowProperty with (0, panel height, 0); half of it is added to each label
        /// position.
        /// </summary>
        private Vector3 m_ProperyOriginPos = Vector3.zero;
        /// <summary>
        /// Maps attribute id to the sum of that attribute's value over all owned titles; it is
        /// rebuilt on every ShowProperty call.
        /// </summary>
        private Dictionary<int, long> m_DicTotalAttribute;


		void Awake() {
            // ShowProperty calls this manager without a null check, so the TitleManager service
            // must be registered before this component wakes.
            m_titleMgr = (ITitleManager)GameKernel.Get(EServiceType.TitleManager);
            m_DicTotalAttribute = new Dictionary<int, long>();
        }

        /// <summary>
        /// Drops the widget and manager references; the attribute dictionary is left as is.
        /// </summary>
        void OnDestroy() {
            m_PropertyMoreArrow = null;
            m_PropertyScrollRect = null;
            m_SubUIPropertyTitle = null;
            m_SubUIPropertyContext = null;
            m_SubUIEffectTitle = null;
            m_SubUIEffectText = null;
            m_SubUIPowerBonusText = null;
            m_titleMgr = null;
        }

        public void OnClose()
        {
            // Closing goes through the UI system by UI id; if that service is missing, nothing
            // happens.
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null) {
                uiSys.DestroyUI(UIID.UIID_TitlePropertyUI, false);
            }
        }

        /// <summary>
        /// The power bonus ignores titleID, so only the property and effect sections depend on the
        /// id passed here.
        /// </summary>
        public void SetData(int titleID)
        {
            m_titleID = titleID;
            ShowProperty();
            ShowPowerBonus();
        }

        private void ShowPowerBonus()
        {
            //属性加成
            if (m_titleMgr != null && m_SubUIPowerBonusText != null)
            {
                // Writes the manager's total power as a plain number, without colour tags.
                m_SubUIPowerBonusText.text = m_titleMgr.GetTitleTotalPower().ToString();
            }
        }

        private void ShowProperty()
        {
            // If any layout widget is unassigned, the method returns before touching any text,
            // visibility or position.
            if (m_PropertyMoreArrow == null
                || m_PropertyScrollRect == null
                || m_SubUIPropertyTitle == null
                || m_SubUIPropertyContext == null
                || m_SubUIEffectTitle == null
                || m_SubUIEffectText == null)
            {
                return;
            }

            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                // If the id has no row in the title table, title is null, which leaves
                // activatePropery null and hides the effect section below.
                pelnelix.ClientTitleConf title =dataCenter.GetTableData<pelnelix.ClientTitleConf>((uint)m_titleID, 0u) as pelnelix.ClientTitleConf;

                if (m_DicTotalAttribute != null)
                {
                    // Clearing first keeps a repeated SetData from adding the same titles' values
                    // a second time.
                    m_DicTotalAttribute.Clear();
                }
               
                BinStringTable strTbl = dataCenter.GetBinStringTable<pelnelix.ActorPropertyEffectConf>();
                pelnelix.ActorPropertyEffectConf activatePropery = title == null ? null : dataCenter.GetTableData<pelnelix.ActorPropertyEffectConf>((uint)title.ActivateAttr, 0u) as pelnelix.ActorPropertyEffectConf;

                m_listTitle = m_titleMgr.GetTotalTitleList();
                // Only owned titles count. For example, two owned titles whose AddAttr rows give
                // attribute 5 values of +10 and +20 leave the entry for 5 at 30.
                for (int count = 0; count < m_listTitle.Count; count++)
                {
                    if (m_listTitle[count].bHasThisTitle != 0)
                    {
                        pelnelix.ClientTitleConf addTitle = dataCenter.GetTableData<pelnelix.ClientTitleConf>((uint)m_listTitle[count].iTitleID, 0u) as pelnelix.ClientTitleConf;
                        
                        // Each owned title's AddAttr id selects the effect row whose attribute
                        // slots are summed.
                        pelnelix.ActorPropertyEffectConf addProperty = dataCenter.GetTableData<pelnelix.ActorPropertyEffectConf>((uint)addTitle.AddAttr, 0u) as pelnelix.ActorPropertyEffectConf;


                        if (addProperty != null)
                        {
                            for (int i = 0; i < addProperty.AttrEffectData.Length; i++)
                            {
                                // An AttrID of 0 ends the row, so slots after it are never read.
                                if (addProperty.AttrEffectData[i].AttrID == 0)
                                {
                                    break;
                                }

                                if (m_DicTotalAttribute != null)
                                {
                                    if (m_DicTotalAttribute.ContainsKey(addProperty.AttrEffectData[i].AttrID))
                                    {
                                        m_DicTotalAttribute[addProperty.AttrEffectData[i].AttrID] += addProperty.AttrEffectData[i].AttrValue;
                                    }
                                    else
                                    {
                                        m_DicTotalAttribute.Add(addProperty.AttrEffectData[i].AttrID, addProperty.AttrEffectData[i].AttrValue);
                                    }
                                }
                            }
                        }
                    }
                }

                // Each section subtracts its title and text heights from this offset, so
                // afterwards offset.y is minus the total content height.
                Vector3 offset = Vector3.zero;


                // Without a string table, neither section is laid out or toggled, so offset stays
                // zero and the panel takes the 300 minimum.
                if (strTbl != null)
                {
                    // Awake creates the dictionary, so this branch shows the property section even
                    // when no owned title added attributes; its text is then empty.
                    if(m_DicTotalAttribute != null)
                    {
                        m_SubUIPropertyTitle.gameObject.SetActive(true);
                        m_SubUIPropertyContext.gameObject.SetActive(true);
                        ShowPropertyBonusByDic(m_DicTotalAttribute, m_SubUIPropertyTitle, m_SubUIPropertyContext, ref offset);
                    }
                    else
                    {
                        m_SubUIPropertyTitle.gameObject.SetActive(false);
                        m_SubUIPropertyContext.gameObject.SetActive(false);
                    }


                    if (activatePropery != null){
                        m_SubUIEffectTitle.gameObject.SetActive(true);
                        m_SubUIEffectText.gameObject.SetActive(true);
                        ShowPropertyBonus(activatePropery, m_SubUIEffectTitle, m_SubUIEffectText, ref offset);
                    }
                    else{
                        m_SubUIEffectTitle.gameObject.SetActive(false);
                        m_SubUIEffectText.gameObject.SetActive(false);
                    }
                }

                // Negating the offset turns it into the content height, with at least 300 used.
                // For example, a 40-high title, 3 property lines (90), a 40-high effect title and
                // 2 effect lines (60) total 230, giving a height of 300. With 8 property lines the
                // total is 380.
                m_ProperyOriginPos = -offset;
                float height = Mathf.Max(m_ProperyOriginPos.y, 300);

                m_ProperyOriginPos = Vector3.up * height;

                 // The arrow appears only when content exceeds the 300 visible units, as in the
                 // 380 case.
                 if (height > 300)
                {
                    m_PropertyMoreArrow.gameObject.SetActive(true);
                }
                else
                {
                    m_PropertyMoreArrow.gameObject.SetActive(false);
                }


                m_PropertyScrollRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
                // Raises the scroll rect by the excess over 300, which is 80 for a height of 380,
                // and by nothing when content fits.
                m_PropertyScrollRect.localPosition = (height - 300) * Vector3.up;

                // Labels were placed from 0 down to minus the content height. Adding half the
                // panel height recentres that span on the local origin when the content fills the
                // height.
                m_SubUIEffectTitle.transform.localPosition += m_ProperyOriginPos / 2;
                m_SubUIEffectText.transform.localPosition += m_ProperyOriginPos / 2;
                m_SubUIPropertyTitle.transform.localPosition += m_ProperyOriginPos / 2;
                m_SubUIPropertyContext.transform.localPosition += m_ProperyOriginPos / 2;
                return;
            }

            return;
        }

        /// <summary>
        /// Lays out the owned-title totals: the heading sits just below offset, then one coloured
        /// line per attribute at 30 units a line. The text rect is sized to fit and offset moves
        /// past both.
        /// </summary>
        private void ShowPropertyBonusByDic(Dictionary<int, long> property, Text propertyTitle, Text propertyText, ref Vector3 offset)
        {
            if (property == null){
                return;
            }

            RectTransform titleWidget = propertyTitle.gameObject.GetComponent<RectTransform>();
            if (titleWidget != null)
            {
                // Centres the heading half its own height below the current offset, so its top
                // edge meets the previous content.
                propertyTitle.transform.localPosition = new Vector3(propertyTitle.transform.localPosition.x, offset.y - titleWidget.rect.height / 2, propertyTitle.transform.localPosition.z);
                offset -= Vector3.up * titleWidget.rect.height;
            }

            String showText = string.Empty;
            int count = 0;

            int m = 0;
            // Lines appear in the dictionary's enumeration order.
            foreach(var d in property)
            {
                // Key 0 is skipped. m counts emitted lines, so a newline goes only between entries
                // and never before the first.
                if (d.Key == 0)
                {
                    continue;
                }
                ENMCOLOR color = ENMCOLOR.Green;
                // Negative totals are red and zero or positive totals are green; the value text
                // comes from TitleViewUI.FormatAttrValue for that attribute id.
                if (d.Value < 0)
                {
                    color = ENMCOLOR.Red;
                }

                String value = TextUtility.GetTextColorStart(color) + m_titleMgr.GetPropertyName((pelnelix.EnmResActorAttrType)d.Key) + ":  " + TitleViewUI.FormatAttrValue(d.Key, d.Value) + TextUtility.GetTextColorEnd();
                if (m != 0)
                    showText += "\n";
                m++;
                showText += value;
                count++;
            }

            RectTransform textWidget = propertyText.gameObject.GetComponent<RectTransform>();
            if (textWidget != null)
            {
                // Each line is given a fixed 30 units, so an empty dictionary gives a zero-height
                // text rect and leaves offset below the heading only.
                float height = count * 30;
                textWidget.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
                textWidget.localPosition = offset - Vector3.up * height / 2;
                offset -= Vector3.up * height;
            }

            propertyText.text = showText;
        }

        /// <summary>
        /// Same layout as ShowPropertyBonusByDic, but for one effect row's attribute slots. Null
        /// slots are skipped and the first AttrID of 0 ends the list.
        /// </summary>
        private void ShowPropertyBonus(pelnelix.ActorPropertyEffectConf property, Text propertyTitle, Text propertyText, ref Vector3 offset)
        {
            if (property == null)
            {
                return;
            }

            RectTransform titleWidget = propertyTitle.gameObject.GetComponent<RectTransform>();
            if (titleWidget != null)
            {
                propertyTitle.transform.localPosition = new Vector3(propertyTitle.transform.localPosition.x, offset.y - titleWidget.rect.height / 2, propertyTitle.transform.localPosition.z);
                offset -= Vector3.up * titleWidget.rect.height;
            }

            String showText = string.Empty;

            int count = 0;
            for (int i = 0; i < property.AttrEffectData.Length; i++)
            {
                pelnelix.AttrEffectNode attr = property.AttrEffectData[i];
                if (attr == null)
                {
                    continue;
                }

                if (attr.AttrID == 0)
                {
                    break;
                }

                ENMCOLOR color = ENMCOLOR.Green;
                if (attr.AttrValue < 0)
                {
                    color = ENMCOLOR.Red;
                }

                String value = TextUtility.GetTextColorStart(color) + m_titleMgr.GetPropertyName((pelnelix.EnmResActorAttrType)attr.AttrID) + ":  " + TitleViewUI.FormatAttrValue(attr.AttrID, attr.AttrValue) + TextUtility.GetTextColorEnd();
                // The newline check uses the slot index rather than the number of lines already
                // written.
                if (i != 0)
                    showText += "\n";

                showText += value;
                count++;
            }

            RectTransform textWidget = propertyText.gameObject.GetComponent<RectTransform>();
            if (textWidget != null)
            {
                // Height counts only the lines actually written, at 30 units each.
                float height = count * 30;
                textWidget.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, height);
                textWidget.localPosition = offset - Vector3.up * height / 2;
                offset -= Vector3.up * height;
            }

            propertyText.text = showText;
        }
    }
}
