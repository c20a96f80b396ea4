/*
 * Draws a UI image as a line between two transforms by moving, stretching and rotating it once in
 * Awake. Its visibility is switched by tint: it starts clear, Lighten makes it white and UnLighten
 * clears it again.
 */
using UnityEngine;
using UnityEngine.UI;
namespace CyteTia
{
    public class DestinyLine : MonoBehaviour
    {
        [SerializeField]
        public Transform start = null;
        [SerializeField]
        public Transform end = null;
        
        private static int ORIGIN_LENGTH = 4;
        private float radio = 20;
        private RectTransform m_rect;
        private Image m_img;
        
        /// <summary>
        /// With no RectTransform it returns before the Image is fetched, so Lighten and UnLighten
        /// then do nothing.
        /// </summary>
        void Awake()
        {
            m_rect = this.GetComponent<RectTransform>();
            if (m_rect == null)
            {
                return;
            }
            AdjustTransform();

            m_img = this.GetComponent<Image>();
            UnLighten();
            
        }

        void OnDestroy()
        {
            start = null;
            end = null;
            m_rect = null;
            m_img = null;
        }

        void AdjustTransform()
        {

            m_rect.transform.localPosition = new Vector3((end.localPosition.x + start.localPosition.x) / 2f, (end.localPosition.y + start.localPosition.y) / 2f, end.localPosition.z);
            float currentLength = Vector3.Distance(start.localPosition, end.localPosition);
            // Stretches along y to the distance minus radio at each end. For example, a distance
            // of 100 gives (100 - 40) / 4 = 15, leaving a 20-unit gap at each end.
            m_rect.transform.localScale = new Vector3(1f, (currentLength - radio * 2) / ORIGIN_LENGTH, 1f);
            float rotateAngle = Vector3.Angle(Vector3.up, end.localPosition - start.localPosition);
            Vector3 rotateAxis = Vector3.Cross(Vector3.up, end.localPosition - start.localPosition); ;
            // Rotate adds to the current rotation, so this is meant to run once, from Awake.
            m_rect.transform.Rotate(rotateAxis, rotateAngle);
        }

        public void Lighten()
        {
            if (m_img != null)
            {
                m_img.color = Color.white;
            }
        }
        public void UnLighten()
        {
            if (m_img != null)
            {
                m_img.color = Color.clear;
            }
        }
    }
}
