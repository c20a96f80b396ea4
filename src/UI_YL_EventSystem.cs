/*
 * Keeps this object across scene loads, exposes it through the static Instance property and makes
 * its EventSystem the current one in Start.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class UI_YL_EventSystem : MonoBehaviour
{
    private static GameObject m_kInstanceObj;

    void Awake()
    {
        // The most recent Awake overwrites the static reference.
        m_kInstanceObj = gameObject;
        GameObject.DontDestroyOnLoad(this);
    }

    public static GameObject Instance
    {
        get
        {
            return m_kInstanceObj;
        }
    }

    void Start()
    {
        EventSystem uiEvent = GetComponent<EventSystem>();
        if (uiEvent != null)
            EventSystem.current = uiEvent;
    }

    void OnDestroy()
    {
        // Clearing the reference on destroy makes Instance return null afterwards.
        m_kInstanceObj = null;
    }
}
