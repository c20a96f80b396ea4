/*
 * Holds one process-wide static list that pairs a connector type with a URL string.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia {
    public class ServerUrlData
    {
        public class UrlUnit
        {
            public eYlmConnectorType m_Type;
            public string m_Url;
        }

        public static List<UrlUnit> urlList = new List<UrlUnit>();

    }
}
