/*
 * Adds an extension that registers the set of known activity declarations with the
 * dependency-injection container.
 */
using System.Collections.Generic;

using Microsoft.Extensions.DependencyInjection;

using Brimeto.ExternalService.Core.Activity;
using Brimeto.ExternalService.Core.ActivityDeclaration;

namespace Brimeto.ExternalService.Core
{
    public static class ServiceCollectionExtensions
    {
        public static void AddActivityDeclationCollection(this IServiceCollection serviceCollection)
        {
            // TService is inferred as List<IActivityDeclaration>, so consumers must request that
            // concrete type. Because the registration is transient, each resolution runs this
            // lambda again and builds a new list of four new instances.
            serviceCollection.AddTransient(_ => new List<IActivityDeclaration>()
            {
                new ClarityActivity(),
                new VclToFilesActivity(),
                new MobileMappingBatchActivity(),
                new SeuratActivity()
            });
        }
    }
}
