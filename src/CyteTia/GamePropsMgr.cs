/*
 * Keeps one PackBase per bag type in an array indexed by EnmBagType, and passes item add, remove,
 * replace, lookup and lock calls on to the matching pack. Initialize creates five packs,
 * initializes them, and starts loading the bag slot unlock config. The loaded unlock data is kept
 * only for bag id 1, and it is read only for BAG_TYPE_PROP slots, when deciding whether a locked
 * slot can be clicked and which level hint to show.
 */
using System.Collections.Generic;
using bralevan;
using net;
using tsf4g_tdr_csharp;
// 道具管理类

namespace CyteTia
{
	public class GamePropsMgr
	{
		public GamePropsMgr()
		{
		}

        public bool IsInit
        {
            get
            {
                // Becomes true only when the unlock config callback runs, even if the load failed;
                // it does not depend on the packs being set up.
                return m_bInit;
            }
        }

		public void Initialize()
		{
			// Only these five indices get a pack. Every other bag type stays null, so GetPack
			// returns null for it and the routing methods below do nothing. The bank and current
			// bank gold entries are two separate PackWarehouse instances.
			m_kBackPackArr[(int)EnmBagType.BAG_TYPE_EQUIP] = new PackBody();
			m_kBackPackArr[(int)EnmBagType.BAG_TYPE_PROP] = new PackBag();
			m_kBackPackArr[(int)EnmBagType.BAG_TYPE_RIDE] = new PackRide();
			m_kBackPackArr[(int)EnmBagType.BAG_TYPE_BANK] = new PackWarehouse();
            m_kBackPackArr[(int)EnmBagType.BAG_TYPE_CURR_BANK_GOLD] = new PackWarehouse();

			for( int iPackIndex = 0; iPackIndex < m_kBackPackArr.Length; iPackIndex++)
			{
				PackBase kPack = m_kBackPackArr[iPackIndex];
				if( kPack != null)
				{
					kPack.Initialize();
				}
			}

            // OnBagSlotUnclockConfLoaded receives the result and is what sets IsInit.
            BinFileLoader.LoadBinFileData<BagSlotUnlockConf>("BinFile/item/bag_slot_unlock.bytes",
                                                            OnBagSlotUnclockConfLoaded);
            
		}

		public void UnInitialize()
		{
			for( int iPackIndex = 0; iPackIndex < m_kBackPackArr.Length; iPackIndex++)
			{
				PackBase kPack = m_kBackPackArr[iPackIndex];
				if( kPack != null)
				{
					// Packs are uninitialized but left in the array, so GetPack still returns them
					// afterwards.
					kPack.UnInitialize();
				}
			}
		}

        private void OnBagSlotUnclockConfLoaded(System.Collections.Generic.List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // Set before any check, so an error or a null list still ends initialization, just
            // with no unlock data.
            m_bInit = true;
            if (null != error)
            {
                Debug.Error(error);
                return;
            }

            if (null == listLoadedBinData)
            {
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                BagSlotUnlockConf kBagSlotUnlockConf = listLoadedBinData[i] as BagSlotUnlockConf;
                if (null == kBagSlotUnlockConf)
                {
                    continue;
                }

                int BagId = kBagSlotUnlockConf.BagId;
                // Config slots are 1-based. SlotIndex 1 becomes cell 0, while SlotIndex 0 or
                // values above BAG_CELL_COUNT fall outside the array and are dropped.
                int iSlotIndex = kBagSlotUnlockConf.SlotIndex - 1;

                // Only rows for bag id 1 are kept. A repeated slot index overwrites the earlier
                // row.
                if (1 == BagId
                    && iSlotIndex >= 0 && iSlotIndex < this.m_PackBagUnlockData.Length)
                {
                    this.m_PackBagUnlockData[iSlotIndex] = kBagSlotUnlockConf;
                }
            }
        }

		#region 包裹中道具操作

        public void Clear()
        {
            for (int iPackIndex = 0; iPackIndex < m_kBackPackArr.Length; iPackIndex++)
            {
                PackBase kPack = m_kBackPackArr[iPackIndex];
                if (kPack != null)
                {
                    // Empties each pack's items but keeps the packs themselves.
                    kPack.ClearProps();
                }
            }
        }

        public PackBase GetPack(EnmBagType enmBagType)
		{
			// Returns null for out-of-range values and also for in-range types that Initialize
			// never filled.
			if( (int)enmBagType < 0 || (int)enmBagType >= m_kBackPackArr.Length)
			{
				return null;
			}
						
			return m_kBackPackArr[(int)enmBagType];
		}

		public GameProps GetProps(EnmBagType enmBagType, int iGrid)
		{
			PackBase kPack = GetPack(enmBagType);
			if( kPack != null )
			{
				return (kPack as PackBase).GetProps(iGrid);
			}

			return null;
		}

