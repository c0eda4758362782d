/*
 * Exposes a list of protobuf Member messages as a name-keyed component source with typed accessors
 * that only read the list. Each getter first finds the member by name with a linear scan and then
 * checks the member's oneof case. It throws InvalidOperationException when the name is absent and
 * InvalidCastException when the case does not fit the accessor. GetMemberType and GetMemberTyped
 * map the same oneof cases onto a CLR type and onto a SourceMemberTypes value, and GetValue
 * dispatches on the case to the matching typed getter. Nested sub-components come back as new
 * sources over the nested member lists, so a whole message tree can be walked through the same
 * interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using Brimeto.Vce.Persistence;

namespace Brimeto.Sdk.Serialization
{
    public class MemberPersistentSource : IPersistentComponentSource, IPersistentComponentInfo
    {
        /// <summary>
        /// The list is held by reference, not copied, so the source reads whatever the caller's
        /// repeated field contains at call time, and sources made by GetSubSource share the nested
        /// message's own list.
        /// </summary>
        private readonly RepeatedField<Member> _members;

        internal MemberPersistentSource(RepeatedField<Member> members)
        {
            // A null list is rejected here so that every later lookup can enumerate _members
            // without a null check.
            _members = members ?? throw new ArgumentNullException(nameof(members), $"{nameof(members)} can not be null");
        }

        private Member GetNamedMember(string name)
        {
            // Lookup is a linear scan with ordinal string equality, so each getter costs time in
            // proportion to the member count. When two members share a name, the first in list
            // order wins and later ones can't be reached through this class.
            Member member = _members.FirstOrDefault(m => m.Name == name);
            // A missing name is an error here, while IsMemberDefined reports it as false. Callers
            // that treat a member as optional should test with IsMemberDefined first.
            if (member == null)
            {
                throw new InvalidOperationException("Member " + name + " not found");
            }

            return member;
        }

        /// <summary>
        /// Returns the number of fields.
        /// </summary>
        public int MemberCount => _members.Count;

        /// <summary>
        /// Returns the fields' names.
        /// </summary>
        public IEnumerable<string> FieldNames => _members.Select(m => m.Name);

        /// <summary>
		/// Gets the value of a boolean member.
		/// </summary>
		/// <param name="name">The member to retrieve.</param>
		/// <returns>The retrieved member.</returns>
		public bool GetBoolean(string name)
        {
            // Same two steps as the other scalar getters: resolve by name, then require the exact
            // oneof case. A member stored as an int is not converted to bool and raises
            // InvalidCastException instead.
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.BoolValue);
            return member.BoolValue;
        }

        /// <summary>
        /// Ensure that the named field matches the expected type.
        /// </summary>
        /// <param name="member">The member to check.</param>
        /// <param name="expected">The case to test.</param>
        private void EnsureFieldCase(Member member, Member.ValueOneofCase expected)
        {
            // The oneof case is compared exactly and no widening is done, so a member stored as
            // IntValue fails a GetInt64 call even though its value would fit in a long.
            if (member.ValueCase != expected)
            {
                throw new InvalidCastException($"Member {member.Name} is of type {expected} not type {member.ValueCase}");
            }
        }

        /// <summary>
        /// Gets the value of a named ComponentReference member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public uint GetComponent(string name)
        {
            Member member = GetNamedMember(name);
            Member.ValueOneofCase memberType = member.ValueCase;
            // Both reference kinds are accepted and reduced to the same serial number, so the
            // result alone can't tell them apart. GetMemberType or GetMemberTyped is needed to
            // distinguish them.
            switch (memberType)
            {
                case Member.ValueOneofCase.ComponentReferenceValue:
                    return member.ComponentReferenceValue.SerialNumber;
                case Member.ValueOneofCase.ComponentReferenceIfValidValue:
                    return member.ComponentReferenceIfValidValue.SerialNumber;
                default:
                    throw new InvalidCastException($"Member {name} is of type {Member.ValueOneofCase.ComponentReferenceValue} or {Member.ValueOneofCase.ComponentReferenceIfValidValue} not type {member.ValueCase}");
            }
        }

        /// <summary>
        /// Gets the value of a ComponentReference member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public uint[] GetComponentArray(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.ComponentReferenceArrayValue);
            // Each ComponentReference is reduced to its serial number, keeping list order. An
            // empty repeated field yields an empty array rather than null.
            RepeatedField<ComponentReference> memberAsArray = member.ComponentReferenceArrayValue.Value;
            return memberAsArray.Select(m => m.SerialNumber).ToArray();
        }

        /// <summary>
        /// Gets the value of a Double member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public double GetDouble(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.DoubleValue);
            return member.DoubleValue;
        }

        /// <summary>
        /// Gets the value of a Int32 member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public int GetInt32(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.IntValue);
            return member.IntValue;
        }

        /// <summary>
        /// Gets the value of a Int64 member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public long GetInt64(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.LongValue);
            return member.LongValue;
        }

        /// <summary>
        /// Gets the value of a named Array member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public Array GetArray(string name)
        {
            Member member = GetNamedMember(name);
            // Unlike the scalar getters, this accepts several array cases and returns the matching
            // element type boxed as Array. For example, a member holding the ints 1, 2 and 3
            // yields an int[] of length 3. ComponentReferenceArrayValue and all scalar cases reach
            // the default label; GetComponentArray reads reference arrays.
            switch (member.ValueCase)
            {
                case Member.ValueOneofCase.BoolArrayValue:
                    return member.BoolArrayValue.Value.ToArray();
                case Member.ValueOneofCase.ByteArrayValue:
                    // ByteArrayValue is a protobuf ByteString, and ToByteArray returns a fresh
                    // copy, so changes to the result do not reach the stored message.
                    return member.ByteArrayValue.ToByteArray();
                case Member.ValueOneofCase.DoubleArrayValue:
                    return member.DoubleArrayValue.Value.ToArray();
                case Member.ValueOneofCase.FloatArrayValue:
                    return member.FloatArrayValue.Value.ToArray();
                case Member.ValueOneofCase.IntArrayValue:
                    return member.IntArrayValue.Value.ToArray();
                case Member.ValueOneofCase.LongArrayValue:
                    return member.LongArrayValue.Value.ToArray();
                case Member.ValueOneofCase.ShortArrayValue:
                    // Short values are stored as 32-bit integers and narrowed one by one.
                    // Convert.ToInt16 throws OverflowException for any element outside -32768 to
                    // 32767, for example 40000, and that aborts the whole call.
                    return member.ShortArrayValue.Value.Select(i => Convert.ToInt16(i)).ToArray();
                case Member.ValueOneofCase.StringArrayValue:
                    return member.StringArrayValue.Value.ToArray();
                case Member.ValueOneofCase.SubComponentArrayValue:
                    // Each nested message is wrapped in a SubComponentSource. The Cast makes
                    // ToArray produce an IPersistentComponentSource[] rather than an array of the
                    // concrete type, which matches the type GetMemberType reports for this case.
                    return member.SubComponentArrayValue.Value.Select(sc => new SubComponentSource(sc)).Cast<IPersistentComponentSource>().ToArray();
                case Member.ValueOneofCase.UIntArrayValue:
                    return member.UIntArrayValue.Value.ToArray();
                case Member.ValueOneofCase.ULongArrayValue:
                    return member.ULongArrayValue.Value.ToArray();
                // A null array comes back as null itself, while GetMemberType reports INullArray
                // for the same member. Callers must check the reported type, not the value, to
                // tell this apart from a None member read through GetValue.
                case Member.ValueOneofCase.NullArrayValue:
                    return null;
                default:
                    throw new InvalidCastException($"Member {member.Name} is of type {Member.ValueOneofCase.None} not type {member.ValueCase}");
            }
        }

        /// <summary>
        /// Gets the type of a member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>Returns the retrieved member type.</returns>
        public Type GetMemberType(string name)
        {
            Member member = GetNamedMember(name);
            // This is a pure mapping from oneof case to CLR type and never reads the value. It
            // must be kept in step with GetMemberTyped and GetValue, since a case added to the
            // message but not here throws NotImplementedException.
            switch (member.ValueCase)
            {
                // A member with no value set maps to null here and to SourceMemberTypes.Null in
                // GetMemberTyped.
                case Member.ValueOneofCase.None:
                    return null;
                case Member.ValueOneofCase.BoolArrayValue:
                    return typeof(bool[]);
                case Member.ValueOneofCase.BoolValue:
                    return typeof(bool);
                case Member.ValueOneofCase.ByteArrayValue:
                    return typeof(byte[]);
                case Member.ValueOneofCase.ComponentReferenceArrayValue:
                    // Reference cases report interface types, although GetComponent and
                    // GetComponentArray return plain uint serial numbers. The reported type
                    // describes the member, not the runtime type of the getter's result.
                    return typeof(IComponentReference[]);
                case Member.ValueOneofCase.ComponentReferenceIfValidValue:
                    return typeof(IComponentReferenceIfValid);
                case Member.ValueOneofCase.ComponentReferenceValue:
                    return typeof(IComponentReference);
                case Member.ValueOneofCase.DoubleArrayValue:
                    return typeof(double[]);
                case Member.ValueOneofCase.DoubleValue:
                    return typeof(double);
                case Member.ValueOneofCase.FloatArrayValue:
                    return typeof(float[]);
                case Member.ValueOneofCase.IntArrayValue:
                    return typeof(int[]);
                case Member.ValueOneofCase.IntValue:
                    return typeof(int);
                case Member.ValueOneofCase.LongArrayValue:
                    return typeof(long[]);
                case Member.ValueOneofCase.LongValue:
                    return typeof(long);
                case Member.ValueOneofCase.NullableBoolValue:
                    return typeof(bool?);
                case Member.ValueOneofCase.NullArrayValue:
                    return typeof(INullArray);
                case Member.ValueOneofCase.ShortArrayValue:
                    return typeof(short[]);
                case Member.ValueOneofCase.StringArrayValue:
                    return typeof(string[]);
                case Member.ValueOneofCase.StringValue:
                    return typeof(string);
                case Member.ValueOneofCase.SubComponentArrayValue:
                    return typeof(IPersistentComponentSource[]);
                case Member.ValueOneofCase.SubComponentValue:
                    return typeof(IPersistentComponentSource);
                case Member.ValueOneofCase.UIntArrayValue:
                    return typeof(uint[]);
                case Member.ValueOneofCase.UIntValue:
                    return typeof(uint);
                case Member.ValueOneofCase.ULongArrayValue:
                    return typeof(ulong[]);
                case Member.ValueOneofCase.ULongValue:
                    return typeof(ulong);
                default:
                    throw new NotImplementedException($"Member {member.Name} is of type {member.ValueCase} not implemented as a return type");
            }
        }

        /// <summary>
        /// Gets the typed type of a member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>Returns the retrieved member typed.</returns>
        public SourceMemberTypes GetMemberTyped(string name)
        {
            // Same case-by-case mapping as GetMemberType, but onto SourceMemberTypes. Scalar cases
            // carry the Simple prefix: IntValue becomes SimpleInt32, while IntArrayValue becomes
            // Int32Array.
            Member member = GetNamedMember(name);
            switch (member.ValueCase)
            {
                case Member.ValueOneofCase.None:
                    return SourceMemberTypes.Null;
                case Member.ValueOneofCase.BoolArrayValue:
                    return SourceMemberTypes.BooleanArray;
                case Member.ValueOneofCase.BoolValue:
                    return SourceMemberTypes.SimpleBoolean;
                case Member.ValueOneofCase.ByteArrayValue:
                    return SourceMemberTypes.ByteArray;
                case Member.ValueOneofCase.ComponentReferenceArrayValue:
                    return SourceMemberTypes.ComponentArray;
                case Member.ValueOneofCase.ComponentReferenceIfValidValue:
                    return SourceMemberTypes.ComponentIfValid;
                case Member.ValueOneofCase.ComponentReferenceValue:
                    return SourceMemberTypes.Component;
                case Member.ValueOneofCase.DoubleArrayValue:
                    return SourceMemberTypes.DoubleArray;
                case Member.ValueOneofCase.DoubleValue:
                    return SourceMemberTypes.SimpleDouble;
                case Member.ValueOneofCase.FloatArrayValue:
                    return SourceMemberTypes.FloatArray;
                case Member.ValueOneofCase.IntArrayValue:
                    return SourceMemberTypes.Int32Array;
                case Member.ValueOneofCase.IntValue:
                    return SourceMemberTypes.SimpleInt32;
                case Member.ValueOneofCase.LongArrayValue:
                    return SourceMemberTypes.Int64Array;
                case Member.ValueOneofCase.LongValue:
                    return SourceMemberTypes.SimpleInt64;
                case Member.ValueOneofCase.NullableBoolValue:
                    return SourceMemberTypes.NullableBoolean;
                case Member.ValueOneofCase.NullArrayValue:
                    return SourceMemberTypes.NullArray;
                case Member.ValueOneofCase.ShortArrayValue:
                    return SourceMemberTypes.ShortArray;
                case Member.ValueOneofCase.StringArrayValue:
                    return SourceMemberTypes.StringArray;
                case Member.ValueOneofCase.StringValue:
                    return SourceMemberTypes.SimpleString;
                case Member.ValueOneofCase.SubComponentArrayValue:
                    return SourceMemberTypes.SubComponentArray;
                case Member.ValueOneofCase.SubComponentValue:
                    return SourceMemberTypes.SubComponent;
                case Member.ValueOneofCase.UIntArrayValue:
                    return SourceMemberTypes.UInt32Array;
                case Member.ValueOneofCase.UIntValue:
                    return SourceMemberTypes.SimpleUInt32;
                case Member.ValueOneofCase.ULongArrayValue:
                    return SourceMemberTypes.UInt64Array;
                case Member.ValueOneofCase.ULongValue:
                    return SourceMemberTypes.SimpleUInt64;
                default:
                    throw new NotImplementedException($"Member {member.Name} is of type {member.ValueCase} not implemented as a return type");
            }
        }

        /// <summary>
        /// Gets the value of a Nullable Boolean member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public bool? GetNullableBoolean(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.NullableBoolValue);
            // The nullable member has its own presence flag, so an unset inner value comes back as
            // null rather than false.
            return member.NullableBoolValue.HasValue ? (bool?)member.NullableBoolValue.Value : null;
        }

        /// <summary>
        /// Gets the value of a String member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public string GetString(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.StringValue);
            return member.StringValue;
        }

        /// <summary>
        /// Gets the value of a SubComponent member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public IPersistentComponentSource GetSubSource(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.SubComponentValue);
            // Unlike GetArray, which wraps each sub-component array element in SubComponentSource,
            // a single sub-component is wrapped in another MemberPersistentSource over its member
            // list. Nested lookups therefore follow the same rules and exceptions as this one.
            return new MemberPersistentSource(member.SubComponentValue.Members);
        }

        /// <summary>
        /// Gets the value of a Uint member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public uint GetUInt32(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.UIntValue);
            return member.UIntValue;
        }

        /// <summary>
        /// Gets the value of a ULong member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved member.</returns>
        public ulong GetUInt64(string name)
        {
            Member member = GetNamedMember(name);
            EnsureFieldCase(member, Member.ValueOneofCase.ULongValue);
            return member.ULongValue;
        }

        /// <summary>
        /// Returns a bool value to indicate whether the specified member exists in an IPersistentComponentSource object.
        /// </summary>
        /// <param name="name">The name of the member.</param>
        /// <returns>bool value indicating if the member exists</returns>
        public bool IsMemberDefined(string name)
        {
            // Uses the same first-match scan as GetNamedMember, so a true result means the getters
            // will find a member. It does not mean the member's case fits the getter that is
            // called.
            return _members.FirstOrDefault(m => m.Name == name) != null;
        }

        /// <summary>
        /// Gets the value of a member.
        /// </summary>
        /// <param name="name">The member to retrieve.</param>
        /// <returns>The retrieved object.</returns>
        public object GetValue(string name)
        {
            // This lookup only serves to read the case. Each typed getter below looks the member
            // up again by name, so one call scans the list twice, though both scans resolve to the
            // same first match.
            Member member = GetNamedMember(name);

            // Results are boxed to object, so value types such as int come back boxed. Null is
            // returned for None, for NullArrayValue via GetArray, and for an unset nullable
            // boolean.
            switch (member.ValueCase)
            {
                case Member.ValueOneofCase.None:
                    return null;
                case Member.ValueOneofCase.BoolArrayValue:
                case Member.ValueOneofCase.ByteArrayValue:
                case Member.ValueOneofCase.DoubleArrayValue:
                case Member.ValueOneofCase.FloatArrayValue:
                case Member.ValueOneofCase.IntArrayValue:
                case Member.ValueOneofCase.LongArrayValue:
                case Member.ValueOneofCase.NullArrayValue:
                case Member.ValueOneofCase.ShortArrayValue:
                case Member.ValueOneofCase.StringArrayValue:
                case Member.ValueOneofCase.UIntArrayValue:
                case Member.ValueOneofCase.ULongArrayValue:
                    // GetArray's own switch checks the case again and handles every case listed
                    // here. The result is the same typed array a direct GetArray call would
                    // return.
                    return GetArray(name);
                case Member.ValueOneofCase.BoolValue:
                    return GetBoolean(name);
                case Member.ValueOneofCase.ComponentReferenceArrayValue:
                    return GetComponentArray(name);
                // Both reference kinds share GetComponent and come back as a boxed uint serial
                // number.
                case Member.ValueOneofCase.ComponentReferenceIfValidValue:
                    return GetComponent(name);
                case Member.ValueOneofCase.ComponentReferenceValue:
                    return GetComponent(name);
                case Member.ValueOneofCase.DoubleValue:
                    return GetDouble(name);
                case Member.ValueOneofCase.IntValue:
                    return GetInt32(name);
                case Member.ValueOneofCase.LongValue:
                    return GetInt64(name);
                case Member.ValueOneofCase.NullableBoolValue:
                    return GetNullableBoolean(name);
                case Member.ValueOneofCase.StringValue:
                    return GetString(name);
                // Sub-component arrays go through GetArray and come back as
                // IPersistentComponentSource[] holding SubComponentSource wrappers.
                case Member.ValueOneofCase.SubComponentArrayValue:
                    return GetArray(name);
                case Member.ValueOneofCase.SubComponentValue:
                    return GetSubSource(name);
                case Member.ValueOneofCase.UIntValue:
                    return GetUInt32(name);
                case Member.ValueOneofCase.ULongValue:
                    return GetUInt64(name);
                // Reached only for a case value that none of the labels above covers, for example
                // a case added to the generated Member message but not to this switch.
                default:
                    throw new NotImplementedException($"Member {member.Name} is of type {member.ValueCase} not implemented as a return type");
            }
        }
    }
}
