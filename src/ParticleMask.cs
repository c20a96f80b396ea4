/*
 * Clips a particle system to the area of the nearest parent Mask. It swaps in a new material built
 * from a mask shader, copies the old material's texture and settings, and passes the mask's
 * world-space bounds as _MinX, _MinY, _MaxX and _MaxY. Update retries this every frame until it
 * succeeds once.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParticleMask : MonoBehaviour
{
    public Mask particleMask;
    public ParticleSystem ps;

    private bool init = false;

	void OnDestroy () 
   {
       particleMask = null;
       ps = null;	
	}

	// Update is called once per frame
	public void Update () 
   {
       if (!init)
       {
           // init becomes true only after the shader and source material are found, so until then
           // the lookups repeat each frame.
           SetParticleMaskArea();
       }	
	}

    private void SetParticleMaskArea()
    {
        if (particleMask == null)
        {
            particleMask = GetComponentInParent<Mask>();
            if (particleMask == null)
            {
                return;
            }
        }
        if (ps == null)
        {
            ps = GetComponent<ParticleSystem>();
            if (ps == null)
            {
                return;
            }
        }
        RectTransform maskArea = particleMask.transform as RectTransform;
        var center = (Vector3)maskArea.rect.center;
        var size = (Vector3)maskArea.rect.size;
        var extents = size * 0.5f;
        // Mask rect corners taken from local to world space: a rect centred at (0, 0) of size 200
        // by 100 uses local points (-100, -50) and (100, 50).
        var minCorner = maskArea.localToWorldMatrix.MultiplyPoint(center + new Vector3(-extents.x, -extents.y, 0));
        var maxCorner = maskArea.localToWorldMatrix.MultiplyPoint(center + new Vector3(extents.x, extents.y, 0));
        Material sourceMat = ps.renderer.sharedMaterial;
        if (sourceMat != null)
        {
            Shader newShader = Shader.Find("CyteTia/EffectOneTex_Mask");
            if (newShader != null)
            {
                // A fresh material for this renderer keeps the bounds set below from reaching
                // other renderers that used the source material.
                Material newMat = new Material(newShader);
                newMat.mainTexture = sourceMat.mainTexture;
                newMat.SetColor("_MainColor", sourceMat.GetColor("_MainColor"));
                newMat.SetInt("_BlendMode", sourceMat.GetInt("_BlendMode"));
                newMat.SetInt("TwoSide", sourceMat.GetInt("_TwoSide"));
                newMat.SetFloat("_MainBright", sourceMat.GetFloat("_MainBright"));
                ps.renderer.sharedMaterial = newMat;
                // The bounds are written only here, so a later move or resize of the mask is not
                // reflected.
                ps.renderer.sharedMaterial.SetFloat("_MinX", minCorner.x);
                ps.renderer.sharedMaterial.SetFloat("_MinY", minCorner.y);
                ps.renderer.sharedMaterial.SetFloat("_MaxX", maxCorner.x);
                ps.renderer.sharedMaterial.SetFloat("_MaxY", maxCorner.y);
                init = true;
            }
        }
    }
}
