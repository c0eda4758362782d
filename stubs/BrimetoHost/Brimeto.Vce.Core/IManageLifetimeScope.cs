// Stand-in for Brimeto.Vce.Core.IManageLifetimeScope of the host application: the server's service container.
using System;

namespace Brimeto.Vce.Core
{
    public interface IManageLifetimeScope
    {
        IServiceProvider ServiceProvider { get; }
    }
}
