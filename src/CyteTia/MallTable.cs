/*
 * Plain data holders for mall contents. A MallTable of one MallTableType keeps a page count and a
 * list of MallPage nodes. Each page holds its MallItemInfo rows and two flags for synchronising
 * and staleness. Nothing in these classes fills, reads or checks the fields; other code owns that
 * logic.
 */
using System.Collections.Generic;
using CyteTia.Framework;
using net;
namespace CyteTia
{
    /// <summary>
    /// 物品详细信息
    /// </summary>
    public class MallItemInfo
    {
        public int iProductID;
        public int iItemID;
        public byte bIsBind;
        public byte bMoneyType;
        public int iPrice;
        public byte bIsDiscount;
        public byte bDiscountRate;
        public int iStackCnt;
        public int iPlayerLimitCnt;
        public int iWorldLimitCnt;
        public int iTimeLimitPrice;
    }

    /// <summary>
    /// 商城页
    /// </summary>
    public class MallPage
    {
        public List<MallItemInfo> m_ItemInfos = new List<MallItemInfo>();
        public bool m_bIsSynchronizing = false;
        public bool m_bOutOfDate = false;
    }

    /// <summary>
    /// 商城商品表
    /// </summary>
    public class MallTable
    {
        /// <summary>
        /// The table type is fixed at construction. The page list starts empty, and m_nTotalPage
        /// stays 0 until a caller sets it.
        /// </summary>
        public MallTable(MallTableType eTableType)
        {
            m_eTableType = eTableType;
        }

        public MallTableType m_eTableType;
        public int m_nTotalPage;
        /// <summary>
        /// 页节点
        /// </summary>
        public List<MallPage> m_Pages = new List<MallPage>();
    }
}
