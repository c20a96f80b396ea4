/*
 * Installer contract: DoInstall binds services into an IServiceLocator, and the type lists set the
 * order for initialize, update, fixed, late and server-event calls.
 */
using System;
using System.Collections.Generic;

namespace CyteTia.Framework
{
    public interface IGameInstaller
    {
        void PreInstall();
        void DoInstall(IServiceLocator binder);
        IList<Type> InitializeablesOrder { get; }
        IList<Type> UpdateablesOrder { get; }
        IList<Type> FixedUpdateablesOrder { get; }
        IList<Type> LateUpdateablesOrder { get; }
        IList<Type> ServerEventHandlerOrder { get; }
    }
}
