/*
 * Keeps, per texture-and-material pair, a list of batches whose vertex totals stay within
 * m_nMaxBatchedVertexCount, each batch owning its own copy of the material. UIBatchSeperator
 * components below it register through GetUIElementOverriddenMaterial, which puts the graphic in
 * the first batch with room or opens a new one. They unregister through RemoveUIElement, which
 * subtracts the vertices and drops a batch once it is emptied. Graphics handed different material
 * copies cannot share a draw batch.
 */
using System.Collections.Generic;
using UnityEngine;
namespace CyteTia
{
	//文件直接挂接在所属 Canvas 组件的节点上，也就是最外层的根节点（用于将 UI 组件编排分成数个批次，解决卡顿问题）
	public class UIBatchSeperatorRoot : MonoBehaviour
	{
		protected class UIElementKey
		{
			public int  m_nTextureID;
			public int  m_nMaterialID;
			/// <summary>
			/// int.GetHashCode returns the value itself, so texture 5 and material 7 hash to (713 +
			/// 5) * 31 + 7 = 22265.
			/// </summary>
			public override int GetHashCode()
			{
				int hash = 713;
				hash = hash + m_nTextureID.GetHashCode();
				hash = hash * 31 + m_nMaterialID.GetHashCode();
				return hash;
			}
			public override bool Equals (object obj)
			{
				UIElementKey otherKey = obj as UIElementKey;
				if (otherKey != null
					&& otherKey.m_nTextureID == m_nTextureID
					&& otherKey.m_nMaterialID == m_nMaterialID)
					return true;
				return false;
			}
		}
		protected class BatchingInfo
		{
			//一个材质，可以切分为数个批次（顶点数不超过最大批次顶点数限制）
			public List<Batch> m_Batches;
			/// <summary>
			/// Maps a GameObject instance ID to its index in m_Batches; indexes above a removed
			/// batch are shifted down by one.
			/// </summary>
			public Dictionary<int, int> m_UIBatchMap;
		}
		protected class Batch
		{
			public int m_nVertexCount;
			public Material m_OverriddenMaterial;
		}

		protected int m_nMaxBatchedVertexCount = 32768;
		//key 是由纹理 ID + 材质 ID 组合而成的唯一标识
		protected Dictionary<UIElementKey, BatchingInfo> m_BatchMap = new Dictionary<UIElementKey, BatchingInfo>();

		/// <summary>
		/// Here the material copies are only dereferenced, not destroyed; OnDisable is where they
		/// are destroyed.
		/// </summary>
		void OnDestroy()
		{
			var enumerator = m_BatchMap.GetEnumerator();
			while(enumerator.MoveNext())
			{
                BatchingInfo info = enumerator.Current.Value;
                int i;
                Batch tmpBatch;
                for (i = 0; i < info.m_Batches.Count; i++)
                {
                    tmpBatch = info.m_Batches[i];
                    tmpBatch.m_OverriddenMaterial = null;
                }
			}
			m_BatchMap.Clear();
		}

