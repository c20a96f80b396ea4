/*
 * Offers a static helper that builds a one-entry report JSON string.
 */
using Apollo;
using System;

namespace ApolloHelper
{
    /// <summary>
    /// 工具辅助
    /// </summary>
    public class ApolloUtl
    {
        public ApolloUtl()
        {

        }

        /// <summary>
        /// For example, ("buy", "item", "sword") gives {"af_type":"buy", "item":"sword"}; doubled
        /// braces print as literal braces.
        /// </summary>
        public static String ConstructReportStr(String type, String key, String value)
        {
            String result = string.Format("{{\"af_type\":\"{0}\", \"{1}\":\"{2}\"}}", type, key, value);
            return result;
        }
    }
}
