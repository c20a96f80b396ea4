// Stand-in for UiEffect's GradientColor: the four gradient colours of a uGUI graphic's mesh.
using UnityEngine;
using UnityEngine.EventSystems;

namespace UiEffect
{
    /// <summary>
    /// Keeps the gradient's colours; the uGUI stand-in builds no meshes, so there are no vertices to tint.
    /// </summary>
    public class GradientColor : UIBehaviour
    {
        public Color colorTop = Color.white;
        public Color colorBottom = Color.white;
        public Color colorLeft = Color.white;
        public Color colorRight = Color.white;

        /// <summary>
        /// Redoes the tint after a colour change: with no mesh built, there is nothing to redo.
        /// </summary>
        public void Refresh()
        {
        }
    }
}
