// Stand-in for the host application's service lookup on its lifetime scope (Brimeto.Vce.Core): a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core
{
    public static class LifetimeScopeExtensions
    {
        /// <summary>The service of that type the scope holds, or null.</summary>
        public static T ResolveService<T>(this IManageLifetimeScope scope) where T : class
            => scope?.ServiceProvider?.GetService(typeof(T)) as T;
    }
}
