/*
 * Keeps the friend search and recommendation lists in step with the FriendSys dictionaries. Awake
 * fetches the service and subscribes to its two update events. After that, the lists are redrawn
 * only when FriendSys raises those events in response to requests sent from here. Each update
 * resizes the list's children to match the dictionary count and then fills them in dictionary
 * order. OnDestroy removes the same subscriptions that Awake adds.
 */
using net;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class SearchRecommendPanel : MonoBehaviour
    {
        //搜索列表
        public GameObject m_GoSearchList;
        /// <summary>
        /// Template cloned once per search result; each clone is expected to carry a
        /// FriendSearchItem that receives the role ID and info.
        /// </summary>
        public GameObject m_GoInstanceSearch;
        public InputField m_InputFieldSearch;
        //推荐
        public GameObject m_GoRecommendPanel;//推荐界面
        public GameObject m_GoRecommendList;//推荐界面List
        /// <summary>
        /// Template cloned once per recommendation; each clone is expected to carry a
        /// FriendRecommendItem.
        /// </summary>
        public GameObject m_GoRecommendInstance;//推荐list实例

        /// <summary>
        /// Set only in Awake. InitSearchRecomPanel, UpdateRecommendPanel and OnClickSearch use it
        /// without a null check, so they rely on the service being present.
        /// </summary>
        private FriendSys friendSys = null;

        private void Awake()
        {
            friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);//获取系统实例
            if (friendSys != null)
            {
                // Results of OnReqQueryPlayerByName and OnReqRecommendFriend come back through
                // these events rather than as return values.
                friendSys.m_evtUpdateSearchListUI += UpdateSearchPanel;//搜索更新回调
                friendSys.m_evtUpdateRecommendUI += UpdateRecommendPanel;//推荐列表更新回调
            }
        }

        //初始化搜索与推荐界面
        public void InitSearchRecomPanel()
        {
            DestroySearchItems();
            m_InputFieldSearch.text = string.Empty;
            // Only sends the request (argument 0, whereas OnClickRecommend passes 1); the list is
            // redrawn later, when FriendSys raises m_evtUpdateRecommendUI.
            friendSys.OnReqRecommendFriend(0);
        }

        //推荐列表的更新走这里，并设置为可见
        public void UpdateRecommendPanel()
        {
            //显示推荐列表
            int iCloneChildCnt = m_GoRecommendList.transform.childCount;
            int iRecommendCnt = friendSys.m_DicRecommendFriendInfo.Count;
            if (iRecommendCnt > 0)
            {
                m_GoRecommendPanel.SetActive(true);
                //更新推荐数量
                if (iRecommendCnt > iCloneChildCnt)//推荐数据超过显示数，刷新由服务端保证 return;
                {
                    // Grow case: with 2 children and 5 entries, this clones indices 2, 3 and 4.
                    // They are parented immediately, so GetChild in the fill loop below can find
                    // them.
                    for (int i = iCloneChildCnt; i < iRecommendCnt; ++i)
                    {
                        GameObject goRecommendItem = null;
                        goRecommendItem = Instantiate(m_GoRecommendInstance) as GameObject;
                        if (goRecommendItem == null)
                        {
                            return;
                        }
                        goRecommendItem.transform.SetParent(m_GoRecommendList.transform);
                        goRecommendItem.SetActive(true);
                        goRecommendItem.transform.localPosition = Vector3.zero;
                        goRecommendItem.transform.localScale = Vector3.one;
                        goRecommendItem.transform.localRotation = Quaternion.identity;
                    }
                }
                else if (iRecommendCnt < iCloneChildCnt)
                {
                    // Shrink case: Destroy only takes effect at the end of the frame. The surplus
                    // children therefore still exist and keep their indices while the fill loop
                    // runs, and they disappear afterwards.
                    for (int i = iRecommendCnt; i < iCloneChildCnt; ++i)
                    {
                        Transform child = m_GoRecommendList.transform.GetChild(i);
                        if (child != null)
                        {
                            Destroy(child.gameObject);
                        }
                    }
                }
                //更新推荐列表
                int iItem = 0;
                // Pairs the n-th dictionary entry with the n-th child, so the display order
                // follows the dictionary's enumeration order. After resizing there are at least as
                // many children as entries.
                foreach (KeyValuePair<ulong, ReCommendFriendNode> item in friendSys.m_DicRecommendFriendInfo)
                {
                    GameObject objRecommendItem = m_GoRecommendList.transform.GetChild(iItem).gameObject;
                    if (objRecommendItem != null)
                    {
                        FriendRecommendItem friendRecommendItem = objRecommendItem.GetComponent<FriendRecommendItem>();
                        if (friendRecommendItem != null)
                        {
                            friendRecommendItem.uiRoleID = item.Key;
                            friendRecommendItem.kRecommendInfo = item.Value;
                            friendRecommendItem.UpdateRecommendItem();
                        }
                        ++iItem;
                    }
                }
            }
            else
            {
                // Hides the panel without removing its children; the next non-empty update reuses
                // them.
                m_GoRecommendPanel.SetActive(false);
            }
        }

        //搜索列表的更新走这里，并设置为可见
        public void UpdateSearchPanel()
        {
            if (friendSys != null)
            {
                if (friendSys.m_DicSearchInfo.Count > 0)
                {
                    //显示搜索列表
                    int iCloneChildCnt = m_GoSearchList.transform.childCount;
                    int iSearchCnt = friendSys.m_DicSearchInfo.Count;
                    // The two loops exclude each other by their bounds: this one runs only when
                    // there are more results than children, and the next only when there are
                    // fewer. For example, with 5 children and 3 results, only the second loop
                    // runs, destroying indices 3 and 4.
                    for (int i = iCloneChildCnt; i < iSearchCnt; ++i)
                    {
                        GameObject objSearchItem = null;
                        objSearchItem = Instantiate(m_GoInstanceSearch) as GameObject;
                        if (objSearchItem == null)
                        {
                            return;
                        }
                        objSearchItem.transform.SetParent(m_GoSearchList.transform);
                        objSearchItem.SetActive(true);
                        objSearchItem.transform.localPosition = Vector3.zero;
                        objSearchItem.transform.localScale = Vector3.one;
                        objSearchItem.transform.localRotation = Quaternion.identity;
                    }
                    //摧毁List里的内容
                    for (int i = iSearchCnt; i < iCloneChildCnt; ++i)
                    {
                        Transform child = m_GoSearchList.transform.GetChild(i);
                        if (child != null)
                        {
                            Destroy(child.gameObject);
                        }
                    }
                    //更新搜索列表
                    int iItem = 0;
                    foreach (KeyValuePair<ulong, CSSearchFriendInfo> item in friendSys.m_DicSearchInfo)
                    {
                        // Entry n is written to child n, the same pairing used in
                        // UpdateRecommendPanel.
                        GameObject objSearchItem = m_GoSearchList.transform.GetChild(iItem).gameObject;
                        if (objSearchItem != null)
                        {
                            FriendSearchItem friendSearchItem = objSearchItem.GetComponent<FriendSearchItem>();
                            if (friendSearchItem != null)
                            {
                                friendSearchItem.uiRoleID = item.Key;
                                friendSearchItem.kSearchItemInfo = item.Value;
                                friendSearchItem.UpdateSearchItem();
                            }
                            ++iItem;
                        }
                    }
                }
                else//搜索结果为空，提示搜索无结果
                {
                    // Empty result: clears old rows, then shows the tip through the
                    // LatelyMessagePanel of FriendUI, but only if that UI is currently loaded.
                    DestroySearchItems();
                    IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uisys != null)
                    {
                        GameObject objFriend = uisys.GetUI(UIID.UIID_FriendUI);
                        if (objFriend != null)
                        {
                            FriendUI friendUI = objFriend.GetComponent<FriendUI>();
                            if (friendUI != null)
                            {
                                LatelyMessagePanel kLatelyMsgPanel = friendUI.GetLatelyMessagePanel();
                                kLatelyMsgPanel.ShowTips("抱歉，您搜索的玩家不在線或不存在!");
                            }
                        }
                    }
                }
            }
        }

        //摧毁搜索物体
        public void DestroySearchItems()
        {
            // Because Destroy is deferred, childCount does not change during this loop, so every
            // child is visited; with 4 children, indices 0 to 3 are all marked for destruction.
            for (int i = 0; i < m_GoSearchList.transform.childCount; ++i)
            {
                Transform child = m_GoSearchList.transform.GetChild(i);
                if (child != null)
                {
                    Destroy(child.gameObject);
                }
            }
        }

        public void OnClickSearch()
        {
            // The length check counts raw characters, including spaces. "a " passes (2 characters,
            // not all spaces) and is sent as a query, while "  " is rejected as empty.
            if (IsEmptyString(m_InputFieldSearch.text) == false && m_InputFieldSearch.text.Length >= 2)
            {
                friendSys.OnReqQueryPlayerByName(m_InputFieldSearch.text);
                m_GoRecommendPanel.SetActive(false);//设置推荐列表不可见
            }
            else
            {
                UISys uiSys = Singleton<UISys>.Instance;
                uiSys.NotifyMessage(ENMMessageBoxType.OK, "請至少輸入兩個字元後搜索",
                    true, null, null, null);
            }
            // The input is cleared in both branches, whether or not a query was sent.
            m_InputFieldSearch.text = string.Empty;
        }

        /// <summary>
        /// Only the space character is stripped, so "   " counts as empty but a string holding a
        /// tab does not.
        /// </summary>
        public bool IsEmptyString(string strOriText)
        {
            string strDesText = strOriText;
            strDesText = strDesText.Replace(" ", string.Empty);
            return string.IsNullOrEmpty(strDesText);
        }

        public void OnClickRecommend()
        {
            if (friendSys != null)
            {
                friendSys.OnReqRecommendFriend(1);
            }
        }

        /// <summary>
        /// Detaches the handlers added in Awake, so FriendSys events stop calling into this
        /// destroyed panel.
        /// </summary>
        public void OnDestroy()
        {
            if (friendSys != null)
            {
                friendSys.m_evtUpdateSearchListUI -= UpdateSearchPanel;
                friendSys.m_evtUpdateRecommendUI -= UpdateRecommendPanel;
            }
            m_GoSearchList = null;
            m_GoInstanceSearch = null;
            m_GoRecommendList = null;
            m_GoRecommendPanel = null;
            m_GoRecommendInstance = null;

            m_InputFieldSearch = null;
        }
    }
}
