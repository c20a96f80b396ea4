/*
 * Places a strengthen button next to the hero's fight-power value. Start subscribes to the hero's
 * integer attribute changes and records the button's anchored position. It then shifts the button
 * for the current power and requests destiny and war-book data. Later fight-power changes move the
 * button again. OnDestroy unsubscribes, and a click opens the strengthen window.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class StrongICON : MonoBehaviour
    {
        public GameObject m_ButtonIcon;

        private Vector2 m_OldArchPos = new Vector2();

        private RectTransform m_RectTransform = null;
        void Start()
        {
            if (m_ButtonIcon == null)
            {
                // Removes only this component, not the GameObject; no handler is registered in
                // this case.
                Destroy(this);
                return;
            }

            OnConnectEvent(true);
            m_RectTransform = m_ButtonIcon.GetComponent<RectTransform>();
            if (m_RectTransform != null)
            {
                m_OldArchPos = m_RectTransform.anchoredPosition;
                // The hero from GetHero is used without a null check, so it must exist when Start
                // runs.
                SceneActor heroInfo = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                int curFightPower = heroInfo.Attribute.GetIntAttribute((int)ENUM_ATTRIBUTE.ATTR_FIGHTPOWER);
                OnFightValueChagne(curFightPower);
                // The data requests are sent only when the button has a RectTransform.
                ReqToGetSomeData();
            }
        }

        void ReqToGetSomeData()
        {
            ReqGetDestinInfo();
            ReqGetWarBookInfo();
        }

        void ReqGetWarBookInfo()
        {
            IWarBookSys warBookSys = (IWarBookSys)CyteTia.Framework.GameKernel.Get(EServiceType.WarBookSys);
            if (warBookSys != null)
            {
                warBookSys.ReqQueryLearnWarkBookInfo(0);
            }
        }

        void ReqGetDestinInfo()
        {
            IDestinySys DestinySys = CyteTia.Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if (DestinySys == null)
            {
                return;
            }

            // Destiny info is requested only when CanOpenDestiny(1) reports the feature open.
            bool bIsOpen = DestinySys.CanOpenDestiny(1);

            if (bIsOpen)
            {
                DestinySys.ReqGetDestinyInfo();
            }
        }

        void OnDestroy()
        {
            OnConnectEvent(false);
            m_ButtonIcon = null;
            m_RectTransform = null;
        }

        void OnConnectEvent(bool isAdd)
        {
            // Both subscribing and unsubscribing use the hero player found at call time; if there
            // is none then, the call does nothing.
            IActorManager pActorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (pActorManager != null)
            {
                PlayerActor heroPlayer = pActorManager.GetHeroPlayer();
                if (heroPlayer != null)
                {
                    if (isAdd)
                    {
                        heroPlayer.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnHeroAttrChanged);
                    }
                    else
                    {
                        heroPlayer.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroAttrChanged);
                    }
                }
            }
        }

        void OnHeroAttrChanged(int iAttriType, int iOldValue, int iNewValue)
        {
            if (iAttriType == (int)ENUM_ATTRIBUTE.ATTR_FIGHTPOWER)
            {
                OnFightValueChagne(iNewValue);
            }
        }

        int GetIntNumLength(int iValue)
        {
            // Counts the characters of the decimal string, so a minus sign counts: -5 gives 2.
            string szNumStr = iValue.ToString();
            return szNumStr.Length;
        }

        void OnFightValueChagne(int newValue)
        {
            int length = GetIntNumLength(newValue);
            Vector2 newPos = m_OldArchPos;
            // Example: fight power 12345 has 5 digits, so the button sits 4 * 15 = 60 units right
            // of its original x. The offset always starts from m_OldArchPos, so repeated updates
            // don't add up.
            newPos.x = newPos.x + (length - 1) * 15;
            if (m_RectTransform != null)
            {
                m_RectTransform.anchoredPosition = newPos;
            }
        }

        public void OnClickStrongIcon()
        {
            IUISys ui_sys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (ui_sys != null)
            {
                ui_sys.ReqLoadUI(UIID.UIID_StrongWindow, null, null, UILayer.UILayer_Illegal, null, null);
            }
        }
    }
}
