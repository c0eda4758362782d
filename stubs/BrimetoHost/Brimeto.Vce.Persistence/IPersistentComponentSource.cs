// Stand-in for Brimeto.Vce.Persistence.IPersistentComponentSource of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Persistence
{
    /// <summary>Where a member reads its state from.</summary>
    public interface IPersistentComponentSource
    {
        IPersistentComponentSource GetSubSource(string name);
        double GetDouble(string name);
        int GetInt32(string name);
        uint GetUInt32(string name);
        long GetInt64(string name);
        bool GetBoolean(string name);
        string GetString(string name);
        uint GetComponent(string name);
        Array GetArray(string name);
        object GetValue(string name);

        int MemberCount { get; }
        IEnumerable<string> FieldNames { get; }
        uint[] GetComponentArray(string name);
        Type GetMemberType(string name);
        SourceMemberTypes GetMemberTyped(string name);
        bool? GetNullableBoolean(string name);
        ulong GetUInt64(string name);
        bool IsMemberDefined(string name);
    }
}
