using System;

namespace CyteTia.Framework
{
    public static class UpdateHelper
    {
        /// <summary>
        /// Splits a server address such as "tcp://host:port" or "host:port" into host and port.
        /// Leaves both unchanged when the address has no port.
        /// </summary>
        public static void GetSvr(ref string strHost, ref uint port, string strUrl)
        {
            if (string.IsNullOrEmpty(strUrl))
            {
                return;
            }
            int iScheme = strUrl.IndexOf("://", StringComparison.Ordinal);
            string strAddr = iScheme >= 0 ? strUrl.Substring(iScheme + 3) : strUrl;
            int iColon = strAddr.LastIndexOf(':');
            uint uiPort;
            if (iColon <= 0 || !uint.TryParse(strAddr.Substring(iColon + 1).TrimEnd('/'), out uiPort))
            {
                return;
            }
            strHost = strAddr.Substring(0, iColon);
            port = uiPort;
        }
    }
}
