/*
 * Holds a name with optional plain and "Flip" image data and effect objects, each null until
 * assigned.
 */
using UnityEngine;

namespace CyteTia
{
    public class EffectAndTextLabelData
    {
        public string m_name;
        public ImageNameLabelData m_ImageData = null;
        public ImageNameLabelData m_ImageFlipData = null;
        public EffectObject m_EffectObj = null;
        public EffectObject m_EffectFlipObj = null;
    }
}
