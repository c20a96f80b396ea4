/*
 * Keeps one static map from numeric ID to display name, filled from directory tree nodes and from
 * a server world-name response, and read by GetTdirNameByID. Both fillers skip IDs already
 * present, so the first call wins for any shared ID, and node IDs and world IDs share one key
 * space.
 */
namespace CyteTia
{
    using GCloud;
    using net;
    using System.Collections.Generic;

    public class TdirUtility
    {
        private static Dictionary<int, string> m_dicNodeNameConf = new Dictionary<int, string>();

        public static void InitTidrConf(List<TdirTreeNode> lstTdirTreeNodes)
        {
            if (lstTdirTreeNodes != null)
            {
                for (int i = 0; i < lstTdirTreeNodes.Count; i++)
                {
                    TdirTreeNode node = lstTdirTreeNodes[i];
                    if (!m_dicNodeNameConf.ContainsKey(node.nodeID))
                    {
                        m_dicNodeNameConf[node.nodeID] = node.name;
                    }
                }
            }
        }

        public static void InitSrvInfo(CSResGetWorldIDName stData)
        {
            if (stData != null)
            {
                for (int i = 0; i < stData.nCnt; i++)
                {
                    WorldIDNameInfo info = stData.astWorldIDNameInfoList[i];
                    if ((info != null) && !m_dicNodeNameConf.ContainsKey((int) info.dwWorldID))
                    {
                        // World IDs are unsigned and are cast to int for the key; the names arrive
                        // as UTF-8 bytes.
                        m_dicNodeNameConf[(int) info.dwWorldID] = StringUtility.UTF8BytesToString(ref info.szWorldName);
                    }
                }
            }
        }

        public static string GetTdirNameByID(int id)
        {
            string nodeName = string.Empty;
            // On a miss TryGetValue sets nodeName to null, so the check below turns any unknown ID
            // into an empty string.
            m_dicNodeNameConf.TryGetValue(id, out nodeName);
            if (nodeName == null)
            {
                nodeName = string.Empty;
            }
            return nodeName;
        }
    }
}
