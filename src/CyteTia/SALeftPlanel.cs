/*
 * Keeps a side panel in step with the savage-assault state. UpdateData copies two counters from a
 * NanmanBattleAttackerInfo into text labels, and the buy-cloth button is shown or hidden according
 * to checks on ISavageAssaultSys. Start sets the button state once and subscribes two handlers to
 * the hero's byte-attribute and int-attribute change events, and OnDestroy unsubscribes the same
 * two handlers. GetSALeftPlanel finds the panel inside the task UI by a fixed child path, and
 * OnBuyShenyi asks the UI system to load the savage clothes UI.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


// Warning: Editing this file manually may cause lost of the Library bindings.

namespace CyteTia
{
    [AddComponentMenu("UI Binder/SALeftPlanel")]
    public class SALeftPlanel : MonoBehaviour
    {
        // Variables
        public Text m_lpjishanum;
        public Text m_lpkuafuwuxunnum;
        public GameObject m_ButtonBuySavageCloth;

        /// <summary>
        /// Writes dwKuafuArmMerit to m_lpkuafuwuxunnum and dwKillLocalNum to m_lpjishanum. A label
        /// left unassigned is skipped, and no other field of nbai is read.
        /// </summary>
        public void UpdateData(net.NanmanBattleAttackerInfo nbai)
        {
            if (m_lpkuafuwuxunnum != null)
            {
                m_lpkuafuwuxunnum.text = nbai.dwKuafuArmMerit.ToString();
            }
            if (m_lpjishanum != null)
            {
                m_lpjishanum.text = nbai.dwKillLocalNum.ToString();
            }
        }

        void Start()
        {
            ISavageAssaultSys lssa = CyteTia.Framework.GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
            IActorManager mActorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            // Registering the handlers and setting the initial button state both need the
            // savage-assault service. Without it, neither handler is registered and the button
            // keeps whatever state the scene gave it.
            if (lssa != null)
            {
                SceneActor hero = mActorManager.GetHero();
                if (hero != null)
                {
                    hero.Attribute.OnModifyByteAttributeEvent.RegisterHandler(OnModifyHeroKuafuAttr);
                    hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnModifySavageClothQualityAttr);
                }
                // This first check uses only CanShowBuySavageClothEntrance, while the attribute
                // handlers also require IsNanmanKuafu.
                if (lssa.CanShowBuySavageClothEntrance())
                {
                    // Before enabling, activeInHierarchy is tested; before disabling, activeSelf
                    // is tested.
                    if (m_ButtonBuySavageCloth != null && !m_ButtonBuySavageCloth.activeInHierarchy)
                    {
                        m_ButtonBuySavageCloth.SetActive(true);
                    }
                }
                else
                {
                    if (m_ButtonBuySavageCloth != null && m_ButtonBuySavageCloth.activeSelf)
                    {
                        m_ButtonBuySavageCloth.SetActive(false);
                    }
                }
            }
        }

        void OnDestroy()
        {
            // The attribute handlers null-check the button, so once it is cleared here any later
            // callback does not touch it.
            m_lpjishanum = null;
            m_lpkuafuwuxunnum = null;
            m_ButtonBuySavageCloth = null;
            ISavageAssaultSys lssa = CyteTia.Framework.GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
            IActorManager mActorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (lssa != null)
            {
                // The hero is fetched again here, so unregistration applies to whichever hero
                // GetHero returns at destroy time.
                SceneActor hero = mActorManager.GetHero();
                if (hero != null)
                {
                    hero.Attribute.OnModifyByteAttributeEvent.UnregisterHandler(OnModifyHeroKuafuAttr);
                    hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnModifySavageClothQualityAttr);
                }
            }
        }

        /// <summary>
        /// Returns null if the UI system is missing, if the task UI is not loaded, or if that UI
        /// has no child at Panel/SALeftPlanel. Otherwise it returns that child's SALeftPlanel
        /// component, which is null if the child has none.
        /// </summary>
        public static SALeftPlanel GetSALeftPlanel()
        {
            CyteTia.IUISys uiSys = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                UnityEngine.GameObject go = uiSys.GetUI(CyteTia.UIID.UIID_TaskUI);
                if (go != null)
                {
                    Transform tf = go.transform.Find("Panel/SALeftPlanel");
                    if (tf != null)
                    {
                        return tf.GetComponent<SALeftPlanel>();
                    }
                }
            }
            return null;
        }

        public void OnBuyShenyi()
        {
            CyteTia.IUISys uiSys = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(CyteTia.UIID.UIID_SAVAGE_CLOTHES, null, null);
            }
        }

        /// <summary>
        /// Acts only on the BASENANMAN_FLAG_STATUS byte attribute and ignores the old and new
        /// values. The button is shown only when IsNanmanKuafu and CanShowBuySavageClothEntrance
        /// are both true, and is hidden in every other case, including when the service is missing.
        /// </summary>
        private void OnModifyHeroKuafuAttr(int iAttrType, byte iOldValue, byte iNewValue)
        {
            if (iAttrType == (int)net.ActorAttribEntryType.BASENANMAN_FLAG_STATUS)
            {
                ISavageAssaultSys lssa = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);

                if (lssa != null && lssa.IsNanmanKuafu() && lssa.CanShowBuySavageClothEntrance())
                {
                    if (m_ButtonBuySavageCloth != null && !m_ButtonBuySavageCloth.activeInHierarchy)
                    {
                        m_ButtonBuySavageCloth.SetActive(true);
                    }
                }
                else
                {
                    if (m_ButtonBuySavageCloth != null && m_ButtonBuySavageCloth.activeSelf)
                    {
                        m_ButtonBuySavageCloth.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same visibility rule as OnModifyHeroKuafuAttr, but is triggered by the
        /// BASENANMAN_SAVAGECLOTHQUALITY int attribute.
        /// </summary>
        private void OnModifySavageClothQualityAttr(int iAttrType, int iOldValue, int iNewValue)
        {
            if (iAttrType == (int)net.ActorAttribEntryType.BASENANMAN_SAVAGECLOTHQUALITY)
            {
                ISavageAssaultSys lssa = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);

                if (lssa != null && lssa.IsNanmanKuafu() && lssa.CanShowBuySavageClothEntrance())
                {
                    if (m_ButtonBuySavageCloth != null && !m_ButtonBuySavageCloth.activeInHierarchy)
                    {
                        m_ButtonBuySavageCloth.SetActive(true);
                    }
                }
                else
                {
                    if (m_ButtonBuySavageCloth != null && m_ButtonBuySavageCloth.activeSelf)
                    {
                        m_ButtonBuySavageCloth.SetActive(false);
                    }
                }
            }
        }
    }
}
