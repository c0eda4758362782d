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

        int MemberCount { get; }
        IEnumerable<string> FieldNames { get; }
        void AddComponent(string name, uint[] serialNumbers);
        bool IsMemberDefined(string name);
        void AddValue(string name, double value);
        void AddValue(string name, int value);
        void AddValue(string name, uint value);
        void AddValue(string name, long value);
        void AddValue(string name, ulong value);
        void AddValue(string name, string value);
        void AddValue(string name, bool value);
        void AddValue(string name, bool? value);
        void AddValue(string name, Array value);
        void AddValue(string name, IPersistentComponentSink value);
    }
}
