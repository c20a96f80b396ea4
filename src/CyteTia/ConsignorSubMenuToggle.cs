/*
 * Handles one sub-category toggle of the consignment screen. Switching it on stores its config's
 * ID and SubID in the static ids, updates filters and column names, partly resets the filters and
 * requests the matching list from ConsignmentSys. Switching it off does nothing.
 */
using UnityEngine;
using pelnelix;
using UnityEngine.UI;
using CyteTia.Framework;

//ConsignmentUI的子菜单节点(包含菜单类别和道具品质、等级分类，点击后会显示相应的道具列表)
namespace CyteTia
{
	public class ConsignorSubMenuToggle : MonoBehaviour 
	{
		public pelnelix.C_ConsignmentCateIDConf cateIdConf; //子菜单节点配置
		public ConsignmentUI consignmentUI;                    //寄售界面控制脚本
		public Text normalName;

        /// <summary>
        /// Separate from ConsignorMenuToggle.CurCategoryId; the gold and silver checks below read
        /// that one, not this.
        /// </summary>
        public static int CurCategoryId { get; set; }          //当前主菜单类型
        public static int CurSubcateId { get; set; }           //当前子菜单类型 注：某个主菜单项（比如：装备）可以有多个子菜单项（比如：和碧剑，颠云剑等）

		private void OnDestroy()
		{
			cateIdConf = null;
			consignmentUI = null;
			normalName = null;
		}

		public void OnToggleValueChange(bool isOn) 
		{
            // Both references are needed before any state changes, so a missing config leaves the
            // shared ids untouched.
            if (consignmentUI == null || cateIdConf == null)
            {
                return;
            }

			if (isOn) 
			{
				ConsignorItemListView.consignListViewState = ConsignListViewState.NORMAL;
				CurCategoryId = cateIdConf.ID;
				CurSubcateId = cateIdConf.SubID;

                // The available filters come from this sub-menu's config and replace those set by
                // the main menu.
                consignmentUI.UpdateAvailableFilterItem(cateIdConf.qualityFilter > 0, cateIdConf.subQualityFilter > 0, cateIdConf.levelFilter > 0);

                //显示道具名称，类型,价格信息(此处主要用来统一显示金银分区购买的属性名称)
                if(ConsignorMenuToggle.IsInGoldSilver())
                {
                    consignmentUI.SetColumnName(1);
                }
                else
                {
                    consignmentUI.SetColumnName(0);
                }
                //子菜单的过滤参数重置（金额、名称等）
                consignmentUI.ResetFilterInfoPart();
                // Only part of the filter is reset first, so whatever ResetFilterInfoPart keeps is
                // sent along with both ids cast to byte.
                ConsignmentSys consignmentSys = GameKernel.Get(EServiceType.ConsignmentSys) as ConsignmentSys;
                if (consignmentSys != null)
                {
                    if (ConsignorMenuToggle.IsInGoldSilver())
                    {
                        consignmentSys.ReqFilterConsignmentMoneyList((byte)cateIdConf.ID, (byte)cateIdConf.SubID ,consignmentUI.GetFilterInfo());
                    }
                    else
                    {
                        consignmentSys.ReqFilterConsignmentList((byte)cateIdConf.ID, (byte)cateIdConf.SubID , consignmentUI.GetFilterInfo());
                    }
                    
                }
                // The scroll resets even when the service is missing and no request is sent.
                consignmentUI.itemListView.ResetScrollView();
			}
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
	}
}
