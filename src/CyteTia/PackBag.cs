/*
 * Main inventory pack of 160 cells, laid out as 10 pages of 16, built on PackBase's cell array.
 * Its query methods scan every cell in slot order and filter by item type, sub-type, config ID,
 * function ID or wear position, returning a match, a slot, a flag or a list.
 * GetEquipHeChengGuideList asks the equipment system which bag equipment fits with a chosen main
 * equipment. GetShowPageNum works from the cells' lock state rather than their contents.
 */
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
	/// <summary>
	/// 背包
	/// </summary>
	public class PackBag : PackBase
	{
		public enum EnmOffAttribute
		{
			WareHouseLevel = 1248,
		}

		public static readonly int ms_iIconboxNumPerPage = 16;
		public static readonly int ms_iNumPage = 10;
		/// <summary>
		/// 16 × 10 = 160 cells, so page p covers slots p*16 to p*16+15.
		/// </summary>
		public static readonly int BAG_CELL_COUNT = ms_iIconboxNumPerPage * ms_iNumPage;

		public PackBag() : base(BAG_CELL_COUNT) { }

		/// <summary>
		/// 背包中可以合成的装备的引导列表（不要跨方法修改装备）
		/// </summary>
		/// <param name="mainEquip">主装备（可为空 返回null）</param>
		/// <param name="addNewEquip">新获得的装备（为空表示自由合成 非空表示合成指定品质的厉害装备）</param>
		/// <returns>合成引导列表（凑满5件才返回，否则返回null）</returns>
		public List<GamePropsEquip> GetEquipHeChengGuideList(GamePropsEquip mainEquip, GamePropsEquip addNewEquip)
		{
			// Returns null if the equipment service is missing, mainEquip is null, mainEquip is
			// green at quality four, or mainEquip and addNewEquip fail IsFitHeChengCondition.
			// Otherwise it seeds the list with mainEquip and adds fitting bag equipment in slot
			// order.
			IEquipmentSys equipmentSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
			if (equipmentSys == null)
			{
				return null;
			}

			if (mainEquip != null)
			{
				if (mainEquip.Color == (int)EnmItemColor.IC_GREEN && 
					mainEquip.Quality == (int)net.EnmItemQuality.ITEM_QUALITY_FOUR)
				{
					return null;
				}
				else if (!equipmentSys.IsFitHeChengCondition(mainEquip, addNewEquip))
				{
					return null;
				}
				else
				{
					List<GamePropsEquip> guideList = new List<GamePropsEquip>();
					guideList.Add(mainEquip);
					for (int i = 0; i < m_kPackCellDesArray.Length; i++)
					{
						PackCellDes cellDes = m_kPackCellDesArray[i];
						if (cellDes != null &&
							cellDes.m_kProps != null &&
							cellDes.m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
						{
							GamePropsEquip curEquip = cellDes.m_kProps as GamePropsEquip;
							if (equipmentSys.IsFitHeChengCondition(mainEquip, curEquip))
							{
								guideList.Add(curEquip);
								// Stops at exactly five entries: mainEquip plus four fits. With
								// mainEquip plus only three fits, the loop ends and the method
								// returns null instead of a partial list.
								if (guideList.Count == 5)
								{
									return guideList;
								}
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Checks goods only, and compares only the first FuncParams entry; items with no function
		/// parameters are skipped. Returns an empty list, not null, when nothing matches.
		/// </summary>
		public override List<GamePropsItem> GetPropsItemByFunID(int iFuncID)
		{
			List<GamePropsItem> list = new List<GamePropsItem>();
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell != null &&
					packCell.m_kProps != null &&
					packCell.m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
				{
					GamePropsItem propsItem = (GamePropsItem)packCell.m_kProps;
					if(propsItem.m_kGoodsBaseInfo.FuncParams.Length > 0)
					{
						if (propsItem.m_kGoodsBaseInfo.FuncParams[0].FauncID == iFuncID)
						{
							list.Add(propsItem);
						}
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns the goods of the given sub-type with the highest ItemConfigID and writes its
		/// slot to iSlot; the strict comparison keeps the earlier slot on ties. Example: ID 100 in
		/// slot 3 and ID 120 in slots 7 and 9 gives slot 7. With no match it returns null and
		/// leaves iSlot as the caller passed it.
		/// </summary>
		public GamePropsItem GetPropsBySubType(EnmPropsItemSubType eSubType, ref int iSlot)
		{
			GamePropsItem propsItem = null;
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell == null || packCell.m_kProps == null)
				{
					continue;
				}

				if (packCell.m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
				{
					GamePropsItem tmpProps = (GamePropsItem)packCell.m_kProps;
					if (tmpProps != null && tmpProps.PropsSubType == eSubType)
					{
						if (propsItem == null || (propsItem.ItemConfigID < tmpProps.ItemConfigID))
						{
							propsItem = tmpProps;
							iSlot = i;
						}
					}
				}
			}
			
			return propsItem;
		}

		/// <summary>
		/// Returns the first slot whose goods have this ItemConfigID, or -1. Equipment with the
		/// same ID is not matched.
		/// </summary>
		public int GetPropsSlotByClientConfigID(int ID)
		{
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell == null || packCell.m_kProps == null)
				{
					continue;
				}
				
				if (packCell.m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
				{
					GamePropsItem tmpProps = (GamePropsItem)packCell.m_kProps;
					if (tmpProps != null && tmpProps.ItemConfigID == ID)
					{
						return i;
					}
				}
			}

			return -1;
		}

		public override List<GamePropsItem> GetAllPropsBySubType(EnmPropsItemSubType eSubType)
		{
			List<GamePropsItem> list = new List<GamePropsItem>();
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell == null || packCell.m_kProps == null)
				{
					continue;
				}

				if (packCell.m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
				{
					GamePropsItem propsItem = (GamePropsItem)packCell.m_kProps;
					if (propsItem != null)
					{
						if (propsItem.PropsSubType == eSubType)
						{
							list.Add(propsItem);
						}
					}
				}
			}

			return list;
		}

		public override List<GamePropsEquip> GetAllQianNengEquip()
		{
			List<GamePropsEquip> list = new List<GamePropsEquip>();
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell == null || packCell.m_kProps == null)
				{
					continue;
				}

				if (packCell.m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{
					GamePropsEquip equip = (GamePropsEquip)packCell.m_kProps;

					if (equip != null)
					{
						// Both ends of the QIANNENG wear-position range are included.
						if (equip.m_kEquipBaseInfo.WearPos >= (int)net.EnmEquipPartitionType.E_EQUIPPARTITION_QIANNENG_START &&
							equip.m_kEquipBaseInfo.WearPos <= (int)net.EnmEquipPartitionType.E_EQUIPPARTITION_QIANNENG_END)
						{
							list.Add(equip);
						}
					}
				}
			}
			
			return list;
		}

		/// <summary>
		/// 获取一个需要展示的最大页数
		/// </summary>
		public int GetShowPageNum()
		{
			// Counts pages that have at least one unlocked cell, wherever they sit, then adds one
			// so the next locked page is shown, capped at ms_iNumPage. Example: unlocked cells on
			// pages 0–2 give 3 and return 4. All ten pages unlocked return 10, and no unlocked
			// cell at all returns 1.
			int iPageNum = 0;

			for (int i = 0; i < ms_iNumPage; ++i)
			{
				bool bIsLock = true;

				for (int j = 0; j < ms_iIconboxNumPerPage; ++j)
				{
					int index = i * ms_iIconboxNumPerPage + j;

					if (index < m_kPackCellDesArray.Length)
					{
						if (m_kPackCellDesArray[index] != null && m_kPackCellDesArray[index].m_bLockState == false)
						{
							bIsLock = false;
							break;
						}
					}
				}

				if (!bIsLock)
				{
					iPageNum++;
				}
			}

			return iPageNum >= ms_iNumPage ? ms_iNumPage : (iPageNum + 1);
		}
	
		public bool HaveItemInSubType(EnmPropsItemSubType eSubType)
		{
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell == null || packCell.m_kProps == null)
				{
					continue;
				}
				
				GamePropsItem tmpProps = packCell.m_kProps as GamePropsItem;
				if (tmpProps != null)
				{
					// NONE matches any goods item. Equipment fails the GamePropsItem cast and is
					// never counted.
					if (tmpProps.PropsSubType == eSubType || eSubType == EnmPropsItemSubType.NONE)
					{
						return true;
					}
				}
			}
			
			return false;
		}

		public bool HaveEquipInSubType(bool bWeapon)
		{
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell == null || packCell.m_kProps == null)
				{
					continue;
				}
				
				GamePropsEquip tmpProps = packCell.m_kProps as GamePropsEquip;
				if (tmpProps != null)
				{
					// With bWeapon false any equipment counts; with true only weapons do.
					if ((tmpProps.IsWeapon && bWeapon == true) || bWeapon == false)
					{
						return true;
					}
				}
			}
			
			return false;
		}

		/// <summary>
		/// 判断背包是否存在指定ID的道具
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool HaveItemByConfigID(uint id)
		{
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes packCell = m_kPackCellDesArray[i];
				if (packCell == null || packCell.m_kProps == null)
				{
					continue;
				}

				// Compares ItemConfigID on every item type, goods and equipment alike.
				if (packCell.m_kProps.ItemConfigID == id)
				{
					return true;
				}
			}

			return false;
		}
	}
}
