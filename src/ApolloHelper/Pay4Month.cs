/*
 * Two empty subclasses give continuous and non-continuous monthly subscriptions separate types
 * while keeping all MidasSubscribeInfo members.
 */
using Apollo;
using iMSDKAdapter;

namespace ApolloHelper
{
    /// <summary>
    /// 连续包月信息
    /// </summary>
    public class Pay4MCInfo : MidasSubscribeInfo
    {
        public Pay4MCInfo() :
            base()
        { }
    }

    /// <summary>
    /// 非连续包月信息
    /// </summary>
    public class Pay4MonthInfo : MidasSubscribeInfo
    {
        public Pay4MonthInfo() :
            base()
        { }
    }
}
