/*
 * Builds a red-point image as a child at the owner's top-right corner and toggles it, raising
 * onValueChanged only when its visibility actually changes. isOn mirrors the last requested state.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CyteTia
{
    public class YLRedPointSetter : MonoBehaviour
    {
        public const float DEFAULT_DIST_FROM_RIGHT = 10.0f;
        public const float DEFAULT_DIST_FROM_TOP = 13.0f;

        [Serializable]
        public class YLRedPointEvent : UnityEvent<bool>
        {

        }

        public GameObject RedPoint;

        // 用于提示类上的红点直接注册响应函数处理提示逻辑
        public YLRedPointEvent onValueChanged = new YLRedPointEvent();

        // 结果
        private bool m_bIsOn = true;
        public bool isOn { get { return m_bIsOn; } }

        void Awake()
        {
            Sprite sptRedPoint = PublicResource.data.RedPointSpt;

            // A new GameObject starts active, so the ShowRedPoint(true) at the end of Awake finds
            // no change and raises no event.
            GameObject redPointObj = new GameObject();
            Image image = redPointObj.AddComponent<Image>();
            image.sprite = sptRedPoint;
            image.SetNativeSize();

            redPointObj.transform.SetParent(this.transform);
            redPointObj.transform.localScale = Vector3.one;

            RectTransform rectTran = redPointObj.GetComponent<RectTransform>();
            if (rectTran == null)
            {
                rectTran = redPointObj.AddComponent<RectTransform>();
            }

            // Both anchors sit at the parent's top-right, so the negated offsets below count
            // leftward and downward from that corner.
            rectTran.anchorMin = Vector2.one;
            rectTran.anchorMax = Vector2.one;
            rectTran.anchoredPosition3D = new Vector3(-DEFAULT_DIST_FROM_RIGHT, -DEFAULT_DIST_FROM_TOP, 0);

            RedPoint = redPointObj;

            ShowRedPoint(m_bIsOn);

        }

        void OnDestroy()
        {
            RedPoint = null;
        }

        /// <summary>
        /// m_bIsOn is stored even when RedPoint is null or already in the requested state.
        /// </summary>
        public void ShowRedPoint(bool ifShow)
        {
            if (RedPoint != null && RedPoint.activeSelf != ifShow)
            {
                RedPoint.SetActive(ifShow);
				onValueChanged.Invoke(ifShow);
            }

            m_bIsOn = ifShow;
        }

        /// <summary>
        /// Takes positive distances and negates them, the same way Awake applies its defaults.
        /// </summary>
        public void SetPointPos(float fDistFromRight, float fDistFromTop)
        {
            if (RedPoint != null)
            {
                RectTransform rectTran = RedPoint.GetComponent<RectTransform>();
                if (rectTran != null)
                {
                    rectTran.anchoredPosition3D = new Vector3(-fDistFromRight, -fDistFromTop, 0);
                }
            }
        }
    }
    
}
