/*
 * Reads named, typed values from a protobuf list of MemberTokenized entries, where each member's
 * name is stored as a token and decoded through a shared TokenSource<string>. Every accessor first
 * finds the member by name, scanning the list and comparing decoded tokens. It then checks the
 * member's oneof case before returning the stored value. An unknown name throws
 * InvalidOperationException and a wrong case throws InvalidCastException. Nested members are
 * exposed as new sources over the same token table, so a whole tree of members shares one name
 * dictionary.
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
  /// Read-only view: nothing here writes to the member list, and both interfaces are served by the
  /// same lookup and type-switch logic.
  /// </summary>
  public class MemberTokenizedPersistentSource : IPersistentComponentSource, IPersistentComponentInfo
  {
    /// <summary>
    /// Stored as the reference passed in, so changes made to that list by its owner are visible to
    /// every later lookup.
    /// </summary>
    private readonly RepeatedField<MemberTokenized> _members;
    /// <summary>
    /// Decodes a member's Token into its name; handed unchanged to every nested source so all
    /// levels resolve names the same way.
    /// </summary>
    private readonly TokenSource<string> _memberNameTokens;

    /// <summary>
    /// Both arguments are required; a null for either throws ArgumentNullException before any field
    /// is set.
    /// </summary>
    internal MemberTokenizedPersistentSource(RepeatedField<MemberTokenized> members, TokenSource<string> memberNameTokens)
    {
      _members = members ?? throw new ArgumentNullException(nameof(members));
      _memberNameTokens = memberNameTokens ?? throw new ArgumentNullException(nameof(memberNameTokens));
    }

    /// <summary>
    /// Linear scan on every call, so each lookup costs time in proportion to the member count. If
    /// two members decode to the same name, the first one in list order wins and the other can
    /// never be read by name.
    /// </summary>
    private MemberTokenized GetMember(string name)
    {
      var member = _members.FirstOrDefault(m => _memberNameTokens[m.Token] == name);
      if (member == null)
      {
        throw new InvalidOperationException("Member " + name + " is not defined");
      }

      return member;
    }

    #region IPersistentComponentSource

    /// <summary>
    /// Counts list entries, so duplicate names are counted once per entry.
    /// </summary>
    public int MemberCount => _members.Count;

    /// <summary>
    /// Lazy sequence: it is re-evaluated on each enumeration and lists a duplicated name as many
    /// times as it occurs.
    /// </summary>
    public IEnumerable<string> FieldNames => _members.Select(f => GetDecodedToken(f));

    /// <summary>
    /// All scalar getters follow this pattern: resolve by name, demand one exact oneof case, and
    /// return that field with no conversion between cases.
    /// </summary>
    public bool GetBoolean(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.BoolValue);
      return member.BoolValue;
    }

    /// <summary>
    /// Compares the case exactly, with no widening. For example, a member holding IntValue
    /// requested through GetDouble throws "Attempt to fetch x as DoubleValue, but it is IntValue".
    /// </summary>
    private void ThrowIfTypeNotExpected(MemberTokenized member, MemberTokenized.ValueOneofCase type)
    {
      if (member.ValueCase != type)
      {
        var message = $"Attempt to fetch {_memberNameTokens[member.Token]} as {type}, but it is {member.ValueCase}";
        throw new InvalidCastException(message);
      }
    }

    /// <summary>
    /// Accepts either of the two reference cases and returns only the referenced serial number, so
    /// the caller cannot tell from the result which case was stored.
    /// </summary>
    public uint GetComponent(string name)
    {
      var member = GetMember(name);
      switch (member.ValueCase)
      {
        case MemberTokenized.ValueOneofCase.ComponentReferenceValue:
          {
            return member.ComponentReferenceValue.SerialNumber;
          }
        case MemberTokenized.ValueOneofCase.ComponentReferenceIfValidValue:
          {
            return member.ComponentReferenceIfValidValue.SerialNumber;
          }
        default:
          {
            var message = $"Field {name} was expected to be ComponentReferenceValue or ComponentReferenceIfValidValue, but it was {member.ValueCase}";
            throw new InvalidCastException(message);
          }
      }
    }

    /// <summary>
    /// Builds a new array of serial numbers on each call, keeping the element order of the stored
    /// references.
    /// </summary>
    public uint[] GetComponentArray(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.ComponentReferenceArrayValue);
      return member.ComponentReferenceArrayValue.Value.Select(m => m.SerialNumber).ToArray();
    }

    public double GetDouble(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.DoubleValue);
      return member.DoubleValue;
    }

    public int GetInt32(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.IntValue);
      return member.IntValue;
    }

    public long GetInt64(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.LongValue);
      return member.LongValue;
    }

    /// <summary>
    /// Each branch copies the stored values into a new CLR array of the matching element type, so
    /// the caller may change the result without affecting the source.
    /// </summary>
    public Array GetArray(string name)
    {
      var m = GetMember(name);
      switch (m.ValueCase)
      {
        case MemberTokenized.ValueOneofCase.BoolArrayValue:
          return m.BoolArrayValue.Value.ToArray();
        case MemberTokenized.ValueOneofCase.ByteArrayValue:
          return m.ByteArrayValue.ToByteArray();
        case MemberTokenized.ValueOneofCase.DoubleArrayValue:
          return m.DoubleArrayValue.Value.ToArray();
        case MemberTokenized.ValueOneofCase.FloatArrayValue:
          return m.FloatArrayValue.Value.ToArray();
        case MemberTokenized.ValueOneofCase.IntArrayValue:
          return m.IntArrayValue.Value.ToArray();
        case MemberTokenized.ValueOneofCase.LongArrayValue:
          return m.LongArrayValue.Value.ToArray();
        case MemberTokenized.ValueOneofCase.ShortArrayValue:
          // Short values are narrowed with Convert.ToInt16, which throws OverflowException for any
          // element outside -32768..32767, for example 40000.
          return m.ShortArrayValue.Value.Select(i => Convert.ToInt16(i)).ToArray();
        case MemberTokenized.ValueOneofCase.StringArrayValue:
          return m.StringArrayValue.Value.ToArray();
        case MemberTokenized.ValueOneofCase.SubComponentTokenizedArrayValue:
          // Each element is wrapped in its own SubComponentTokenizedSource that shares this token
          // table. The Cast makes the result an IPersistentComponentSource[] rather than an array
          // of the concrete type.
          return m.SubComponentTokenizedArrayValue.Value.Select(GetSubComponentTokenizedSource).Cast<IPersistentComponentSource>().ToArray();
        case MemberTokenized.ValueOneofCase.UIntArrayValue:
          return m.UIntArrayValue.Value.ToArray();
        case MemberTokenized.ValueOneofCase.ULongArrayValue:
          return m.ULongArrayValue.Value.ToArray();
        // A null-array member yields null rather than an empty array, so callers must check for
        // null.
        case MemberTokenized.ValueOneofCase.NullArrayValue:
          return null;
        default:
          // Scalar, component-reference and unset members all land here, even though they are
          // defined.
          throw new InvalidCastException($"Cannot convert member {_memberNameTokens[m.Token]} of type {m.ValueCase} to an array");
      }
    }

    /// <summary>
    /// Maps the stored case to the CLR type a caller should expect. Component references are
    /// reported as reference interface types, while GetComponent and GetValue actually return a
    /// uint serial number. A null array is reported as INullArray.
    /// </summary>
    public Type GetMemberType(string name)
    {
      var member = GetMember(name);

      switch (member.ValueCase)
      {
        case MemberTokenized.ValueOneofCase.BoolValue:
          return typeof(bool);
        case MemberTokenized.ValueOneofCase.BoolArrayValue:
          return typeof(bool[]);
        case MemberTokenized.ValueOneofCase.ByteArrayValue:
          return typeof(byte[]);
        case MemberTokenized.ValueOneofCase.ComponentReferenceValue:
          return typeof(Vce.Persistence.IComponentReference);
        case MemberTokenized.ValueOneofCase.ComponentReferenceArrayValue:
          return typeof(Vce.Persistence.IComponentReference[]);
        case MemberTokenized.ValueOneofCase.ComponentReferenceIfValidValue:
          return typeof(Vce.Persistence.IComponentReferenceIfValid);
        case MemberTokenized.ValueOneofCase.DoubleValue:
          return typeof(double);
        case MemberTokenized.ValueOneofCase.DoubleArrayValue:
          return typeof(double[]);
        case MemberTokenized.ValueOneofCase.FloatArrayValue:
          return typeof(float[]);
        case MemberTokenized.ValueOneofCase.IntValue:
          return typeof(int);
        case MemberTokenized.ValueOneofCase.IntArrayValue:
          return typeof(int[]);
        case MemberTokenized.ValueOneofCase.LongValue:
          return typeof(long);
        case MemberTokenized.ValueOneofCase.LongArrayValue:
          return typeof(long[]);
        case MemberTokenized.ValueOneofCase.NullableBoolValue:
          return typeof(bool?);
        case MemberTokenized.ValueOneofCase.NullArrayValue:
          return typeof(INullArray);
        case MemberTokenized.ValueOneofCase.ShortArrayValue:
          return typeof(short[]);
        case MemberTokenized.ValueOneofCase.StringArrayValue:
          return typeof(string[]);
        case MemberTokenized.ValueOneofCase.StringValue:
          return typeof(string);
        case MemberTokenized.ValueOneofCase.SubComponentTokenizedArrayValue:
          return typeof(Vce.Persistence.IPersistentComponentSource[]);
        case MemberTokenized.ValueOneofCase.SubComponentTokenizedValue:
          return typeof(Vce.Persistence.IPersistentComponentSource);
        case MemberTokenized.ValueOneofCase.UIntArrayValue:
          return typeof(uint[]);
        case MemberTokenized.ValueOneofCase.UIntValue:
          return typeof(uint);
        case MemberTokenized.ValueOneofCase.ULongArrayValue:
          return typeof(ulong[]);
        case MemberTokenized.ValueOneofCase.ULongValue:
          return typeof(ulong);
        // None means the member exists but carries no value; the result is null instead of an
        // exception.
        case MemberTokenized.ValueOneofCase.None:
          return null;
        case MemberTokenized.ValueOneofCase.Packed:
          throw new NotImplementedException($"GetMemberType has not been implemented for {member.ValueCase} types");
      }

      // Reached by any case without a branch above, as well as Packed.
      throw new NotImplementedException($"GetMemberType has not been implemented for {member.ValueCase} types");
    }

    /// <summary>
    /// Mirrors GetMemberType case for case, but reports an unset member as
    /// SourceMemberTypes.Unexpected instead of null. Its exception messages still name
    /// GetMemberType.
    /// </summary>
    public SourceMemberTypes GetMemberTyped(string name)
    {
      var member = GetMember(name);

      switch (member.ValueCase)
      {
        case MemberTokenized.ValueOneofCase.BoolValue:
          return SourceMemberTypes.Boolean;
        case MemberTokenized.ValueOneofCase.BoolArrayValue:
          return SourceMemberTypes.BooleanArray;
        case MemberTokenized.ValueOneofCase.ByteArrayValue:
          return SourceMemberTypes.ByteArray;
        case MemberTokenized.ValueOneofCase.ComponentReferenceValue:
          return SourceMemberTypes.Component;
        case MemberTokenized.ValueOneofCase.ComponentReferenceArrayValue:
          return SourceMemberTypes.ComponentArray;
        case MemberTokenized.ValueOneofCase.ComponentReferenceIfValidValue:
          return SourceMemberTypes.ComponentIfValid;
        case MemberTokenized.ValueOneofCase.DoubleValue:
          return SourceMemberTypes.Double;
        case MemberTokenized.ValueOneofCase.DoubleArrayValue:
          return SourceMemberTypes.DoubleArray;
        case MemberTokenized.ValueOneofCase.FloatArrayValue:
          return SourceMemberTypes.FloatArray;
        case MemberTokenized.ValueOneofCase.IntValue:
          return SourceMemberTypes.Int32;
        case MemberTokenized.ValueOneofCase.IntArrayValue:
          return SourceMemberTypes.Int32Array;
        case MemberTokenized.ValueOneofCase.LongValue:
          return SourceMemberTypes.Int64;
        case MemberTokenized.ValueOneofCase.LongArrayValue:
          return SourceMemberTypes.Int64Array;
        case MemberTokenized.ValueOneofCase.NullableBoolValue:
          return SourceMemberTypes.NullableBoolean;
        case MemberTokenized.ValueOneofCase.NullArrayValue:
          return SourceMemberTypes.Null;
        case MemberTokenized.ValueOneofCase.ShortArrayValue:
          return SourceMemberTypes.Int16Array;
        case MemberTokenized.ValueOneofCase.StringArrayValue:
          return SourceMemberTypes.StringArray;
        case MemberTokenized.ValueOneofCase.StringValue:
          return SourceMemberTypes.String;
        case MemberTokenized.ValueOneofCase.SubComponentTokenizedArrayValue:
          return SourceMemberTypes.PersistedObjectArray;
        case MemberTokenized.ValueOneofCase.SubComponentTokenizedValue:
          return SourceMemberTypes.PersistedObject;
        case MemberTokenized.ValueOneofCase.UIntArrayValue:
          return SourceMemberTypes.UInt32Array;
        case MemberTokenized.ValueOneofCase.UIntValue:
          return SourceMemberTypes.UInt32;
        case MemberTokenized.ValueOneofCase.ULongArrayValue:
          return SourceMemberTypes.UInt64Array;
        case MemberTokenized.ValueOneofCase.ULongValue:
          return SourceMemberTypes.UInt64;
        case MemberTokenized.ValueOneofCase.None:
          return SourceMemberTypes.Unexpected;
        case MemberTokenized.ValueOneofCase.Packed:
          throw new NotImplementedException($"GetMemberType has not been implemented for {member.ValueCase} types");
      }

      throw new NotImplementedException($"GetMemberType has not been implemented for {member.ValueCase} types");
    }

    /// <summary>
    /// The stored value is a wrapper: a missing wrapper means null, otherwise its Value is
    /// returned.
    /// </summary>
    public bool? GetNullableBoolean(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.NullableBoolValue);
      return member.NullableBoolValue == null ? null as bool? : member.NullableBoolValue.Value;
    }

    public string GetString(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.StringValue);
      return member.StringValue;
    }

    /// <summary>
    /// Creates a fresh source over the nested member list on every call, sharing this token table.
    /// The result is not cached, so repeated calls give distinct instances.
    /// </summary>
    public IPersistentComponentSource GetSubSource(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.SubComponentTokenizedValue);
      return new MemberTokenizedPersistentSource(member.SubComponentTokenizedValue.Members, _memberNameTokens);
    }

    public uint GetUInt32(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.UIntValue);
      return member.UIntValue;
    }

    public ulong GetUInt64(string name)
    {
      var member = GetMember(name);
      ThrowIfTypeNotExpected(member, MemberTokenized.ValueOneofCase.ULongValue);
      return member.ULongValue;
    }

    /// <summary>
    /// Uses the same scan as GetMember but returns false instead of throwing. Call it before a
    /// getter to avoid InvalidOperationException for an absent name.
    /// </summary>
    public bool IsMemberDefined(string name)
    {
      return _members.FirstOrDefault(m => _memberNameTokens[m.Token] == name) != null;
    }

    /// <summary>
    /// Resolves the member once to pick a branch, then calls a typed getter that resolves the name
    /// again, so each call scans the list twice. Scalars come back boxed, and component references
    /// come back as boxed uint serial numbers.
    /// </summary>
    public object GetValue(string name)
    {
      var member = GetMember(name);

      switch (member.ValueCase)
      {
        case MemberTokenized.ValueOneofCase.BoolValue:
          {
            return GetBoolean(name);
          }
        case MemberTokenized.ValueOneofCase.BoolArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.ByteArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.ComponentReferenceValue:
          {
            return GetComponent(name);
          }
        case MemberTokenized.ValueOneofCase.ComponentReferenceArrayValue:
          {
            return GetComponentArray(name);
          }
        case MemberTokenized.ValueOneofCase.ComponentReferenceIfValidValue:
          {
            return GetComponent(name);
          }
        case MemberTokenized.ValueOneofCase.DoubleValue:
          {
            return GetDouble(name);
          }
        case MemberTokenized.ValueOneofCase.DoubleArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.FloatArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.IntValue:
          {
            return GetInt32(name);
          }
        case MemberTokenized.ValueOneofCase.IntArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.LongValue:
          {
            return GetInt64(name);
          }
        case MemberTokenized.ValueOneofCase.LongArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.NullableBoolValue:
          {
            return GetNullableBoolean(name);
          }
        // Goes through GetArray, so the result is null.
        case MemberTokenized.ValueOneofCase.NullArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.ShortArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.StringArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.StringValue:
          {
            return GetString(name);
          }
        case MemberTokenized.ValueOneofCase.SubComponentTokenizedArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.SubComponentTokenizedValue:
          {
            return GetSubSource(name);
          }
        case MemberTokenized.ValueOneofCase.UIntArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.UIntValue:
          {
            return GetUInt32(name);
          }
        case MemberTokenized.ValueOneofCase.ULongArrayValue:
          {
            return GetArray(name);
          }
        case MemberTokenized.ValueOneofCase.ULongValue:
          {
            return GetUInt64(name);
          }
        // Also null, so from GetValue alone an unset member cannot be told apart from a null
        // array; GetMemberTyped distinguishes them.
        case MemberTokenized.ValueOneofCase.None:
          return null;
      }

      // Reached for Packed and any case not handled above.
      throw new NotImplementedException($"GetValue has not been implemented for {member.ValueCase} types");
    }

    #endregion IPersistentComponentSource

    #region Private methods

    /// <summary>
    /// Used by FieldNames to turn each member's token back into its name.
    /// </summary>
    private string GetDecodedToken(MemberTokenized member)
    {
      return _memberNameTokens[member.Token];
    }

    /// <summary>
    /// Passed as a method group to Select in GetArray so that each array element becomes a source
    /// sharing this token table.
    /// </summary>
    private SubComponentTokenizedSource GetSubComponentTokenizedSource(SubComponentTokenized content)
    {
      return new SubComponentTokenizedSource(content, _memberNameTokens);
    }

    #endregion Private methods
  }

}
