/*
 * Runs a drag-to-select vertical picker for one consignment filter type, such as quality,
 * sub-quality, start level or end level. Start finds the exchange UI, builds static value and
 * label tables shared by every instance, and loads a row prefab asynchronously; the load callback
 * spawns one text row per label. Dragging selects the row whose Y is nearest the selector marker
 * and recolors the rows. Ending a drag moves the content so that row sits on the marker, then
 * sends the row's value to the exchange UI. OnEnable reads the selection back from the exchange
 * UI's current filter info, after first resetting position and colors if ClearFilter was called
 * once Start had run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using CyteTia.Framework;

namespace CyteTia
{
	public class ExchangeFilterItemSelector : MonoBehaviour, IDragHandler, IEndDragHandler {

		public RectTransform content;
		public RectTransform[] itemList;
		public RectTransform selectorSpr;
		public EN_FilterType filterType;

		private ExchangeUI m_exchangeUI;
		private RectTransform m_selectedTransform = null;

		/// <summary>
		/// Entry i of a type's value array is the value sent for label i of the same type in
		/// m_filterTextDic; both tables are built by the first Start and then reused.
		/// </summary>
		public static Dictionary<EN_FilterType, int[]> m_filterValueDic;
		public static Dictionary<EN_FilterType, string[]> m_filterTextDic;
		/// <summary>
		/// Index into itemList and into both tables; it stays at its previous value when the
		/// current filter value is not in the table.
		/// </summary>
		private int m_selectedIndex = 0;

		private bool shouldClear;
		/// <summary>
		/// Set by Start, so a pending clear is not applied before Start has run.
		/// </summary>
		private bool isStart;

		void OnEnable () {
			if (shouldClear && isStart)
			{
				Vector3 curPos = content.position;
				// Returns the content to a fixed world Y and marks only the first row as selected;
				// the selection read below can then move the highlight again.
				content.position = new Vector3( curPos.x, 1, curPos.z );
				for( int i = 0; i < itemList.Length; i++ )
				{
					if( itemList[i] != null && itemList[i].GetComponent<Text>() != null )
					{
						if(i == 0 )
						{
							itemList[i].GetComponent<Text>().color = ConsignmentCommDef.selectedTextColor;
						}
						else
						{
							itemList[i].GetComponent<Text>().color = ConsignmentCommDef.unSelectedTextColor;
						}
					}
				}
				shouldClear = false;
			}

			// On the first enable this returns early, because Unity calls OnEnable before Start
			// and m_exchangeUI is still null.
			InitSelectedIndex();
			if (itemList != null && m_selectedIndex < itemList.Length)
			{
				UpdateSelectedItem();
				UpdateContentPosition();
			}
		}

		void Start()
		{
			IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (uiSys != null)
			{
				GameObject exchangeObj = uiSys.GetUI(UIID.UIID_ExchangeUI);
				if (exchangeObj != null)
				{
					m_exchangeUI = exchangeObj.GetComponent<ExchangeUI>();
				}
			}
			isStart = true;
			shouldClear = false;
			// The tables must exist before the load callback reads m_filterTextDic.
			InitFilterValue();
			InitFilterText();
			(GameKernel.Get(EServiceType.ResourceManager) as IResourceManager).LoadResource( "Resources/UI/Prefabs/Consignment/FilterContent.prefab", typeof(UnityEngine.GameObject), OnFilterContentPrefabLoaded, null, true, false );
		}

        public void ClearFilter()
        {
            shouldClear = true;
        }

		/// <summary>
		/// Returns without building rows on a load error, a missing content transform or a type
		/// with no labels; otherwise it replaces itemList with one 0.7-scaled instance per label.
		/// </summary>
		private void OnFilterContentPrefabLoaded( Object resource, string error, string resourcePath, object customParam )
        {
            if (null != error || null == resource)
            {
                Debug.Error("寄售行頁簽Prefab '{0}' 失敗。錯誤消息：{1}",
                    resourcePath, error);
                return;
            }
            if(null == content)
            {
                return;
            }
            if(m_filterTextDic == null)
            {
                return;
            }
            string[] strTemp;
            m_filterTextDic.TryGetValue( filterType, out strTemp );
            if(strTemp == null)
            {
                return;
            }
            itemList = new RectTransform[ strTemp.Length ];
            for(int i = 0; i < strTemp.Length; i++ )
            {
                GameObject tempObj = GameObject.Instantiate( resource ) as GameObject;
                tempObj.transform.SetParent( content );
                // The local X and Y are copied from the instance's world position, and only Z is
                // reset.
                tempObj.transform.localPosition = new Vector3( tempObj.transform.position.x, tempObj.transform.position.y, 0 );
                tempObj.transform.localScale = 0.7f * Vector3.one;
                Text tempText = tempObj.GetComponent<Text>();
                if(tempText != null)
                {
                    tempText.text = strTemp[i];
                }
                itemList[i] = tempObj.GetComponent<RectTransform>();
            }
            InitSelectedIndex();
            UpdateSelectedItem();
            // The selection is applied at once, but the content move waits for the coroutine.
            StartCoroutine( UpdateContentPosition_Coroutine() );
        }

		/// <summary>
		/// Moves the content first, then reports the value; no value is sent when the index is past
		/// the end of the type's value array.
		/// </summary>
		public void OnEndDrag (PointerEventData data) {
			UpdateContentPosition();
			if(m_exchangeUI == null || m_filterValueDic == null)
			{
				return;
			}
			int[] valueTemp;
			m_filterValueDic.TryGetValue( filterType, out valueTemp );
			if(valueTemp == null || valueTemp.Length <= m_selectedIndex )
			{
				return;
			}
			m_exchangeUI.UpdateFilterInfo( filterType, valueTemp[m_selectedIndex] );
		}

		public void OnClickOuterArea()
		{
			// For level filters the exchange UI adjusts its level info before the selection is
			// read back from it; every type then hides the filter and starts filtering.
			if (filterType == EN_FilterType.EN_ConsignmentFilter_EndLevel || filterType == EN_FilterType.EN_ConsignmentFilter_StartLevel) {
				m_exchangeUI.AdjustLevelFilterInfo ();
				InitSelectedIndex ();
				UpdateSelectedItem ();
				m_exchangeUI.OnClickLevelFilterBtn ();
			} else if (filterType == EN_FilterType.EN_ConsignmentFilter_Quality) {
				m_exchangeUI.OnClickQualityFilterBtn ();
			}
			m_exchangeUI.HideFilter();
			m_exchangeUI.StartFiltering();
		}

		public void OnDrag (PointerEventData data) {
			// Holds the smallest distance found so far. For rows at Y 100, 60 and 20 with the
			// marker at 55, the distances are 45, 5 and 35, so index 1 is chosen; on a tie the
			// earlier row wins because the test is strict.
			float maxDis = float.MaxValue;
			for( int i = 0 ; i < itemList.Length; i++ )
			{
				if(itemList[i] != null )
				{
					float curDis = Mathf.Abs( itemList[i].position.y - selectorSpr.position.y ) ;
					if(curDis < maxDis)
					{
						m_selectedIndex = i;
						maxDis = curDis;
					}
				}
			}
			UpdateSelectedItem();
		}

		/// <summary>
		/// Shifts the content by marker Y minus row Y: with the marker at 50 and the row at 80, the
		/// content moves down 30. Nothing moves until a row has been selected.
		/// </summary>
		private void UpdateContentPosition()
		{
			if(m_selectedTransform != null )
			{
				content.position = new Vector3 ( content.position.x, content.position.y + (selectorSpr.position.y - m_selectedTransform.position.y), content.position.z );
			}
		}

		/// <summary>
		/// Callers must keep m_selectedIndex within itemList; the label is also pushed to the
		/// exchange UI.
		/// </summary>
		private void UpdateSelectedItem()
		{
			m_selectedTransform = itemList[ m_selectedIndex ];
			 
			for(int i = 0; i < itemList.Length; i++)
			{
				if(i == m_selectedIndex)
				{
					if(itemList[i] != null && itemList[i].GetComponent<Text>() != null )
					{
						itemList[i].GetComponent<Text>().color = ConsignmentCommDef.selectedTextColor;
					}
					continue;
				}
				if(itemList[i] != null && itemList[i].GetComponent<Text>() != null )
				{
					itemList[i].GetComponent<Text>().color = ConsignmentCommDef.unSelectedTextColor;
				}
			}
			if(m_exchangeUI != null)
			{
				m_exchangeUI.UpdateFilterText( filterType, GetFilterText() );
			}
		}

		public void InitSelectedIndex()
		{
			if(m_exchangeUI == null || m_filterValueDic == null)
			{
				return;
			}
			FilterInfo tempInfo = m_exchangeUI.GetFilterInfo();
			int valueTemp = 0;
			// Any type not listed here, such as EN_ConsignmentFilter_OnlyQuality, looks up the
			// value 0.
			switch(filterType)
			{
			case EN_FilterType.EN_ConsignmentFilter_EndLevel:
				valueTemp = tempInfo.maxIxdefen;
				break;
			case EN_FilterType.EN_ConsignmentFilter_StartLevel:
				valueTemp = tempInfo.minIxdefen;
				break;
			case EN_FilterType.EN_ConsignmentFilter_Quality:
				valueTemp = tempInfo.quality;
                break;
			case EN_FilterType.EN_ConsignmentFilter_SubQuality:
				valueTemp = tempInfo.subQuality;
				break;
			default:
				break;
			}
			int[] intTemm;
			if(m_filterValueDic.TryGetValue( filterType, out intTemm))
			{
				for(int i = 0; i < intTemm.Length; i++)
				{
					// The first match wins, so in a table with repeated values, such as quality,
					// the earlier index is chosen.
					if(intTemm[i] == valueTemp)
					{
						m_selectedIndex = i;
						break;
					}
				}
			}
		}

		public string GetFilterText()
		{
			return GetFilterText( m_selectedIndex );
		}

		public string GetFilterText( int index )
		{
			// Returns an empty string when the table is missing, the type has no labels, or the
			// index is out of range.
			if(m_filterTextDic == null)
			{
				return string.Empty;
			}
			string[] strTemp;
			m_filterTextDic.TryGetValue( filterType, out strTemp );
			if(strTemp == null || strTemp.Length <= index ||  index < 0 )
			{
				return string.Empty;
			}
			return strTemp[index];
		}

		public void InitFilterContentObject()
		{
        }

        /// <summary>
        /// Built only once; start levels run from 0 to 150 and end levels from 10 to 160, in steps
        /// of 10.
        /// </summary>
        private void InitFilterValue()
        {
            if(m_filterValueDic == null)
            {
				m_filterValueDic = new Dictionary<EN_FilterType, int[]>();
				m_filterValueDic.Add( EN_FilterType.EN_ConsignmentFilter_Quality,  new int[]{0,1,2,3,4,5, 0,1,2,3,4,5}      );
				m_filterValueDic.Add( EN_FilterType.EN_ConsignmentFilter_SubQuality, new int[]{0,1,2,3,4, 0,1,2,3,4}      );
				m_filterValueDic.Add( EN_FilterType.EN_ConsignmentFilter_StartLevel, new int[]{0,10,20,30,40,50,60,70,80,90,100,110,120,130,140,150}      );
				m_filterValueDic.Add( EN_FilterType.EN_ConsignmentFilter_EndLevel,   new int[]{10,20,30,40,50,60,70,80,90,100,110,120,130,140,150,160}      );
				m_filterValueDic.Add( EN_FilterType.EN_ConsignmentFilter_OnlyQuality,   new int[]{0, 1, 2, 3, 4, 5, 0, 1, 2, 3, 4, 5}      );
            }
        }

        private void InitFilterText()
        {
            if(m_filterTextDic == null)
            {
				m_filterTextDic = new Dictionary<EN_FilterType, string[]>();
				m_filterTextDic.Add( EN_FilterType.EN_ConsignmentFilter_Quality,  new string[]{"All", "白色品質","藍色品質","黃色品質","綠色品質","紫色品質"}      );
				m_filterTextDic.Add( EN_FilterType.EN_ConsignmentFilter_SubQuality, new string[]{"All", "普通", "加強", "精良", "極品"}      );
				m_filterTextDic.Add( EN_FilterType.EN_ConsignmentFilter_StartLevel, new string[]{"0","10","20","30","40","50","60","70","80","90","100","110","120","130","140","150"}     );
				m_filterTextDic.Add( EN_FilterType.EN_ConsignmentFilter_EndLevel,   new string[]{"10","20","30","40","50","60","70","80","90","100","110","120","130","140","150","160"}      );
				m_filterTextDic.Add( EN_FilterType.EN_ConsignmentFilter_OnlyQuality,   new string[]{"All", "白色品質", "藍色品質", "黃色品質", "綠色品質", "紫色品質"}      );
            }
        }

        /// <summary>
        /// Waits two frames after the rows are spawned, then moves the content onto the selected
        /// row.
        /// </summary>
        IEnumerator UpdateContentPosition_Coroutine()
        {
            yield return null;
            yield return null;
            UpdateContentPosition();
        }

		/// <summary>
		/// Only instance references are cleared; the static tables stay for later selectors.
		/// </summary>
		void OnDestroy() {
			content = null;
			if (itemList != null) {
				for (var i = 0; i < itemList.Length; i++) {
					itemList [i] = null;
				}
				itemList = null;
			}
			selectorSpr = null;
			m_exchangeUI = null;
			m_selectedTransform = null;
		}
	}
}
