/*
 * Declares sprite loading. One method loads asynchronously and reports through an optional
 * callback with a custom parameter. The other returns one named sprite from a multi-sprite asset
 * directly, with caching on by default.
 */
using UnityEngine;

namespace CyteTia
{
    public interface ISpriteManager
    {
        void LoadSpriteAsync(string strSpriteName, OnSpriteLoadedCallback loadedCallback = null, object loadedParam = null);
        Sprite LoadSingleSpriteInMultipleSprite(string strMultiplePath, string strSingleName, bool bUseCache = true);
    }
}
