using System.Collections.Generic;

namespace CyteTia
{
    /// <summary>
    /// Keyed pool: LoadObject gives back an unloaded object of that key if one is kept, else makes
    /// one with the load callback. UnloadObject keeps up to capacity objects, least recently
    /// unloaded first out, and frees the rest with the unload callback.
    /// </summary>
    public class ObjectPool<TKey, TObject>
    {
        public delegate TObject LoadObjectCallback(TKey key, object param);
        public delegate void UnloadObjectCallback(TObject obj);
        public delegate void ReuseObjectCallback(TObject obj, object param);
        public delegate void RecycleObjectCallback(TObject obj, object param);

        private int m_nCapacity;
        private LoadObjectCallback m_LoadCallback;
        private UnloadObjectCallback m_UnloadCallback;
        private ReuseObjectCallback m_ReuseCallback;
        private RecycleObjectCallback m_RecycleCallback;
        private LinkedList<KeyValuePair<TKey, TObject>> m_Kept = new LinkedList<KeyValuePair<TKey, TObject>>();

        public void Initialize(int capacity, LoadObjectCallback loadCallback, UnloadObjectCallback unloadCallback, ReuseObjectCallback reuseCallback, RecycleObjectCallback recycleCallback)
        {
            m_nCapacity = capacity;
            m_LoadCallback = loadCallback;
            m_UnloadCallback = unloadCallback;
            m_ReuseCallback = reuseCallback;
            m_RecycleCallback = recycleCallback;
        }

        public TObject LoadObject(TKey key, object param)
        {
            // Searches from the newest kept entry, so among several objects under one key the most
            // recently unloaded is reused.
            for (LinkedListNode<KeyValuePair<TKey, TObject>> node = m_Kept.Last; node != null; node = node.Previous)
            {
                if (EqualityComparer<TKey>.Default.Equals(node.Value.Key, key))
                {
                    // The node leaves the pool before the reuse callback runs, so it cannot be
                    // handed out twice.
                    m_Kept.Remove(node);
                    if (m_ReuseCallback != null)
                    {
                        m_ReuseCallback(node.Value.Value, param);
                    }
                    return node.Value.Value;
                }
            }
            // When no kept object matches, the load callback is required here.
            return m_LoadCallback(key, param);
        }

        public void UnloadObject(TKey key, TObject obj, object param)
        {
            if (m_RecycleCallback != null)
            {
                m_RecycleCallback(obj, param);
            }
            // With capacity 0 the object just added is freed at once, after the recycle callback
            // has already run.
            m_Kept.AddLast(new KeyValuePair<TKey, TObject>(key, obj));
            while (m_Kept.Count > m_nCapacity)
            {
                TObject oldest = m_Kept.First.Value.Value;
                m_Kept.RemoveFirst();
                m_UnloadCallback(oldest);
            }
        }

        public void Clear()
        {
            // Clear frees every kept object without calling the recycle callback.
            foreach (KeyValuePair<TKey, TObject> pair in m_Kept)
            {
                m_UnloadCallback(pair.Value);
            }
            m_Kept.Clear();
        }
    }
}
