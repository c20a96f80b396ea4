using UnityEngine;

namespace CyteTia
{
    public static class ResourceUtility
    {
        /// <summary>
        /// Estimated memory of a texture, counted as 32-bit pixels.
        /// </summary>
        public static int CalculateTextureSizeBytes(Texture texture)
        {
            if (texture == null)
            {
                return 0;
            }
            return texture.width * texture.height * 4;
        }
    }
}
