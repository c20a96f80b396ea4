/*
 * Builds one floating combat number under a parent object and animates it until it expires. The
 * number is made of an optional prefix sprite, a sign sprite and one sprite per decimal digit. The
 * constructor lays these sprites out left to right, centered on (x, y). For UI popups each sprite
 * becomes a child Image; otherwise all sprites become quads in one Mesh drawn with the atlas
 * material. The caller must call Update every frame and drop the popup once it returns false.
 * Timing, gravity and scale settings come from the CombatPopupGenerator. Meshes from finished
 * popups go into a static pool that later mesh popups reuse.
 */
using UnityEngine;
using UnityEngine.UI; // Required when Using UI elements.
using System.Collections.Generic;

namespace CyteTia
{
    public class CombatPopup
    {
        public const float m_fMinIntervalTime = 0.35f;
        /// <summary>
        /// Scratch buffer shared by every instance and refilled in each constructor,
        /// least-significant digit first.
        /// </summary>
        protected static List<int> m_Digits = new List<int>();
        /// <summary>
        /// Shared by all instances: RecycleMesh adds finished meshes and CreateMesh takes from the
        /// front.
        /// </summary>
        protected static List<Mesh> m_MeshPool = new List<Mesh>();

        public GameObject m_PopupRoot;
        public CombatPopupGenerator m_PopupGenerator;

        public bool m_bIsUIPopup;

        protected Vector3 m_OriginWorldPos = Vector3.zero;

        protected float m_fLifeTime;

        /// <summary>
        /// Set only for UI popups; hero popups use its height to convert screen pixels into this
        /// parent's units.
        /// </summary>
        public RectTransform m_TransformRoot = null;

        /// <summary>
        /// Chooses the animation in Update: non-hero popups move under gravity, and hero popups
        /// pulse in scale while following the world position horizontally.
        /// </summary>
        protected bool m_bHero;
        protected float m_fVelocityX;
        protected float m_fVelocityY;

