/*
 * Serializable per-hardware-level switches for UI caching and prefetch, bloom and scene preview,
 * plus the avatar render target size. The parameterless constructor turns bloom off, turns the
 * other switches on and uses a size of 512.
 */
using System;

namespace CyteTia
{
    [Serializable]
    public class HardwareLevelSettings
    {
        public bool m_bCacheUI;
        public bool m_bPrefetchUI;
        public bool m_bAllowBloom;
        public bool m_bScenePreview;
        public int m_iAvatarRenderTargetSize;

        public HardwareLevelSettings()
        {
            m_bCacheUI = true;
            m_bPrefetchUI = true;
            m_bAllowBloom = false;
            m_bScenePreview = true;
            m_iAvatarRenderTargetSize = 512;
        }

        /// <summary>
        /// Assigns each argument directly, without checking the range of the render target size.
        /// </summary>
        public HardwareLevelSettings(bool bCacheUI, bool bPrefetchUI, bool bAllowBloom, bool bScenePreview, int iAvatarRenderTargetSize)
        {
            m_bCacheUI = bCacheUI;
            m_bPrefetchUI = bPrefetchUI;
            m_bAllowBloom = bAllowBloom;
            m_bScenePreview = bScenePreview;
            m_iAvatarRenderTargetSize = iAvatarRenderTargetSize;
        }
    }
}
