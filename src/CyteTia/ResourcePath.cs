/*
 * Holds one shared relative folder path as a compile-time string constant.
 */
using UnityEngine;

namespace CyteTia
{
    public class ResourcePath
    {
        /// <summary>
        /// The trailing slash lets callers append a file name directly.
        /// </summary>
        public const string SpritePath = "Resources/Sprite/";
    }
}