		/// <summary>
		/// Every material copy is destroyed and all maps are emptied, so after re-enabling, each
		/// graphic is registered afresh on its next material query.
		/// </summary>
		void OnDisable()
		{
			var enumerator = m_BatchMap.GetEnumerator();
			while(enumerator.MoveNext())
			{
				BatchingInfo info = enumerator.Current.Value;
                int i;
                Batch tmpBatch;
                for (i = 0; i < info.m_Batches.Count; i++)
				{
                    tmpBatch = info.m_Batches[i];
                    Destroy(tmpBatch.m_OverriddenMaterial);
				}
				info.m_Batches.Clear();
				info.m_UIBatchMap.Clear();
			}
			m_BatchMap.Clear();

		}
		//给菜单节点返回自己应该用的材质
		public Material GetUIElementOverriddenMaterial(Texture texture, Material material, int nVertexCount, GameObject gameObj)
		{
			// Registers nothing for a zero count or missing object and returns null, so the caller
			// keeps its base material.
			if( gameObj == null || nVertexCount == 0 )
				return null;

			UIElementKey key = new UIElementKey();
			key.m_nTextureID = texture.GetInstanceID();
			key.m_nMaterialID = material.GetInstanceID();

			BatchingInfo batchInfo = null;
			if(!m_BatchMap.TryGetValue(key, out batchInfo))
			{
				batchInfo = new BatchingInfo();
				batchInfo.m_Batches = new List<Batch>();
				batchInfo.m_UIBatchMap = new Dictionary<int, int>();
				m_BatchMap.Add(key, batchInfo);
			}

			Batch batch;
			int nBatchIndex = -1;

			int nInstanceID = gameObj.GetInstanceID();
			//是否已经添加过
			if(batchInfo.m_UIBatchMap.TryGetValue(nInstanceID, out nBatchIndex))
			{
				batch = batchInfo.m_Batches[nBatchIndex];
				return batch.m_OverriddenMaterial;
			}

			nBatchIndex = -1;
            int i;
            Batch tmpBatch;
            //寻找一个可以插入的批次
			for (i = 0; i < batchInfo.m_Batches.Count; i++)
			{
                tmpBatch = batchInfo.m_Batches[i];
				// First fit: with batches at 30000 and 1000 vertices, adding 4000 skips the first
				// (34000 > 32768) and goes into the second, which becomes 5000.
				if (tmpBatch.m_nVertexCount + nVertexCount <= m_nMaxBatchedVertexCount)
				{
					nBatchIndex = i;
					tmpBatch.m_nVertexCount += nVertexCount;
					break;
				}
			}
			// A new batch is opened when none has room, and it takes the count even if that count
			// alone is over the limit.
			if(nBatchIndex < 0)
			{
				Batch newBatch = new Batch();
				newBatch.m_nVertexCount = nVertexCount;
				newBatch.m_OverriddenMaterial = new Material(material);
				nBatchIndex = batchInfo.m_Batches.Count;
				batchInfo.m_Batches.Add(newBatch);
			}
			batchInfo.m_UIBatchMap.Add(nInstanceID, nBatchIndex);
            Batch tempBatch = batchInfo.m_Batches[nBatchIndex];
            return tempBatch.m_OverriddenMaterial;
		}

		public void RemoveUIElement(Texture texture, Material material, int nVertexCount, GameObject gameObj)
		{
			if( gameObj == null || nVertexCount == 0 )
				return;
			UIElementKey key = new UIElementKey();
			key.m_nTextureID = texture.GetInstanceID();
			key.m_nMaterialID = material.GetInstanceID();
			BatchingInfo batchInfo = null;
			if(!m_BatchMap.TryGetValue(key, out batchInfo))
				return;
			
			int nInstanceID = gameObj.GetInstanceID();
			int nBatchIndex =  -1;
			// The caller must pass the same count it registered with, because the batch total is
			// reduced by exactly this value.
			if(batchInfo.m_UIBatchMap.TryGetValue(nInstanceID, out nBatchIndex))
			{
				batchInfo.m_UIBatchMap.Remove(nInstanceID);
				if(nBatchIndex >= 0 && nBatchIndex < batchInfo.m_Batches.Count)
				{
					Batch batch = batchInfo.m_Batches[nBatchIndex];
					batch.m_nVertexCount -= nVertexCount;
					// An emptied batch loses its material copy; removing batch 1 of 3 moves every
					// object that was mapped to index 2 down to index 1.
					if(batch.m_nVertexCount <= 0)
					{
						Destroy(batch.m_OverriddenMaterial);
						batchInfo.m_Batches.RemoveAt(nBatchIndex);
						//后面批次的索引前移
						List<int> instanceIDs = new List<int>(batchInfo.m_UIBatchMap.Keys);
						for (int i = 0; i < instanceIDs.Count; i++)
						{
							int nIndex = batchInfo.m_UIBatchMap[instanceIDs[i]];
							if (nIndex > nBatchIndex)
								batchInfo.m_UIBatchMap[instanceIDs[i]] = nIndex - 1;
						}
					}
				}
			}
		}
	}
}
