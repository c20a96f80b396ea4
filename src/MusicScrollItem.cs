/*
 * Draws one row of a dynamic scroll list as either a search result or a play list entry, switching
 * between two child layouts by the runtime type of m_Data. For play entries it maps the entry's
 * state to a status label and highlights the row whose entry is the manager's current one. Its
 * click handlers either forward a selection to the play controller or append a search result to
 * the music list and mark it as added.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class MusicScrollItem : DynamicScrollItem
{
    /// <summary>
    /// Status labels for the play layout. SetContent picks one of them for each state.
    /// </summary>
    public const string PLAY_STR = "正在播放";
    public const string DOWNLOADING_STR = "正在緩衝";
    public const string DOWNLOAD_FAILED_STR = "緩衝失敗";
    public const string PAUSE_STR = "暫停";

    // Play item fields.
    public GameObject m_PlayRootGo;
    public Text m_PlayIndexText;
    public Text m_PlayMusicNameText;
    public Text m_PlaySingerText;
    public Text m_PlayStatusText;
    public UIMusicPlayController m_UIMusicPlayController;

    // Search item fields.
    public GameObject m_SearchRootGo;
    public Text m_SearchMusicNameText;
    public Text m_SearchSingerText;
    public GameObject m_SearchAddBtn;
    public GameObject m_SearchAddedHintText;

    public GameObject m_SelectedBgGo;

    public override void SetContent()
    {
        if (m_Data != null)
        {
            // Null data or any other data type leaves the row as it was.
            if (m_Data is SearchMusicItem)
            {
                SearchMusicItem data = m_Data as SearchMusicItem;
                m_PlayRootGo.SetActive(false);
                m_SearchRootGo.SetActive(true);
                m_SearchMusicNameText.text = data.m_Name;
                m_SearchSingerText.text = data.m_Singer;
                // m_IsInDb decides whether the add button or the added hint is shown, so the hint
                // stays after the row is redrawn.
                if (data.m_IsInDb)
                {
                    m_SearchAddBtn.SetActive(false);
                    m_SearchAddedHintText.SetActive(true);
                }
                else
                {
                    m_SearchAddBtn.SetActive(true);
                    m_SearchAddedHintText.SetActive(false);
                }
                m_SelectedBgGo.SetActive(false);
            }
            else if (m_Data is MusicInfoEntity)
            {
                MusicInfoEntity data = m_Data as MusicInfoEntity;
                m_PlayRootGo.SetActive(true);
                m_SearchRootGo.SetActive(false);
                m_PlayIndexText.text = data.m_DisplayIndex.ToString();
                m_PlayMusicNameText.text = data.m_Name;
                m_PlaySingerText.text = data.m_Singer;
                switch (data.m_State)
                {
                    // The URL fetch and download states share the buffering label. States not
                    // listed here clear the label.
                    case eMusicState.UrlFetching:
                    case eMusicState.UrlReady:
                    case eMusicState.Downloading:
                        m_PlayStatusText.text = DOWNLOADING_STR;
                        break;
                    case eMusicState.DownloadFailed:
                        m_PlayStatusText.text = DOWNLOAD_FAILED_STR;
                        break;
                    case eMusicState.Playing:
                        m_PlayStatusText.text = PLAY_STR;
                        break;
                    case eMusicState.Pause:
                        m_PlayStatusText.text = PAUSE_STR;
                        break;
                    default:
                        m_PlayStatusText.text = string.Empty;
                        break;
                }
                // Reference comparison: only the exact instance held as current is highlighted.
                if (MusicListMgr.Instance.curMusicEntity == data)
                {
                    m_SelectedBgGo.SetActive(true);
                }else
                {
                    m_SelectedBgGo.SetActive(false);
                }
            }
        }
    }

    public void OnMusicSelectClicked()
    {
        if (m_UIMusicPlayController != null)
        {
            // For a search row this passes null, because the as cast fails.
            m_UIMusicPlayController.OnMusicItemSelected(m_Data as MusicInfoEntity);
        }
        m_SelectedBgGo.SetActive(true);
    }

    public void OnMusicAddClicked()
    {
        // Assumes a search row. For any other data the cast gives null, and reading its fields
        // throws.
        SearchMusicItem data = m_Data as SearchMusicItem;

        MusicInfoEntity entity = MusicListMgr.Instance.Append(
            data.m_Id,
            data.m_Name,
            data.m_Singer,
            data.m_Time);
        // A null return from Append leaves the row unchanged. On success the flag is written to
        // the data so that later redraws keep the added hint.
        if (entity != null)
        {
            data.m_IsInDb = true;
            m_SearchAddBtn.SetActive(false);
            m_SearchAddedHintText.SetActive(true);
        }
    }
}
