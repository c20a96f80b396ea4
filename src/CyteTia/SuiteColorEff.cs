/*
 * Shows a colour-dependent effect prefab for an equipment suite under a host object.
 * UpdateSuiteEff removes the previous effect and asks GetSuiteEff for a prefab path from the
 * suite's data. It then attaches that prefab through UI_Utl, and the load callback normalises the
 * new instance and re-activates the host.
 */
using UnityEngine;

namespace CyteTia
{
    public class SuiteColorEff : MonoBehaviour
    {
        public GameObject m_GoEff;

        public eEquipSuiteType m_Type = eEquipSuiteType.Color;

        // Use this for initialization
        void Start()
        {

        }

        string GetSuiteEff(int ColorSuiteId)
        {
            IEquipSuiteSys pEquipSuiteSys = (IEquipSuiteSys)CyteTia.Framework.GameKernel.Get(EServiceType.EquipSuiteSys);
            if (pEquipSuiteSys == null)
                return null;

            var pSuiteData = pEquipSuiteSys.GetEquipSuiteData(ColorSuiteId);
            if (pSuiteData != null)
            {
                // Only suite types 1 and 3 pick an effect by colour, reading SuiteSubtype as an
                // EnmPropsColorType. Any other type, an unlisted colour, missing suite data or a
                // missing suite system yields null, which means no effect.
                if (pSuiteData.SuiteType == 1 || pSuiteData.SuiteType == 3)
                {
                    var eSubType = (EnmPropsColorType)pSuiteData.SuiteSubtype;
                    switch (eSubType)
                    {
                        case EnmPropsColorType.COLOR_YELLOW:
                            return "Resources/Effect/ui/Y_UI_zhenfa_yellow.prefab";

                        case EnmPropsColorType.COLOR_GREEN:
                            return "Resources/Effect/ui/Y_UI_zhenfa_green.prefab";

                        case EnmPropsColorType.COLOR_PURPLE:
                            return "Resources/Effect/ui/Y_UI_zhenfa_violer.prefab";

                        case EnmPropsColorType.COLOR_WHITE:
                            return "Resources/Effect/ui/Y_UI_zhenfa_white.prefab";

                        case EnmPropsColorType.COLOR_BLUE:
                            return "Resources/Effect/ui/Y_UI_zhenfa_blue.prefab";

                        case EnmPropsColorType.COLOR_ORANGE:
                            return "Resources/Effect/ui/Y_UI_zhenfa_org.prefab";

                        default:
                            break;
                    }
                }
            }

            return null;
        }

        public void UpdateSuiteEff(int ColorSuiteId)
        {
            // Falls back to this component's own GameObject as the host.
            if (m_GoEff == null)
            {
                m_GoEff = this.gameObject;
            }

            // Only the first child is removed, so one earlier effect is cleared per call;
            // DestroyImmediate removes it at once rather than at the end of the frame.
            if (m_GoEff.transform.childCount > 0)
            {
                var go = m_GoEff.transform.GetChild(0).gameObject;
                go.transform.SetParent(null);
                GameObject.DestroyImmediate(go);
            }

            string strEff = GetSuiteEff(ColorSuiteId);
            // With no effect path the old effect is already gone, so the host is left empty.
            if (string.IsNullOrEmpty(strEff))
            {
                return;
            }

            UI_Utl.AttachPrefabToUIObj(strEff, m_GoEff, (GameObject attachedObj) =>
            {
                if (attachedObj == null)
                    return;

                attachedObj.transform.localScale = Vector3.one;
                attachedObj.transform.localPosition = Vector3.zero;
                attachedObj.gameObject.name = "SuiteEff";
                if (m_GoEff != null)
                {
                    // Deactivating and then reactivating the host sends OnDisable and OnEnable to
                    // it and to its children, including the newly attached effect.
                    m_GoEff.SetActive(false);
                    m_GoEff.SetActive(true);
                }

            }
            );
        }
    }
}
