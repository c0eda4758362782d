/*
 * Carries a settable delegate that produces a stream each time it is invoked.
 */
using System;
using Brimeto.Sdk.ConfigurationInterfaces;

namespace Brimeto.Sdk.Configurations
{
    public class LandXMLToGenioConfiguration : IConfigureAStream
    {
        public Func<System.IO.Stream> StreamFunc { get; set; }
    }
}
