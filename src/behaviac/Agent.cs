// Stand-in for the behaviac runtime's Agent, Workspace and meta attributes: loads the exported trees and ticks them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace behaviac
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TypeMetaInfoAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field)]
    public class MethodMetaInfoAttribute : Attribute
    {
    }

    /// <summary>
    /// An agent owns its tree variables, the trees it has loaded by path, and the one task it
    /// ticks.
    /// </summary>
    public class Agent
    {
        private static readonly Dictionary<string, Type> ms_names = new Dictionary<string, Type>();
        private static readonly Dictionary<string, Agent> ms_instances = new Dictionary<string, Agent>();

        public string name;
        protected int m_contextId;
        protected int m_priority;

        private Dictionary<uint, object> m_variables = new Dictionary<uint, object>();
        private Dictionary<string, BehaviorTree> m_trees = new Dictionary<string, BehaviorTree>();
        private BehaviorTask m_currentTask;

        /// <summary>
        /// The mask picks the agents the designer's debugger follows; no debugger is attached.
        /// </summary>
        public static void SetIdMask(uint idMask)
        {
        }

        public static void RegisterName<T>(string instanceName) where T : Agent
        {
            // Registering a name again keeps the last type.
            ms_names[instanceName] = typeof(T);
        }

        public static void BindInstance(Agent agentInstance, string agentInstanceName)
        {
            // Binding a name again replaces the earlier agent, and unbinding an unknown name does
            // nothing.
            ms_instances[agentInstanceName] = agentInstance;
        }

        public static void UnbindInstance(string agentInstanceName)
        {
            ms_instances.Remove(agentInstanceName);
        }

        /// <summary>
        /// Variables, loaded trees and the current task are all dropped; the task is not aborted
        /// first.
        /// </summary>
        public void Init()
        {
            m_variables.Clear();
            m_trees.Clear();
            m_currentTask = null;
        }

        /// <summary>
        /// Returns false when no builder exists or the builder fails, and nothing is stored then.
        /// Loading the same path again replaces the stored tree.
        /// </summary>
        public bool btload(string relativePath)
        {
            BehaviorTree bt = Workspace.Load(relativePath);

            if (bt == null)
            {
                return false;
            }

            m_trees[relativePath] = bt;
            return true;
        }

        public void btsetcurrent(string relativePath)
        {
            // Trees load on first use, and an unknown path leaves the current task unchanged.
            if (!m_trees.ContainsKey(relativePath) && !btload(relativePath))
            {
                return;
            }

            BehaviorTree bt = m_trees[relativePath];

            foreach (KeyValuePair<string, object> par in bt.m_pars)
            {
                uint id = Workspace.MakeVariableId(par.Key);

                // Tree defaults only fill variables that are not set yet. A value given by
                // SetVariable before btsetcurrent wins, and switching trees keeps the earlier
                // values.
                if (!m_variables.ContainsKey(id))
                {
                    m_variables[id] = par.Value;
                }
            }

            // Each call makes a fresh task, so the tree restarts from its root; the previous task
            // is replaced, not aborted.
            m_currentTask = new BehaviorTask(bt);
        }

        public EBTStatus btexec()
        {
            // Returns BT_INVALID until a tree has been set.
            return m_currentTask != null ? m_currentTask.exec(this) : EBTStatus.BT_INVALID;
        }

        public void OnDestroy()
        {
            if (m_currentTask != null)
            {
                m_currentTask.abort(this);
                m_currentTask = null;
            }
        }

        public void SetVariable<T>(string variableName, T value)
        {
            // The key is the CRC32 id of the name, the same id GetVariable takes; exported nodes
            // pass that id as a number.
            m_variables[Workspace.MakeVariableId(variableName)] = value;
        }

        public T GetVariable<T>(uint variableId)
        {
            object value;

            // A missing or null variable reads as default(T), for example 0f for a float.
            if (!m_variables.TryGetValue(variableId, out value) || value == null)
            {
                return default(T);
            }

            // A value of another type is converted, so a stored int 3000 reads as 3000f.
            // Convert.ChangeType throws when no conversion exists.
            return value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T));
        }
    }

    public static class Workspace
    {
        public enum EFileFormat
        {
            EFF_xml = 1,
            EFF_bson = 2,
            EFF_cs = 4,
        }

        /// <summary>
        /// Load only builds trees in EFF_cs; any other format makes every load return null.
        /// </summary>
        private static EFileFormat ms_fileFormat = EFileFormat.EFF_cs;
        private static readonly Dictionary<string, MethodInfo> ms_builders = new Dictionary<string, MethodInfo>();
        private static uint[] ms_crcTable;

        public static bool SetWorkspaceSettings(string workspaceExportPath, EFileFormat format)
        {
            // The export path is not used and the call always returns true.
            ms_fileFormat = format;
            return true;
        }

        /// <summary>
        /// Finds the exported trees (static classes bt_Name with build_behavior_tree) so Load can build them by name.
        /// </summary>
        public static void RegisterBehaviorNode()
        {
            foreach (Type t in typeof(Workspace).Assembly.GetTypes())
            {
                // Only types in the behaviac namespace of this assembly count; bt_AutoCombat is
                // registered as "AutoCombat".
                MethodInfo m = t.Namespace == "behaviac" && t.Name.StartsWith("bt_") ? t.GetMethod("build_behavior_tree") : null;

                if (m != null)
                {
                    ms_builders[t.Name.Substring(3)] = m;
                }
            }
        }

        /// <summary>
        /// The meta file is for the designer tool; a running game has no designer to write it for.
        /// </summary>
        public static void ExportMetas(string exportPathRelativeToWorkspace)
        {
        }

        internal static BehaviorTree Load(string relativePath)
        {
            MethodInfo builder;

            // Both separators become underscores, so "AI/AutoCombat" and "AI\\AutoCombat" both
            // look up the builder "AI_AutoCombat".
            if (ms_fileFormat != EFileFormat.EFF_cs || !ms_builders.TryGetValue(relativePath.Replace('/', '_').Replace('\\', '_'), out builder))
            {
                return null;
            }

            BehaviorTree bt = new BehaviorTree();
            // The builder fills the tree and returns whether it succeeded; on false the tree is
            // thrown away.
            return (bool)builder.Invoke(null, new object[] { bt }) ? bt : null;
        }

        /// <summary>
        /// A tree variable's id: the CRC32 of its name.
        /// </summary>
        public static uint MakeVariableId(string variableName)
        {
            // The table is built on first use; 0xEDB88320 is the reflected CRC-32 polynomial.
            if (ms_crcTable == null)
            {
                uint[] table = new uint[256];

                for (uint i = 0; i < 256; ++i)
                {
                    uint c = i;

                    for (int k = 0; k < 8; ++k)
                    {
                        c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                    }

                    table[i] = c;
                }

                ms_crcTable = table;
            }

            // This is standard CRC-32 over the UTF-8 bytes: start at all ones and invert at the
            // end. "123456789" gives 0xCBF43926.
            uint crc = 0xffffffff;

            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(variableName))
            {
                crc = ms_crcTable[(crc ^ b) & 0xff] ^ (crc >> 8);
            }

            return ~crc;
        }
    }

    /// <summary>
    /// Stand-in for the connection to the behaviac designer's debugger: no designer is attached.
    /// </summary>
    public static class SocketUtils
    {
        public static bool SetupConnection(bool bBlocking)
        {
            // Always false, since no connection is ever made.
            return false;
        }

        public static void ShutdownConnection()
        {
        }
    }
}
