/*
 * Attached to a UI graphic, this reports the graphic's vertex count, texture and material to the
 * UIBatchSeperatorRoot found among its parents. It then hands Unity whatever material that root
 * returns, so graphics sharing a texture and material are split into vertex-limited batches.
 * ModifyVertices records the latest vertex count, and GetModifiedMaterial re-registers the element
 * whenever count, texture or material has changed. OnDisable removes the registration.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

namespace CyteTia
{
	//文件直接挂接在要切开的主菜单的节点上
	public class UIBatchSeperator : MonoBehaviour, IVertexModifier, IMaterialModifier
	{
		protected UIBatchSeperatorRoot m_BatchSeperatorRoot;
		protected Graphic m_Graphic;
		protected Texture m_Texture;
		protected Material m_Material;
		protected int m_nVertexCount;
		protected int m_nNewVertexCount;

		void Start()
		{
			m_BatchSeperatorRoot = GetComponentInParent<UIBatchSeperatorRoot>();
			// Without a root or a Graphic the fields stay null, and GetModifiedMaterial then
			// passes the base material through unchanged.
			if( m_BatchSeperatorRoot == null )
			{
				Debug.Error("在掛接了 UIBatchSeperator 組件的節點 '" + gameObject.name + " 的父節點中找不到對應的 UIBatchSeperatorRoot 組件。");
				return;
			}
			m_Graphic = GetComponent<Graphic>();
			if( m_Graphic == null )
			{
				Debug.Error("在掛接了 UIBatchSeperator 組件的節點 '" + gameObject.name + " 中找不到對應的 Graphic 組件。（所有 UI 組件的基類）");
				return;
			}
		}

        void OnDestroy()
        {
            m_BatchSeperatorRoot = null;
            m_Graphic = null;
            m_Texture = null;
            m_Material = null;
        }

		void OnDisable()
		{
			if( m_Graphic == null || m_BatchSeperatorRoot == null )
				return;
			m_BatchSeperatorRoot.RemoveUIElement(m_Texture, m_Material, m_nVertexCount, gameObject);
		}
		//UI 組件分析出該菜單節點內部包含的頂點數（大概分析，並不是一個精確值）
		public void ModifyVertices(List<UIVertex> verts) 
		{
			m_nNewVertexCount = verts.Count;
		}
		//查找菜單節點應該用的材質（如果非 null 就用返回的材質）
		public Material GetModifiedMaterial(Material baseMaterial) 
		{
			if( m_Graphic == null || m_BatchSeperatorRoot == null )
				return baseMaterial;
			if( m_nNewVertexCount != m_nVertexCount || m_Graphic.mainTexture != m_Texture || m_Graphic.material != m_Material )
			{
				// The old registration is removed only if it was made with a nonzero count and a
				// non-null texture and material, matching the root's own early exit on a zero
				// count.
				if( m_nVertexCount > 0 && m_Texture != null && m_Material != null )
					m_BatchSeperatorRoot.RemoveUIElement(m_Texture, m_Material, m_nVertexCount, gameObject);
				m_nVertexCount = m_nNewVertexCount;
				m_Texture = m_Graphic.mainTexture;
				m_Material = m_Graphic.material;
			}

			// Runs on every material query; for an object already registered the root returns its
			// existing material without adding the vertices again.
			Material overriddenMaterial = m_BatchSeperatorRoot.GetUIElementOverriddenMaterial(m_Texture, m_Material, m_nVertexCount, gameObject);
			if( overriddenMaterial != null )
			{
				return overriddenMaterial;
			}

			return baseMaterial;
		}
	}
}
