/*
 * Network helpers: a dotted-quad IPv4 check, replacing the host of a host:port string or URL with
 * an address from GetHostByName, folding a 64-bit hash into 32 bits, and caching the device's own
 * IP. GetHostByName pairs an unresolved input with a "0" marker, and both Convert methods keep the
 * URL as given when the chosen entry is "0".
 */
using UnityEngine;
using System.Net;

namespace CyteTia
{
    public class NetworkUtility
    {
        /// <summary>
        /// Cache for GetClientIP; an empty value means not yet resolved.
        /// </summary>
        public static string clientIP = string.Empty;

        public static bool IsIP(string src)
        {
            string ip = src.Trim();
            string[] strs = ip.Split('.');
            if (strs.Length != 4)
            {
                return false;
            }
            for (int i = 0; i < strs.Length; i++)
            {
                int part;
                if (int.TryParse(strs[i], out part))
                {
                    if (part < 0 || part > 255)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }



        public static void ConvertIpv4Ipv6(ref string tcpUrl)
        {
            int iPortSplit = tcpUrl.LastIndexOf(':');
            if (iPortSplit == -1)
            {
                Debug.Error("TcpUrl error!");
                return;
            }

            // strPort keeps the colon; for example, "host:8080" splits into "host" and ":8080".
            string strPort = tcpUrl.Substring(iPortSplit, tcpUrl.Length - iPortSplit);
            string domain = tcpUrl.Substring(0, iPortSplit);

            string[] ipInfos = GetHostByName(domain);
            // A two-entry result prefers the second entry unless it is "0", and otherwise falls
            // back to the first entry. With no usable entry the URL stays as given.
            if (ipInfos != null && ipInfos.Length == 2&&!ipInfos[1].Equals("0"))
            {
                tcpUrl = ipInfos[1] + strPort;
            }
            else if (ipInfos != null && ipInfos.Length > 0 && !ipInfos[0].Equals("0"))
            {
                tcpUrl = ipInfos[0] + strPort;
            }
        }

        /// <summary>
        /// Returns { domainName, "0" } at once when the input is already an IPv4 address.
        /// </summary>
        public static string[] GetHostByName(string domainName)
        {
            var opt = IniMgr.Instance.GetValue("httpDNS");
            bool bTest = (opt == null) || opt.Equals("0");
            bTest = true;
            if (IsIP(domainName) || bTest)
            {
                return new string[] { domainName, "0" };
            }
            string[] ipInfos = null;
            using (AndroidJavaClass jClass = new AndroidJavaClass("tw.com.dranoren.yld.ApolloTest"))
            {
                if (jClass == null)
                { 
                    Debug.Error("jClass is null");
                    return null;
                }
                string methodName = "GetHostByName";
                
                var ret = jClass.CallStatic<string>(methodName, domainName);
                if (ret != null)
                {
                    ipInfos = ret.Split(';');
                }
            }
            
            return ipInfos;
        }

        public static void ConvertDomainToIp(ref string tcpUrl)
        {
            int iSplit = tcpUrl.LastIndexOf('/');
            int iPortSplit = tcpUrl.LastIndexOf(':');
            if (iPortSplit == -1 || iPortSplit < iSplit)
            {
                Debug.Error("TcpUrl error!");
                return;
            }
            string httpHead = tcpUrl.Substring(0, iSplit + 1);
            string strPort = tcpUrl.Substring(iPortSplit, tcpUrl.Length - iPortSplit);
            string domain = tcpUrl.Substring(iSplit + 1, iPortSplit - iSplit - 1);

            string[] ipInfos = GetHostByName(domain);
            // Only the first entry is used here, unlike ConvertIpv4Ipv6.
            if (ipInfos != null && ipInfos.Length > 0 && !ipInfos[0].Equals("0"))
            {
                tcpUrl = httpHead + ipInfos[0] + strPort;
            }
        }

        public static uint ConvertHash64To32(ulong b)
        {
            // XORs the high and low 32-bit halves into a fixed seed. For example, b =
            // 0x0000000100000002 XORs the seed with 1 and then with 2.
            uint lHash = 0x8E9F2D79;

            lHash ^= (uint)(b >> 32);
            lHash ^= (uint)(b);

            return lHash;
        }

        public static string GetClientIP()
        {
            if (!string.IsNullOrEmpty(clientIP))
            {
                return clientIP;
            }
            // Resolves the local host name and caches the first address in the list, which may be
            // IPv4 or IPv6. An empty address list throws IndexOutOfRangeException.
            string hostName = Dns.GetHostName();
            IPHostEntry IpEntry = Dns.GetHostEntry(hostName);
            clientIP = IpEntry.AddressList[0].ToString();
            return clientIP;
        }

    }

}
