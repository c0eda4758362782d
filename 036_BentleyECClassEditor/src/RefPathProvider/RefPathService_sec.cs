using System;
using System.Collections.Generic;

using Bentley.ECSystem;
using Bentley.EC.Plugin;
using Bentley.ECSystem.Extensibility;
using Bentley.Collections;
using Bentley.Exceptions;
using System.Diagnostics.CodeAnalysis;

namespace Bentley.EC.ClassEditor.RefPathProvider
    {
    /// <summary>
    /// Factory class for RefPath Service.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public sealed class RefPathServiceFactory : ECServiceFactory<RefPathService, RefPathServicePolicy, RefPathProvider>
        {
        /// <summary>
        /// Private constructor, because the factory is used only through its static members.
        /// </summary>
        private RefPathServiceFactory()
            {
            }

        /// <summary>
        /// Registers RefPathServiceImpl so that GetService has an implementation to create.
        /// </summary>
        static RefPathServiceFactory()
            {
            RegisterServiceImplementation(typeof(RefPathServiceImpl), true);
            }
            
        /// <summary>
        /// Get instance of a RefPathService.
        /// </summary>
        /// <returns>RefPathService for providing RefPath info</returns>
        public static RefPathService GetService()
            {
            // Calling through this class runs the static constructor above first, so the
            // implementation is registered before the base factory is asked.
            return ECServiceFactory<RefPathService, RefPathServicePolicy, RefPathProvider>.GetService();
            }

        /// <summary>
        /// Get instance of a RefPathService using RefPathProvider collection provided. Instance is not cached.
        /// </summary>
        /// <returns>RefPathService for providing RefPath info</returns>
        public static RefPathService GetPrivateService(System.Collections.Generic.IList<RefPathProvider> providers)
            {
            if (null == providers)
                {
                // A null list is rejected here instead of failing inside the service constructor.
                throw ThrowingPolicy.Apply(new ArgumentNullException("providers"));
                }
            // A fresh service built on exactly these providers. It is not stored by the factory,
            // so the caller owns it.
            RefPathService reference = new RefPathServiceImpl(providers);
            IEventHookHandler eventHookHandler;

            // Providers that also handle event hooks are registered with EventHookManager. The
            // others are only used by the service.
            foreach (RefPathProvider provider in providers)
                {
                eventHookHandler = provider as IEventHookHandler;
                if (null != eventHookHandler)
                    {
                    EventHookManager.RegisterEventHook(eventHookHandler);
                    }
                }
            return reference;
            }
        }

    /// <summary>
    /// Each operation goes to the first provider, in filtered order, that GetProviderInstance
    /// resolves. All later providers are ignored.
    /// </summary>
    internal class RefPathServiceImpl : RefPathService
        {
        /// <summary>
        /// One policy instance is shared by every RefPathServiceImpl.
        /// </summary>
        private static RefPathServicePolicy defaultPolicy ;

        static RefPathServiceImpl()
            {
            defaultPolicy = new RefPathServicePolicy();
            }

        public RefPathServiceImpl(System.Collections.Generic.IList<RefPathProvider> providers)
                    : base(providers) {}

        public RefPathServiceImpl()
            {
            }
        /// <summary>
        /// Get SchemaPaths string. Default only uses the first provider.
        /// </summary>
        /// <param name="extendedParameters">Extended parameters for call context</param>
        /// <returns>Reference Paths</returns>
        public override string GetReferencePaths(IExtendedParameters extendedParameters)
            {
            // Stays empty when no provider resolves.
            string referencePaths = string.Empty;

            ICollection<string> providers = this.FilterProviderCollection(extendedParameters);
            RefPathProvider referencePathProvider;

            foreach (string friendlyName in providers)
                {
                referencePathProvider = this.GetProviderInstance(friendlyName);

                if (referencePathProvider != null)
                    {
                    referencePaths = referencePathProvider.GetReferencePaths();
                    // Stop at the first provider found. Paths from several providers are never
                    // combined.
                    break;
                    }
                }

            return referencePaths;
            }

        /// <summary>
        /// Loops through each provider until one is found to set SchemaPath.
        /// </summary>
        /// <param name="path">The path to add to SchemaPath.</param>
        /// <param name="extendedParameters">Extended parameters for call context</param>
        public override void SetReferencePath(String path, IExtendedParameters extendedParameters)
            {
            // If no provider resolves, the path is silently not set.
            ICollection<string> providers = this.FilterProviderCollection(extendedParameters);
            RefPathProvider referencePathProvider;

            foreach (string friendlyName in providers)
                {
                referencePathProvider = this.GetProviderInstance(friendlyName);

                if (referencePathProvider != null)
                    {
                    referencePathProvider.SetReferencePath(path);
                    break;
                    }
                }
            }

        /// <summary>
        /// Loops through each provider until one is found to add the SchemaPath.
        /// </summary>
        /// <param name="path">The path to add to SchemaPath.</param>
        /// <param name="extendedParameters">Extended parameters for call context</param>
        public override void AddReferencePath(String path, IExtendedParameters extendedParameters)
            {
            // If no provider resolves, the path is silently not added.
            ICollection<string> providers = this.FilterProviderCollection(extendedParameters);
            RefPathProvider referencePathProvider;

            foreach (string friendlyName in providers)
                {
                referencePathProvider = this.GetProviderInstance(friendlyName);

                if (referencePathProvider != null)
                    {
                    referencePathProvider.AddReferencePath(path);
                    break;
                    }
                }
            }

        public override RefPathServicePolicy DefaultPolicy
            {
            get { return defaultPolicy; }
            }
        }
    }
