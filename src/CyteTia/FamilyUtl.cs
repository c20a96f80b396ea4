/*
 * Maps an EnmColorQuality value to family-title styling: an outline color, a text color, and a
 * sprite loaded by name from one shared texture path through the sprite manager service. All three
 * lookups use the same index, the enum value minus one, so the three parallel arrays must stay the
 * same length and order.
 */
using CyteTia.Framework;

namespace CyteTia
{
    using net;
    using UnityEngine;

    public class FamilyUtl
    {
        private const string FAMILY_TITLE_PATH = "Resources/UI/Texture/FamilyTitle/FamilyTitle_rgbs/FamilyTitle_RGB_32";
        private static Color[] m_arrTitleOutlineColor = new Color[] { new Color(0.0509803923f, 0.0588235296f, 0.06666667f), new Color(0.0509803923f, 0.0588235296f, 0.06666667f), new Color(0.105882354f, 0.0745098069f, 0.0509803923f), new Color(0.0509803923f, 0.105882354f, 0.0509803923f), new Color(0.08627451f, 0.0509803923f, 0.105882354f) };
        private static string[] m_arrTitleImgStr = new string[] { "title_1_RGB", "title_2_RGB", "title_3_RGB", "title_4_RGB", "title_5_RGB" };
        private static Color[] m_arrTitleTextColor = new Color[] { Color.white, new Color(0.8156863f, 0.9098039f, 1f), new Color(1f, 0.98039216f, 0.6666667f), new Color(0.81960785f, 1f, 0.78431374f), new Color(0.99607843f, 0.8509804f, 0.9882353f) };

        /// <summary>
        /// Out-of-range qualities fall back to the second entry, not the first. A value of 1 gives
        /// index 0, while 0 or 6 gives index -1 or 5, and both return element 1.
        /// </summary>
        public static Color GetFamilyTitleOutlineColor(EnmColorQuality qColor)
        {
            int index = (int) qColor - 1;
            if ((index >= 0) && (index < m_arrTitleOutlineColor.Length))
            {
                return m_arrTitleOutlineColor[index];
            }
            return m_arrTitleOutlineColor[1];
        }

        /// <summary>
        /// Returns null when the quality is out of range or the sprite manager service is not
        /// registered; unlike the color lookups, there is no fallback sprite.
        /// </summary>
        public static Sprite GetFamilyTitleSpt(EnmColorQuality qColor)
        {
            int index = (int) qColor - 1;
            if ((index >= 0) && (index < m_arrTitleImgStr.Length))
            {
                string str = m_arrTitleImgStr[index];
                ISpriteManager service = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                if (service != null)
                {
                    return service.LoadSingleSpriteInMultipleSprite(FAMILY_TITLE_PATH, str, true);
                }
            }
            return null;
        }

        public static Color GetFamilyTitleTextColor(EnmColorQuality qColor)
        {
            int index = (int) qColor - 1;
            if ((index >= 0) && (index < m_arrTitleTextColor.Length))
            {
                return m_arrTitleTextColor[index];
            }
            return m_arrTitleTextColor[1];
        }
    }
}
