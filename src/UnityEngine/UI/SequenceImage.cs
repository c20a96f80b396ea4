/*
 * An Image that steps through a sprite list: each UpdateSpriteSequence call moves to the next
 * sprite and wraps back to the start after the last one.
 */
using System.Collections.Generic;

namespace UnityEngine.UI
{
    [AddComponentMenu("UI/SequnenceImage", 29)]
    public class SequenceImage : Image
    {
        public List<Sprite> SpriteSequence
        {
            get
            {
                return m_SpriteSequence;
            }
            set
            {
                m_SpriteSequence = value;
            }
        }

        private List<Sprite> m_SpriteSequence = null;

        private int iCurSpriteIndex = 0;

        public void UpdateSpriteSequence()
        {
            // The index starts at 0, so the first call shows element 1; with 3 sprites the calls
            // show 1, 2, 0. The list must be set and non-empty.
            iCurSpriteIndex = ((iCurSpriteIndex + 1) % (m_SpriteSequence.Count));
            sprite = m_SpriteSequence[iCurSpriteIndex];
        }
    }
    
}
