using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Fits a popup's frame to the parts it shows: the frame is laid out with both optional parts,
    /// and it shrinks by the height of each part that is hidden.
    /// </summary>
    public class FrameAdjust : MonoBehaviour
    {
        public RectTransform m_Frame;
        public float m_Part1Height;
        public float m_Part2Height;

        private float m_fFullHeight = -1f;

        public void AdjustUiControlPos(bool bShowPart1, bool bShowPart2)
        {
            if (m_Frame == null)
            {
                return;
            }
            if (m_fFullHeight < 0f)
            {
                m_fFullHeight = m_Frame.sizeDelta.y;
            }
            float height = m_fFullHeight;
            if (!bShowPart1)
            {
                height -= m_Part1Height;
            }
            if (!bShowPart2)
            {
                height -= m_Part2Height;
            }
            m_Frame.sizeDelta = new Vector2(m_Frame.sizeDelta.x, height);
        }
    }
}
