/*
 * Builds and runs a two-level help menu. Awake clones one main tab per topic from the help service
 * into a shared container. Clicking a main tab expands it by cloning that topic's subtopic tabs as
 * siblings right below it, and clicking it again or switching it off removes them. Clicking a
 * subtopic loads its text into a scrolling text area and resizes it. ActiveHelp opens one subtopic
 * from outside: it expands the owning topic, simulates a click on the subtopic, works out its row
 * and then scrolls the left menu to it. Several methods rely on m_lstItems keeping the service's
 * subtopic order and on Awake having filled m_DicMainItems first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using bralevan;


namespace CyteTia
{
    public class HelpUI : MonoBehaviour
    {
        public GameObject m_MainParentGo;//容器(二级菜单在这个基础上创建出来)
        public Text m_HelpText;//最终显示的内容;
        
        public GameObject m_MainTabModel;//一级菜单模板  通过模板克隆出来
        public GameObject m_SubTabModel;//二级菜单模板  通过模板克隆出来

        /// <summary>
        /// OnClickMainTab compares clicked tabs against this by reference, and null means no topic
        /// is expanded. EnableMenu and ActiveHelp never set it.
        /// </summary>
        private GameObject m_ActiveGo;//当前选中的标签
        public Scrollbar m_LeftMenuScrollbar;
        /// <summary>
        /// Holds the transforms of the currently cloned subtopic tabs, in the same order as the
        /// service's subtopic list. EnbleSubMenu relies on that order when it looks up a clone by
        /// position.
        /// </summary>
        public List<Transform> m_lstItems = new List<Transform>();
        /// <summary>
        /// Filled once in Awake and keyed by HelpMainID. EnableMenu uses it to find a topic's tab,
        /// switch it on and read its sibling index.
        /// </summary>
        public Dictionary<uint, GameObject> m_DicMainItems = new Dictionary<uint, GameObject>();
        /// <summary>
        /// Starts as the number of main tabs, and every EnableMenu call sets it to that number plus
        /// the topic's subtopic count. DelaySetPos uses it as the total row count.
        /// </summary>
        private int m_nItemCount;

        void Awake()
        {
            // If the service or its main list is missing, no tabs are created and m_nItemCount
            // stays 0.
            IHelpSys iHelpSys = (IHelpSys)GameKernel.Get(EServiceType.HelpSys);
            if (iHelpSys != null)
            {


                List<ClientHelpMainTabInfo> lstMainInfo = iHelpSys.GetMainInfo();
                if (lstMainInfo == null)
                    return;
                GameObject cloneMainGo = null;
                CommonTab commonTab = null;


                for (int nCount = 0; nCount < lstMainInfo.Count; nCount++)
                {
                    cloneMainGo = Instantiate(m_MainTabModel) as GameObject;
                    cloneMainGo.transform.SetParent(m_MainParentGo.transform);
                    commonTab = cloneMainGo.GetComponent<CommonTab>();
                    commonTab.m_objData = lstMainInfo[nCount];
                    commonTab.m_eTabType = CommonTab.TabType.Tab_HelpMainType;
                    Transform childText = cloneMainGo.transform.FindChild("Text");
                    if (childText != null)
                    {
                        Text tempText = childText.gameObject.GetComponent<Text>();
                        tempText.text = iHelpSys.GetMainTabString(lstMainInfo[nCount].HelpTabName);
                    }
                    commonTab.OnClickTrigger += OnClickMainTab;

                    cloneMainGo.SetActive(true);
                    // Places the tabs in list order starting at sibling index 1. EnableMenu later
                    // reads these indices to insert subtopics directly under a tab.
                    cloneMainGo.transform.SetSiblingIndex(nCount + 1);
                    cloneMainGo.transform.localRotation = Quaternion.identity;
                    cloneMainGo.transform.localPosition = Vector3.zero;
                    cloneMainGo.transform.localScale = Vector3.one;
                    // Dictionary.Add throws on a duplicate HelpMainID, which ends the loop after
                    // that clone has already been created and activated.
                    m_DicMainItems.Add(lstMainInfo[nCount].HelpMainID, cloneMainGo);
                }
                m_nItemCount = lstMainInfo.Count;
            }
        }

        /// <summary>
        /// 关闭帮助面板;
        /// </summary>
        public void CloseHelpUI()
        {
            // Does nothing if the UI service isn't registered.
            IUISys iUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (iUISys != null)
            {
                
                iUISys.DestroyUI(UIID.UIID_HelpUI, false);
               

            }
        }

        /// <summary>
        /// 二级菜单的点击回调
        /// </summary>
        /// <param name="thisGo"></param>
        /// <param name="objData"></param>
        public void OnClickSubTab(GameObject thisGo, object objData)
        {
            ClientHelpSubTabInfo helpSubTabinfo = objData as ClientHelpSubTabInfo;
            if (helpSubTabinfo != null)
            {
                IHelpSys iHelpSys = (IHelpSys)GameKernel.Get(EServiceType.HelpSys);
                if (iHelpSys != null)
                {
                    RectTransform RectTransformStickTo = m_HelpText.gameObject.GetComponent<RectTransform>(); ;//Text上的Transfrom
                    m_HelpText.text = iHelpSys.GetSubTabString(helpSubTabinfo.HelpDesc);   
                    // Adds 1 to the text's preferred height, then raises it to at least the
                    // viewport height, so short text still fills the scroll area.
                    float fHeight = m_HelpText.preferredHeight + 1;
                    RectTransform  rParent = RectTransformStickTo.parent.GetComponent<RectTransform>();//Text的父节点(挂着ScrollView)
                    if (fHeight < rParent.rect.height)
                    {
                        fHeight = rParent.rect.height;
                    }
                    RectTransformStickTo.sizeDelta = new Vector2(RectTransformStickTo.rect.width , fHeight);//设置文字大小
                    // When the text fits, fHeight equals the parent height and fY is 0. For
                    // example, with a parent 400 high and text 1000 high, fY is (400 - 1000) / 2 =
                    // -300, which shifts the taller text down by half of the overflow.
                    float fY = (rParent.rect.height - fHeight)/2; //工作原理为是设置Text的高度为ScrollView的高度
                    RectTransformStickTo.localPosition = new Vector3(0, fY, 0);//使Text居中
                    AudioManager.Instance.PlayEvent((int)AudioEvent.AUDIO_CHESS_PLACE);
                }
            }
        }

        /// <summary>
        /// 清空当前二级菜单所有的克隆物体
        /// </summary>
        public void ClearItem()
        {
            // Destroys immediately rather than at frame end, so clones are gone before any new
            // ones are inserted by sibling index.
            if (m_lstItems != null && m_lstItems.Count > 0)
            {
                int nCount = m_lstItems.Count;
                for (int i = 0; i < nCount; i++)
                {
                    DestroyImmediate(m_lstItems[i].gameObject);
                }
                m_lstItems.Clear();
            }
        }
        /// <summary>
        /// 一级菜单回调
        /// </summary>
        /// <param name="thisGo"></param>
        /// <param name="objData"></param>
        public void OnClickMainTab(GameObject thisGo, object objData)
        {
            if (thisGo != null)
            {
                Toggle mainToogle = thisGo.GetComponent<Toggle>();//一级菜单是Toggle;
                if (mainToogle != null)
                {
                    // Three cases: a newly switched-on tab expands its topic; the tab that is
                    // already active, clicked again while on, is switched off and collapsed; a tab
                    // reported off just collapses.
                    if (mainToogle.isOn)
                    {
                        if (thisGo != m_ActiveGo)//表示是第一点击
                        {
                            m_ActiveGo = thisGo;
                            ClientHelpMainTabInfo helpMainTabinfo = objData as ClientHelpMainTabInfo;
                            if (helpMainTabinfo != null)
                            {
                                EnableMenu(helpMainTabinfo.HelpMainID);//克隆二级菜单到主菜单中去
                            }
                            AudioManager.Instance.PlayEvent((int)AudioEvent.AUDIO_CHESS_MENUDOWN);
                        } 
                        else  //表示是第2点击
                            {
                                 mainToogle.isOn = false;
                                 m_ActiveGo = null;
                                 ClearItem();
                                 AudioManager.Instance.PlayEvent((int)AudioEvent.AUDIO_CHESS_MENUUP);
                            }
                    }
                    else 
                    {
                        m_ActiveGo = null;
                        ClearItem();
                        AudioManager.Instance.PlayEvent((int)AudioEvent.AUDIO_CHESS_MENUUP);
                    }
                }
            }
        }

        /// <summary>
        /// 帮助面板数据填充接口
        /// </summary>
        /// <param name="unSubID"></param>
        public void ActiveHelp(uint unSubID)
        {
            IHelpSys iHelpSys = (IHelpSys)GameKernel.Get(EServiceType.HelpSys);
            if (iHelpSys == null)
                return;
            // All three following steps look up the same main ID. EnbleSubMenu depends on
            // EnableMenu having just rebuilt m_lstItems for it.
            uint unMainID = iHelpSys.GetMainID(unSubID);//根据二级菜单ID找出所属的一级菜单;
            EnableMenu(unMainID);//克隆当前相应一级菜单下所有的二级菜单;
            EnbleSubMenu(unSubID);//响应二级菜单回调;
            int nIndex = GetIndex(unSubID);//获取最后一个菜单所在的ListItem的位置;
            // GetIndex returns -1 on failure and a 1-based row otherwise, so nIndex - 1 hands
            // DelaySetPos a 0-based row.
            if (nIndex > 0)
            {
                StartCoroutine(DelaySetPos(m_nItemCount, nIndex - 1));//设置Scrollbar的当前位置
            }
        }
       
        /// <summary>
        ///  每一帧执行一次 为了获得运行时菜单的个数
        /// </summary>
        /// <param name="nCount"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        IEnumerator DelaySetPos(int nCount, int nIndex)
        {
            // Waits two frames before reading Scrollbar.size, so the value reflects the rows that
            // were just cloned rather than the old layout.
            yield return null;
            yield return null;
            // Converts the scrollbar's handle size into the number of rows that fit in view. For
            // example, 10 rows with a size of 0.4 gives 4.
            int Heigh = (int)(nCount * m_LeftMenuScrollbar.size);
            if (nIndex > Heigh)
            {
                // Scrolls only when the row lies below the visible span. With 10 rows and 4
                // visible, row 5 gives 1 - 5/6 ≈ 0.17, and row 6 gives 0.
                m_LeftMenuScrollbar.value = 1 - (float)nIndex / (nCount - Heigh);
            }
        }
        /// <summary>
        /// 激活某一个被指定的二级菜单;
        /// </summary>
        /// <param name="unSubID"></param>
        public void EnbleSubMenu(uint unSubID)
        {
            IHelpSys iHelpSys = (IHelpSys)GameKernel.Get(EServiceType.HelpSys);
            if (iHelpSys == null)
                return;
            // Assumes EnableMenu has already cloned this topic's subtopics, because index i in the
            // service list is used directly as an index into m_lstItems.
            List<ClientHelpSubTabInfo> lstSubInfo = iHelpSys.GetSubHelpInfo(iHelpSys.GetMainID(unSubID));
            if (lstSubInfo == null)
                return;
            for (int i = 0; i < lstSubInfo.Count; i++)
            {
                if (lstSubInfo[i].HelpSubID == unSubID)
                {
                    CommonTab  commonTab = m_lstItems[i].GetComponent<CommonTab>();
                    if (commonTab != null)
                    {
                        // Fires the clone's click handling with no event data, acting like a real
                        // click on that subtopic tab.
                        commonTab.OnPointerClick(null);
                    }
                    break;
                }
            }
        }

        public int GetIndex(uint unSubID)
        {
            IHelpSys iHelpSys = (IHelpSys)GameKernel.Get(EServiceType.HelpSys);
            if (iHelpSys == null)
                return -1;
            List<ClientHelpMainTabInfo> lstMainInfo = iHelpSys.GetMainInfo();
            if (lstMainInfo == null)
                return -1;
            int nCount = 0;
            //计算Scrollbar的滚动位置
            uint ID = iHelpSys.GetMainID(unSubID);
            // Counts main tabs up to and including the owning topic; if no tab matches, all of
            // them are counted.
            for (int i = 0; i < lstMainInfo.Count; i++)
            {
                nCount++;
                if (lstMainInfo[i].HelpMainID == ID)
                {
                    break;
                }
            }
            List<ClientHelpSubTabInfo> lstSubInfo = iHelpSys.GetSubHelpInfo(iHelpSys.GetMainID(unSubID));
            if (lstSubInfo == null)
                return -1;
            // Then adds subtopics up to and including the target. With topics A, B, C and the
            // second subtopic of B, the result is 2 + 2 = 4, the row counted from 1.
            for (int i = 0; i < lstSubInfo.Count; i++)
            {
                ++nCount;
                if (lstSubInfo[i].HelpSubID == unSubID)
                {
                    break;
                }
            }
            return nCount;

        }

        /// <summary>
        /// 克隆出相应一级菜单下所有的二级菜单;
        /// </summary>
        /// <param name="HelpMainID"></param>
        public void EnableMenu(uint HelpMainID)
        {
            GameObject toggleGo;
            // Switches the topic's tab on so it shows as selected even when the menu is opened
            // through ActiveHelp.
            if (m_DicMainItems.TryGetValue(HelpMainID, out toggleGo))
            {
                if (toggleGo != null)
                {
                    Toggle toggle = toggleGo.GetComponent<Toggle>();
                    toggle.isOn = true;
                }
            }
            // The old clones are removed before the service is checked, so if the service or list
            // is missing the menu ends up collapsed while m_nItemCount keeps its previous value.
            if (m_lstItems != null && m_lstItems.Count > 0)//清空之前创建的二级菜单
            {
                int nCount = m_lstItems.Count;
                for (int i = 0; i < nCount; i++)
                {
                    DestroyImmediate(m_lstItems[i].gameObject);
                }
                m_lstItems.Clear();
            }

            IHelpSys iHelpSys = (IHelpSys)GameKernel.Get(EServiceType.HelpSys);
            if (iHelpSys == null)
                return;
            List<ClientHelpSubTabInfo> lstSubInfo = iHelpSys.GetSubHelpInfo(HelpMainID);
            if (lstSubInfo == null)
                return;
            GameObject cloneSubGo = null;
            CommonTab commonTab = null;
            for (int i = 0; i < lstSubInfo.Count; i++)
            {
                cloneSubGo = Instantiate(m_SubTabModel) as GameObject;
                cloneSubGo.SetActive(true);
                commonTab = cloneSubGo.GetComponent<CommonTab>();
                commonTab.m_objData = lstSubInfo[i];
                commonTab.m_eTabType = CommonTab.TabType.Tab_HelpSubType;
                Transform childText = cloneSubGo.transform.FindChild("Text");
                // Uses the main tab's sibling index plus 1 so the subtopics sit directly below it.
                // For example, a tab at index 3 with three subtopics puts them at 4, 5 and 6 and
                // pushes later tabs down. Without a tab, the ID itself is used as the index.
                int nIndex = toggleGo != null ? toggleGo.transform.GetSiblingIndex() + 1 : (int)HelpMainID;
                if (childText != null)
                {
                    Text tempText = childText.gameObject.GetComponent<Text>();
                    tempText.text = iHelpSys.GetSubTabString(lstSubInfo[i].HelpSubTabName);
                }
                commonTab.OnClickTrigger += OnClickSubTab;

                // Passing false keeps local values rather than world position, and the transform
                // is reset just below anyway.
                cloneSubGo.transform.SetParent(m_MainParentGo.transform, false);//借助容器;
                // The subtopics are placed by sibling index, right after their main tab plus the
                // clone's order.
                cloneSubGo.transform.SetSiblingIndex(nIndex + i);//索引+克隆的序号
                cloneSubGo.transform.localRotation = Quaternion.identity;
                cloneSubGo.transform.localPosition = Vector3.zero;
                cloneSubGo.transform.localScale = Vector3.one;
                if (m_lstItems != null)
                    m_lstItems.Add(cloneSubGo.transform);
            }
            // Counts every main tab plus only the expanded topic's subtopics, which matches the
            // rows currently in the container.
            m_nItemCount = m_DicMainItems.Count + lstSubInfo.Count;//一级菜单个数加上当前二级菜单个数
        }

    }
}
