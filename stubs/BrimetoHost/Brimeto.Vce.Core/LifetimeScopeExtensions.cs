// Stand-in for the host application's SDK: resolving a service from the server's lifetime scope (its service container here).
namespace Brimeto.Vce.Core
{
    public static class LifetimeScopeExtensions
    {
        /// <summary>The service of the type asked for, when the scope holds one.</summary>
        public static bool TryResolveService<T>(this IManageLifetimeScope scope, out T service) where T : class
        {
            service = scope?.ServiceProvider?.GetService(typeof(T)) as T;
            return service != null;
        }
    }
}
