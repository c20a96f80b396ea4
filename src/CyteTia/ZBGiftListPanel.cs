/*
 * Displays the gift announcements that ZBGiftManager sends out, inside one UI panel. Start
 * subscribes to the manager's show and finished events and records the item's resting position. It
 * then asks the manager to replay whatever gift is currently showing, and OnEnable asks again each
 * time the panel is enabled. On a show event the panel attaches its own copy of the effect, unless
 * the manager's buffered copy for that path is already active, then fills m_ShowingItem and slides
 * it up into place. On the finished event it hides the item, restores its position and destroys
 * its own effect.
 */
namespace CyteTia
{
    using System;
    using System.Runtime.CompilerServices;
    using DG.Tweening;
    using UnityEngine;
    using CyteTia.Framework;

    public class ZBGiftListPanel : MonoBehaviour
    {
        public ZbGiftItem m_ShowingItem;
        public RectTransform m_ItemRect;
        /// <summary>
        /// Effect instance this panel attached itself; m_effName holds the prefab path it came
        /// from, so a repeat of the same path reactivates it instead of attaching again.
        /// </summary>
        private GameObject m_goEff;
        private string m_effName;
        private Vector3 m_OrigPos;
        /// <summary>
        /// Slide start position: the resting position shifted on Y by m_StarYOffset, e.g. a resting
        /// y of 40 with -150 gives a start y of -110.
        /// </summary>
        private Vector3 m_StatPos;
        public int m_StarYOffset = -150;
        /// <summary>
        /// Seconds the slide from m_StatPos up to m_OrigPos takes.
        /// </summary>
        public float m_moveTime = 0.5f;

        private void DoBeginEff()
        {
            if (this.m_ItemRect != null)
            {
                // Snaps to the start position before activating, so each show replays the full
                // slide and ends at the position recorded in Start.
                this.m_ItemRect.localPosition = this.m_StatPos;
                this.m_ItemRect.gameObject.SetActive(true);
                this.m_ItemRect.DOLocalMoveY(this.m_OrigPos.y, this.m_moveTime, false);
            }
        }

        private void OnDestroy()
        {
            // Cleanup runs before the references are nulled, because OnGiftShowFinished does
            // nothing once m_ShowingItem or m_ItemRect is null.
            this.OnGiftShowFinished();
            this.m_ShowingItem = null;
            this.m_ItemRect = null;
            // New delegates over the same instance methods match the ones registered in Start, so
            // these calls remove them.
            Singleton<ZBGiftManager>.Instance.OnShowZBGiftEvent.UnregisterHandler(new ZBGiftManager.OnShowZBGift(this.OnShowZBGift));
            Singleton<ZBGiftManager>.Instance.OnGiftPanelShowFinishedEvent.UnregisterHandler(new ZBGiftManager.OnGiftShowFinished(this.OnGiftShowFinished));
            Singleton<ZBGiftManager>.Instance.OnGiftPanelShowFinishedEvent.UnregisterHandler(new ZBGiftManager.OnGiftShowFinished(this.OnGiftEffShowFinished));
        }

        private void OnDisable()
        {
            if (this.m_goEff != null)
            {
                // Only hidden, not destroyed, so AttachEff can reactivate it if the next show uses
                // the same prefab path.
                this.m_goEff.SetActive(false);
            }
        }

        private void OnEnable()
        {
            // On the first enable this runs before Start has registered the handlers, so Start
            // repeats the call to reach this panel.
            Singleton<ZBGiftManager>.Instance.OnOpenZhuboPanel();
        }

        private void OnGiftEffShowFinished()
        {
            if (this.m_goEff != null)
            {
                UnityEngine.Object.Destroy(this.m_goEff);
            }
            this.m_goEff = null;
        }

        private void OnGiftShowFinished()
        {
            // Both references are required; with either missing, the effect is also left in place.
            if ((this.m_ShowingItem != null) && (this.m_ItemRect != null))
            {
                this.m_ShowingItem.gameObject.SetActive(false);
                this.m_ItemRect.localPosition = this.m_OrigPos;
                this.m_effName = string.Empty;
                if (this.m_goEff != null)
                {
                    UnityEngine.Object.Destroy(this.m_goEff);
                }
                this.m_goEff = null;
            }
        }

        private void OnShowZBGift(int sytle, string strMsg, string effPrefab)
        {
            // A copy is attached to this panel when the manager has nothing buffered for this
            // path, or when its buffered copy is inactive.
            GameObject effGameObject = Singleton<ZBGiftManager>.Instance.GetEffGameObject(effPrefab);
            if (effGameObject != null)
            {
                if (!effGameObject.activeInHierarchy)
                {
                    this.AttachEff(effPrefab);
                }
            }
            else
            {
                this.AttachEff(effPrefab);
            }
            if (this.m_ShowingItem != null)
            {
                if (this.m_ShowingItem != null)
                {
                    // The effect path is not passed on; the item gets only the style and the text.
                    this.m_ShowingItem.SetShowInfo(sytle, strMsg, string.Empty);
                }
                this.DoBeginEff();
            }
        }

        private void AttachEff(string effPrefab)
        {
            IVoiceSystem system = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            if (system != null)
            {
                // Only listeners who are not the anchor get the effect; with no voice system, or
                // for the anchor, nothing is attached.
                if (!system.isAnchor)
                {
                    if ((this.m_effName == effPrefab) && (this.m_goEff != null))
                    {
                        this.m_goEff.SetActive(true);
                    }
                    else
                    {
                        this.m_effName = effPrefab;
                        // Attached under this panel at half scale and 300 units along x; m_goEff
                        // is set inside the callback, once the instance exists.
                        UI_Utl.AttachPrefabToUIObj(effPrefab, base.gameObject, delegate (GameObject attachedObj) {
                            attachedObj.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                            attachedObj.transform.localPosition = new Vector3(300f, 0f, 0f);
                            this.m_goEff = attachedObj;
                        });
                    }
                }
            }
        }

        private void Start()
        {
            Singleton<ZBGiftManager>.Instance.OnShowZBGiftEvent.RegisterHandler(new ZBGiftManager.OnShowZBGift(this.OnShowZBGift));
            Singleton<ZBGiftManager>.Instance.OnGiftPanelShowFinishedEvent.RegisterHandler(new ZBGiftManager.OnGiftShowFinished(this.OnGiftShowFinished));
            Singleton<ZBGiftManager>.Instance.OnGiftPanelShowFinishedEvent.RegisterHandler(new ZBGiftManager.OnGiftShowFinished(this.OnGiftEffShowFinished));
            // Positions are taken from the layout as placed, so m_OrigPos is the spot that
            // DoBeginEff and OnGiftShowFinished return to.
            if (this.m_ItemRect != null)
            {
                this.m_OrigPos = this.m_ItemRect.localPosition;
                this.m_StatPos = this.m_OrigPos;
                this.m_StatPos.y += this.m_StarYOffset;
            }
            Singleton<ZBGiftManager>.Instance.OnOpenZhuboPanel();
        }
    }
}
