/*
 * Each frame, drives the renderer's material and can optionally turn the object to match the main
 * camera. The main texture and the second texture are handled separately, and for each one the
 * sprite-sheet tile animation overrides the UV scroll when both are enabled. Both animations are
 * computed from Time.time rather than accumulated, so an offset depends only on elapsed time.
 */
using UnityEngine;
using System;

namespace CyteTia
{
    /// <summary>
    /// 用于材质帧动画（包括平移动画和uv纹理动画）
    /// </summary>
    public class TextureAnimator : MonoBehaviour {

        [Serializable]
        public class TextureScrollAnimation {
            [Tooltip("是否开启平移动画（无法与帧动画同时开启）")]
            public bool enable = false;
            [Tooltip("U 滚动速度")]
            public float uScroll = 0;
            [Tooltip("V 滚动速度")]
            public float vScroll = 0;
        }
        [Serializable]
        public class TextureTileAnimation {
            [Tooltip("是否开启帧动画（与平移动画同时开启时平移动画会失效）")]
            public bool enable = false;
            [Tooltip("序列帧列数")]
            public int columnCount = 4;
            [Tooltip("序列帧行数")]
            public int rowCount = 4;
            [Tooltip("序列帧总数")]
            public int totalFrames = 4;
            [Tooltip("每秒播放帧数")]
            public int FPS = 10;
        }

        [Tooltip("是否使模型保持面向摄像机")]
        public bool keepFacingCamera = false;
        [Tooltip("主纹理平移动画")]
        public TextureScrollAnimation mainTexScrollAnim;
        [Tooltip("主纹理帧动画")]
        public TextureTileAnimation mainTexTileAnim;
        [Tooltip("次纹理平移动画")]
        public TextureScrollAnimation secondTexScrollAnim;
        [Tooltip("次纹理帧动画")]
        public TextureTileAnimation secondTexTileAnim;

        public void Update() {
            Camera camera = Camera.main;

            if (keepFacingCamera && camera != null) {
                // Aims forward along the camera's back vector and uses the camera's up, so the
                // object takes the camera's orientation no matter where the camera stands.
                transform.LookAt(transform.position + camera.transform.rotation * Vector3.back, camera.transform.rotation * Vector3.up);
            }
            if (mainTexTileAnim.enable) {
                _UpdateTileAnimation("_MainTex", mainTexTileAnim);
            } else if(mainTexScrollAnim.enable) {
                _UpdateScrollAnimation("_MainTex", mainTexScrollAnim);
            }
            if (secondTexTileAnim.enable) {
                _UpdateTileAnimation("_SecondTex", secondTexTileAnim);
            } else if (secondTexScrollAnim.enable) {
                _UpdateScrollAnimation("_SecondTex", secondTexScrollAnim);
            }

        }

        protected void _UpdateScrollAnimation(string textureName, TextureScrollAnimation scrollAnim) {
            float uoffset = scrollAnim.uScroll * Time.time;
            // Keeps only the fractional part, which also works for negative speeds: a speed of
            // 0.25 at 6 s gives 1.5, stored as 0.5, and a speed of -0.3 at 1 s gives 0.7.
            uoffset -= (float)Math.Floor(uoffset);

            float voffset = scrollAnim.vScroll * Time.time;
            voffset -= (float)Math.Floor(voffset);
            // The scale is reset because a tile animation on the same texture changes it.
            renderer.material.SetTextureScale(textureName, new Vector2(1, 1));
            renderer.material.SetTextureOffset(textureName, new Vector2(uoffset, voffset));
        }

        protected void _UpdateTileAnimation(string textureName, TextureTileAnimation tileAnim) {
            // Frame counter taken from elapsed time; totalFrames and columnCount are used as
            // divisors below, so both must be non-zero.
            int curIndex = (int)(Time.time * tileAnim.FPS);

            curIndex = curIndex % tileAnim.totalFrames;

            var columnIndex = curIndex % tileAnim.columnCount;
            var rowIndex = curIndex / tileAnim.columnCount;

            var u = 1f / tileAnim.columnCount;
            var v = 1f / tileAnim.rowCount;
            var xoffset = columnIndex * u;
            // Row 0 is the top row of the sheet because UV y starts at the bottom. With 4 columns,
            // 4 rows, 16 frames and FPS 10, at 1.35 s the index is 13, which gives column 1, row
            // 3, scale 0.25 and offset (0.25, 0).
            var yoffset = 1f - v - rowIndex * v;

            renderer.material.SetTextureScale(textureName, new Vector2(u, v));
            renderer.material.SetTextureOffset(textureName, new Vector2(xoffset, yoffset));
        }
    }
}
