using DigitalOpus.MB.Core;
using UnityEngine;
public class MB2_UpdateSkinnedMeshBoundsFromBones : MonoBehaviour
{
	private SkinnedMeshRenderer smr;

	private Transform[] bones;

	private void Start()
	{
		this.smr = base.GetComponent<SkinnedMeshRenderer>();
		if (this.smr == null)
		{
			Debug.LogError("Need to attach MB2_UpdateSkinnedMeshBoundsFromBones script to an object with a SkinnedMeshRenderer component attached.");
			// smr stays null here, so Update skips all bounds work.
			return;
		}
		// Bones are read once. A later change to smr.bones is not seen by Update.
		this.bones = this.smr.bones;
		this.smr.updateWhenOffscreen = true;
		this.smr.updateWhenOffscreen = false;
	}

	private void Update()
	{
		if (this.smr != null)
		{
			// Bounds are recomputed from the cached bones every frame.
			MB3_MeshCombiner.UpdateSkinnedMeshApproximateBoundsFromBonesStatic(this.bones, this.smr);
		}
	}
}
