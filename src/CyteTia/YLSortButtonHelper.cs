/*
 * Turns a UI button into a three-state sort toggle whose arrow image is hidden, shown as set in
 * the prefab, or turned 180 degrees around Z. Awake hooks the button's click, records the arrow's
 * starting Z angle and sets the arrow to match the state chosen in the Inspector. Each click first
 * calls ShowSortImage(false) on every other button in the shared group, which hides their arrows
 * and sets them to None. It then flips this button between Sequence and Reverse and raises
 * m_OnSortClick with the new state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace CyteTia
{
    public class YLSortButtonHelper : MonoBehaviour
    {
        [Serializable]
        public class SortButtonClickedEvent : UnityEvent<eSortType> { }

        /// <summary>
        /// None hides the arrow; Sequence shows it at its recorded angle; Reverse shows it at that
        /// angle plus 180.
        /// </summary>
        public enum eSortType : int
        {
            None,
            Sequence,
            Reverse,
        }

        [SerializeField]
        [Header("初始化的图片需要保证为正序排序的姿势")]
        private Image SortImage;

        public eSortType m_SortType;
        public YLSortButtonGroup group;

        public SortButtonClickedEvent m_OnSortClick = new SortButtonClickedEvent();
        /// <summary>
        /// Both states are written from this fixed base, so repeated clicks alternate between two
        /// angles instead of adding 180 each time.
        /// </summary>
        private float m_fOrigEulerAngleZ = 0f;

        void Awake()
        {
            Button btn = GetComponent<Button>();
            if(btn != null)
            {
                btn.onClick.AddListener(OnClickButton);
            }

            if (SortImage != null)
            {
                // Read before the Reverse branch below turns the image, so the stored angle is the
                // prefab's unturned pose.
                m_fOrigEulerAngleZ = SortImage.transform.localEulerAngles.z;
            }

            if(SortImage != null)
            {
                if(m_SortType == eSortType.None)
                {
                    SortImage.gameObject.SetActive(false);
                }
                //这个是不需要处理SortImage的euler 角度处理了，因为认为在预设（配置）里面编辑好了
                else if(m_SortType == eSortType.Sequence)
                {
                    SortImage.gameObject.SetActive(true);
                }
                else
                {
                    SortImage.gameObject.SetActive(true);
                    Vector3 euler = SortImage.transform.localEulerAngles;
                    SortImage.transform.localEulerAngles = new Vector3(euler.x, euler.y, m_fOrigEulerAngleZ + 180f);
                }
            }
        }

        void OnDestroy()
        {
            SortImage = null;
            group = null;
        }

        public void ShowSortImage(bool ifShow)
        {
            if(ifShow)
            {
                if(SortImage != null && SortImage.gameObject.activeSelf == false)
                {
                    SortImage.gameObject.SetActive(true);
                }

                // A button that another click reset to None comes back as Sequence when shown
                // again.
                if(m_SortType == eSortType.None)
                {
                    m_SortType = eSortType.Sequence;
                }
            }
            else
            {
                if(SortImage != null && SortImage.gameObject.activeSelf == true)
                {
                    SortImage.gameObject.SetActive(false);
                }

                m_SortType = eSortType.None;
            }
        }

        private void OnClickButton()
        {
            if (group != null && group.SortButtons != null)
            {
                for (int i = 0; i < group.SortButtons.Length; ++i)
                {
                    YLSortButtonHelper item = group.SortButtons[i];
                    if (item != null && item != this)
                    {
                        item.ShowSortImage(false);
                    }                        
                }
            }

            if (SortImage != null)
            {
                if (SortImage.gameObject.activeSelf == false)
                {
                    SortImage.gameObject.SetActive(true);
                }

                Vector3 euler = SortImage.transform.localEulerAngles;
                // Any state other than Sequence, including None, becomes Sequence; for example,
                // three clicks from None give Sequence, Reverse, Sequence.
                if (m_SortType == eSortType.Sequence)
                {
                    m_SortType = eSortType.Reverse;
                    SortImage.transform.localEulerAngles = new Vector3(euler.x, euler.y, m_fOrigEulerAngleZ + 180f);
                }
                else
                {
                    m_SortType = eSortType.Sequence;
                    SortImage.transform.localEulerAngles = new Vector3(euler.x, euler.y, m_fOrigEulerAngleZ);
                }
            }

            // Listeners get the state after the flip; when SortImage is null the state is not
            // flipped and the old state is sent.
            if (m_OnSortClick != null)
                m_OnSortClick.Invoke(m_SortType);
        }
    }
}
