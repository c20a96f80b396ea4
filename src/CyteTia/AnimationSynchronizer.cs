/*
 * Edit-mode-enabled component holding a single animation clip reference.
 */
using UnityEngine;

namespace CyteTia
{
    [ExecuteInEditMode]
    public class AnimationSynchronizer : MonoBehaviour 
    {
        public AnimationClip animationClip;
    }
}
