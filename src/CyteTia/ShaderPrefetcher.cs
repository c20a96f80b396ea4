/*
 * Warms up all shaders on Awake; on destroy it nulls every entry of the shader array, then the
 * array itself.
 */
using UnityEngine;

namespace CyteTia
{
    public class ShaderPrefetcher : MonoBehaviour
    {
        public Shader[] m_PrefetchShaders;

        private void Awake()
        {
            Shader.WarmupAllShaders();
        }

        private void OnDestroy()
        {
            if (m_PrefetchShaders != null)
            {
                for (var i = 0; i < m_PrefetchShaders.Length; i++)
                {
                    m_PrefetchShaders[i] = null;
                }
                m_PrefetchShaders = null;
            }
        }
    }
}
