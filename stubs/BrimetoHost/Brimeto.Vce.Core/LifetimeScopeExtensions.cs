// Stand-in for the host application's service lookup on its lifetime scope (Brimeto.Vce.Core): a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core
{
    public static class LifetimeScopeExtensions
    {
        /// <summary>The service of that type the scope holds, or null.</summary>
        public static T ResolveService<T>(this IManageLifetimeScope scope) where T : class
            => scope?.ServiceProvider?.GetService(typeof(T)) as T;

        /// <summary>The service of the type asked for, when the scope holds one.</summary>
        public static bool TryResolveService<T>(this IManageLifetimeScope scope, out T service) where T : class
        {
            service = scope?.ServiceProvider?.GetService(typeof(T)) as T;
            return service != null;
        }
    }
}
