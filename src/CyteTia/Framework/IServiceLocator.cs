/*
 * Registry contract that binds services by EServiceType and fetches them either by that key or by
 * Type.
 */
using System;

namespace CyteTia.Framework
{
    public interface IServiceLocator
    {
        object GetService(EServiceType serviceType);
        object GetService(Type serviceType);
        void BindService(EServiceType serviceType, object service);
        void UnBindService(EServiceType serviceType);
    }
}
