/*
 * A singleton service that gives UI windows their own override-sorting Canvas, with sorting orders
 * tracked per layer above the root canvas. InitOnWindowCreated adds a Canvas and a
 * GraphicRaycaster to a window that lacks them and assigns the next order for its layer.
 * DestoryOnWindow steps that layer's stored order back down by one. The stored value is a counter,
 * not a list of windows, so each create that raised it needs a matching destroy to bring it back.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;


namespace CyteTia
{

    //n个UI窗口关联一个canvans，那么需要把UI窗口的层次和canvans的层次关联起来
    public class UICanvasOrder : CyteTia.Framework.Singleton<UICanvasOrder>, IInitializeable
    {
        protected eServiceState m_eServiceState;
        private Dictionary<int, int> m_DicLayerCanvasOrder = new Dictionary<int, int>();

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public uint uiServiceLevel
        {
            get;
            set;
        }

        #region IInitializeable impl
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;
        }
        public void UnInitialize()
        {
            m_DicLayerCanvasOrder.Clear();
            m_eServiceState = eServiceState.Shutdown;
        }

        /// <summary>
        /// Zero is returned both for an unknown layer and for a stored zero, and callers treat it
        /// as "no order yet".
        /// </summary>
        private int GetOrderValue(int layerID)
        {
            int nValue = 0;
            if (m_DicLayerCanvasOrder.TryGetValue(layerID, out nValue))
            {
                return nValue;
            }
            return 0;

        }

        #endregion

        //加载UI的时候，去设置UI节点层级(UICanvasOrder在attach到这个view节点的时候)
        public void InitOnWindowCreated(GameObject go, GameObject rootGameObjet, int layerID)
        {
            if (null == go || null == rootGameObjet)
                return;
            if (go.GetComponent<Canvas>() == null)
            {
                Canvas canvas = go.AddComponent<Canvas>();
                canvas.overrideSorting = true;
                int nValue = GetOrderValue(layerID);
                Canvas cs = rootGameObjet.GetComponent<Canvas>();
                // With the root at order 100 the first window gets 101 and later ones 102, 103 and
                // so on up to 109; at 109, 110 - 100 = 10 fails the check, so further windows
                // share 109.
                if (nValue == 0)
                {
                    nValue = cs.sortingOrder + 1;
                    m_DicLayerCanvasOrder[layerID] = nValue;
                }
                else
                {
                    if (nValue + 1 - cs.sortingOrder < 10)//暂时最大允许显示10个UI独立canvas
                    {
                        nValue = nValue + 1;
                        m_DicLayerCanvasOrder[layerID] = nValue;
                    }
                }
                canvas.sortingOrder = nValue;
            }
            //添加GraphicRaycaster
            if (go.GetComponent<UnityEngine.UI.GraphicRaycaster>() == null)
            {
                go.AddComponent<UnityEngine.UI.GraphicRaycaster>();
            }
        }

        public void DestoryOnWindow(GameObject rootGameObjet, int layerID)
        {

            int nValue = 0;
            if (m_DicLayerCanvasOrder.TryGetValue(layerID, out nValue))
            {
                Canvas cs = rootGameObjet.GetComponent<Canvas>();
                if(cs==null)
                {
                    return;
                }
                // Decrements only while above the root order: 101 with the root at 100 becomes
                // 100, and the next window created again gets 101.
                if (nValue > cs.sortingOrder)
                {
                    m_DicLayerCanvasOrder[layerID] = nValue - 1;
                }
            }

        }

    }
}
