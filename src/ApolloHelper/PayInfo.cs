/*
 * Two empty subclasses give virtual items (MidasGameInfo) and physical goods (MidasGoodsInfo)
 * their own types without adding members.
 */
using Apollo;
using iMSDKAdapter;

namespace ApolloHelper
{
    /// <summary>
    /// 虚拟物品
    /// </summary>
    public class Pay4MPItemInfo : MidasGameInfo
    {
        public Pay4MPItemInfo() :
            base()
        { }
    }

    /// <summary>
    /// 实体物品
    /// </summary>
    public class Pay4GoodsInfo : MidasGoodsInfo
    {
        public Pay4GoodsInfo() :
            base()
        { }
    }
}
