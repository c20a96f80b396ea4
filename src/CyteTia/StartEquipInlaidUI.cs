/*
 * Hosts the equipment inlay panel, which is loaded as a prefab when this object is first enabled
 * and becomes its child. The load callback gives the panel the bag and hero equipment references
 * and registers it on EquipmentScript. Both selection methods forward to the EquipInlaidUI on the
 * first child and do nothing before that child exists.
 */
using UnityEngine;

namespace CyteTia
{
    public class StartEquipInlaidUI : MonoBehaviour
    {
        public EquipUpgrade EquipmentScript;
        public Bag bagScript = null;            // 背包腳本
        public HeroEquip heroEquip = null;
        private GameObject m_resUi = null;
        void OnEnable()
        {
            // The request goes out only when no panel was created yet and this transform has no
            // child, so an existing instance is reused.
            if (m_resUi != null) return;

            IResourceManager res = (IResourceManager)CyteTia.Framework.GameKernel.Get(EServiceType.ResourceManager);
            if (res != null && this.transform.childCount == 0)
            {
                res.LoadResource("Resources/UI/Prefabs/Equip/EquipInlaidUI.prefab", typeof(GameObject), _OnResourceLoaded, null);
            }
        }

        public void SelectIconBox(IconBox iconBox)
        {
            if (this.transform.childCount > 0)
            {
                Transform trans = this.transform.GetChild(0);
                if (trans != null)
                {
                    EquipInlaidUI ui = trans.GetComponent<EquipInlaidUI>();
                    if (ui != null)
                        ui.SelectIconBox(iconBox);
                }
            }
        }
        /// <summary>
        /// Before the box is selected, a guide hole number from 1 to 3 for this equipment is set on
        /// the panel, so the selection opens on that hole. Any other value leaves the current hole
        /// as it is.
        /// </summary>
        public void SelectIconBoxAndHole(IconBox iconBox)
        {
            if (this.transform.childCount > 0)
            {
                Transform trans = this.transform.GetChild(0);
                if (trans != null)
                {

                    EquipInlaidUI ui = trans.GetComponent<EquipInlaidUI>();
                    if (ui != null)
                    {

                        GamePropsEquip targetp = iconBox.Props as GamePropsEquip;
                        int nStoneInLaidhole = EquipInlaidUI.GetGuideStoneInLaidHoleNo(targetp);
                        if (nStoneInLaidhole > 0 && nStoneInLaidhole < 4)
                            ui.CurSelectedHoleIndex = nStoneInLaidhole;

                        ui.SelectIconBox(iconBox);
                    }
                }
            }
        }
        /// <summary>
        /// Resource manager callback. On success the instance is attached under this transform with
        /// unit scale, no rotation and a fixed local offset. On failure the path and error are
        /// logged and nothing is created.
        /// </summary>
        private void _OnResourceLoaded(Object resource, string error, string resourcePath, object customParam)
        {
            GameObject source = resource as GameObject;
            if (source != null)
            {
                m_resUi = Instantiate(source) as GameObject;
                m_resUi.transform.SetParent(this.transform);
                m_resUi.transform.localScale = Vector3.one;
                m_resUi.transform.localRotation = Quaternion.identity;
                m_resUi.transform.localPosition = new Vector3(2f, -1f, 0f);

                EquipInlaidUI equipinlaidui = m_resUi.GetComponent<EquipInlaidUI>();
                if (equipinlaidui != null)
                {
                    equipinlaidui.bagScript = bagScript;
                    equipinlaidui.heroEquip = heroEquip;

                    EquipmentScript.m_InlaidScript = equipinlaidui;

                }
            }
            else
            {
                Debug.Error("加載 " + resourcePath + " 失敗！  " + error);
            }

        }
        void OnDestroy()
        {
            EquipmentScript = null;
            bagScript = null;
            heroEquip = null;
            m_resUi = null;
        }
    }
}
