/*
 * Adapts a sub-component's member list to the persistent source and sink interfaces, in a plain
 * read form and in tokenized read and write forms, and supplies the token tables those tokenized
 * forms use. Each adapter builds one inner member source or sink over the target's Members at
 * construction and forwards every interface call to it unchanged. On the write side a TokenSink
 * assigns numeric tokens to values as they are requested; on the read side a TokenSource holds a
 * fixed token-to-value map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using Brimeto.Vce.Persistence;

namespace Brimeto.Sdk.Serialization
{
    /// <summary>
    /// Read-only view of a SubComponent whose reading is all done by a MemberPersistentSource over
    /// the component's Members.
    /// </summary>
    public class SubComponentSource : IPersistentComponentSource
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every getter reads the same
        /// member list.
        /// </summary>
        readonly IPersistentComponentSource source;
        internal SubComponentSource(SubComponent target)
        {
            // A null component is rejected here, before any inner source is built.
            if (target == null) throw new ArgumentNullException("component");
            source = new MemberPersistentSource(target.Members);
        }
        /// <summary>
        /// Each member below passes its name straight to the inner source, so lookup rules and
        /// errors for missing or mistyped members come from that source.
        /// </summary>
        public int MemberCount { get { return source.MemberCount; } }
        public IEnumerable<string> FieldNames { get { return source.FieldNames; } }

        public Array GetArray(string name) { return source.GetArray(name); }
        public bool GetBoolean(string name) { return source.GetBoolean(name); }
        public uint GetComponent(string name) { return source.GetComponent(name); }
        public uint[] GetComponentArray(string name) { return source.GetComponentArray(name); }
        public double GetDouble(string name) { return source.GetDouble(name); }
        public int GetInt32(string name) { return source.GetInt32(name); }
        public long GetInt64(string name) { return source.GetInt64(name); }
        public Type GetMemberType(string name) { return source.GetMemberType(name); }
        public SourceMemberTypes GetMemberTyped(string name) { return source.GetMemberTyped(name); }

        public bool? GetNullableBoolean(string name) { return source.GetNullableBoolean(name); }
        public string GetString(string name) { return source.GetString(name); }
        public IPersistentComponentSource GetSubSource(string name) { return source.GetSubSource(name); }
        public uint GetUInt32(string name) { return source.GetUInt32(name); }
        public ulong GetUInt64(string name) { return source.GetUInt64(name); }
        public object GetValue(string name) { return source.GetValue(name); }
        public bool IsMemberDefined(string name) { return source.IsMemberDefined(name); }
    }


    /// <summary>
    /// Write adapter for a SubComponentTokenized; values go through a MemberTokenizedPersistentSink
    /// that is given the caller's token table, so tokens are shared by every sink built with the
    /// same table.
    /// </summary>
    public class SubComponentTokenizedSink : IPersistentComponentSink
    {
        readonly IPersistentComponentSink sink;
        readonly SubComponentTokenized target;

        /// <summary>
        /// Callers outside the class cannot create an instance without a target and a token table.
        /// </summary>
        private SubComponentTokenizedSink() { }
        internal SubComponentTokenizedSink(SubComponentTokenized target, TokenSink<string> tokenDictionary)
        {
            if (target == null) throw new ArgumentNullException("component");
            this.target = target;
            // The inner sink is handed the target's Members collection itself, together with the
            // token table.
            sink = new MemberTokenizedPersistentSink(target.Members, tokenDictionary);
        }

        /// <summary>
        /// Returns the target's member collection, the same object passed to the inner sink in the
        /// constructor.
        /// </summary>
        internal RepeatedField<MemberTokenized> GetMembers()
        {
            return target.Members;
        }

        public int MemberCount { get { return sink.MemberCount;  } }
        public IEnumerable<string> FieldNames { get { return sink.FieldNames; } }

        public void AddComponent(string name, uint serialNumber) { sink.AddComponent(name, serialNumber); }
        public void AddComponent(string name, uint[] serialNumber) { sink.AddComponent(name, serialNumber); }
        public void AddComponentIfValid(string name, uint serialNumber, uint defaultSerial) { sink.AddComponentIfValid(name, serialNumber, defaultSerial); }
        public void AddValue(string name, double value) { sink.AddValue(name, value); }
        public void AddValue(string name, int value) { sink.AddValue(name, value); }
        public void AddValue(string name, uint value) { sink.AddValue(name, value); }
        public void AddValue(string name, long value) { sink.AddValue(name, value); }
        public void AddValue(string name, ulong value) { sink.AddValue(name, value); }
        public void AddValue(string name, string value) { sink.AddValue(name, value); }
        public void AddValue(string name, bool value) { sink.AddValue(name, value); }
        public void AddValue(string name, bool? value) { sink.AddValue(name, value); }
        public void AddValue(string name, Array value) { sink.AddValue(name, value); }
        public void AddValue(string name, IPersistentComponentSink nestedSink) { sink.AddValue(name, nestedSink); }
        public void AddValue(string name, object value) { sink.AddValue(name, value); }
        public bool IsMemberDefined(string name) { return sink.IsMemberDefined(name); }
        public IPersistentComponentSink NewSubSink() { return sink.NewSubSink(); }

    }


    /// <summary>
    /// Read adapter for a SubComponentTokenized; tokens are resolved only through the TokenSource
    /// passed in, so that map must hold every token the members refer to.
    /// </summary>
    public class SubComponentTokenizedSource : IPersistentComponentSource
    {
        readonly IPersistentComponentSource source;
        internal SubComponentTokenizedSource(SubComponentTokenized target, TokenSource<string> tokenDictionary)
        {
            if (target == null) throw new ArgumentNullException("component");
            source = new MemberTokenizedPersistentSource(target.Members, tokenDictionary);
        }
        public int MemberCount { get { return source.MemberCount; } }
        public IEnumerable<string> FieldNames { get { return source.FieldNames; } }

        public Array GetArray(string name) { return source.GetArray(name); }
        public bool GetBoolean(string name) { return source.GetBoolean(name); }
        public uint GetComponent(string name) { return source.GetComponent(name); }
        public uint[] GetComponentArray(string name) { return source.GetComponentArray(name); }
        public double GetDouble(string name) { return source.GetDouble(name); }
        public int GetInt32(string name) { return source.GetInt32(name); }
        public long GetInt64(string name) { return source.GetInt64(name); }
        public Type GetMemberType(string name) { return source.GetMemberType(name); }
        public SourceMemberTypes GetMemberTyped(string name) { return source.GetMemberTyped(name); }

        public bool? GetNullableBoolean(string name) { return source.GetNullableBoolean(name); }
        public string GetString(string name) { return source.GetString(name); }
        public IPersistentComponentSource GetSubSource(string name) { return source.GetSubSource(name); }
        public uint GetUInt32(string name) { return source.GetUInt32(name); }
        public ulong GetUInt64(string name) { return source.GetUInt64(name); }
        public object GetValue(string name) { return source.GetValue(name); }
        public bool IsMemberDefined(string name) { return source.IsMemberDefined(name); }
    }


    /// <summary>
    /// Assigns each distinct value a numeric token, starting at 1, and can be enumerated as token
    /// and value pairs.
    /// </summary>
    public class TokenSink<TValue> : IEnumerable<KeyValuePair<UInt32, TValue>>
    {
        readonly Dictionary<UInt32, TValue> dictionary = new Dictionary<UInt32, TValue>();
        public UInt32 this[TValue value]
        {
            // Reading this indexer registers the value when it is new, so a lookup also changes
            // the table.
            get
            {
                // Scans every entry and compares with Equals on the stored value; when nothing
                // matches, FirstOrDefault yields a default pair whose Key is 0.
                var existingMapping = dictionary.FirstOrDefault(pair => pair.Value.Equals(value));
                // Key 0 therefore means not found, which is why tokens are never 0.
                if (existingMapping.Key != 0) return existingMapping.Key;
                // An empty table gives token 1, otherwise one more than the last key enumerated.
                // Example: "a" gets 1, "b" gets 2, and asking for "a" again returns 1 without
                // adding anything.
                var token = (UInt32)(dictionary.Count == 0 ? 1 : dictionary.Keys.Last() + 1);
                dictionary.Add(token, value);
                return token;
            }
        }

        /// <summary>
        /// Reverse lookup; a token that was never issued throws KeyNotFoundException.
        /// </summary>
        public TValue this[UInt32 token] { get { return dictionary[token]; } }

        /// <summary>
        /// Both enumerators return the dictionary's own enumerator, so they yield exactly the
        /// stored token and value pairs.
        /// </summary>
        public IEnumerator<KeyValuePair<uint, TValue>> GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return dictionary.GetEnumerator();
        }
    }


    /// <summary>
    /// Read-only token-to-value map used when tokenized members are read back.
    /// </summary>
    public class TokenSource<TValue>
    {
        readonly Dictionary<uint, TValue> dictionary;
        private TokenSource() { }
        /// <summary>
        /// The entries are copied into a new Dictionary, so later changes to the passed dictionary
        /// do not affect this map; a null argument throws ArgumentNullException.
        /// </summary>
        public TokenSource(IDictionary<uint, TValue> dictionary)
        {
            this.dictionary = new Dictionary<uint, TValue>(dictionary);
        }
        /// <summary>
        /// An unknown token throws KeyNotFoundException.
        /// </summary>
        public TValue this[uint token] => dictionary[token];
    }
}
