/*
 * Assigns one layer to a GameObject and every descendant by depth-first recursion over its
 * transform children.
 */
using UnityEngine;

namespace CyteTia
{
    public class GameObjectUtl
    {
        public static void SetLayerRecursively(GameObject go, int layer)
        {
            // A null root is ignored, and the recursion stops at leaves whose childCount is zero.
            if (go == null)
                return;

            go.layer = layer;
            Transform t = go.transform;

            int childCount = t.childCount;
            if(childCount<=0)
                return;

            for (int i = 0; i < t.childCount; i++)
            {
                Transform child = t.GetChild(i);
                child.gameObject.layer = layer;
                SetLayerRecursively(child.gameObject, layer);
            }
        }

    }
}
