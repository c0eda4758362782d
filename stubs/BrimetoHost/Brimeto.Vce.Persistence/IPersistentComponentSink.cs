// Stand-in for Brimeto.Vce.Persistence.IPersistentComponentSink of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Persistence
{
    /// <summary>Where a member writes its state.</summary>
    public interface IPersistentComponentSink
    {
        IPersistentComponentSink NewSubSink();
        void AddValue(string name, object value);
        void AddComponent(string name, uint serialNumber);
        void AddComponentIfValid(string name, uint serialNumber, uint invalidValue);
    }
}
