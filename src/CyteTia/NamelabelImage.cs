/*
 * Draws a sprite as a textured quad on a MeshRenderer, for use as a name label in 3D space. Awake
 * adds the MeshFilter and MeshRenderer that Init needs, so Init only works after Awake has run and
 * after m_sprite and m_material are set. Init builds or reuses a quad mesh keyed by sprite name
 * and a material keyed by texture name. Both caches are static dictionaries shared by every
 * instance. It then scales the object from the sprite's pixel size and reports a height back
 * through the NameLabelInfo.
 */
using UnityEngine;
using System.Collections.Generic;

namespace CyteTia
{
    /// <summary>
    /// 文字标签图片
    /// </summary>
    public class NamelabelImage : MonoBehaviour
    {
        public Sprite m_sprite;
        public Material m_material;
        public float height;
        public float width;
        private MeshFilter m_meshFilter;
        private MeshRenderer m_meshRenderer;

        /// <summary>
        /// Uniform factor applied to every axis of localScale in Init, on top of the size derived
        /// from the sprite.
        /// </summary>
        private float m_scale = 0.28f;
        
        /// <summary>
        /// Caches shared by all label instances; this class adds entries but never removes them, so
        /// cached meshes and materials outlive any single label.
        /// </summary>
        public static Dictionary<string, Material> dicMaterials = new Dictionary<string, Material>();
        public static Dictionary<string, Mesh> dicMeshs = new Dictionary<string, Mesh>();

        void Awake()
        {
            m_meshFilter = gameObject.AddComponent<MeshFilter>();
            m_meshRenderer = gameObject.AddComponent<MeshRenderer>();

            if (m_meshRenderer != null)
            {
                m_meshRenderer.castShadows = false;
                m_meshRenderer.receiveShadows = false;
            }
        }

        /// <summary>
        /// 初始化标签
        /// </summary>
        /// <param name="info">名称标签</param>
        /// <param name="bGray">是否灰度化</param>
        public void Init(NameLabelInfo info, bool bGray)
        {
            // Without the components from Awake or an assigned sprite, Init does nothing and
            // height and width keep their previous values.
            if (m_meshFilter != null && m_meshRenderer != null && m_sprite != null)
            {
                Mesh mesh;
                bool bAdd = false;
                if (!dicMeshs.TryGetValue(m_sprite.name, out mesh))
                {
                    // The quad spans x from -2 to 2 and y from 0 to 4, so its pivot sits at the
                    // bottom centre, and triangles 0-1-2 and 1-2-3 cover it; UVs are added further
                    // down, only when the mesh is cached.
                    mesh = new Mesh();
                    Vector3[] vertices = new Vector3[4];
                    vertices[0] = new Vector3(-2, 0, 0);
                    vertices[1] = new Vector3(-2, 4, 0);
                    vertices[2] = new Vector3(2, 0, 0);
                    vertices[3] = new Vector3(2, 4, 0);
                    int[] triangles = new int[6] { 0, 1, 2, 1, 2, 3 };
                    Color[] colors = new Color[4] { Color.white, Color.white, Color.white, Color.white };

                    mesh.vertices = vertices;
                    mesh.triangles = triangles;
                    mesh.colors = colors;

                    bAdd = true;
                }

                // If m_material is null, a freshly built mesh is neither cached nor assigned, and
                // the next call builds another one.
                if (mesh != null && m_material != null)
                {
                    Material mat;
                    string textureName = m_sprite.texture.name;
                    if (bGray)
                    {
                        textureName += "_Gray";
                    }

                    // Gray and normal versions of the same texture are cached under different
                    // keys, for example "Atlas" and "Atlas_Gray", each with its own shader.
                    if (!dicMaterials.TryGetValue(textureName, out mat))
                    {
                        mat = new Material(m_material);

                        if (bGray)
                        {
                            mat.shader = Shader.Find("CyteTia/3DImage_Gray");                                
                        }
                        else
                        {
                            mat.shader = Shader.Find("CyteTia/3DImage");
                        }

                        dicMaterials.Add(textureName, mat);
                        mat.mainTexture = m_sprite.texture;
                    }

                    m_meshRenderer.sharedMaterial = mat;

                    // Size is the sprite's pixel rectangle divided by 42; a 168 by 84 rect gives
                    // width 4 and height 2, so localScale becomes (1.12, 0.56, 0.28).
                    Rect rect = m_sprite.textureRect;
                    height = (rect.yMax - rect.yMin) / 42;
                    width = (rect.xMax - rect.xMin) / 42;
                    
                    gameObject.transform.localScale = new Vector3(m_scale * width, m_scale * height, m_scale);

                    if (info != null)
                    {
                        // With height 2 the label reports 2.24.
                        info.Height = height * 1.12f;
                    }
					
                    // UVs are the sprite rect divided by the texture size, so an xMin of 128 on a
                    // 512-wide texture becomes 0.25; they are written only when the mesh was just
                    // built, so a cached mesh keeps the UVs of the first sprite that created it
                    // under that name.
                    if (bAdd == true)
                    {
                        rect.xMin = rect.xMin / m_sprite.texture.width;
                        rect.xMax = rect.xMax / m_sprite.texture.width;
                        rect.yMin = rect.yMin / m_sprite.texture.height;
                        rect.yMax = rect.yMax / m_sprite.texture.height;
                        
                        Vector2[] uv = new Vector2[4];
                        uv[0] = new Vector2(rect.xMin, rect.yMin);
                        uv[1] = new Vector2(rect.xMin, rect.yMax);
                        uv[2] = new Vector2(rect.xMax, rect.yMin);
                        uv[3] = new Vector2(rect.xMax, rect.yMax);

                        mesh.uv = uv;

                        dicMeshs.Add(m_sprite.name, mesh);
                    }

                    // sharedMesh and sharedMaterial assign the cached objects themselves rather
                    // than per-instance copies, so all labels with the same sprite draw from one
                    // mesh.
                    m_meshFilter.sharedMesh = mesh;
                }
            }
        }

        void OnDestroy()
        {
            // Only drops this component's references; the cached mesh and material stay in the
            // static dictionaries.
            m_sprite = null;
            m_material = null;
            m_meshFilter = null;
            m_meshRenderer = null;
        }
    }
}
