using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// Layer roots of the UI root object, for code that parents screens itself.
    /// </summary>
    public static class UIManager
    {
        /// <summary>
        /// The child of UIRoot_YL that holds the layer's screens; layers without their own root
        /// use UIRoot_YL itself. Null when there is no UI root.
        /// </summary>
        public static GameObject UISubLayerRoot(UILayer layer)
        {
            GameObject uiRoot = GameObject.Find("UIRoot_YL");
            if (uiRoot == null)
            {
                return null;
            }
            string strName = null;
            switch (layer)
            {
                case UILayer.UILayer_UnderStable: strName = "UnderStableUI"; break;
                case UILayer.UILayer_Stable: strName = "StableUI"; break;
                case UILayer.UILayer_Dynamic: strName = "DynamicUI"; break;
                case UILayer.UILayer_MessageBox: strName = "MessageBoxLayer"; break;
                case UILayer.UILayer_Guide: strName = "GuidLayer"; break;
                case UILayer.UILayer_Juhua: strName = "JuhuaLayer"; break;
            }
            Transform root = strName != null ? uiRoot.transform.Find(strName) : null;
            return root != null ? root.gameObject : uiRoot;
        }
    }
}
