/*
 * Declares camera control: starting a change, moving between two 2D positions, zooming by a pixel
 * delta, and a settable GameObject to follow.
 */
using UnityEngine;

namespace CyteTia
{
    public interface ISceneCamera
    {
        void StartChangeCamera();
        void ChangeCamera(Vector2 OldPos, Vector2 NewPos);
        void Zoom(float fDeltaPixel);

        GameObject Follow
        {
            set;
            get;
        }
    }
}
