/*
 * Shows a star rating by turning a row of star images on or off and shifting the row. SetStar
 * activates the first byStar images and hides the rest. It then moves this object along x from
 * m_Ori by half the span of the hidden stars, so the shorter row stays centred where the full row
 * was laid out.
 */
using UnityEngine;
using CyteTia.Framework;
using UnityEngine.UI;

namespace CyteTia
{
    public class Star5 : MonoBehaviour
    {
        public Image[] m_Star = null;

        public Vector3 m_Ori;
        void Start()
        {
            if (m_Star.Length < 2)
            {
                Debug.Error("組件至少要2星以上，請設置好UI資源");
                return;
            }
        }
        void OnDestroy()
        {
            if (m_Star != null)
            {
                for(int i=0;i<m_Star.Length;++i)
                {
                    m_Star[i] = null;
                }
            }
        }
        /// <summary>
        /// Spacing comes from the first and last star's local x, so the images must be evenly
        /// placed in the editor. Example: 5 stars from x=0 to x=80 give fLength 20, and SetStar(3)
        /// shifts by (5-3)*20/2 = 20. A rating above the image count is logged and nothing changes.
        /// </summary>
        public void SetStar(byte byStar)
        {
            byte byCounter = 0;
            if (m_Star.Length < byStar)
            {
                Debug.Error("星級超出界面的限制，最多" + m_Star.Length + "星");
                return;
            }
            if (m_Star.Length < 2)
            {
                Debug.Error("組件至少要2星以上，請設置好UI資源");
                return;
            }
            for (byCounter = 0; byCounter < byStar; byCounter++)
            {
                m_Star[byCounter].gameObject.SetActive(true);
            }
            for (; byCounter < m_Star.Length; byCounter++)
            {
                m_Star[byCounter].gameObject.SetActive(false);
            }
            int iStarMax = m_Star.Length;
            float fLength;
            Vector3 vec;
            Vector3 endVec = m_Star[iStarMax - 1].transform.localPosition;
            fLength = (endVec.x - m_Star[0].transform.localPosition.x) / (iStarMax - 1);
            //大於2星以上時，先設為默認數據（1星就不搞了）
            vec = m_Ori;
            vec.x += (m_Star.Length - byStar) * fLength / 2;
            transform.localPosition = vec;
        }
    }
}
