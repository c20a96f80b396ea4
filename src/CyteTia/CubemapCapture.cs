/*
 * Holds cubemap capture settings (face size, mipmaps, space, blur strength and pass count), the
 * names of four hidden post-process shaders and an output folder. It also deactivates its game
 * object as soon as it wakes in play mode.
 */
using UnityEngine;

namespace CyteTia
{
    public class CubemapCapture : MonoBehaviour
    {
        /// <summary>
        /// Each member's value is its pixel size, so casting to int gives the face edge; for
        /// example, Res_256 gives 256.
        /// </summary>
        public enum ECubemapCaptureResolution
        {
            Res_32 = 32,
            Res_64 = 64,
            Res_128 = 128,
            Res_256 = 256,
            Res_512 = 512,
            Res_1024 = 1024,
        }

        public ECubemapCaptureResolution Resolution = ECubemapCaptureResolution.Res_256;
        public bool UseMipmap = true;
        public Space CubemapSpace = Space.World;
        public bool UseBlur = false;
        [Range(1, 40)]
        public float BlurDistance = 10.0f;
        /// <summary>
        /// Starts at 256, matching the default Resolution.
        /// </summary>
        protected int mResolution = 256;

        [Range(1, 30)]
        public int BlurPass = 4;
        [Range(0.0f, 1.0f)]
        public float CosThreshold = 0.9f;

        protected RenderTexture[] mCubemapRT;

        protected Material mFlipImageMat;
        protected Material mBlurImageMat;
        protected Material mBlurCubeMat;
        protected Material mBlitCubemapTexMat;
        protected Cubemap mPreviewCube;

        [HideInInspector]
        public string CubemapName = string.Empty;
        public const string m_strOutputPath = "Assets/CapturedCubemaps/";

        public const string m_strShaderCubemapFlipImage = "Hidden/PostProcessFlipImage";
        public const string m_strShaderBlur = "Hidden/PostProcessBlur";
        public const string m_strShaderBlurCubemap = "Hidden/PostProcessBlurCubemap";
        public const string m_strShaderBlitCubemap = "Hidden/PostProcessBlitCubemap";

        #region InternalMethodsShouldNotBeCalled
        void OnDestroy()
        {
            // Drops the references to the render textures, materials and preview cubemap.
            mCubemapRT = null;

            mFlipImageMat = null;
            mBlurImageMat = null;
            mBlurCubeMat = null;
            mBlitCubemapTexMat = null;
            mPreviewCube = null;
        }

        void Awake()
        {
            // Checked so that the deactivation applies in play mode only.
            if (Application.isPlaying)
            {
                gameObject.SetActive(false);
            }
        }
        #endregion
    }
}
