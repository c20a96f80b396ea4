/*
 * Plain data for one search result, shown and added by MusicScrollItem.
 */
using UnityEngine;

public class SearchMusicItem
{
    public string m_Id;
    public string m_Name;
    public string m_Singer;
    public string m_Time;
    public bool m_IsInDb;
}
