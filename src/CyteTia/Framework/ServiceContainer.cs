// ------------------------------
// Description: 服务容器
// ------------------------------

using System;

namespace CyteTia.Framework
{
    /// <summary>
    /// Fixed-size store with one slot per EServiceType value, indexed by the enum's integer value.
    /// Binding a type replaces whatever was already in its slot.
    /// </summary>
    public sealed class ServiceContainer: IServiceLocator
    {
        // 服务列表
        // 请记住：每个类型的Service只能有一个对象
        private object[] services = new object[(int)EServiceType.EServiceType_End];

        /// <summary>
        /// 返回当前维护的服务列表
        /// </summary>
        public object[] AllServices
        {
            // Returns the live array rather than a copy, so unbound slots appear as null and
            // callers must skip them.
            get { return services; }
        }
        
        /// <summary>
        /// 绑定服务
        /// </summary>
        /// <param name="serviceType">服务类型</param>
        /// <param name="service">服务</param>
        public void BindService(EServiceType serviceType, object service)
        {
            services[(int)serviceType] = service;
        }

        /// <summary>
        /// 解绑服务
        /// </summary>
        /// <param name="serviceType">服务类型</param>
        public void UnBindService(EServiceType serviceType)
        {
            services[(int)serviceType] = null;  
        }
 
        public object GetService(EServiceType serviceType)
        {
            return services[(int)serviceType];
        }

        /// <summary>
        /// Linear scan in slot order that returns the first service whose runtime type is
        /// assignable to serviceType. If two services match, the one with the lower enum index
        /// wins; if none matches, the result is null.
        /// </summary>
        public object GetService(System.Type serviceType)
        {
            for (int i = 0; i < services.Length; ++i)
            {
                if (services[i] == null)
                {
                    continue;
                }

                if (serviceType.IsAssignableFrom(services[i].GetType()))
                {
                    return services[i];
                }
            }
            return null;
        }
    }
}
