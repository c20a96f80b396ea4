/*
 * Pools UI pieces as GameObjects: icon boxes, images, text objects and UI effects. Each kind has a
 * getter that takes one from its pool and a Destory method that hands one back. Effects are
 * requested by an iColor number, while the size queries split effects into a green pool and a
 * purple pool.
 */
using UnityEngine;

namespace CyteTia
{
    public interface IIconBoxManager
    {
        GameObject GetIconBoxFromPool();
        GameObject GetImageFromPool();
        GameObject GetTextFromPool();
        GameObject GetUIEffectFromPool(int iColor);

        void DestoryIconBox(GameObject obj);
        void DestoryImage(GameObject obj);
        void DestoryText(GameObject obj);
        void DestoryUIEffect(GameObject obj);

        int GetIconBoxPoolSize();
        int GetImagePoolSize();
        int GetTextPoolSize();
        int GetUIEffectGreenPoolSize();
        int GetUIEffecPurplePoolSize();
    }
}
