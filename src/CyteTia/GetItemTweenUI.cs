/*
 * Animates items as they are added to the bag. Each item's icon and name are shown, then shrink,
 * fade out and fly to the bag button over m_fAminTime seconds, one item at a time. Added items
 * wait in a static queue fed by the props system's add event. Start plays the first item, and each
 * completed move starts the next one a frame later. When the queue runs dry, or the bag button
 * cannot be found, the panel destroys its own UI.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using DG.Tweening;

namespace CyteTia
{
    public class GetItemTweenUI : MonoBehaviour
    {
        /// <summary>
        /// Duration in seconds shared by the scale, fade and move tweens.
        /// </summary>
        public float m_fAminTime = 2.0f;

        public IconBox m_IconBox;
        public Text m_NameText;
        public Transform m_RootItem;
        private Tweener m_Tweener;
        private Vector3 m_oriPos;
        private bool m_bPlaying = false;
        private bool m_bStarted = false;

        /// <summary>
        /// Target of the flight. Its z is replaced with this panel's z so the move stays at the
        /// panel's depth.
        /// </summary>
        private Vector3 m_bagPos = Vector3.zero;

        /// <summary>
        /// Static, so the queue is shared across instances. It is cleared whenever the panel gives
        /// up.
        /// </summary>
        private static Queue<GameProps> m_queueAddGameProps = new Queue<GameProps>();

        /// <summary>
        /// Colors of the child Images and then the child Texts, captured by SetItem and restored by
        /// Reset in the same order.
        /// </summary>
        private List<Color> m_oriColorList = new List<Color>();

        void Awake()
        {
            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                // Subscribed in Awake, so items added before Start still reach the queue.
                gamePropsSys.OnAddPropsToBag += OnAddProps;
            }
        }

        // Use this for initialization
        void Start()
        {
            // If the object named "Button_BaoGuo" is absent there is no target, so pending items
            // are dropped and the panel closes itself.
            GameObject bagGo = GameObject.Find("Button_BaoGuo");
            if (bagGo != null)
            {
                m_bagPos = bagGo.transform.position;
                m_bagPos.z = gameObject.transform.position.z;
            }
            else
            {
                m_queueAddGameProps.Clear();
                IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_GetItemTweenUI);
                }
                return;
            }
            // Start point that Reset moves the root back to between items.
            m_oriPos = new Vector3(m_RootItem.position.x, m_RootItem.position.y, m_RootItem.position.z);
            // Until this point OnAddProps only queues items; after it, OnAddProps may start
            // playing them.
            m_bStarted = true;

            if (m_queueAddGameProps.Count > 0)
            {
                SetItem(m_queueAddGameProps.Dequeue());
                PlayAmin();
            }
        }

        public void PlayAmin()
        {
            // A call during a running animation is ignored; queued items are picked up when the
            // animation completes.
            if (m_bPlaying)
                return;

            gameObject.transform.DOScale(0.2f, m_fAminTime);

            Image[] imageC = m_RootItem.gameObject.GetComponentsInChildren<Image>();
            for (int i = 0; i < imageC.Length; i++)
            {
                imageC[i].DOColor(new Color(imageC[i].color.r, imageC[i].color.g, imageC[i].color.b, 0), m_fAminTime);
            }
            Text[] textC = m_RootItem.gameObject.GetComponentsInChildren<Text>();
            for (int j = 0; j < textC.Length; j++)
            {
                textC[j].DOColor(new Color(textC[j].color.r, textC[j].color.g, textC[j].color.b, 0), m_fAminTime);
            }
            // Only the move tween carries the completion callback; the scale and fade tweens run
            // for the same duration.
            m_Tweener = m_RootItem.DOMove(m_bagPos, m_fAminTime);
            m_Tweener.SetEase(Ease.Linear);
            m_Tweener.OnComplete(OnAminComplete);
            m_bPlaying = true;
        }

        /// <summary>
        /// Undoes PlayAmin by restoring position, unit scale and colors. It relies on
        /// GetComponentsInChildren returning the children in the order SetItem saw them; components
        /// beyond the saved count keep their current color.
        /// </summary>
        public void Reset()
        {
            m_RootItem.position = m_oriPos;
            gameObject.transform.localScale = new Vector3(1, 1, 1);
            Image[] imageC = m_RootItem.gameObject.GetComponentsInChildren<Image>();
            int alphaIndex = 0;
            int maxAlphaCount = m_oriColorList.Count;
            for (int i = 0; i < imageC.Length; i++)
            {
                if (alphaIndex < maxAlphaCount)
                {
                    imageC[i].color = m_oriColorList[alphaIndex];
                    alphaIndex++;
                }
            }
            Text[] textC = m_RootItem.gameObject.GetComponentsInChildren<Text>();
            for (int j = 0; j < textC.Length; j++)
            {
                if (alphaIndex < maxAlphaCount)
                {
                    textC[j].color = m_oriColorList[alphaIndex];
                    alphaIndex++;
                }
            }
        }

        IEnumerator DelayPlayNextAnim()
        {
            // Waits one frame, then restores the panel and plays the next queued item.
            yield return null;
            Reset();
            SetItem(m_queueAddGameProps.Dequeue());
            PlayAmin();
        }

        public void OnAminComplete()
        {
            m_bPlaying = false;
            if (m_queueAddGameProps.Count > 0)
            {
                // Coroutines cannot start on an inactive object, so the remaining items are
                // dropped and the UI is destroyed.
                if (gameObject.activeSelf)
                {
                    StartCoroutine(DelayPlayNextAnim());
                }
                else
                {
                    m_queueAddGameProps.Clear();
                    IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.DestroyUI(UIID.UIID_GetItemTweenUI);
                    }
                }
            }
            else
            {
                IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (uiSys != null)
                {
                    uiSys.DestroyUI(UIID.UIID_GetItemTweenUI);
                }
            }
        }

        public void SetItem(GameProps kProps)
        {
            m_IconBox.SetProps(kProps, (int)(EPropFrameFlags.Epff_ClearStack | EPropFrameFlags.Epff_Deposit));
            m_NameText.text = kProps.PropsName;
            m_NameText.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)(int)kProps.Color);
            // Colors are captured after the name color is set, so Reset restores this item's
            // colors and not the previous item's.
            m_oriColorList.Clear();
            Image[] imageC = m_RootItem.gameObject.GetComponentsInChildren<Image>();
            for (int i = 0; i < imageC.Length; i++)
            {
                Color oriColor = imageC[i].color;
                Color tempColor = new Color(oriColor.r, imageC[i].color.g, imageC[i].color.b, imageC[i].color.a);
                m_oriColorList.Add(tempColor);
            }
            Text[] textC = m_RootItem.gameObject.GetComponentsInChildren<Text>();
            for (int j = 0; j < textC.Length; j++)
            {
                Color oriColor = textC[j].color;
                Color tempColor = new Color(oriColor.r, textC[j].color.g, textC[j].color.b, textC[j].color.a);
                m_oriColorList.Add(tempColor);
            }
        }

        void OnDestroy()
        {
            IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                gamePropsSys.OnAddPropsToBag -= OnAddProps;
            }
        }

        /// <summary>
        /// Example: three items arriving together play back to back, each after the previous
        /// 2-second flight plus one frame.
        /// </summary>
        public void OnAddProps(GameProps kGameProps, net.EnmBagType enmBagType, int iGrid)
        {
            m_queueAddGameProps.Enqueue(kGameProps);
            // Only an item arriving at an idle panel starts here; with others queued, the pending
            // DelayPlayNextAnim plays them in turn.
            if (m_bStarted && !m_bPlaying && m_queueAddGameProps.Count == 1)
            {
                Reset();
                SetItem(m_queueAddGameProps.Dequeue());
                PlayAmin();
            }
        }
    }
}
