/*
 * Plain record for one object made from a prefab resource: the prefab path, the resulting
 * GameObject, its load-to-destroy state, and a resource-reference callback with its parameter.
 */
using UnityEngine;

namespace CyteTia
{
    public class InstanceObject
    {
        public string m_ResourcePrefabPath;
        public GameObject m_GameObject;
        public enum State
        {
            OnResourceLoading = 0, //资源正在载入
            Instantiated,          //已经实例化
            Recycled,              //被回收
            Destroyed
        }
        public State m_eState;
        public ResourceRefCallback m_ResouceRefCallback;
        public object m_ResourceRefParam;
    }
}