        public CombatPopup( bool bIsUIPopup, GameObject parent, Material atlasMaterial, Sprite prefixSprite,
            Sprite[] numberSprites, Sprite plusSprite, Sprite minusSprite, long nNumber, int x, int y, Color color,
            CombatPopupGenerator damagePopupGenerator, Vector3 worldPos,
            float fVelocityX, float fVelocityY, bool bHero, bool bShowNumber )
        {
            m_PopupGenerator = damagePopupGenerator;
            m_fLifeTime = 0.0f;
            m_OriginWorldPos = worldPos;
            m_bHero = bHero;
            m_fVelocityX = fVelocityX;
            m_fVelocityY = fVelocityY;

            //处理符号
            bool bPlus = true;
            long nAbsNumber = nNumber;
            // A negative number is drawn as the minus sprite followed by its magnitude, so -305
            // becomes bPlus = false with 305 left to split into digits.
            if ( nNumber < 0 )
            {
                bPlus = false;
                nAbsNumber = -nAbsNumber;
            }

            //处理数字
            m_Digits.Clear();
            int nDigit = 0;
            // do-while keeps at least one digit, so 0 gives [0]; 305 gives [5, 0, 3], least
            // significant first.
            do
            {
                nDigit = (int)( nAbsNumber % 10 );
                m_Digits.Add( nDigit );
                nAbsNumber = nAbsNumber / 10;
            } while ( nAbsNumber > 0 );

            string cObjectName = null;
            if ( bIsUIPopup )
            {
                cObjectName = "UICombatPopup";
                m_TransformRoot = parent.GetComponent<RectTransform>();
            }
            else
            {
                cObjectName = "MeshCombatPopup";
                m_TransformRoot = null;
            }

            // The root is created under the parent without keeping world position, so (x, y) is a
            // local offset in the parent's space.
            m_PopupRoot = new GameObject();
            m_PopupRoot.name = cObjectName;
            m_PopupRoot.layer = 5;
            m_PopupRoot.transform.SetParent( parent.transform, false );

            m_PopupRoot.transform.localPosition = new Vector3( x, y, 0 );
            m_PopupRoot.transform.localScale = Vector3.one;
            m_PopupRoot.transform.localRotation = Quaternion.identity;

            int n, nWidthPlus, nWidthMinus, nSingleWidthNumber, nSingleHeightNumber, nFullWidth;
            nWidthPlus = (int)( plusSprite.rect.width );
            nWidthMinus = (int)( minusSprite.rect.height );
            nSingleWidthNumber = (int)( numberSprites[0].rect.width );
            nSingleHeightNumber = (int)( numberSprites[0].rect.height );
            nFullWidth = 0;
            if ( prefixSprite != null )
                nFullWidth += (int)( prefixSprite.rect.width );
            if ( nNumber != 0 )
                nFullWidth += nWidthPlus;
            // Example: no prefix, nNumber = -305, plus sprite 20 wide, digit 16 wide: nFullWidth =
            // 20 + 3 * 16 = 68.
            nFullWidth += ( m_Digits.Count * nSingleWidthNumber );

            // Continuing the example, xx starts at -34 so the row is centered on the root; each
            // placed sprite then advances xx by its own width.
            int xx = -nFullWidth / 2;

            int[] pTriangles = null;
            Vector3[] pVertices = null;
            Vector2[] pUVs = null;
            Color[] pColors = null;
            if ( !bIsUIPopup )
            {
                int nTotalSpriteCount = 0;
                if ( prefixSprite != null ) nTotalSpriteCount++;
                // The extra one is the sign sprite; this count must match the number of
                // _SetupSpriteVertex calls below, which is prefix, sign and then each digit, or
                // the arrays are indexed out of range.
                if ( bShowNumber ) nTotalSpriteCount += ( m_Digits.Count + 1 );

                int nTotalVertexCount = nTotalSpriteCount * 4;
                int nTotalTriangleCount = nTotalSpriteCount * 6;
                pTriangles = new int[nTotalTriangleCount];
                // Each quad uses vertices 0-1-2 and 1-3-2 in the corner order set up by
                // _SetupSpriteVertex.
                for ( n = 0; n < nTotalSpriteCount; n++ )
                {
                    int nTrianbleIndex = n * 6;
                    int nVertexIndex = n * 4;

                    pTriangles[nTrianbleIndex + 0] = nVertexIndex + 0;
                    pTriangles[nTrianbleIndex + 1] = nVertexIndex + 1;
                    pTriangles[nTrianbleIndex + 2] = nVertexIndex + 2;
                    pTriangles[nTrianbleIndex + 3] = nVertexIndex + 1;
                    pTriangles[nTrianbleIndex + 4] = nVertexIndex + 3;
                    pTriangles[nTrianbleIndex + 5] = nVertexIndex + 2;
                }

                pVertices = new Vector3[nTotalVertexCount];
                pUVs = new Vector2[nTotalVertexCount];
                pColors = new Color[nTotalVertexCount];

                // Every vertex gets the same tint, so the whole number is one color.
                for ( n = 0; n < nTotalVertexCount; n++ )
                {
                    pColors[n] = color;
                }
            }

            int nCurentVertexIndex = 0;
            const float zz = 0;
            if ( prefixSprite != null )
            {
                int nHeight = (int)( -prefixSprite.rect.height / 2 );
                if ( bIsUIPopup )
                    _CreateSpriteUI( atlasMaterial, m_PopupRoot, prefixSprite, xx, nHeight, color );
                else
                {
                    _SetupSpriteVertex( pVertices, pUVs, nCurentVertexIndex, atlasMaterial, prefixSprite,
                                    xx, nHeight, zz, color );
                    nCurentVertexIndex += 4;
                }
                xx += (int)( prefixSprite.rect.width );
            }
            if ( bShowNumber )
            {
                int nHeightPlus = (int)( -nWidthMinus / 2 );
                // Zero shows the plus sprite, because bPlus stays true for any non-negative
                // number.
                Sprite pPlusSprite = bPlus ? plusSprite : minusSprite;
                if ( bIsUIPopup )
                    _CreateSpriteUI( atlasMaterial, m_PopupRoot, pPlusSprite, xx, nHeightPlus, color );
                else
                {
                    _SetupSpriteVertex( pVertices, pUVs, nCurentVertexIndex, atlasMaterial, pPlusSprite,
                                    xx, nHeightPlus, zz, color );
                    nCurentVertexIndex += 4;
                }
                xx += nWidthPlus;

                // Iterating backwards over least-significant-first digits draws them most
                // significant first; [5, 0, 3] draws 3, 0, 5 from left to right.
                for ( int n2 = m_Digits.Count - 1; n2 >= 0; n2-- )
                {
                    int nDigit2 = m_Digits[n2];

                    int nHeightNumber2 = (int)( -nSingleHeightNumber / 2 );
                    if ( bIsUIPopup )
                        _CreateSpriteUI( atlasMaterial, m_PopupRoot, numberSprites[nDigit2], xx, nHeightNumber2, color );
                    else
                    {
                        _SetupSpriteVertex( pVertices, pUVs, nCurentVertexIndex, atlasMaterial, numberSprites[nDigit2],
                                    xx, nHeightNumber2, zz, color );
                        nCurentVertexIndex += 4;
                    }

                    xx += nSingleWidthNumber;
                }
            }

            //非UI Popup创建Mesh
            if ( !bIsUIPopup )
            {
                // The mesh may be a pooled one; CreateMesh has already cleared it before the new
                // arrays are assigned.
                Mesh pMesh = CreateMesh();
                pMesh.vertices = pVertices;
                pMesh.triangles = pTriangles;
                pMesh.uv = pUVs;
                pMesh.colors = pColors;
                MeshFilter pMeshFilter = m_PopupRoot.AddComponent<MeshFilter>();
                MeshRenderer pMeshRenderer = m_PopupRoot.AddComponent<MeshRenderer>();
                // sharedMesh keeps the exact instance on the filter, so RecycleMesh can later
                // return that same mesh to the pool.
                pMeshFilter.sharedMesh = pMesh;
                pMeshRenderer.sharedMaterial = atlasMaterial;
            }
        }

