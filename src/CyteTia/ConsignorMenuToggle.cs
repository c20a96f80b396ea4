/*
 * Drives one top-level category toggle of the consignment screen. Switching it on records the
 * category in the static CurCategoryId, clears the sub-menu id and list view state, sets column
 * names and filters on consignmentUI, places its sub-menu toggles under parent and asks the
 * ConsignmentSys service for the matching list. Switching it off clears the shared ids if they
 * still name this category, then hides its sub-menus and filter buttons. Sub-menu toggles read
 * CurCategoryId through IsInGoldSilver, so the value set here decides which request they send.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;

//ConsignmentUI 主菜单节点，点击后会显示相应的子菜单
//注意有的子菜单是金银分区购买界面
namespace CyteTia
{
	public class ConsignorMenuToggle : MonoBehaviour 
	{ 
		public ConsignmentUI consignmentUI;                    //寄售界面控制脚本
		public Transform parent;                               //各子菜单节点相关参数
		public pelnelix.ConsignmentCateID type;
        private Toggle m_ToggleComponent;

		public ConsignorSubMenuToggle[] subMenuToggleList;     //子菜单项列表
		public Text normalName;
		public Text selectedName;                              
		public GameObject arrowGo;
		public GameObject normalArrow;
        public pelnelix.C_ConsignmentCateIDConf cateIdConf; //主菜单配置

        /// <summary>
        /// Shared by every instance; zero means no category is open, which is set when the open one
        /// is switched off.
        /// </summary>
        public static int CurCategoryId { get; set; }                    //当前已经查看过的寄售类别Id

        //判断当前菜单是否为金银分区购买
        public static bool IsInGoldSilver()
        {
            // True only for category ids 9 and 10, so it is false after a deselect resets the id
            // to 0.
            return CurCategoryId == 10 ||
                    CurCategoryId == 9;
        }

		private void OnDestroy()
		{
			consignmentUI = null;
			parent = null;
            m_ToggleComponent = null;
			if (subMenuToggleList != null)
			{
				for (int i=0; i<subMenuToggleList.Length; i++)
				{
					subMenuToggleList[i] = null;
				}
			}
			subMenuToggleList = null;
			normalName = null;
			selectedName = null;
			arrowGo = null;
			normalArrow = null;
            cateIdConf = null;
		}

		public void Awake() 
		{
			// Starts collapsed, with the normal arrow shown and the other one hidden; either may
			// be unassigned.
			if (normalArrow != null) 
			{
				normalArrow.SetActive (true);
			}
			
			if (arrowGo != null) 
			{
				arrowGo.SetActive (false);
			}
		}
			
		public void OnToggleValueChange(bool isOn) 
		{
            if (m_ToggleComponent == null)
            {
                m_ToggleComponent = GetComponent<Toggle>();
            }

            if (isOn)
			{
                // Without a UI the method returns before any shared state or the arrow changes.
                if (consignmentUI == null)
                {
                    return;
                }
                consignmentUI.OnClickToggleItem(m_ToggleComponent);
				ConsignorSubMenuToggle.CurSubcateId = 0;
           		ConsignorItemListView.consignListViewState = ConsignListViewState.NORMAL;
                // Must be set before the IsInGoldSilver calls below, which read it; for example,
                // ID 9 selects column set 1 and the money-list request.
                CurCategoryId = cateIdConf.ID;
                if (IsInGoldSilver())
                {
                    consignmentUI.SetColumnName(1);
                }
                else
                {
                    consignmentUI.SetColumnName(0);
                }
                // Filters are fully reset here, while sub-menu clicks reset only part of them.
                consignmentUI.ResetFilterInfo();
				ShowAndUnSelectAllSubMenu();

                consignmentUI.UpdateAvailableFilterItem(cateIdConf.qualityFilter > 0, cateIdConf.subQualityFilter > 0, cateIdConf.levelFilter > 0);

				ConsignmentSys consignmentSys = GameKernel.Get(EServiceType.ConsignmentSys) as ConsignmentSys;
				if(consignmentSys != null)
				{
					// Each new category request starts at the first sort index and sub-category 0,
					// matching the CurSubcateId reset above.
					ConsignmentUI.sortIndex = 0;
					if(IsInGoldSilver())
					{
						consignmentSys.ReqFilterConsignmentMoneyList((byte)this.type, 0, consignmentUI.GetFilterInfo());
					}
					else
					{
						consignmentSys.ReqFilterConsignmentList((byte)this.type, 0, consignmentUI.GetFilterInfo());
					}
				}

				consignmentUI.itemListView.ResetScrollView();
			}
			else
			{
				// Guards against clearing ids that another category has already set.
				if (CurCategoryId == cateIdConf.ID) 
				{
					CurCategoryId = 0;
                    ConsignorSubMenuToggle.CurSubcateId = 0;
				}

				HideAllSubMenu();
				HideFilterBtns();
			}

			if (normalArrow != null) 
			{
				normalArrow.SetActive(!isOn);
			}
		}

		IEnumerator OnClickSearchButton() 
		{
			yield return null;
			consignmentUI.OnClickSearchBtn ();
		}

		private void ChangeTextColor(bool selected) 
		{
			if (normalName == null) 
			{
				return;
			}

			if (selected) 
			{
				normalName.color = ConsignmentCommDef.selectedTextColor;
			} 
			else 
			{
				normalName.color = ConsignmentCommDef.unSelectedTextColor;
			}
		}

		private void ShowAndUnSelectAllSubMenu() 
		{
			if (subMenuToggleList == null)
			{
				return;
			}

			// Sub-menus follow this toggle's own sibling index, so with this toggle at 3 they take
			// 4, 5, 6 and so on; a null entry still uses up its index.
			int siblingIndex = transform.GetSiblingIndex() + 1;

			for (int i=0; i<subMenuToggleList.Length; i++)
			{
				ConsignorSubMenuToggle subMenu = subMenuToggleList[i];
				if (subMenu == null || subMenu.gameObject == null)
				{
					continue;
				}

				subMenu.transform.SetParent(parent);
				subMenu.transform.localPosition = Vector3.zero;
				subMenu.transform.localScale = Vector3.one;
				subMenu.transform.SetSiblingIndex(siblingIndex + i);
				subMenu.gameObject.SetActive(true);

				Toggle subMenuToggle = subMenu.GetComponent<Toggle>();
				if (subMenuToggle != null) 
				{
					// Turned off so that none is preselected; if this fires the sub-menu's
					// handler, that handler does nothing when off.
					subMenuToggle.isOn = false;
				}
			}
		}

		private void ToggleFirstItem()
		{
			if (subMenuToggleList == null || subMenuToggleList.Length < 1)
			{
				return;
			}

			if (subMenuToggleList[0] == null)
			{
				return;
			}

			Toggle firstToggle = subMenuToggleList[0].GetComponent<Toggle>();
			if (firstToggle != null)
			{
				if (firstToggle.isOn)
				{
					firstToggle.isOn = false;
				}
				firstToggle.isOn = true;
			}
		}

		private void HideAllSubMenu()
		{
			if (subMenuToggleList == null)
			{
				return;
			}

			for (int i=0; i<subMenuToggleList.Length; i++)
			{
				// Hides without reparenting, so the entries keep their places under parent until
				// they are shown again.
				if (subMenuToggleList[i] == null || subMenuToggleList[i].gameObject == null)
				{
					continue;
				}
				subMenuToggleList[i].gameObject.SetActive(false);
			}
		}

		private void HideFilterBtns() 
		{
			if (consignmentUI != null) 
			{
				consignmentUI.HideFilterBtns ();
			}
		}
	}
}
