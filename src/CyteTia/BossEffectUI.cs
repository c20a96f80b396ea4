/*
 * A panel that registers itself as the static Instance while alive and asks the UI system to
 * destroy it m_WaitTime seconds after Start (8 by default).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    public class BossEffectUI : MonoBehaviour
    {
        static private BossEffectUI ms_Instance;
        static public BossEffectUI Instance
        {
            get
            {
                return ms_Instance;
            }
        }

        /// <summary>
        /// Editable per prefab, and read once when the coroutine starts.
        /// </summary>
        public float m_WaitTime = 8f;
        void Awake()
        {
            ms_Instance = this;
        }

        void OnDestroy()
        {
            ms_Instance = null;
        }

        void Start()
        {
            StartCoroutine(GameStart());
        }

        IEnumerator GameStart()
        {
            yield return new WaitForSeconds(m_WaitTime);
            Close();
            yield return null;
        }

        public void Close()
        {
            IUISys UISys = (IUISys)Framework.GameKernel.Get(EServiceType.UISys);
            if (UISys != null)
            {
                UISys.DestroyUI(UIID.UIID_BossEffectUI, false);
            }
        }
    }
}