        private Mesh CreateMesh()
        {
            Mesh pOutput = null;
            // Takes the oldest pooled mesh and wipes its old data, or allocates a new mesh when
            // the pool is empty.
            if ( m_MeshPool != null && m_MeshPool.Count > 0 )
            {
                pOutput = m_MeshPool[0];
                m_MeshPool.RemoveAt( 0 );
                pOutput.Clear();
            }
            if ( pOutput == null )
            {
                pOutput = new Mesh();
            }
            return pOutput;
        }

        private void RecycleMesh( GameObject go )
        {
            Mesh pMesh = null;
            // UI popups have no MeshFilter, so nothing is pooled for them; this runs before the
            // GameObject is destroyed.
            MeshFilter pMF = go.GetComponent<MeshFilter>();
            if ( pMF != null )
            {
                pMesh = pMF.sharedMesh;
            }
            if ( pMesh != null )
            {
                m_MeshPool.Add( pMesh );
            }
        }

        public static void ClearMeshPool()
        {
            // Only the list references are dropped; the meshes themselves are not destroyed here.
            m_MeshPool.Clear();
        }

        //---Mesh版函数开始------------------------------------
        private void _SetupSpriteVertex( Vector3[] pVertices, Vector2[] pUVs, int nStartVertex,
            Material atlasMaterial, Sprite sprite, int x, int y, float fZ, Color color )
        {
            // Writes one quad with y as its top edge: vertex 0 is bottom-left, 1 top-left, 2
            // bottom-right and 3 top-right, matching the triangle order in the constructor.
            float fWidth = sprite.rect.width;
            float fheight = sprite.rect.height;

            pVertices[nStartVertex + 0] = new Vector3( x, y - fheight, fZ );
            pVertices[nStartVertex + 1] = new Vector3( x, y, fZ );
            pVertices[nStartVertex + 2] = new Vector3( x + fWidth, y - fheight, fZ );
            pVertices[nStartVertex + 3] = new Vector3( x + fWidth, y, fZ );

            Rect rectUV = sprite.textureRect;
            // Pixel rect becomes 0..1 UVs; for example, a textureRect spanning x 64..96 in a
            // 256-wide texture gives u from 0.25 to 0.375.
            rectUV.xMin /= sprite.texture.width;
            rectUV.xMax /= sprite.texture.width;
            rectUV.yMin /= sprite.texture.height;
            rectUV.yMax /= sprite.texture.height;
            pUVs[nStartVertex + 0] = new Vector2( rectUV.xMin, rectUV.yMin );
            pUVs[nStartVertex + 1] = new Vector2( rectUV.xMin, rectUV.yMax );
            pUVs[nStartVertex + 2] = new Vector2( rectUV.xMax, rectUV.yMin );
            pUVs[nStartVertex + 3] = new Vector2( rectUV.xMax, rectUV.yMax );
        }
        //---Mesh版函数结束------------------------------------

        //---UI版函数开始------------------------------------
        private void _CreateSpriteUI( Material atlasMaterial, GameObject parent, Sprite sprite, int x, int y, Color color )
        {
            // Creates one child Image per sprite, sized to the sprite's pixel rect.
            GameObject pUIImageRoot = new GameObject();
            pUIImageRoot.name = sprite.name;
            pUIImageRoot.transform.SetParent( parent.transform, false );

            pUIImageRoot.transform.localPosition = Vector3.zero;
            pUIImageRoot.transform.localRotation = Quaternion.identity;
            pUIImageRoot.transform.localScale = Vector3.one;

            RectTransform pRectTransform = pUIImageRoot.AddComponent<RectTransform>();
            Image pUIImage = pUIImageRoot.AddComponent<Image>();


            pUIImage.transform.localPosition = new Vector3( x, y, 0 );
            pUIImage.sprite = sprite;
            pUIImage.material = atlasMaterial;
            pUIImage.color = color;

            // A pivot of (0, 0.5) makes x the sprite's left edge and y its vertical center, which
            // matches the left-to-right advance of xx.
            pRectTransform.pivot = new Vector2( 0, 0.5f );
            pRectTransform.sizeDelta = new Vector2( sprite.rect.width, sprite.rect.height );
        }
        //---UI版函数结束------------------------------------

