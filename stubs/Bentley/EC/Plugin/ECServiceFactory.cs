// Stand-in for Bentley.EC.Plugin.ECServiceFactory of the EC plug-in framework (not available here): written from what the Bentley parts call.
using System;
using Bentley.ECSystem;

namespace Bentley.EC.Plugin
{
    /// <summary>Creates the one shared instance of the service implementation registered for TService.</summary>
    public abstract class ECServiceFactory<TService, TPolicy, TProvider>
        where TService : ECService<TPolicy, TProvider>
        where TPolicy : ECPolicy
        where TProvider : ECProvider<TPolicy>
    {
        static Type s_implementation;
        static TService s_service;

        protected static void RegisterServiceImplementation(Type implementation, bool replace)
        {
            if (s_implementation == null || replace)
            {
                s_implementation = implementation;
                s_service = null;
            }
        }

        public static TService GetService()
        {
            if (s_service == null)
            {
                if (s_implementation == null)
                    throw new InvalidOperationException("No implementation is registered for " + typeof(TService).Name + ".");
                s_service = (TService)Activator.CreateInstance(s_implementation, true);
            }
            return s_service;
        }
    }
}
