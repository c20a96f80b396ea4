// Stand-in for the Apollo SDK's per-frame update object: SDK callbacks are queued from any thread and run on the game's frame loop.
using System;
using System.Collections.Concurrent;
using UnityEngine;

namespace Apollo
{
    public class ApolloUpdate : MonoBehaviour
    {
        private static readonly ConcurrentQueue<Action> s_Pending = new ConcurrentQueue<Action>();
        private static ApolloUpdate s_Instance;

        /// <summary>
        /// Creates the update object; call from the game's thread before callbacks are posted.
        /// </summary>
        public static void Ensure()
        {
            if (s_Instance == null)
            {
                GameObject go = new GameObject("ApolloUpdate");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Instance = go.AddComponent<ApolloUpdate>();
            }
        }

        public static void Post(Action callback)
        {
            s_Pending.Enqueue(callback);
        }

        private void Update()
        {
            Action callback;
            while (s_Pending.TryDequeue(out callback))
            {
                callback();
            }
        }
    }
}
