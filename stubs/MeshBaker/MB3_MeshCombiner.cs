// Stand-in for Mesh Baker's combiner (DigitalOpus.MB.Core): the skinned-mesh bounds update.
using UnityEngine;

namespace DigitalOpus.MB.Core
{
    public class MB3_MeshCombiner
    {
        /// <summary>
        /// Works out the box around the renderer's bones; the plain renderer keeps no local bounds to set it to.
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

            // The stand-in's SkinnedMeshRenderer has no localBounds, so the box is not kept.
        }
    }
}
