/*
 * Drives a music panel with two modes: the saved play list, and pages of song search results
 * fetched through the voice system. Start loads the list from storage and registers the
 * search-response handler, and OnDestroy saves the list and unregisters it. Button handlers either
 * act on MusicListMgr and rebind the play list, or send a search request. The asynchronous
 * response fills m_SearchList and switches the panel to Search mode. A single list view shows
 * whichever mode is active, and most handlers do nothing outside Play mode.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia;
using System.Collections.Generic;
using CyteTia.Framework;
using net;

public class UIMusicPlayController : MonoBehaviour
{
    /// <summary>
    /// Selects which list the shared view shows, which title and operation panel are visible, and
    /// which button handlers act.
    /// </summary>
    enum eMusicPlayUIState
    {
        Play,
        Search
    }

    /// <summary>
    /// Page size sent with every search request.
    /// </summary>
    public const uint SEARCH_NUM_PER_PAGE = 40;
    public const string TITLE_HINT_PLAY = "歌曲列表";
    public const string TITLE_HINT_SEARCH = "搜索結果";

    public InputField m_SearchInputField;
    public Text m_ListHintTitleText;
    public DynamicScrollContent m_MusicListContent;
    public GameObject m_OperationPanelPlayGo;
    public GameObject m_OperationPanelSearchGo;
    public GameObject m_OperationPlayBtnGo;
    public GameObject m_OperationPauseBtnGo;
    public Text m_NumText;

    private eMusicPlayUIState m_UIStatus = eMusicPlayUIState.Play;
    private List<SearchMusicItem> m_SearchList = new List<SearchMusicItem>();
    private string m_CurSearchKeyword;
    /// <summary>
    /// Page shown before the latest page change, so an empty page result can roll back to it.
    /// </summary>
    private uint m_PreSearchPage = 1;
    private uint m_CurSearchPage = 1;
    /// <summary>
    /// Set while a search request is pending; only the search button checks it.
    /// </summary>
    private bool m_IsInReqSearching = false;

    private IVoiceSystem m_VoiceSystem;

    public static UIMusicPlayController Instance;

    /// <summary>
    /// Instance is assigned last, after the list is loaded and bound.
    /// </summary>
    private void Start()
    {
        m_VoiceSystem = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
        if (m_VoiceSystem != null)
        {
            m_VoiceSystem.m_OnResSearchQQMusic += OnResSearchQQMusic;
        }

        MusicListMgr.Instance.InitMusicList();
        MusicListMgr.Instance.LoadFromDb();
        ResetPlayList();
        UpdateOpUI();

        Instance = this;
    }

    private void OnDestroy()
    {
        if (m_VoiceSystem != null)
        {
            m_VoiceSystem.m_OnResSearchQQMusic -= OnResSearchQQMusic;
        }

        // Saves the list order and contents before the panel goes away.
        MusicListMgr.Instance.SaveToDb();
        Instance = null;
    }

    /// <summary>
    /// Shows the pause button while the current song is fetching its URL, has it ready, is
    /// downloading or is playing, and the play button otherwise. With no current song both buttons
    /// keep their last state.
    /// </summary>
    public void UpdateOpUI()
    {
        MusicInfoEntity curMusicEntity = MusicListMgr.Instance.curMusicEntity;
        if (null != curMusicEntity)
        {
            if (curMusicEntity.m_State == eMusicState.UrlFetching || curMusicEntity.m_State == eMusicState.UrlReady
                || curMusicEntity.m_State == eMusicState.Downloading || curMusicEntity.m_State == eMusicState.Playing)
            {
                m_OperationPlayBtnGo.SetActive(false);
                m_OperationPauseBtnGo.SetActive(true);
            }
            else
            {
                m_OperationPlayBtnGo.SetActive(true);
                m_OperationPauseBtnGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Rebinds the view to the search results, but only in Search mode.
    /// </summary>
    void ResetSearchList()
    {
        if (m_UIStatus != eMusicPlayUIState.Search)
        {
            return;
        }
        m_MusicListContent.ResetData<SearchMusicItem>(m_SearchList);
    }

    void UpdateUI()
    {
        switch (m_UIStatus)
        {
            case eMusicPlayUIState.Play:
                m_ListHintTitleText.text = TITLE_HINT_PLAY;
                ResetPlayList();
                m_OperationPanelPlayGo.SetActive(true);
                m_OperationPanelSearchGo.SetActive(false);
                // Returning to Play mode clears the search box; m_SearchList keeps the old
                // results.
                m_SearchInputField.text = string.Empty;
                break;
            case eMusicPlayUIState.Search:
                m_ListHintTitleText.text = TITLE_HINT_SEARCH;
                ResetSearchList();
                m_OperationPanelPlayGo.SetActive(false);
                m_OperationPanelSearchGo.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Gives each song a 1-based display number from its list position, then rebinds the whole
    /// view. RefreshPlayList renumbers the same way but redraws the existing binding.
    /// </summary>
    public void ResetPlayList()
    {
        if(m_UIStatus != eMusicPlayUIState.Play)
        {
            return;
        }

        List<MusicInfoEntity> allInfo = MusicListMgr.Instance.allMusicInDb;
        for(int i=0;i<allInfo.Count;++i)
        {
            allInfo[i].m_DisplayIndex = i + 1;
        }
        m_MusicListContent.ResetData<MusicInfoEntity>(allInfo);
    }

    public void RefreshPlayList()
    {
        if (m_UIStatus != eMusicPlayUIState.Play)
        {
            return;
        }

        List<MusicInfoEntity> allInfo = MusicListMgr.Instance.allMusicInDb;
        for (int i = 0; i < allInfo.Count; ++i)
        {
            allInfo[i].m_DisplayIndex = i + 1;
        }
        m_MusicListContent.Refresh();
    }

    void OnResSearchQQMusic(CSResSearchQQMusic searchRes)
    {
        // Cleared before the null check so a null response still unblocks the search button.
        m_IsInReqSearching = false;

        if (null == searchRes)
        {
            return;
        }

        // The page comes from the response, not from the request.
        m_CurSearchPage = searchRes.dwPage;

        // An empty page, for example a Next click from page 3 whose page 4 has no results,
        // restores page 3 and keeps the old list and page label.
        if (searchRes.dwNum == 0)
        {
            m_CurSearchPage = m_PreSearchPage;
            UISys.Instance.NotifyMessage(ENMMessageBoxType.OK, "無搜索結果！", true);
            return;
        }

        m_SearchList.Clear();
        // Reads dwNum entries from the song array and flags each result that is already in the
        // saved list.
        for (int i = 0; i < searchRes.dwNum; ++i)
        {
            QQMusicSongInfo songInfo = searchRes.astSongInfoList[i];
            SearchMusicItem item = new SearchMusicItem();
            item.m_Id = StringUtility.UTF8BytesToString(ref songInfo.szSongID);
            item.m_Name = StringUtility.UTF8BytesToString(ref songInfo.szSongName);
            item.m_Singer = StringUtility.UTF8BytesToString(ref songInfo.szSinger);
            item.m_Time = StringUtility.UTF8BytesToString(ref songInfo.szTime);
            item.m_IsInDb = MusicListMgr.Instance.IsSongExists(item.m_Id);
            m_SearchList.Add(item);
        }

        m_NumText.text = m_CurSearchPage.ToString();
        m_UIStatus = eMusicPlayUIState.Search;
        UpdateUI();
    }

    public void OnSearchBtnClicked()
    {
        if(m_IsInReqSearching)
        {
            return;
        }

        // Whitespace-only input is ignored, and a new keyword always restarts at page 1.
        string searchKeyword = m_SearchInputField.text.Trim();

        if(searchKeyword.Equals(string.Empty))
        {
            return;
        }

        m_CurSearchKeyword = searchKeyword;
        m_PreSearchPage = 1;
        m_CurSearchPage = 1;
        m_VoiceSystem.ReqSearchQQMusic(m_CurSearchKeyword, m_CurSearchPage, SEARCH_NUM_PER_PAGE);
        m_IsInReqSearching = true;
    }

    public void OnPlayBtnClicked()
    {
        if (m_UIStatus != eMusicPlayUIState.Play)
        {
            return;
        }

        MusicInfoEntity curMusicEntity = MusicListMgr.Instance.curMusicEntity;
        // Only Playing pauses; any other state, including no current song, calls Play.
        if (null != curMusicEntity && curMusicEntity.m_State == eMusicState.Playing)
        {
            MusicListMgr.Instance.Pause();
        }
        else
        {
            MusicListMgr.Instance.Play();
        }
    }

    public void OnMoveToTopBtnClicked()
    {
        if (m_UIStatus != eMusicPlayUIState.Play)
        {
            return;
        }

        // Each reorder or delete is followed by a full rebind, so display numbers follow the new
        // order.
        MusicListMgr.Instance.MoveToTop();
        ResetPlayList();
        UpdateOpUI();
    }

    public void OnMoveUpBtnClicked()
    {
        if (m_UIStatus != eMusicPlayUIState.Play)
        {
            return;
        }

        MusicListMgr.Instance.MoveUp();
        ResetPlayList();
        UpdateOpUI();
    }

    public void OnMoveDownClicked()
    {
        if (m_UIStatus != eMusicPlayUIState.Play)
        {
            return;
        }

        MusicListMgr.Instance.MoveDown();
        ResetPlayList();
        UpdateOpUI();
    }

    public void OnDelBtnClicked()
    {
        if (m_UIStatus != eMusicPlayUIState.Play)
        {
            return;
        }

        MusicListMgr.Instance.Del();
        ResetPlayList();
        UpdateOpUI();
    }

    /// <summary>
    /// Works from either mode and redraws title, panels and list.
    /// </summary>
    public void OnBackToMusicListBtnClicked()
    {
        m_UIStatus = eMusicPlayUIState.Play;
        UpdateUI();
    }

    /// <summary>
    /// Stops at page 1 and reuses the keyword of the last search.
    /// </summary>
    public void OnPrePageBtnClicked()
    {
        if(m_CurSearchPage == 1)
        {
            return;
        }

        m_PreSearchPage = m_CurSearchPage;
        m_CurSearchPage--;
        m_VoiceSystem.ReqSearchQQMusic(m_CurSearchKeyword, m_CurSearchPage, SEARCH_NUM_PER_PAGE);
        m_IsInReqSearching = true;
    }

    /// <summary>
    /// No upper bound here; a page past the end comes back empty and the response handler restores
    /// the previous page.
    /// </summary>
    public void OnNextPageBtnClicked()
    {
        m_PreSearchPage = m_CurSearchPage;
        m_CurSearchPage++;
        m_VoiceSystem.ReqSearchQQMusic(m_CurSearchKeyword, m_CurSearchPage, SEARCH_NUM_PER_PAGE);
        m_IsInReqSearching = true;
    }

    /// <summary>
    /// Selection works in both modes, and the view is redrawn so the selection shows. Only Play
    /// mode updates the buttons, and here a song whose URL is ready shows the play button, unlike
    /// UpdateOpUI.
    /// </summary>
    public void OnMusicItemSelected(MusicInfoEntity item)
    {
        MusicListMgr.Instance.Select(item);
        m_MusicListContent.Refresh();

        if (m_UIStatus == eMusicPlayUIState.Play)
        {
            MusicInfoEntity curMusicEntity = MusicListMgr.Instance.curMusicEntity;
            if (null != curMusicEntity)
            {
                if (curMusicEntity.m_State == eMusicState.Playing || curMusicEntity.m_State == eMusicState.UrlFetching
                    || curMusicEntity.m_State == eMusicState.Downloading)
                {
                    m_OperationPlayBtnGo.SetActive(false);
                    m_OperationPauseBtnGo.SetActive(true);
                }
                else
                {
                    m_OperationPlayBtnGo.SetActive(true);
                    m_OperationPauseBtnGo.SetActive(false);
                }
            }
        }
    }
}
