/*
 * Filters for refreshing the equipment list: quality, sub-quality, a level range, a page number
 * and a sort order.
 */
using net;

namespace CyteTia 
{
    //刷新装备列表 过滤条件
    public struct FilterInfo
    {
        public byte subQuality;//子品质
        public byte quality;//品质
        public int maxIxdefen;//最大级别
        public int minIxdefen;//最小级别
        public byte pageNo;//页码
        public ENMSortType sortType;
        /// <summary>
        /// Arguments run maximum level, minimum level, quality, sub-quality, page; sort defaults to
        /// ascending.
        /// </summary>
        public FilterInfo(int maxL, int minL, byte q,byte subQ, byte p, ENMSortType s = ENMSortType.ENM_SORT_TYPE_ASC)
        {
            maxIxdefen = maxL;
            minIxdefen = minL;
            quality = q;
            subQuality = subQ;
            pageNo = p;
            sortType = s;    
        }  
    }
}
