/*
 * Toggles the visibility of named meshes under a drama object. Init caches the child MeshRenderers
 * once, and EnableObject and DisableObject switch every cached renderer whose GameObject name
 * exactly equals the given name.
 */
using UnityEngine;

namespace CyteTia
{
    public class DramaAnimation : MonoBehaviour
    {
        //Object ------------ mesh MeshRenderer
        public MeshRenderer[] m_dicRenderers;

        /// <summary>
        /// Without includeInactive, renderers on inactive child objects are not cached. Call this
        /// before the toggles, which do nothing while the array is null.
        /// </summary>
        public void Init()
        {
            m_dicRenderers = gameObject.GetComponentsInChildren<MeshRenderer>();
        }

        public void EnableObject(string name)
        {
            if (m_dicRenderers == null)
                return;
            int iLen = m_dicRenderers.Length;
            for (int i = 0; i < iLen; i++)
            {
                MeshRenderer mesh = m_dicRenderers[i];
                if ((mesh != null) && (string.Compare(name, mesh.name) == 0))
                {
                    mesh.enabled = true;
                }
            }
        }

        public void DisableObject(string name)
        {
            if (m_dicRenderers == null)
                return;
            int iLen = m_dicRenderers.Length;
            for (int i = 0; i < iLen; i++)
            {
                MeshRenderer mesh = m_dicRenderers[i];
                if ((mesh != null) && (string.Compare(name, mesh.name) == 0))
                {
                    mesh.enabled = false;
                }
            }
        }
    }
}
