// Stand-in for Brimeto.Vce.Persistence.StreamBuffer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Persistence
{
    /// <summary>An in-memory body: written as a sink, read back as a source.</summary>
    [Serializable]
    public class StreamBuffer : IPersistentComponentSink, IPersistentComponentSource, IPersistentComponentInfo
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private int unnamed;

        public StreamBuffer() { }
        public StreamBuffer(Type type, uint serialNumber) { OwnerType = type; SerialNumber = serialNumber; }

        public Type OwnerType { get; }
        public uint SerialNumber { get; }
        public IEnumerable<string> Names => values.Keys;

        public IPersistentComponentSink NewSubSink() => new StreamBuffer();

        public void AddValue(string name, object value)
        {
            if (value is IPersistentComponentSink[] sinks && !(value is StreamBuffer[]))
                value = sinks.Cast<StreamBuffer>().ToArray();
            values[name ?? ("#" + unnamed++)] = value;
        }

        public void AddComponent(string name, uint serialNumber) => values[name] = serialNumber;

        public void AddComponentIfValid(string name, uint serialNumber, uint invalidValue)
        {
            if (serialNumber != invalidValue) values[name] = serialNumber;
        }

        public bool IsMemberDefined(string name) => values.ContainsKey(name);

        public object GetValue(string name)
        {
            if (!values.TryGetValue(name, out var v))
                throw new KeyNotFoundException("The body has no member named " + name);
            return v;
        }

        public IPersistentComponentSource GetSubSource(string name) => (IPersistentComponentSource)GetValue(name);
        public double GetDouble(string name) => Convert.ToDouble(GetValue(name));
        public int GetInt32(string name) => Convert.ToInt32(GetValue(name));
        public uint GetUInt32(string name) => Convert.ToUInt32(GetValue(name));
        public long GetInt64(string name) => Convert.ToInt64(GetValue(name));
        public bool GetBoolean(string name) => Convert.ToBoolean(GetValue(name));
        public string GetString(string name) => (string)GetValue(name);
        public uint GetComponent(string name) => values.TryGetValue(name, out var v) ? Convert.ToUInt32(v) : 0u;
        public Array GetArray(string name) => (Array)GetValue(name);

        public int MemberCount => values.Count;
        public IEnumerable<string> FieldNames => values.Keys;
        public void AddComponent(string name, uint[] serialNumbers) => values[name] = serialNumbers;
        public uint[] GetComponentArray(string name) => (uint[])GetValue(name);
        public Type GetMemberType(string name) => GetValue(name)?.GetType();
        public bool? GetNullableBoolean(string name) => (bool?)GetValue(name);
        public ulong GetUInt64(string name) => Convert.ToUInt64(GetValue(name));
        public void AddValue(string name, double value) => AddValue(name, (object)value);
        public void AddValue(string name, int value) => AddValue(name, (object)value);
        public void AddValue(string name, uint value) => AddValue(name, (object)value);
        public void AddValue(string name, long value) => AddValue(name, (object)value);
        public void AddValue(string name, ulong value) => AddValue(name, (object)value);
        public void AddValue(string name, string value) => AddValue(name, (object)value);
        public void AddValue(string name, bool value) => AddValue(name, (object)value);
        public void AddValue(string name, bool? value) => AddValue(name, (object)value);
        public void AddValue(string name, Array value) => AddValue(name, (object)value);
        public void AddValue(string name, IPersistentComponentSink value) => AddValue(name, (object)value);

        /// <summary>The kind of value a member holds, from the value's type.</summary>
        public SourceMemberTypes GetMemberTyped(string name)
        {
            switch (GetValue(name))
            {
                case null: return SourceMemberTypes.Null;
                case double _: return SourceMemberTypes.Double;
                case int _: return SourceMemberTypes.Int;
                case uint _: return SourceMemberTypes.UInt;
                case string _: return SourceMemberTypes.String;
                case bool _: return SourceMemberTypes.Boolean;
                case double[] _: return SourceMemberTypes.DoubleArray;
                case float[] _: return SourceMemberTypes.FloatArray;
                case short[] _: return SourceMemberTypes.ShortArray;
                case byte[] _: return SourceMemberTypes.ByteArray;
                case bool[] _: return SourceMemberTypes.BooleanArray;
                case string[] _: return SourceMemberTypes.StringArray;
                case uint[] _: return SourceMemberTypes.ComponentArray;
                case StreamBuffer _: return SourceMemberTypes.SubComponent;
                case StreamBuffer[] _: return SourceMemberTypes.SubComponentArray;
                default: return SourceMemberTypes.Unexpected;
            }
        }
    }
}
