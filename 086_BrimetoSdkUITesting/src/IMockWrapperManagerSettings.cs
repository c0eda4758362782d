/*
 * Lets a test map serial numbers to wrapper types, remove those mappings, and switch the fallback
 * to a default wrapper.
 */
using System;

namespace Brimeto.Sdk.UI.Testing
{
    public interface IMockWrapperManagerSettings
    {
        bool UseDefaultWrapper { get; set;}
        void RegisterObject(Type wrapper, uint serialNumber);
        bool UnregisterObject(uint serialNumber);
        void DestroyWrapper(Type wrapper);
        void DestroyAllWrappers();
    }
}
