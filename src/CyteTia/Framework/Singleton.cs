/*
 * Keeps the most recently constructed instance in a static field, set by the base constructor, and
 * returns it through Instance, which stays null until one is built.
 */
using UnityEngine;

namespace CyteTia.Framework
{
    /// <summary>
    /// 单件
    /// </summary>
    public class Singleton<T> where T : class , new() 
    {

        private static T m_Instance;
        public Singleton()
        {
            m_Instance = this as T;
        }

        public static T Instance
        {
            get
            {
                return m_Instance;
            }
        }
    }
}
