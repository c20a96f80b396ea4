/*
 * Holds one DestinyTotem per destiny type and shows only the one for the given type, where type 1
 * maps to index 0. Before that it tints the background light images with the quality colour taken
 * from the config for the type, real quality and order. It forwards click-effect requests to the
 * matching totem and clears click effects on all totems when an upgrade fails. It also caches one
 * lighten-effect object per hole order, created by attaching a prefab under this panel and lent to
 * whichever totem asks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// 图腾.
    /// </summary>
    public class DestinyTotemPanel : MonoBehaviour
    {
        #region Publice Variables.
        #region UI.
        /// <summary>
        /// Indexed by type-1.
        /// </summary>
        public DestinyTotem[] totemList;
        public GameObject lightenEffect;
        /// <summary>
        /// Shared sweep image; DestinyTotem.PlayLightenAnim reparents it under whichever totem is
        /// upgrading.
        /// </summary>
        public Image lightenAnimImg;
        /// <summary>
        /// Each image is tinted with the destiny quality colour in UpdateEffect.
        /// </summary>
        public Image[] m_BkLightEff; //背景光效.
        /// <summary>
        /// Prefab that a totem clones under a hole when the upgrade button is clicked.
        /// </summary>
        public GameObject m_ClickEff;
        #endregion
        #endregion

        #region Private Variables.
        private Dictionary<byte, GameObject> m_effectDic = new Dictionary<byte, GameObject>();
        /// <summary>
        /// Maps a hole order to its attached lighten effect. Entries are added only by the
        /// GetLightenEfectObj callback.
        /// </summary>
        private Dictionary<byte, GameObject> m_orderEffectDic= new Dictionary<byte,GameObject>(); 
        #endregion
        #region Private Methods.
        private void OnDestroy()
        {
            lightenEffect = null;
            lightenAnimImg = null;
            m_ClickEff = null;
            if (totemList != null)
            {
                for (int i = 0; i < totemList.Length; i++)
                {
                    totemList[i] = null;
                }
                totemList = null;
            }
            if (m_BkLightEff != null)
            {
                for (int i = 0; i < m_BkLightEff.Length; i++)
                {
                    m_BkLightEff[i] = null;
                }
                m_BkLightEff = null;
            }
            m_effectDic.Clear();
            m_orderEffectDic.Clear();
        }
        #endregion



        #region Public Methods.
        /// <summary>
        /// 更新图腾信息.
        /// </summary>
        public void UpdateElement(byte type, byte realQuality, byte order, bool upgrade = false)
        {
            #region 图腾光效.
            IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if(destinySys!=null)
            {
                // Holds the order and is passed as the order argument of GetDestinyConf. Order 0
                // becomes 1, so a fresh destiny still finds its first-step config.
                byte quality = order;
                if(quality==0)
                {
                    quality++;
                }
                DestinyConf conf = destinySys.GetDestinyConf(type, realQuality, quality);
                if(conf!=null)
                {
                    // Colours come from the config's quality. With no service or no config, the
                    // previous colours stay.
                    UpdateEffect(conf.quality);
                }
            }
            #endregion

            #region 更新图腾显示状态.
            // Tinting above runs before this check, so an out-of-range type (for example 0, giving
            // index -1) still recolours the background.
            int index = type - 1;
            if (totemList == null || totemList.Length <= 0 || index<0 || index >=totemList.Length)
            {
                return;
            }
            for(int i=0;i<totemList.Length;i++)
            {
                if(totemList[i] == null || totemList[i].gameObject == null)
                {
                    continue;
                }

                // Only the matching totem is activated and refreshed; the others are hidden
                // without a refresh.
                if(i==index)
                {
                    //显示.
                    totemList[i].gameObject.SetActive(true);

                    //更新内容.
                    totemList[i].UpdateElement(realQuality, order, upgrade);
                }
                else
                {
                    totemList[i].gameObject.SetActive(false);
                }
            }
            #endregion
        }

        /// <summary>
        /// 设置升阶按钮的点击光效.
        /// </summary>
        public void PlayEffOnClickUpLevel(byte type, byte order)
        {
            int index=type-1;
            if (totemList == null || totemList.Length <= 0 || index < 0 || index >= totemList.Length)
            {
                return;
            }
            for (int i = 0; i < totemList.Length; i++)
            {
                if (totemList[i] == null || totemList[i].gameObject == null)
                {
                    continue;
                }

                // Stops at the matching index; if that slot is null or missing, nothing plays.
                if (i == index)
                {
                    totemList[i].PlayEffOnClickUpgrade(order, m_ClickEff);
                    break;
                }
            }
        }

        public void OnUpgradeFail()
        {
            // Removes click effects from every totem, not only the visible one.
            for (int i = 0; i < totemList.Length; i++)
            {
                if (totemList[i] == null || totemList[i].gameObject == null)
                {
                    continue;
                }

                totemList[i].DeleteEff();
            }
        }
        #endregion

        #region Private Methods.

        /// <summary>
        /// 更新图腾光效.
        /// </summary>
        private void UpdateEffect(byte quality)
        {
            for (int i = 0; i < m_BkLightEff.Length; i++)
            {
                if (m_BkLightEff[i] == null)
                {
                    continue;
                }
                m_BkLightEff[i].color = DestinyCommDef.GetDestinyQualityColor(quality);
            }
        }

        /// <summary>
        /// 获取图腾孔亮起的光效.
        /// </summary>
        public GameObject GetLightenEfectObj(byte order)
        {
            if(m_orderEffectDic==null)
            {
                return null;
            }
            bool isFind = false;
            GameObject effectObj = null;
            // Scans the entries for a matching key, which gives the same result as a dictionary
            // lookup.
            var enumerator = m_orderEffectDic.GetEnumerator();
            while(enumerator.MoveNext())
            {
                if(enumerator.Current.Key==order)
                {
                    effectObj = enumerator.Current.Value;
                    isFind = true;
                    break;
                }
            }

            if(isFind==false)
            {
                // Attaches the prefab under this panel. If the callback runs before
                // AttachPrefabToUIObj returns, the new object is returned here; otherwise this
                // call returns null and a later call finds the cached entry.
                UI_Utl.AttachPrefabToUIObj(DestinyCommDef.GetDestinyLightenEffectPath(), gameObject,
                    (attachedObj =>
                    {
                        if(attachedObj==null)
                        {
                            return;
                        }
                        attachedObj.transform.localScale = Vector2.one;
                        attachedObj.transform.localPosition = Vector3.zero;
                        // Skips the add if another request for the same order has already stored
                        // an object.
                        if (!m_orderEffectDic.ContainsKey(order))
                        {
                            m_orderEffectDic.Add(order, attachedObj);
                        }
                        effectObj = attachedObj;
                        return;
                    }));
                return effectObj;
            }
            return effectObj;
        }
        #endregion
    }
}
