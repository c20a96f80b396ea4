/*
 * Shows a list of the player's rides to choose one from. The static Show overloads store a load
 * callback, or a select handler, filter and empty handler, in static fields and then request the
 * UI. _OnUILoaded calls _InitUI, which adds the stored handler to EventSelect and builds one row
 * per ride the filter keeps. A row's hidden GId text carries the ride's GID, which OnSelectHorse
 * parses and passes on before closing, and OnSeeTips uses to open ride tips. Because the fields
 * are static, each Show call replaces the callbacks of the one before it.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;


namespace CyteTia
{
	public class SelectHorse : MonoBehaviour
	{
		public delegate void OnHorseSelectItemEvent(ulong iItemId);
		public delegate bool HorseFilter(ulong uItemId);
		public delegate void OnLoadEmpty();

		public GameObject m_RideItem;
		public GameObject m_RideScroolview;
		/// <summary>
		/// Vertical step between ride rows and the amount the scroll content grows per new row.
		/// </summary>
		private float m_EatRideItemHeight = 94;

		//-----------------Params-------------------
		public event OnHorseSelectItemEvent EventSelect;
		/// <summary>
		/// Set by the select overload of Show; _InitUI adds it to EventSelect, and Close sets it to
		/// null.
		/// </summary>
		private static OnHorseSelectItemEvent ms_CustomEvent;
		private static UILoadOKDelegate ms_loadOK;

		/// <summary>
		/// Returns true for rides to leave out of the list.
		/// </summary>
		private static event HorseFilter ms_Filter;
		/// <summary>
		/// Called when no ride is left after filtering.
		/// </summary>
		private static event OnLoadEmpty ms_EmptyEvent;
		//-----------------Public Methods-------------------
		public static void Show(UILoadOKDelegate loadOK = null)
		{
			// The load-callback overload: filter, select and empty handlers are cleared so none
			// from an earlier Show carries over.
			IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (uiSys != null)
			{
				ms_loadOK = loadOK;
				ms_Filter = null;
				ms_CustomEvent = null;
				ms_EmptyEvent = null;
				uiSys.ReqLoadUI(UIID.UIID_SelectHorseUI, _OnUILoaded);
			}
		}

		public static void Show(OnHorseSelectItemEvent selectEvent, HorseFilter filter = null, OnLoadEmpty emptyEvent = null)
		{
			IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (uiSys != null)
			{
				// The select overload clears the load callback, so _OnUILoaded calls nothing after
				// init.
				ms_CustomEvent = selectEvent;
				ms_loadOK = null;
				ms_Filter = filter;
				ms_EmptyEvent = emptyEvent;
				uiSys.ReqLoadUI(UIID.UIID_SelectHorseUI, _OnUILoaded);
			}
		}

		public static void Close()
		{
			IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (uiSys != null)
			{
				uiSys.DestroyUI(UIID.UIID_SelectHorseUI);
			}
			// The filter and empty handler are kept; the next Show call overwrites them.
			ms_loadOK = null;
			ms_CustomEvent = null;

		}

		public void OnClickClose()
		{
			Close();
			EventSelect -= ms_CustomEvent;
		}

		void OnDestroy()
		{
			m_RideItem = null;
			m_RideScroolview = null;
		}

		//-----------------Private Methods-------------------
		public static void _OnUILoaded(object para, GameObject go)
		{
			// The load callback for both Show overloads. Init and the load callback run only when
			// the loaded object has this component and the ride system is available.
			if (go == null)
			{
				return;
			}

			var selectUI = go.GetComponent<SelectHorse>();
			if (selectUI != null)
			{
				IRideSystem rideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
				if (rideSys != null)
				{
					selectUI._InitUI();

					if (ms_loadOK != null)
					{
						ms_loadOK(para, go);
					}
				}
			}
		}

		public void OnSelectHorse(Text itemId)
		{
			// The text holds the GID in decimal, as written by AddHorse. An empty text skips the
			// event, but the list still closes.
			if (EventSelect != null && !string.IsNullOrEmpty(itemId.text))
			{
				EventSelect(ulong.Parse(itemId.text));
			}
			OnClickClose();
		}

		public void OnSeeTips(Text itemId)
		{
			if (string.IsNullOrEmpty(itemId.text))
			{
				return;
			}

			var rideid = ulong.Parse(itemId.text);
			IRideSystem m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
			if (m_rideSystem == null)
			{
				Debug.Error("獲取坐騎系統接口失敗。");
				return;
			}
			RideInfo info = m_rideSystem.GetRideInfo(rideid);
			if (info == null)
			{
				Debug.Error("找不到坐騎ID" + rideid);
				return;
			}
			// Tip type 0 with the ride's info; the param object comes back as para in
			// OnRideTipsLoaded.
			RideTipParam param = new RideTipParam();
			param.iTipType = 0;
			param.kRideInfo = info;
			var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
			if (null == uiSys)
			{
				return;
			}
			uiSys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsLoaded, param);
		}

		private void OnRideTipsLoaded(object para, GameObject go)
		{
			if (go == null || null == para)
			{
				return;
			}
			var param = para as RideTipParam;
			var tip = go.GetComponentInChildren<RideTips>();
			if (tip != null)
			{
				tip.SetTipsParam(param);
			}
		}

		// Use this for initialization
		protected void _InitUI()
		{
			// Must run before UpdateRide so that the stored select handler is attached before rows
			// can be clicked.
			IRideSystem m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
			if (m_rideSystem == null)
			{
				Debug.Error("獲取坐騎系統接口失敗。");
				return;
			}

			EventSelect += ms_CustomEvent;

			UpdateRide();
		}

		private void UpdateRide()
		{
			// Builds rows for the rides that pass the filter; when none pass, the list closes and
			// the empty handler is called.
			IRideSystem m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
			if (m_rideSystem == null)
			{
				Debug.Error("獲取坐騎系統接口失敗。");
				return;
			}

			int rideCount = m_rideSystem.GetRideCount();
			int length = 0;
			for (int i = 0; i < rideCount; i++)
			{
				// Rides are looked up by loop position here, while the rest of the code passes a
				// GID.
				RideInfo rideInfo = m_rideSystem.GetRideInfo(i);
				RideResInfo resInfo = m_rideSystem.GetRideResInfo((uint)rideInfo.iRideID);
				if (ms_Filter != null && ms_Filter(rideInfo.ullRideGID))
				{
					continue;
				}
				// length counts only the rows kept, so filtered-out rides leave no gap in the
				// list.
				AddHorse(length, rideInfo.ullRideGID, rideInfo, resInfo);
				length++;
			}

			if (length == 0)
			{
				OnClickClose();
				if (ms_EmptyEvent != null)
				{
					ms_EmptyEvent();
				}
			}
		}

		/// <summary>
		/// Reuses the row at position addcount or clones the template below the existing rows, as
		/// the skill-book list does. A ride with resource info gets its icon and quality color and
		/// only invokes the click event; without resource info the icon is cleared and made
		/// non-selectable.
		/// </summary>
		private void AddHorse(int addcount, ulong gid, RideInfo rideInfo, RideResInfo resinfo)
		{
			IRideSystem m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
			if (m_rideSystem == null)
			{
				Debug.Error("獲取坐騎系統接口失敗。");
				return;
			}

			int childcount = m_RideScroolview.transform.childCount;
			GameObject child = null;
			if (addcount < childcount)
			{
				child = m_RideScroolview.transform.GetChild(addcount).gameObject;
				child.SetActive(true);
			}
			else
			{
				child = GameObject.Instantiate(m_RideItem) as GameObject;
				RectTransform rect = child.GetComponent<RectTransform>();
				Vector3 oldposition = rect.localPosition;
				Vector2 oldanchoredPos = rect.anchoredPosition;
				Vector2 oldsizedelta = rect.sizeDelta;
				child.transform.SetParent(m_RideScroolview.transform);
				child.transform.localScale = Vector3.one;
				child.GetComponent<RectTransform>().localPosition = oldposition;
				child.GetComponent<RectTransform>().anchoredPosition = oldanchoredPos;
				child.GetComponent<RectTransform>().sizeDelta = oldsizedelta;
				child.transform.localPosition -= new Vector3(0, childcount * m_EatRideItemHeight, 0);

				RectTransform rt = m_RideScroolview.GetComponent<RectTransform>();
				Vector2 sz = rt.sizeDelta;
				rt.sizeDelta = sz + new Vector2(0, m_EatRideItemHeight);
			};
			Transform icontrans = child.transform.FindChild("Icon");
			if (icontrans != null)
			{
				IconBox icon = icontrans.GetComponent<IconBox>();
				if (resinfo != null)
				{
					var url = resinfo.m_strIconFile;
					icon.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, url);
					icon.SetIconQualityColor(rideInfo.bColor);
					icon.SelectionType = EnmuIconSelectionType.JustInvokeEvent;
				}
				else
				{
					icon.ClearLayer(EnumIconBoxLayer.PropsImage_Layer, false);
					icon.ClearLayer(EnumIconBoxLayer.PropsColor_Layer, false);
					icon.SelectionType = EnmuIconSelectionType.NonSelectable;
				}

				icon.SetRideLevel(rideInfo.iCarryLevel);
				var majinfo = m_rideSystem.GetMajorRideInfo();
				if (!rideInfo.IsBreeding() && rideInfo.iNakeFight > majinfo.iNakeFight)//放入繁育中的坐骑不予显示提示图标
				{
					icon.SetRideArrow(true);
				}
				else
				{
					icon.SetRideArrow(false);
				}
			}
			// Written in decimal so that OnSelectHorse and OnSeeTips can parse it back with
			// ulong.Parse.
			UnityEngine.UI.Text gidText = child.transform.Find("GId").GetComponent<UnityEngine.UI.Text>();
			gidText.text = gid.ToString();

			UnityEngine.UI.Text name = child.transform.Find("Name").GetComponent<UnityEngine.UI.Text>();
			name.text = rideInfo.m_strRideName;
			name.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)rideInfo.bColor);
			UnityEngine.UI.Text power = child.transform.Find("Power").GetComponent<UnityEngine.UI.Text>();
			power.text = "戰力:" + rideInfo.iFight;
		}

	}
}
