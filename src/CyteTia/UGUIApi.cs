using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// UI helpers for the scripts.
    /// </summary>
    public class UGUIApi
    {
        /// <summary>
        /// Shows on the image the sprite of that name from the atlas at that path.
        /// </summary>
        public static void SetImage(Image image, string strAtlasPath, string strSpriteName)
        {
            if (image == null)
            {
                return;
            }
            ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (spriteMgr != null)
            {
                image.sprite = spriteMgr.LoadSingleSpriteInMultipleSprite(strAtlasPath, strSpriteName);
            }
        }
    }
}
