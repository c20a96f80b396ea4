// Stand-in for the GCloud TDir server directory: the tree query is answered with the server list of the setting TdirServers.
using System;
using System.Collections.Generic;

namespace GCloud
{
    public class TdirDynamicInfo
    {
        public string connectUrl;
    }

    public class TdirTreeNode
    {
        public int nodeID;
        public int parentID;
        public int nodeType;
        public string name;
        public int status;
        public int svrFlag;
        public TdirDynamicInfo dynamicInfo = new TdirDynamicInfo();
        public List<TdirUserRoleInfo> userRoleInfo = new List<TdirUserRoleInfo>();
    }

    public interface IApolloTdir
    {
        void Query(string url, string openId, int treeId);
        TdirResult Recv(int timeout);
        TdirResult Status();
        void GetTreeNodes(ref List<TdirTreeNode> nodes);
    }

    /// <summary>
    /// TdirServers (environment variable, else the BootConfig.ini key) lists the servers as
    /// "name=tcp://host:port" separated by '|'; they form one region. No list, no answer.
    /// </summary>
    public class ApolloTdir : IApolloTdir
    {
        private const int RegionID = 1;
        private TdirResult m_Status = TdirResult.NoError;
        private readonly List<TdirTreeNode> m_Nodes = new List<TdirTreeNode>();

        public void Query(string url, string openId, int treeId)
        {
            m_Nodes.Clear();
            string setting = Environment.GetEnvironmentVariable("TdirServers");
            if (string.IsNullOrEmpty(setting))
            {
                setting = IniMgr.Instance.GetValue("TdirServers");
            }
            if (!string.IsNullOrEmpty(setting))
            {
                m_Nodes.Add(NewNode(RegionID, 0, 0, "Local", null));
                foreach (string entry in setting.Split('|'))
                {
                    int split = entry.IndexOf('=');
                    string name = split < 0 ? entry : entry.Substring(0, split);
                    string connectUrl = split < 0 ? entry : entry.Substring(split + 1);
                    m_Nodes.Add(NewNode(RegionID + m_Nodes.Count, RegionID, 1, name.Trim(), connectUrl.Trim()));
                }
            }
            m_Status = m_Nodes.Count > 0 ? TdirResult.RecvDone : TdirResult.AllIpConnectFail;
        }

        public TdirResult Recv(int timeout)
        {
            return m_Status;
        }

        public TdirResult Status()
        {
            return m_Status;
        }

        public void GetTreeNodes(ref List<TdirTreeNode> nodes)
        {
            nodes = new List<TdirTreeNode>(m_Nodes);
        }

        private static TdirTreeNode NewNode(int nodeID, int parentID, int nodeType, string name, string connectUrl)
        {
            TdirTreeNode node = new TdirTreeNode();
            node.nodeID = nodeID;
            node.parentID = parentID;
            node.nodeType = nodeType;
            node.name = name;
            node.status = 1;
            node.dynamicInfo.connectUrl = connectUrl;
            return node;
        }
    }
}
