/*
 * Loads a right-hand panel prefab into RightUIParent and swaps it with EquipUpgradeRight: enabling
 * shows the parent and hides EquipUpgradeRight, and disabling does the reverse. The first enable
 * asks the resource manager for the prefab. The load callback creates a copy under RightUIParent,
 * resets its local transform, hands its ExchangeUI component to EquipmentScript and activates it.
 * Later enables reuse that copy and open its first level-one menu.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;


namespace CyteTia
{
    public class DazhaoUILoader : MonoBehaviour
    {
        public EquipUpgrade EquipmentScript;

        public Transform RightUIParent = null;

        public GameObject EquipUpgradeRight = null;

        /// <summary>
        /// Set only by _OnResourceLeftUILoaded, which parents the copy under this object's own
        /// transform rather than under RightUIParent.
        /// </summary>
        private GameObject m_resUiLeft;
        private GameObject m_resUIRight;
        private string pathRightUI = "Resources/UI/Prefabs/Others/DazhaoUIRight.prefab";


        void OnEnable()
        {
            // Once a left instance exists, the load request, the visibility toggles and the menu
            // reset below are all skipped.
            if (m_resUiLeft != null)
            {
                return;
            }
            IResourceManager resMgr = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;

            // The load is requested only while no right instance exists, so repeated enables do
            // not stack copies; with no resource manager or no parent, nothing is loaded.
            if (resMgr != null && RightUIParent != null && m_resUIRight == null)
            {
                resMgr.LoadResource(pathRightUI, typeof(GameObject), new ResourceLoadedCallback(_OnResourceRightUILoaded), null, true);
            }

            if (EquipUpgradeRight != null)
            {
                EquipUpgradeRight.SetActive(false);

            }

            if (RightUIParent != null)
            {
                RightUIParent.gameObject.SetActive(true);
            }

            // This runs only if the instance already exists when OnEnable runs, which is the case
            // on enables after the load callback has created it.
            if (m_resUIRight != null)
            {
                DazhaoRightUI go = m_resUIRight.GetComponent<DazhaoRightUI>();
                if (go != null)
                {
                    go.ToggleMenuLevel1ByIndex(0);//default open first
                }
            }

        }

        void OnDisable()
        {
            if (EquipUpgradeRight != null)
            {
                EquipUpgradeRight.SetActive(true);
            }
            if (RightUIParent != null)
            {
                RightUIParent.gameObject.SetActive(false);

            }
        }

        private void _OnResourceLeftUILoaded(object resource, string error, string resourcepathLeftUI, object customParam)
        {
            GameObject go = resource as GameObject;
            if (go != null)
            {
                m_resUiLeft = GameObject.Instantiate(go) as GameObject;
                if (m_resUiLeft != null)
                {
                    m_resUiLeft.transform.SetParent(this.transform);
                    m_resUiLeft.transform.localScale = Vector3.one;
                    m_resUiLeft.transform.localRotation = Quaternion.identity;
                    m_resUiLeft.transform.localPosition = Vector3.zero;
                }
            }
        }

        /// <summary>
        /// Load callback for the right panel. A result that is not a GameObject is ignored, and
        /// scale, rotation and position are set after SetParent so the copy sits at the parent's
        /// origin.
        /// </summary>
        private void _OnResourceRightUILoaded(object resource, string error, string resourcepathLeftUI, object customParam)
        {
            GameObject go = resource as GameObject;
            if (go != null)
            {
                m_resUIRight = GameObject.Instantiate(go) as GameObject;
                if (m_resUIRight != null)
                {
                    m_resUIRight.transform.SetParent(RightUIParent);
                    m_resUIRight.transform.localScale = Vector3.one;
                    m_resUIRight.transform.localRotation = Quaternion.identity;
                    m_resUIRight.transform.localPosition = Vector3.zero;

                    ExchangeUI script = m_resUIRight.GetComponent<ExchangeUI>();
                    if(script!= null)
                    {
                        // Stores the panel's ExchangeUI on EquipmentScript; if the prefab has no
                        // ExchangeUI, that field keeps its earlier value.
                        EquipmentScript.m_kEquipDazhaoUI = script;
                    }
                   

                    m_resUIRight.SetActive(true);
                }
            }
        }

        void OnDestroy()
        {
            EquipmentScript = null;
            RightUIParent = null;
            EquipUpgradeRight = null;
            m_resUiLeft = null;
            m_resUIRight = null;
            pathRightUI = null;
        }

    }

}
