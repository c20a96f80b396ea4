/*
 * Fixed-size inventory shared by every pack type, where each cell holds one GameProps reference
 * and a lock flag. The constructor fills every slot with a locked, empty cell. Index-based methods
 * go through GetCellDes, which turns an out-of-range index into null, so reads then return null or
 * false and writes do nothing. Search and count methods scan all cells in slot order, matching by
 * config ID, props ID, channel or bind status. The virtual methods at the end give subclasses
 * hooks whose base versions do nothing or return null.
 */
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
	/// <summary>
	/// 背包基类
	/// </summary>
	public class PackBase
	{
		//每个背包最多包容子格象的个数
		protected PackCellDes[] m_kPackCellDesArray;
		protected class PackCellDes
		{
			public GameProps m_kProps; //这里面存放的道具数据
			/// <summary>
			/// A cell can be locked and hold an item at the same time, because AddCellProps and
			/// RelpaceCellProps do not check the lock.
			/// </summary>
			public bool m_bLockState; //格子的开启状态
			public PackCellDes()
			{
				m_kProps = null;
				m_bLockState = true;    //格子是否锁住，默认是锁住滴。。
			}
		}
		
		//只能进行初始化操作
		public PackBase(int iMaxSize)
		{
			// Every slot gets its own cell here, so no entry starts null. GetSlot and
			// RemoveCellProps read cells without a null check and rely on this.
			m_kPackCellDesArray = new PackCellDes[iMaxSize];
			for (int i = 0; i < (int)m_kPackCellDesArray.Length; i++)
			{
				m_kPackCellDesArray[i] = new PackCellDes();
			}
		}
		/// <summary>
		/// 获取背包总的格子数
		/// </summary>
		/// <returns></returns>
		public int GetPackSize()
		{
			if (m_kPackCellDesArray != null)
			{
				return m_kPackCellDesArray.Length;
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// 清除包里的所有道具
		/// </summary>
		public void ClearProps()
		{
			for (int iIndex = 0; iIndex < m_kPackCellDesArray.Length; iIndex++)
			{
				if (m_kPackCellDesArray[iIndex] != null)
				{
					m_kPackCellDesArray[iIndex].m_kProps = null;
				}
			}
		}
		/// <summary>
		/// 获取一个格子的数据
		/// </summary>
		/// <param name="iGrid"></param>
		/// <returns></returns>
		PackCellDes GetCellDes(int iGrid)
		{
			//范围内的合法性检查
            if (iGrid >= 0 && iGrid < m_kPackCellDesArray.Length)
            {
            	return m_kPackCellDesArray[iGrid];
            }
            else
            {
            	return null;
            }
		}
		
		public GameProps GetProps(int iGrid)
		{
			PackCellDes cell = GetCellDes(iGrid);
			if (cell != null)
			{
				return cell.m_kProps;
			}
			return null;
		}
		
		/// <summary>
		/// 根据Props获取格子索引
		/// </summary>
		/// <param name="prop"></param>
		/// <returns></returns>
		public int GetSlot(GameProps prop)
		{
			// Matches by reference, not by ID, so only the exact object stored in the pack is
			// found. A null prop or no match gives -1.
			int prop_slot = -1;
			if (prop != null)
			{
				GameProps tmp_prop = null;
				for (int a = 0; a < m_kPackCellDesArray.Length; a++)
				{
					tmp_prop = m_kPackCellDesArray[a].m_kProps;
					if (tmp_prop != null && tmp_prop == prop)
					{
						prop_slot = a;
						break;
					}
				}
			}
			return prop_slot;
		}

		/// <summary>
		/// Despite the parameter name, this matches ItemConfigID and returns the first stack in
		/// slot order. IsExistProps is the method that compares PropsID.
		/// </summary>
		public GameProps GetPropsByPropsID(ulong ulPropsID)
		{
			for (int i = 0; i < m_kPackCellDesArray.Length; ++i)
			{
				PackCellDes cell = m_kPackCellDesArray[i];

				if (cell != null && cell.m_kProps != null && cell.m_kProps.ItemConfigID == ulPropsID)
				{
					return cell.m_kProps;
				}
			}

			return null;
		}

		public void UsePropsById(ulong ulPropsID)
		{
			// Uses the first stack with this config ID and always names the BAG_TYPE_PROP bag in
			// the request. When nothing matches, GetSlot receives null and the slot sent is -1.
			GameProps prop = GetPropsByPropsID(ulPropsID);
			short sSlot = (short)GetSlot(prop);

			IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
			if (gamePropsSys != null)
			{
				gamePropsSys.OnReqUseItem(net.EnmBagType.BAG_TYPE_PROP, sSlot, 0, null);
			}
		}


		public bool IsExistProps(ulong ulPropsID)
		{
			for (int i = 0; i < m_kPackCellDesArray.Length; ++i)
			{
				PackCellDes cell = m_kPackCellDesArray[i];

				if (cell != null && cell.m_kProps != null && cell.m_kProps.PropsID == ulPropsID)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 获取到道具的格子
		/// </summary>
		/// <param name="ulPropsID"></param>
		/// <param name="iGrid"></param>
		/// <returns></returns>
		public bool GetPropsByPropsID(ulong ulPropsID, ref int iGrid)
		{
			// Reset first, so a miss reports -1 and false whatever the caller passed in. Like the
			// overload above, this compares ItemConfigID.
			iGrid = -1;
			for (int i = 0; i < m_kPackCellDesArray.Length; ++i)
			{
				PackCellDes cell = m_kPackCellDesArray[i];

				if (cell != null && cell.m_kProps != null && cell.m_kProps.ItemConfigID == ulPropsID)
				{
					iGrid = i;
					break;
				}
			}

			return iGrid == -1 ? false : true;
		}

		/// <summary>
		/// 获取指定渠道酒的数量
		/// </summary>
		/// <param name="channelID"></param>
		/// <returns></returns>
		public int GetPropsNumByChannelID(uint channelID)
		{
			// Sums Count over goods whose Channel equals channelID. Equipment is skipped by the
			// GamePropsItem cast.
			int iResult = 0;
			for(int i = 0;i < m_kPackCellDesArray.Length;i++)
			{
				PackCellDes cell = m_kPackCellDesArray[i];
				if(cell != null && cell.m_kProps != null)
				{
					GamePropsItem props = cell.m_kProps as GamePropsItem;
					if(props != null && props.m_kGoodsBaseInfo.Channel == (int)channelID)
					{
						iResult += cell.m_kProps.Count;
					}
				}
			}
			return iResult;
		}


		/// <summary>
		/// 获取指定ID的数量
		/// </summary>
		/// <param name="uiItemConfigID"></param>
		/// <returns></returns>
		public int GetPropsNumByPropsID(uint uiItemConfigID)
		{
			// Adds up every stack with this config ID, so stacks of 20 and 5 return 25. Lock state
			// is not checked.
			int result = 0;
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes cell = m_kPackCellDesArray[i];
				if (cell != null && cell.m_kProps != null && cell.m_kProps.ItemConfigID == uiItemConfigID)
				{
					result += cell.m_kProps.Count;
				}
			}
			return result;
		}

		/// <summary>
		/// 获取指定ID的数量，可按绑定状态
		/// </summary>
		/// <param name="configID"></param>
		/// <param name="bindStatus">是否绑定</param>
		/// <returns></returns>
		public int GetPropsNumByConfigID(uint configID, byte bindStatus)
		{
			int result = 0;
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				PackCellDes cell = m_kPackCellDesArray[i];
				// Both the config ID and the exact BindStatus byte must match, so bound and
				// unbound stacks are counted separately.
				if (cell != null && cell.m_kProps != null && cell.m_kProps.ItemConfigID == configID && cell.m_kProps.BindStatus == bindStatus)
				{
					result += cell.m_kProps.Count;
				}
			}
			return result;
		}
		
		/// <summary>
		/// 格子是否锁住了
		/// </summary>
		/// <param name="iGrid"></param>
		/// <returns></returns>
		public bool IsCellLocked(int iGrid)
		{
			PackCellDes cell = GetCellDes(iGrid);
			
			// An out-of-range index gives a null cell and therefore false, the same answer as for
			// an unlocked cell.
			return (cell != null) && cell.m_bLockState;
		}
		/// <summary>
		/// 判断一个格子是否为空，即没有解锁，并且没有道具
		/// </summary>
		/// <param name="iGrid"></param>
		/// <returns></returns>
		public bool IsCellFree(int iGrid)
		{
			PackCellDes cell = GetCellDes(iGrid);
			// Free means unlocked and empty. Out-of-range indexes are never free.
			if (cell != null && cell.m_bLockState == false && cell.m_kProps == null)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 给一个格子加道具
		/// </summary>
		/// <param name="iGrid"></param>
		/// <param name="kGameProps"></param>
		public void AddCellProps(int iGrid, GameProps kGameProps)
		{
			// Overwrites whatever the cell held, without checking its lock state. An out-of-range
			// index is ignored.
			PackCellDes cell = GetCellDes(iGrid);
			if (cell != null)
			{
				cell.m_kProps = kGameProps;
			}
		}
		/// <summary>
		/// 删除背包指定格子的道具
		/// </summary>
		/// <param name="iGrid"></param>
		public void RemoveCellProps(int iGrid)
		{
			//范围内的合法性检查
            if (iGrid >= 0 && iGrid < m_kPackCellDesArray.Length)
            {
                m_kPackCellDesArray[iGrid].m_kProps = null;
            }
		}
		/// <summary>
		/// 替换背包指定格子的道具，直接覆盖就 ok 了啊
		/// </summary>
		/// <param name="iGrid"></param>
		/// <param name="kGameProps"></param>
		public void RelpaceCellProps(int iGrid, GameProps kGameProps)
		{
			PackCellDes cell = GetCellDes(iGrid);
			if (cell != null)
			{
				cell.m_kProps = kGameProps;
			}
		}
		/// <summary>
		/// 设置背包一个格子的锁定状态
		/// </summary>
		/// <param name="iGrid"></param>
		/// <param name="bLock"></param>
		public void SetCellLockState(int iGrid, bool bLock)
		{
			PackCellDes cell = GetCellDes(iGrid);
			if (cell != null)
			{
				cell.m_bLockState = bLock;
			}
		}
		
		/// <summary>
		/// 背包的第一可用格子
		/// </summary>
		/// <returns></returns>
		public int GetFirstEmptyCell()
		{
			// Returns the lowest free slot, skipping locked cells even when they are empty, or -1
			// when no cell is free.
			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				if (IsCellFree(i) == true)
				{
					return i;
				}
			}
			return -1; //未找到
		}

		/// <summary>
		/// 检查身上装备是否可以进阶
		/// </summary>
		/// <returns>返回True代表可以</returns>
		public bool CheckEquipCanUpgrade()
		{
			bool canUpgrade = false;
			int level = ActorUtility.GetHeroLevel();

			for (int i = 0; i < m_kPackCellDesArray.Length; i++)
			{
				if (m_kPackCellDesArray[i] == null)
					continue;

				GameProps gameProps = m_kPackCellDesArray[i].m_kProps;
				if (gameProps != null)
				{
					// True for the first equipment whose Color is at least 5 and whose use level
					// is at least 10 below the hero's. Example: at hero level 50, an item of use
					// level 40 passes and one of use level 41 does not.
					if (gameProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP && gameProps.Color >= 5 && gameProps.PropsUseLevel + 10 <= level)
					{
						canUpgrade = true;
						break;
					}
				}
			}

			return canUpgrade;
		}
		

		/** ************************* 子类的接口 ************************* */
		/// <summary>
		/// 对于每一种背包，都有这个操作，所以声明在这个接口函数中。
		/// </summary>
		public virtual void Initialize() { }
		/// <summary>
		/// 背包管理器中的uninitialize接口函数会调用所有背包管理器的uninitialize接口函数
		/// </summary>
		public virtual void UnInitialize() { }

		/// <summary>
		/// 使用指定背包格子上的道具
		/// </summary>
		/// <param name="iSlot"></param>
		public virtual void UseProps(int iSlot) { }

		/// <summary>
		/// 根据功能ID获取道具列表
		/// </summary>
		/// <param name="iFuncID"></param>
		/// <returns></returns>
		public virtual List<GamePropsItem> GetPropsItemByFunID(int iFuncID)
		{
			// The base versions of these list methods return null, so callers must handle null for
			// packs that do not override them. PackBag overrides all three to return lists.
			return null;
		}

		public virtual List<GamePropsItem> GetAllPropsBySubType(EnmPropsItemSubType eSubType)
		{
			return null;
		}

		/// <summary>
		/// 获取所有潜能装备
		/// </summary>
		/// <returns></returns>
		public virtual List<GamePropsEquip> GetAllQianNengEquip()
		{
			return null;
		}
	}
}
