/*
 * Shows an effect prefab under a UI host for a strengthened item. UpdateSuiteEff removes the
 * host's first child and then, for a positive ID, attaches the prefab asynchronously and names it.
 */
using UnityEngine;

namespace CyteTia
{
    public class StrengthenColorEff : MonoBehaviour
    {
        //显示特效
        public GameObject m_GoEff;

        public int m_strengthenID;

        void Start()
        {

        }

        string GetSuiteEff(int StrengthenSuiteId)
        {
            if (StrengthenSuiteId <= 0)
            {
                return string.Empty;
            }

            return "Resources/Effect/ui/Y_UI_pinzhi.prefab";
        }
        //强化装备显示特殊显示特效
        public void UpdateSuiteEff(int StrengthenSuiteId)
        {
            m_strengthenID = StrengthenSuiteId;
            if (m_GoEff == null)
            {
                // With no host assigned, the component's own GameObject holds the effect.
                m_GoEff = this.gameObject;
            }
            // Removes whatever child is at index 0, which is the previous effect when the host has
            // no other children. A zero or negative ID therefore only clears it.
            if (m_GoEff.transform.childCount > 0)
            {
                GameObject tempEffect = m_GoEff.transform.GetChild(0).gameObject;
                tempEffect.transform.SetParent(null);
                // The child is detached first, so childCount drops before DestroyImmediate removes
                // the child in the same frame.
                GameObject.DestroyImmediate(tempEffect);
            }

            string szEffPath = GetSuiteEff(StrengthenSuiteId);
            if (string.IsNullOrEmpty(szEffPath))
            {
                return;
            }

            UI_Utl.AttachPrefabToUIObj(szEffPath, m_GoEff, (GameObject attachedObj) =>
            {
                if (attachedObj == null)
                    return;

                attachedObj.transform.localScale = Vector3.one;
                attachedObj.transform.localPosition = Vector3.zero;
                attachedObj.name = "StrengthenColorEff";
                if (m_GoEff != null)
                {
                    // Turning the host off and on again fires the disable and enable callbacks on
                    // it and all its children, including the new effect.
                    m_GoEff.SetActive(false);
                    m_GoEff.SetActive(true);
                }
            });
        }
    }
}