        public bool QueryProps(ulong uiPropsID, ref EnmBagType enmBagType)
        {
            // Searches packs in index order and reports the first one holding the id. If none
            // does, it returns false and leaves enmBagType unchanged.
            for (int iPackIndex = 0; iPackIndex < m_kBackPackArr.Length; iPackIndex++)
			{
				PackBase kPack = m_kBackPackArr[iPackIndex];
				if (kPack != null)
				{
					bool bExist = (kPack as PackBase).IsExistProps(uiPropsID);
					if (bExist)
					{
						enmBagType = (EnmBagType)iPackIndex;
						return bExist;
					}
				}
			}

            return false;
        }

		public void AddProps(EnmBagType enmBagType, int iGrid, GameProps kGameProps)
		{
			// This method and the next three silently do nothing when the bag type has no pack.
			PackBase kPack = GetPack(enmBagType);
			if( kPack != null )
			{
				kPack.AddCellProps(iGrid, kGameProps);
			}
		}

		public void RemoveProps(EnmBagType enmBagType, int iGrid)
		{
			PackBase kPack = GetPack(enmBagType);
			if( kPack != null )
			{
				kPack.RemoveCellProps(iGrid);
			}
		}

		public void ReplaceProps(EnmBagType enmBagType, int iGrid, GameProps kGameProps)
		{
			PackBase kPack = GetPack(enmBagType);
			if( kPack != null )
			{
				kPack.RelpaceCellProps(iGrid, kGameProps);
			}
		}

		public void SetBagSlotLockState(EnmBagType enmBagType, int iGrid, bool bLockState)
		{
			PackBase kPack = GetPack(enmBagType);
			if( kPack != null )
			{
				kPack.SetCellLockState(iGrid, bLockState);
			}
		}

        public bool IsCellLock(EnmBagType enmBagType, int iGrid)
        {
            PackBase kPack = GetPack(enmBagType);
            if (null == kPack)
            {
                // A bag type without a pack counts as fully locked.
                return true;
            }

            return kPack.IsCellLocked(iGrid);
        }
		#endregion

        public BagSlotUnlockConf GetUnclockData(EnmBagType enmBagType, int iGrid)
        {
            BagSlotUnlockConf kData = null;
            // Unlock data exists only for the prop bag. Other bag types, and grids outside 0 to
            // BAG_CELL_COUNT-1, yield null.
            if (enmBagType == EnmBagType.BAG_TYPE_PROP && iGrid >= 0 && iGrid < this.m_PackBagUnlockData.Length)
            {
                kData = this.m_PackBagUnlockData[iGrid];
            }

            return kData;
        }

        public bool CanClickUnclockCell(EnmBagType enmBagType, int iGrid)
        {
            bool bClickable = false;

            if (enmBagType == EnmBagType.BAG_TYPE_PROP)
            {
                // In the prop bag, a cell is clickable only when it is locked, the cell before it
                // is not, and its config asks for UnlockMoney above 0. So only the first locked
                // cell after the unlocked ones qualifies. For example, with cells 0 to 29 open,
                // cell 30 is clickable but cell 31 is not.
                bool bCurrLock = IsCellLock(enmBagType, iGrid);
                bool bLastLock = IsCellLock(enmBagType, iGrid - 1);

                if (bCurrLock && !bLastLock)
                {
                    BagSlotUnlockConf kUnclockData = GetUnclockData(enmBagType, iGrid);
                    
                    if (kUnclockData != null && kUnclockData.UnlockMoney > 0)
                    {
                        bClickable = true;
                    }
                }
            }

            if (enmBagType == EnmBagType.BAG_TYPE_BANK)
            {
                // In the bank, any locked cell is clickable, with no ordering or cost check.
                bool bIsLocked = IsCellLock(enmBagType, iGrid);

                if (bIsLocked)
                {
                    bClickable = true;
                }
            }

            return bClickable;
        }

        public string GetCellUnlockTips(EnmBagType enmBagType, int iGrid, int iHeroLevel)
        {
            string strTips = null;

            if (enmBagType == EnmBagType.BAG_TYPE_PROP)
            {
                BagSlotUnlockConf kUnclockData = GetUnclockData(enmBagType, iGrid);
                if (kUnclockData != null)
                {
                    int iOpenLevel = kUnclockData.Level;
                    // The hint appears only when the slot has a positive open level no more than
                    // 20 above the hero's level. With hero level 30, a slot opening at level 50
                    // shows its level followed by a fixed suffix, while one at level 51 returns
                    // null.
                    if (iOpenLevel > 0 && iOpenLevel <= iHeroLevel + 20)
                    {
                        strTips = iOpenLevel + "級開啓";
                    }
                }
            }

            return strTips;
        }

		/// <summary>
		/// Sized to BAG_TYPE_MAX, so every valid EnmBagType value has an index even when no pack is
		/// assigned to it.
		/// </summary>
		PackBase[] m_kBackPackArr = new PackBase[(int)EnmBagType.BAG_TYPE_MAX];
        /// <summary>
        /// Indexed by the 0-based prop bag cell. Cells with no config row stay null.
        /// </summary>
        BagSlotUnlockConf[] m_PackBagUnlockData = new BagSlotUnlockConf[PackBag.BAG_CELL_COUNT];
        bool m_bInit = false;
	}
}
