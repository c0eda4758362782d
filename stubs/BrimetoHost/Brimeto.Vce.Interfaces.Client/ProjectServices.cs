// Stand-in for the host application's SDK (Brimeto.Vce.Interfaces.Client): the services a project offers, resolved by type; null where none is registered.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Brimeto.Vce.Interfaces.Client
{
    public static class ProjectServices
    {
        private static readonly ConditionalWeakTable<IProject, Dictionary<Type, object>> services = new ConditionalWeakTable<IProject, Dictionary<Type, object>>();

        public static void RegisterService<T>(this IProject project, T service) where T : class
        {
            services.GetOrCreateValue(project)[typeof(T)] = service;
        }

        public static T ResolveService<T>(this IProject project) where T : class
        {
            return services.TryGetValue(project, out var map) && map.TryGetValue(typeof(T), out var service) ? (T)service : null;
        }
    }
}