        /// <summary>
        /// 如果返回false则表明Popup要被销毁了
        /// </summary>
        public bool Update()
        {
            // Driven by Time.deltaTime, so it is meant to be called once per frame; after it
            // returns false the root object is already destroyed and set to null.
            m_fLifeTime += Time.deltaTime;

            if ( !m_bHero )
            {
                // A non-hero popup lives for upDuration plus downDuration in total.
                if ( m_fLifeTime > m_PopupGenerator.upDuration + m_PopupGenerator.downDuration )
                {
                    RecycleMesh( m_PopupRoot );
                    Object.Destroy( m_PopupRoot );
                    m_PopupRoot = null;
                    return false;
                }

                if ( m_fLifeTime < m_PopupGenerator.upDuration )
                {
                    // While rising, the vertical velocity is reduced by gravity times the frame
                    // time on each call.
                    m_fVelocityY = m_fVelocityY - m_PopupGenerator.animGravity * Time.deltaTime;
                }
                else
                {
                    // After the rise, the velocity is set from total lifetime instead of being
                    // accumulated; with animGravity 100 and a lifetime of 0.5, it is -50 units per
                    // second.
                    m_fVelocityY = -( m_PopupGenerator.animGravity * m_fLifeTime );
                }

                float fX = m_PopupRoot.transform.localPosition.x + m_fVelocityX * Time.deltaTime;
                float fY = m_PopupRoot.transform.localPosition.y + m_fVelocityY * Time.deltaTime;
                
                m_PopupRoot.transform.localPosition = new Vector3( fX, fY, m_PopupRoot.transform.localPosition.z );
            }
            else
            {
                // A hero popup lives for the generator's duration.
                if ( m_fLifeTime > m_PopupGenerator.duration )
                {
                    RecycleMesh( m_PopupRoot );
                    Object.Destroy( m_PopupRoot );
                    m_PopupRoot = null;
                    return false;
                }

                //计算放大倍数
                float fScale = 1.0f;
                if ( m_fLifeTime < m_PopupGenerator.magnificationTime )
                {
                    // Scale grows linearly to scaleMax; with magnificationTime 0.2, scaleMax 1.5
                    // and lifetime 0.1, the scale is 1.25.
                    fScale = 1.0f + ( m_fLifeTime / m_PopupGenerator.magnificationTime ) * ( m_PopupGenerator.scaleMax - 1.0f );
                }
                else if ( m_fLifeTime < ( m_PopupGenerator.magnificationTime + m_PopupGenerator.minificationTime ) )
                {
                    // Scale then shrinks back to 1 over minificationTime and stays at 1 until the
                    // popup expires.
                    fScale = 1.0f + ( 1.0f - ( ( m_fLifeTime - m_PopupGenerator.magnificationTime ) / m_PopupGenerator.minificationTime ) ) * ( m_PopupGenerator.scaleMax - 1.0f );
                }

                //计算XY坐标
                float fY = m_PopupRoot.transform.localPosition.y + m_PopupGenerator.animSpeedY * Time.deltaTime;
                // X follows the original world point every frame, measured from the screen center;
                // this needs a camera tagged as Camera.main.
                Vector3 pScreenPosition = Camera.main.WorldToScreenPoint( m_OriginWorldPos );
                float fX = pScreenPosition.x - Screen.width * 0.5f;
                if ( m_TransformRoot != null )
                {
                    // Scales pixels by the root's height over the screen height; a root 1080 high
                    // on a 2160-pixel screen gives 0.5. Mesh popups keep the raw pixel offset.
                    float fScale2 = m_TransformRoot.rect.size.y / ( float )Screen.height;
                    fX = fX * fScale2;
                }

                m_PopupRoot.transform.localPosition = new Vector3( fX, fY, m_PopupRoot.transform.localPosition.z );

                m_PopupRoot.transform.localScale = new Vector3( fScale, fScale, fScale );
            }
            return true;
        }
    }
}
