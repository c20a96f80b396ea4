/*
 * Keeps one persistent component for each subclass: the first to wake is stored, kept across scene
 * loads and initialised, while later copies destroy their game objects, and quitting finalises and
 * clears it.
 */
using UnityEngine;

/// <summary>  
/// 这是一个继承Monobehaiviour的单例模式类，直接拿过去使用就好了  
/// </summary>  

public abstract class MonoSingleton<T> : MonoBehaviour where T : MonoSingleton<T>
{
    private static T m_instance;

    protected MonoSingleton() { }

    public static T Instance
    {
        // Null until the first Awake and again after quit.
        get { return m_instance; }

    }
    private void Awake()
    {
        if (m_instance == null)
        {
            DontDestroyOnLoad(gameObject);
            m_instance = this as T;
            m_instance.Init();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public virtual void Init()
    {
    }

    public virtual void Fini()
    {
    }

    private void OnApplicationQuit()
    {
        if (m_instance != null)
        {
            m_instance.Fini();
            m_instance = null;
        }
    }
}
