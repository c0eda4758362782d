// Stands in for the host SDK's configuration interfaces: options that open a stream.
using System;
using System.IO;

namespace Brimeto.Sdk.ConfigurationInterfaces
{
    public interface IConfigureAStream
    {
        Func<Stream> StreamFunc { get; }
    }
}
