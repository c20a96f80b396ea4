/*
 * Draws a name label with an optional black drop shadow made from a second TextMesh. When Shadow
 * is set, Awake adds a child copy of the text placed below and behind the original. Both renderers
 * get materials copied from the original's material with custom shaders, cached per font name and
 * shared by every label. SetText keeps both meshes in step, while SetColor changes only the main
 * text, so the shadow stays black. GetTextWidth measures the text in an unrotated, unscaled pose
 * and then resets the local transform.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 头顶名字的特效，调不出大量的阴影...
/// </summary>
namespace CyteTia
{
    public class NameLabelText : MonoBehaviour
    {
        public bool Shadow = false;             // enable the text shadow

        public float ShadowOffset = -0.02f;     // offset the shadow in the Y

        public TextMesh m_TextMesh;

        private TextMesh ShadowText;    //阴影字符 

        /// <summary>
        /// Static, so the cache lives for the whole run and is shared by all labels.
        /// </summary>
        static Dictionary<string, Material> m_dicFontMaterials = new Dictionary<string, Material>();
        static Dictionary<string, Material> m_dicFontShadowMaterials = new Dictionary<string, Material>();

        void Awake()
        {
            // m_TextMesh is fetched here only when Shadow is on; otherwise it keeps whatever was
            // assigned in the inspector.
            if (Shadow && ShadowText == null)
            {
                m_TextMesh = this.GetComponent<TextMesh>();
                MeshRenderer originTextRenderer = this.GetComponent<MeshRenderer>();
                if (m_TextMesh != null && originTextRenderer != null)
                {
                    GameObject shadowGO = new GameObject("Shadow");
                    if (shadowGO != null)
                    {
                        shadowGO.layer = 19;
                        Transform shadowTransform = shadowGO.transform;
                        shadowTransform.SetParent(transform);
                        // The shadow sits ShadowOffset lower and 0.01 further along local Z, e.g.
                        // 0.02 down with the default offset.
                        shadowTransform.localPosition = new Vector3(0, ShadowOffset, 0.01f);
                        shadowTransform.localRotation = Quaternion.identity;
                        shadowTransform.localScale = Vector3.one;
                        ShadowText = shadowGO.AddComponent<TextMesh>();

                        if (ShadowText != null)
                        {
                            //Setting 
                            ShadowText.font = m_TextMesh.font;
                            ShadowText.text = m_TextMesh.text;
                            ShadowText.anchor = m_TextMesh.anchor;
                            ShadowText.alignment = m_TextMesh.alignment;
                            ShadowText.fontSize = m_TextMesh.fontSize;
                            ShadowText.fontStyle = m_TextMesh.fontStyle;
                            ShadowText.characterSize = m_TextMesh.characterSize;
                            ShadowText.color = new Color(0, 0, 0, 1);

                            MeshRenderer shadowMeshRenderer = ShadowText.GetComponent<MeshRenderer>();
                            if (shadowMeshRenderer != null)
                            {
                                shadowMeshRenderer.castShadows = false;
                                shadowMeshRenderer.receiveShadows = false;

                                //dynamic setting materials format
                                Material originMtl = null;
                                // Materials are keyed by font name alone, so fonts that share a
                                // name share one material; if the original has no shared material,
                                // nothing is cached and the renderer gets null.
                                if(!m_dicFontMaterials.TryGetValue(m_TextMesh.font.name, out originMtl))
                                {
                                    if (originTextRenderer.sharedMaterial != null)
                                    {
                                        originMtl = new Material(originTextRenderer.sharedMaterial);//得到一个material的实例，保证修改文字参数不影响到默认字体
                                        originMtl.shader = Shader.Find("CyteTia/3DTextShadow");
                                        m_dicFontMaterials.Add(m_TextMesh.font.name, originMtl);
                                    }
                                }
                                
                                shadowMeshRenderer.sharedMaterial = originMtl; //显示出来的文字  
                            }

                            Material shadowMtl = null;
                            // This cache holds the 3DTextOrigin copy, which goes on the original
                            // renderer rather than on the shadow.
                            if(!m_dicFontShadowMaterials.TryGetValue(m_TextMesh.font.name, out shadowMtl))
                            {
                                if (originTextRenderer.sharedMaterial != null)
                                {
                                    shadowMtl = new Material(originTextRenderer.sharedMaterial);//得到一个material的实例，保证修改文字参数不影响到默认字体
                                    shadowMtl.shader = Shader.Find("CyteTia/3DTextOrigin");
                                    m_dicFontShadowMaterials.Add(m_TextMesh.font.name, shadowMtl);
                                }
                            }
                            originTextRenderer.sharedMaterial = shadowMtl; //显示出来的是透明的文字
                        }
                    }
                }
            }

            // With shadows off, any existing shadow child is destroyed.
            if (!Shadow && ShadowText != null)
            {
                Destroy(ShadowText.gameObject);
                ShadowText = null;
            }
        }

        public void SetText(string text)
        {
            if (m_TextMesh != null)
            {
                m_TextMesh.text = text;
            }
            if (ShadowText != null)
                ShadowText.text = text;
        }

        public float GetTextWidth()
        {
            float width = 0.0f;
            if (m_TextMesh != null && m_TextMesh.renderer != null)
            {
                // 只有没有父节点时，bound轴向到世界轴
                Transform tempParent = null;
                // Detaching aligns the bounds with world axes; with identity rotation and unit
                // scale, extents.x is half the text's unscaled width, e.g. 1 for text 2 units
                // wide.
                if (m_TextMesh.transform.parent != null)
                {
                    tempParent = m_TextMesh.transform.parent;
                    m_TextMesh.transform.parent = null;
                }
                m_TextMesh.transform.localRotation = Quaternion.identity;
                m_TextMesh.transform.localScale = Vector3.one;
                width = m_TextMesh.renderer.bounds.extents.x;

                if (tempParent != null)
                {
                    m_TextMesh.transform.parent = tempParent;
                }
                // The local pose is reset rather than restored, so any earlier local position,
                // rotation or scale is lost after measuring.
                m_TextMesh.transform.localPosition = Vector3.zero;
                m_TextMesh.transform.localRotation = Quaternion.identity;
                m_TextMesh.transform.localScale = Vector3.one;
            }
            return width;
        }

        //使2d字体满屏的解决方案，引擎BUGFIX
        public void ResetText()
        {
            if (m_TextMesh != null)
            {
                m_TextMesh.gameObject.SetActive(false);
                m_TextMesh.gameObject.SetActive(true);
            }

            // The shadow is toggled as well so it is redrawn along with the text.
            if (ShadowText != null)
            {
                ShadowText.gameObject.SetActive(false);
                ShadowText.gameObject.SetActive(true);
            }
        }

        public void SetColor(Color c)
        {
            if (m_TextMesh != null)
            {
                m_TextMesh.color = c;
            }
        }

        void OnDestroy()
        {
            // Clears references only; the shadow GameObject is a child and goes with this object
            // when the object is destroyed.
            m_TextMesh = null;
            ShadowText = null;
        }
    }
}
