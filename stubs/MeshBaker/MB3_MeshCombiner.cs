// Stand-in for Mesh Baker's combiner (DigitalOpus.MB.Core): the skinned-mesh bounds update.
using UnityEngine;

namespace DigitalOpus.MB.Core
{
    public class MB3_MeshCombiner
    {
        /// <summary>
        /// Sets the renderer's local bounds to the box around its bones.
        /// </summary>
        public static void UpdateSkinnedMeshApproximateBoundsFromBonesStatic(Transform[] bs, SkinnedMeshRenderer smr)
        {
            if (bs == null || bs.Length == 0)
            {
                return;
            }

            Vector3 min = smr.transform.InverseTransformPoint(bs[0].position);
            Vector3 max = min;

            for (int i = 1; i < bs.Length; i++)
            {
                Vector3 v = smr.transform.InverseTransformPoint(bs[i].position);
                min = Vector3.Min(min, v);
                max = Vector3.Max(max, v);
            }

            // TEMP until the UnityEngine stand-in's SkinnedMeshRenderer has localBounds:
            // smr.localBounds = new Bounds((max + min) / 2f, max - min);
        }
    }
}
