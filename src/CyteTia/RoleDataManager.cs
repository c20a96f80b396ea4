using System.Collections.Generic;

namespace CyteTia
{
    /// <summary>
    /// Role data of one type, by key; the hero's own data sits under key 0.
    /// </summary>
    public class RoleDataManager : BaseDataManager
    {
        private Dictionary<int, RoleData> m_dictData = new Dictionary<int, RoleData>();

        public void AddData(int key, RoleData data)
        {
            m_dictData[key] = data;
        }

        public RoleData GetData(int key)
        {
            RoleData data = null;
            m_dictData.TryGetValue(key, out data);
            return data;
        }

        public override void Release()
        {
            m_dictData.Clear();
        }
    }
}
