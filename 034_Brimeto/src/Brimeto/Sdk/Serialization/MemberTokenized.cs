/*
 * Holds one tokenized member as a protobuf message: an unsigned token plus at most one value
 * chosen from a oneof named Value, whose cases range from scalars, a string and raw bytes to
 * nested reference, sub-component and array messages. The active case lives in valueCase_ and its
 * payload in the single object field value_, so every typed accessor reads through that pair and
 * each setter replaces whatever case was active before. Copying, merging, equality and hashing all
 * branch on the active case. Serialization goes through CalculateSize, InternalWriteTo and
 * InternalMergeFrom, which must agree on tag numbers and byte counts so a parent message's length
 * prefix matches the bytes written.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Brimeto.Sdk.Serialization {

  #region Messages
  /// <summary>
  /// Implements IBufferMessage so the protobuf runtime can write and parse it through the
  /// span-based WriteContext and ParseContext paths as well as through streams. Instances are
  /// mutable and nothing here synchronizes access, so a message changed on one thread while another
  /// serializes or compares it can give mixed results.
  /// </summary>
  public sealed class MemberTokenized : pb::IMessage<MemberTokenized>, pb::IBufferMessage {
    /// <summary>
    /// Shared by all parses; the lambda gives each parse a new empty instance to merge wire data
    /// into, so no parsed message shares state with another.
    /// </summary>
    private static readonly pb::MessageParser<MemberTokenized> _parser = new pb::MessageParser<MemberTokenized>(() => new MemberTokenized());
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>
    /// Entry point for decoding, for example MemberTokenized.Parser.ParseFrom(bytes), which returns
    /// a fresh message filled by InternalMergeFrom.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<MemberTokenized> Parser { get { return _parser; } }

    /// <summary>
    /// Resolved from the file-level reflection descriptor by position: 19 is the zero-based index
    /// of this message among that file's message types, and reflection-based tools such as
    /// JsonFormatter read field names and numbers from it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Brimeto.Sdk.Serialization.BrimetoSdkSerializationReflection.Descriptor.MessageTypes[19]; }
    }

    /// <summary>
    /// Explicit interface implementation so code holding only an IMessage still reaches the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    /// <summary>
    /// A new instance has Token 0, ValueCase None and no unknown fields, which is also what parsing
    /// an empty buffer yields.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MemberTokenized() {
    }

    /// <summary>
    /// Produces a deep copy: scalars and strings are copied as values and nested messages are
    /// cloned, so changes to the copy's sub-messages do not reach the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MemberTokenized(MemberTokenized other) : this() {
      token_ = other.token_;
      // Only the case active in other is copied; when other.ValueCase is None no setter runs and
      // this instance keeps ValueCase None from the parameterless constructor.
      switch (other.ValueCase) {
        case ValueOneofCase.UIntValue:
          UIntValue = other.UIntValue;
          break;
        case ValueOneofCase.StringValue:
          StringValue = other.StringValue;
          break;
        case ValueOneofCase.DoubleValue:
          DoubleValue = other.DoubleValue;
          break;
        case ValueOneofCase.IntValue:
          IntValue = other.IntValue;
          break;
        case ValueOneofCase.BoolValue:
          BoolValue = other.BoolValue;
          break;
        case ValueOneofCase.ComponentReferenceValue:
          // Cloned rather than assigned because the setter stores the reference as given; sharing
          // it would let edits made through one message appear in the other.
          ComponentReferenceValue = other.ComponentReferenceValue.Clone();
          break;
        case ValueOneofCase.ComponentReferenceIfValidValue:
          ComponentReferenceIfValidValue = other.ComponentReferenceIfValidValue.Clone();
          break;
        case ValueOneofCase.SubComponentTokenizedValue:
          SubComponentTokenizedValue = other.SubComponentTokenizedValue.Clone();
          break;
        case ValueOneofCase.LongValue:
          LongValue = other.LongValue;
          break;
        case ValueOneofCase.ULongValue:
          ULongValue = other.ULongValue;
          break;
        case ValueOneofCase.NullableBoolValue:
          NullableBoolValue = other.NullableBoolValue.Clone();
          break;
        case ValueOneofCase.UIntArrayValue:
          UIntArrayValue = other.UIntArrayValue.Clone();
          break;
        case ValueOneofCase.StringArrayValue:
          StringArrayValue = other.StringArrayValue.Clone();
          break;
        case ValueOneofCase.DoubleArrayValue:
          DoubleArrayValue = other.DoubleArrayValue.Clone();
          break;
        case ValueOneofCase.IntArrayValue:
          IntArrayValue = other.IntArrayValue.Clone();
          break;
        case ValueOneofCase.BoolArrayValue:
          BoolArrayValue = other.BoolArrayValue.Clone();
          break;
        case ValueOneofCase.ComponentReferenceArrayValue:
          ComponentReferenceArrayValue = other.ComponentReferenceArrayValue.Clone();
          break;
        case ValueOneofCase.SubComponentTokenizedArrayValue:
          SubComponentTokenizedArrayValue = other.SubComponentTokenizedArrayValue.Clone();
          break;
        case ValueOneofCase.FloatArrayValue:
          FloatArrayValue = other.FloatArrayValue.Clone();
          break;
        case ValueOneofCase.LongArrayValue:
          LongArrayValue = other.LongArrayValue.Clone();
          break;
        case ValueOneofCase.ULongArrayValue:
          ULongArrayValue = other.ULongArrayValue.Clone();
          break;
        case ValueOneofCase.ShortArrayValue:
          ShortArrayValue = other.ShortArrayValue.Clone();
          break;
        case ValueOneofCase.NullArrayValue:
          NullArrayValue = other.NullArrayValue.Clone();
          break;
        case ValueOneofCase.ByteArrayValue:
          // Assigned without cloning since a ByteString is immutable, so both messages can hold
          // the same instance.
          ByteArrayValue = other.ByteArrayValue;
          break;
      }

      // Unknown fields kept from parsing are copied too, so a clone re-serializes to the same
      // bytes as its source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Same deep copy as the copy constructor, exposed through the IDeepCloneable contract that
    /// IMessage&lt;T&gt; brings in.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public MemberTokenized Clone() {
      return new MemberTokenized(this);
    }

    /// <summary>Field number for the "token" field.</summary>
    public const int TokenFieldNumber = 1;
    /// <summary>
    /// Backing value for field 1; zero is the default and is treated as absent, so it is skipped on
    /// write and never overwrites a target in MergeFrom.
    /// </summary>
    private uint token_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint Token {
      get { return token_; }
      // Setting Token has no effect on the Value oneof; the two are set independently.
      set {
        token_ = value;
      }
    }

    /// <summary>Field number for the "uIntValue" field.</summary>
    public const int UIntValueFieldNumber = 2;
    /// <summary>
    /// Field 2 of the oneof. Reading it while another case is active returns 0 instead of throwing,
    /// so use HasUIntValue to tell an explicit 0 from no value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public uint UIntValue {
      // The unboxing cast matches because value_ holds a boxed uint whenever the case is
      // UIntValue; the HasUIntValue guard keeps the cast from running for any other case.
      get { return HasUIntValue ? (uint) value_ : 0; }
      set {
        // Boxes the value into value_ and switches the case, which discards any other oneof value;
        // for example setting UIntValue = 7 after StringValue = "a" leaves HasStringValue false
        // and StringValue reading "".
        value_ = value;
        valueCase_ = ValueOneofCase.UIntValue;
      }
    }
    /// <summary>
    /// True only while UIntValue is the active case, including when its value is 0, which is what
    /// makes InternalWriteTo emit a zero on the wire.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasUIntValue {
      get { return valueCase_ == ValueOneofCase.UIntValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearUIntValue() {
      // The guard means ClearUIntValue called while a different case is active leaves that case
      // untouched; ClearValue, by contrast, clears whatever case is set.
      if (HasUIntValue) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "stringValue" field.</summary>
    public const int StringValueFieldNumber = 3;
    /// <summary>
    /// Field 3; reads "" whenever another case is active, so an empty string and an absent one look
    /// alike unless HasStringValue is checked.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public string StringValue {
      get { return HasStringValue ? (string) value_ : ""; }
      set {
        // Null is rejected with an ArgumentNullException before the case changes, so a failed
        // assignment leaves the previous oneof value in place.
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        valueCase_ = ValueOneofCase.StringValue;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasStringValue {
      get { return valueCase_ == ValueOneofCase.StringValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearStringValue() {
      if (HasStringValue) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "doubleValue" field.</summary>
    public const int DoubleValueFieldNumber = 4;
    /// <summary>
    /// Field 4, a fixed 64-bit value on the wire; reads 0D when it is not the active case.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public double DoubleValue {
      get { return HasDoubleValue ? (double) value_ : 0D; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.DoubleValue;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasDoubleValue {
      get { return valueCase_ == ValueOneofCase.DoubleValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearDoubleValue() {
      if (HasDoubleValue) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "intValue" field.</summary>
    public const int IntValueFieldNumber = 5;
    /// <summary>
    /// Field 5; negative values are stored as given, though they cost more bytes when written, as
    /// traced in InternalWriteTo.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int IntValue {
      get { return HasIntValue ? (int) value_ : 0; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.IntValue;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasIntValue {
      get { return valueCase_ == ValueOneofCase.IntValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearIntValue() {
      if (HasIntValue) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "boolValue" field.</summary>
    public const int BoolValueFieldNumber = 6;
    /// <summary>
    /// Field 6; false is returned both for an explicit false and when another case is active, so
    /// check HasBoolValue to tell them apart.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool BoolValue {
      get { return HasBoolValue ? (bool) value_ : false; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.BoolValue;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasBoolValue {
      get { return valueCase_ == ValueOneofCase.BoolValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearBoolValue() {
      if (HasBoolValue) {
        ClearValue();
      }
    }

    /// <summary>Field number for the "componentReferenceValue" field.</summary>
    public const int ComponentReferenceValueFieldNumber = 7;
    /// <summary>
    /// Field 7, a nested message. Unlike the scalar cases there is no Has method: a null result
    /// means this case is not active.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.ComponentReference ComponentReferenceValue {
      get { return valueCase_ == ValueOneofCase.ComponentReferenceValue ? (global::Brimeto.Sdk.Serialization.ComponentReference) value_ : null; }
      set {
        value_ = value;
        // Assigning null sets the case to None, which clears whichever case was active, even a
        // different one; for example after IntValue = 3, setting ComponentReferenceValue = null
        // leaves ValueCase None and IntValue reading 0.
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.ComponentReferenceValue;
      }
    }

    /// <summary>Field number for the "componentReferenceIfValidValue" field.</summary>
    public const int ComponentReferenceIfValidValueFieldNumber = 8;
    /// <summary>
    /// Field 8; same null-means-absent rule as ComponentReferenceValue, and the stored reference is
    /// the caller's object itself.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.ComponentReferenceIfValid ComponentReferenceIfValidValue {
      get { return valueCase_ == ValueOneofCase.ComponentReferenceIfValidValue ? (global::Brimeto.Sdk.Serialization.ComponentReferenceIfValid) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.ComponentReferenceIfValidValue;
      }
    }

    /// <summary>
    /// Field 9 holds a nested SubComponentTokenized message; reads null unless that case is active.
    /// </summary>
    public const int SubComponentTokenizedValueFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.SubComponentTokenized SubComponentTokenizedValue {
      get { return valueCase_ == ValueOneofCase.SubComponentTokenizedValue ? (global::Brimeto.Sdk.Serialization.SubComponentTokenized) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.SubComponentTokenizedValue;
      }
    }

    /// <summary>
    /// Field 10, written as a signed varint; reads 0L when another case is active.
    /// </summary>
    public const int LongValueFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public long LongValue {
      get { return HasLongValue ? (long) value_ : 0L; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.LongValue;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasLongValue {
      get { return valueCase_ == ValueOneofCase.LongValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearLongValue() {
      if (HasLongValue) {
        ClearValue();
      }
    }

    /// <summary>
    /// Field 11, an unsigned 64-bit varint; reads 0UL when another case is active.
    /// </summary>
    public const int ULongValueFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ulong ULongValue {
      get { return HasULongValue ? (ulong) value_ : 0UL; }
      set {
        value_ = value;
        valueCase_ = ValueOneofCase.ULongValue;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasULongValue {
      get { return valueCase_ == ValueOneofCase.ULongValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearULongValue() {
      if (HasULongValue) {
        ClearValue();
      }
    }

    /// <summary>
    /// Field 12, a nested NullableBool message; unlike BoolValue, its absence shows up as null
    /// rather than false.
    /// </summary>
    public const int NullableBoolValueFieldNumber = 12;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.NullableBool NullableBoolValue {
      get { return valueCase_ == ValueOneofCase.NullableBoolValue ? (global::Brimeto.Sdk.Serialization.NullableBool) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.NullableBoolValue;
      }
    }

    /// <summary>
    /// Fields 13 to 24 each hold a whole array as one nested message, so an array takes a single
    /// oneof case and is copied, merged and compared as one unit; this one is field 13.
    /// </summary>
    public const int UIntArrayValueFieldNumber = 13;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.UIntArray UIntArrayValue {
      get { return valueCase_ == ValueOneofCase.UIntArrayValue ? (global::Brimeto.Sdk.Serialization.UIntArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.UIntArrayValue;
      }
    }

    /// <summary>
    /// Field 14; the setter stores the caller's StringArray reference, so later changes to that
    /// object show up in this message.
    /// </summary>
    public const int StringArrayValueFieldNumber = 14;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.StringArray StringArrayValue {
      get { return valueCase_ == ValueOneofCase.StringArrayValue ? (global::Brimeto.Sdk.Serialization.StringArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.StringArrayValue;
      }
    }

    public const int DoubleArrayValueFieldNumber = 15;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.DoubleArray DoubleArrayValue {
      get { return valueCase_ == ValueOneofCase.DoubleArrayValue ? (global::Brimeto.Sdk.Serialization.DoubleArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.DoubleArrayValue;
      }
    }

    /// <summary>
    /// Field 16, the first oneof case whose field number needs a two-byte tag on the wire, which is
    /// why the sizes for this and later fields add 2 instead of 1.
    /// </summary>
    public const int IntArrayValueFieldNumber = 16;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.IntArray IntArrayValue {
      get { return valueCase_ == ValueOneofCase.IntArrayValue ? (global::Brimeto.Sdk.Serialization.IntArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.IntArrayValue;
      }
    }

    public const int BoolArrayValueFieldNumber = 17;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.BoolArray BoolArrayValue {
      get { return valueCase_ == ValueOneofCase.BoolArrayValue ? (global::Brimeto.Sdk.Serialization.BoolArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.BoolArrayValue;
      }
    }

    /// <summary>
    /// Field 18; as with the other array cases, assigning null clears the oneof rather than storing
    /// an empty array.
    /// </summary>
    public const int ComponentReferenceArrayValueFieldNumber = 18;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.ComponentReferenceArray ComponentReferenceArrayValue {
      get { return valueCase_ == ValueOneofCase.ComponentReferenceArrayValue ? (global::Brimeto.Sdk.Serialization.ComponentReferenceArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.ComponentReferenceArrayValue;
      }
    }

    public const int SubComponentTokenizedArrayValueFieldNumber = 19;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.SubComponentTokenizedArray SubComponentTokenizedArrayValue {
      get { return valueCase_ == ValueOneofCase.SubComponentTokenizedArrayValue ? (global::Brimeto.Sdk.Serialization.SubComponentTokenizedArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.SubComponentTokenizedArrayValue;
      }
    }

    /// <summary>
    /// Field 20, a nested FloatArray; reads null unless FloatArrayValue is the active case.
    /// </summary>
    public const int FloatArrayValueFieldNumber = 20;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.FloatArray FloatArrayValue {
      get { return valueCase_ == ValueOneofCase.FloatArrayValue ? (global::Brimeto.Sdk.Serialization.FloatArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.FloatArrayValue;
      }
    }

    public const int LongArrayValueFieldNumber = 21;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.LongArray LongArrayValue {
      get { return valueCase_ == ValueOneofCase.LongArrayValue ? (global::Brimeto.Sdk.Serialization.LongArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.LongArrayValue;
      }
    }

    public const int ULongArrayValueFieldNumber = 22;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.ULongArray ULongArrayValue {
      get { return valueCase_ == ValueOneofCase.ULongArrayValue ? (global::Brimeto.Sdk.Serialization.ULongArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.ULongArrayValue;
      }
    }

    public const int ShortArrayValueFieldNumber = 23;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.ShortArray ShortArrayValue {
      get { return valueCase_ == ValueOneofCase.ShortArrayValue ? (global::Brimeto.Sdk.Serialization.ShortArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.ShortArrayValue;
      }
    }

    /// <summary>
    /// Field 24, a nested NullArray message, handled in copy, merge, write and parse exactly like
    /// the other array cases.
    /// </summary>
    public const int NullArrayValueFieldNumber = 24;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::Brimeto.Sdk.Serialization.NullArray NullArrayValue {
      get { return valueCase_ == ValueOneofCase.NullArrayValue ? (global::Brimeto.Sdk.Serialization.NullArray) value_ : null; }
      set {
        value_ = value;
        valueCase_ = value == null ? ValueOneofCase.None : ValueOneofCase.NullArrayValue;
      }
    }

    /// <summary>
    /// Field 25, raw bytes held as an immutable ByteString; reads ByteString.Empty when another
    /// case is active.
    /// </summary>
    public const int ByteArrayValueFieldNumber = 25;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pb::ByteString ByteArrayValue {
      get { return HasByteArrayValue ? (pb::ByteString) value_ : pb::ByteString.Empty; }
      set {
        // Null is rejected before the case changes; to drop the bytes, call ClearByteArrayValue or
        // ClearValue.
        value_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
        valueCase_ = ValueOneofCase.ByteArrayValue;
      }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasByteArrayValue {
      get { return valueCase_ == ValueOneofCase.ByteArrayValue; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearByteArrayValue() {
      if (HasByteArrayValue) {
        ClearValue();
      }
    }

    /// <summary>
    /// Holds the payload of the active oneof case: a boxed scalar, a string, a ByteString or a
    /// nested message, or null when the case is None; it is only meaningful together with
    /// valueCase_.
    /// </summary>
    private object value_;
    /// <summary>Enum of possible cases for the "Value" oneof.</summary>
    public enum ValueOneofCase {
      /// <summary>
      /// The numbers of the value cases match their field numbers, so ValueOneofCase.IntValue is 5
      /// just as IntValue is field 5; None is 0, a number protobuf does not assign to any field.
      /// </summary>
      None = 0,
      UIntValue = 2,
      StringValue = 3,
      DoubleValue = 4,
      IntValue = 5,
      BoolValue = 6,
      ComponentReferenceValue = 7,
      ComponentReferenceIfValidValue = 8,
      SubComponentTokenizedValue = 9,
      LongValue = 10,
      ULongValue = 11,
      NullableBoolValue = 12,
      UIntArrayValue = 13,
      StringArrayValue = 14,
      DoubleArrayValue = 15,
      IntArrayValue = 16,
      BoolArrayValue = 17,
      ComponentReferenceArrayValue = 18,
      SubComponentTokenizedArrayValue = 19,
      FloatArrayValue = 20,
      LongArrayValue = 21,
      ULongArrayValue = 22,
      ShortArrayValue = 23,
      NullArrayValue = 24,
      ByteArrayValue = 25,
      Packed = 26,
    }
    /// <summary>
    /// Starts as None, so a new message, or a parsed one whose input carried no value field,
    /// reports no case.
    /// </summary>
    private ValueOneofCase valueCase_ = ValueOneofCase.None;
    /// <summary>
    /// Read-only view of the active case; switching on it before reading a message-typed accessor
    /// avoids handling null results.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public ValueOneofCase ValueCase {
      get { return valueCase_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearValue() {
      // Resets the case and drops the payload reference together, so the old value can be
      // collected and no accessor can return it.
      valueCase_ = ValueOneofCase.None;
      value_ = null;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // A non-MemberTokenized argument becomes null through the as-cast, so the typed overload
      // returns false for it.
      return Equals(other as MemberTokenized);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(MemberTokenized other) {
      // A null argument is never equal; the reference check that follows short-cuts comparing an
      // instance with itself.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Token != other.Token) return false;
      // Comparing every accessor works because an inactive case reads its default on both sides,
      // so only the active case can differ.
      if (UIntValue != other.UIntValue) return false;
      if (StringValue != other.StringValue) return false;
      // Compares bit patterns, so two NaN values with identical bits are equal while 0.0 and -0.0
      // are not, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(DoubleValue, other.DoubleValue)) return false;
      if (IntValue != other.IntValue) return false;
      if (BoolValue != other.BoolValue) return false;
      // object.Equals handles null on either side and otherwise calls the nested message's own
      // Equals, so sub-messages are compared by content.
      if (!object.Equals(ComponentReferenceValue, other.ComponentReferenceValue)) return false;
      if (!object.Equals(ComponentReferenceIfValidValue, other.ComponentReferenceIfValidValue)) return false;
      if (!object.Equals(SubComponentTokenizedValue, other.SubComponentTokenizedValue)) return false;
      if (LongValue != other.LongValue) return false;
      if (ULongValue != other.ULongValue) return false;
      if (!object.Equals(NullableBoolValue, other.NullableBoolValue)) return false;
      if (!object.Equals(UIntArrayValue, other.UIntArrayValue)) return false;
      if (!object.Equals(StringArrayValue, other.StringArrayValue)) return false;
      if (!object.Equals(DoubleArrayValue, other.DoubleArrayValue)) return false;
      if (!object.Equals(IntArrayValue, other.IntArrayValue)) return false;
      if (!object.Equals(BoolArrayValue, other.BoolArrayValue)) return false;
      if (!object.Equals(ComponentReferenceArrayValue, other.ComponentReferenceArrayValue)) return false;
      if (!object.Equals(SubComponentTokenizedArrayValue, other.SubComponentTokenizedArrayValue)) return false;
      if (!object.Equals(FloatArrayValue, other.FloatArrayValue)) return false;
      if (!object.Equals(LongArrayValue, other.LongArrayValue)) return false;
      if (!object.Equals(ULongArrayValue, other.ULongArrayValue)) return false;
      if (!object.Equals(ShortArrayValue, other.ShortArrayValue)) return false;
      if (!object.Equals(NullArrayValue, other.NullArrayValue)) return false;
      if (ByteArrayValue != other.ByteArrayValue) return false;
      // Needed because defaults hide the case: a message with IntValue = 0 and one with no value
      // pass every accessor comparison above, since both read 0 for IntValue, and differ only here
      // (5 against 0).
      if (ValueCase != other.ValueCase) return false;
      // Unknown fields retained from parsing take part in equality, so two messages with the same
      // known fields but different unknown data are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each present field plus the case number; for example
      // Token 0 with IntValue = 5 gives 1 ^ 5 ^ 5 = 1, since an int hashes to itself.
      int hash = 1;
      if (Token != 0) hash ^= Token.GetHashCode();
      if (HasUIntValue) hash ^= UIntValue.GetHashCode();
      if (HasStringValue) hash ^= StringValue.GetHashCode();
      // Uses the same bitwise comparer as Equals, so doubles that Equals treats as equal also hash
      // equally.
      if (HasDoubleValue) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(DoubleValue);
      if (HasIntValue) hash ^= IntValue.GetHashCode();
      if (HasBoolValue) hash ^= BoolValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.ComponentReferenceValue) hash ^= ComponentReferenceValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.ComponentReferenceIfValidValue) hash ^= ComponentReferenceIfValidValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.SubComponentTokenizedValue) hash ^= SubComponentTokenizedValue.GetHashCode();
      if (HasLongValue) hash ^= LongValue.GetHashCode();
      if (HasULongValue) hash ^= ULongValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.NullableBoolValue) hash ^= NullableBoolValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.UIntArrayValue) hash ^= UIntArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.StringArrayValue) hash ^= StringArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.DoubleArrayValue) hash ^= DoubleArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.IntArrayValue) hash ^= IntArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.BoolArrayValue) hash ^= BoolArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.ComponentReferenceArrayValue) hash ^= ComponentReferenceArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.SubComponentTokenizedArrayValue) hash ^= SubComponentTokenizedArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.FloatArrayValue) hash ^= FloatArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.LongArrayValue) hash ^= LongArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.ULongArrayValue) hash ^= ULongArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.ShortArrayValue) hash ^= ShortArrayValue.GetHashCode();
      if (valueCase_ == ValueOneofCase.NullArrayValue) hash ^= NullArrayValue.GetHashCode();
      if (HasByteArrayValue) hash ^= ByteArrayValue.GetHashCode();
      // Mixes in the case number so equal payloads under different cases separate: UIntValue = 1
      // gives 1 ^ 1 ^ 2 = 2 while IntValue = 1 gives 1 ^ 1 ^ 5 = 5.
      hash ^= (int) valueCase_;
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Returns the JSON form built from the descriptor, meant for logs and debugging rather than
      // as an interchange format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Delegates to the runtime, which calls InternalWriteTo below through the IBufferMessage
      // interface.
      output.WriteRawMessage(this);
    }
    /// <summary>
    /// Writes fields in field-number order; each tag is the field number shifted left three bits
    /// plus the wire type, for example field 3, length-delimited (2), gives 3 * 8 + 2 = 26. Since
    /// every value branch tests the one valueCase_, at most one value field is written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Token 0 is not written, so a reader ends up with the same default it would have had
      // anyway.
      if (Token != 0) {
        output.WriteRawTag(8);
        output.WriteUInt32(Token);
      }
      if (HasUIntValue) {
        output.WriteRawTag(16);
        output.WriteUInt32(UIntValue);
      }
      if (HasStringValue) {
        output.WriteRawTag(26);
        output.WriteString(StringValue);
      }
      if (HasDoubleValue) {
        // Tag 33 is field 4 with wire type 1, the fixed eight-byte encoding, which is why
        // CalculateSize counts 1 + 8.
        output.WriteRawTag(33);
        output.WriteDouble(DoubleValue);
      }
      if (HasIntValue) {
        output.WriteRawTag(40);
        // WriteInt32 sign-extends negatives to a 64-bit varint, so IntValue = -1 takes 10 bytes
        // after the tag while 1 takes one.
        output.WriteInt32(IntValue);
      }
      if (HasBoolValue) {
        output.WriteRawTag(48);
        output.WriteBool(BoolValue);
      }
      if (valueCase_ == ValueOneofCase.ComponentReferenceValue) {
        output.WriteRawTag(58);
        // WriteMessage writes a length prefix taken from the sub-message's CalculateSize and then
        // the sub-message's fields.
        output.WriteMessage(ComponentReferenceValue);
      }
      if (valueCase_ == ValueOneofCase.ComponentReferenceIfValidValue) {
        output.WriteRawTag(66);
        output.WriteMessage(ComponentReferenceIfValidValue);
      }
      if (valueCase_ == ValueOneofCase.SubComponentTokenizedValue) {
        output.WriteRawTag(74);
        output.WriteMessage(SubComponentTokenizedValue);
      }
      if (HasLongValue) {
        output.WriteRawTag(80);
        output.WriteInt64(LongValue);
      }
      if (HasULongValue) {
        output.WriteRawTag(88);
        output.WriteUInt64(ULongValue);
      }
      if (valueCase_ == ValueOneofCase.NullableBoolValue) {
        output.WriteRawTag(98);
        output.WriteMessage(NullableBoolValue);
      }
      if (valueCase_ == ValueOneofCase.UIntArrayValue) {
        output.WriteRawTag(106);
        output.WriteMessage(UIntArrayValue);
      }
      if (valueCase_ == ValueOneofCase.StringArrayValue) {
        output.WriteRawTag(114);
        output.WriteMessage(StringArrayValue);
      }
      if (valueCase_ == ValueOneofCase.DoubleArrayValue) {
        output.WriteRawTag(122);
        output.WriteMessage(DoubleArrayValue);
      }
      if (valueCase_ == ValueOneofCase.IntArrayValue) {
        // From field 16 on the tag no longer fits in seven bits: 16 * 8 + 2 = 130 goes out as the
        // varint bytes 130 and 1 (0x82 0x01), the reason these sizes count 2 tag bytes.
        output.WriteRawTag(130, 1);
        output.WriteMessage(IntArrayValue);
      }
      if (valueCase_ == ValueOneofCase.BoolArrayValue) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(BoolArrayValue);
      }
      if (valueCase_ == ValueOneofCase.ComponentReferenceArrayValue) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(ComponentReferenceArrayValue);
      }
      if (valueCase_ == ValueOneofCase.SubComponentTokenizedArrayValue) {
        output.WriteRawTag(154, 1);
        output.WriteMessage(SubComponentTokenizedArrayValue);
      }
      if (valueCase_ == ValueOneofCase.FloatArrayValue) {
        output.WriteRawTag(162, 1);
        output.WriteMessage(FloatArrayValue);
      }
      if (valueCase_ == ValueOneofCase.LongArrayValue) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(LongArrayValue);
      }
      if (valueCase_ == ValueOneofCase.ULongArrayValue) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(ULongArrayValue);
      }
      if (valueCase_ == ValueOneofCase.ShortArrayValue) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(ShortArrayValue);
      }
      if (valueCase_ == ValueOneofCase.NullArrayValue) {
        output.WriteRawTag(194, 1);
        output.WriteMessage(NullArrayValue);
      }
      if (HasByteArrayValue) {
        output.WriteRawTag(202, 1);
        // Tag 25 * 8 + 2 = 202 goes out as bytes 202 and 1; WriteBytes adds the length prefix
        // before the raw bytes.
        output.WriteBytes(ByteArrayValue);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after the known ones, so data this type does not recognize
        // survives a parse and re-serialize.
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must add up to exactly the byte count InternalWriteTo produces, because a parent writing
      // this message uses the result as its length prefix; each branch mirrors one branch there.
      int size = 0;
      if (Token != 0) {
        // One tag byte plus the varint length of the token; for example Token 300 needs two varint
        // bytes, giving 3.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Token);
      }
      if (HasUIntValue) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(UIntValue);
      }
      if (HasStringValue) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(StringValue);
      }
      if (HasDoubleValue) {
        // A double always takes eight bytes after the tag, whatever its value.
        size += 1 + 8;
      }
      if (HasIntValue) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(IntValue);
      }
      if (HasBoolValue) {
        // A bool is one varint byte (0 or 1) after its one-byte tag.
        size += 1 + 1;
      }
      if (valueCase_ == ValueOneofCase.ComponentReferenceValue) {
        // ComputeMessageSize already includes the sub-message's length prefix, so the leading 1
        // covers only the tag.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ComponentReferenceValue);
      }
      if (valueCase_ == ValueOneofCase.ComponentReferenceIfValidValue) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(ComponentReferenceIfValidValue);
      }
      if (valueCase_ == ValueOneofCase.SubComponentTokenizedValue) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(SubComponentTokenizedValue);
      }
      if (HasLongValue) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(LongValue);
      }
      if (HasULongValue) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(ULongValue);
      }
      if (valueCase_ == ValueOneofCase.NullableBoolValue) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NullableBoolValue);
      }
      if (valueCase_ == ValueOneofCase.UIntArrayValue) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(UIntArrayValue);
      }
      if (valueCase_ == ValueOneofCase.StringArrayValue) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StringArrayValue);
      }
      if (valueCase_ == ValueOneofCase.DoubleArrayValue) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DoubleArrayValue);
      }
      if (valueCase_ == ValueOneofCase.IntArrayValue) {
        // Two tag bytes for fields 16 and up; for example an IntArray whose own fields take 3
        // bytes gives 2 + (1 length byte + 3) = 6.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(IntArrayValue);
      }
      if (valueCase_ == ValueOneofCase.BoolArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(BoolArrayValue);
      }
      if (valueCase_ == ValueOneofCase.ComponentReferenceArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ComponentReferenceArrayValue);
      }
      if (valueCase_ == ValueOneofCase.SubComponentTokenizedArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(SubComponentTokenizedArrayValue);
      }
      if (valueCase_ == ValueOneofCase.FloatArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(FloatArrayValue);
      }
      if (valueCase_ == ValueOneofCase.LongArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(LongArrayValue);
      }
      if (valueCase_ == ValueOneofCase.ULongArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ULongArrayValue);
      }
      if (valueCase_ == ValueOneofCase.ShortArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ShortArrayValue);
      }
      if (valueCase_ == ValueOneofCase.NullArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(NullArrayValue);
      }
      if (HasByteArrayValue) {
        size += 2 + pb::CodedOutputStream.ComputeBytesSize(ByteArrayValue);
      }
      if (_unknownFields != null) {
        // Unknown fields are counted because InternalWriteTo writes them too.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(MemberTokenized other) {
      // Merging from null does nothing rather than throwing.
      if (other == null) {
        return;
      }
      // A zero token in the source counts as unset, so it cannot overwrite a nonzero token here.
      if (other.Token != 0) {
        Token = other.Token;
      }
      // A source with no active case leaves this message's value unchanged; a scalar or bytes case
      // replaces the current value outright.
      switch (other.ValueCase) {
        case ValueOneofCase.UIntValue:
          UIntValue = other.UIntValue;
          break;
        case ValueOneofCase.StringValue:
          StringValue = other.StringValue;
          break;
        case ValueOneofCase.DoubleValue:
          DoubleValue = other.DoubleValue;
          break;
        case ValueOneofCase.IntValue:
          IntValue = other.IntValue;
          break;
        case ValueOneofCase.BoolValue:
          BoolValue = other.BoolValue;
          break;
        case ValueOneofCase.ComponentReferenceValue:
          // The getter returns null when this case is not active here, including when another case
          // is, so a new empty message is installed, switching the case, before merging.
          if (ComponentReferenceValue == null) {
            ComponentReferenceValue = new global::Brimeto.Sdk.Serialization.ComponentReference();
          }
          // When this case was already active, the source's fields are merged into the existing
          // sub-message in place, which alters that object for anyone else holding a reference to
          // it.
          ComponentReferenceValue.MergeFrom(other.ComponentReferenceValue);
          break;
        case ValueOneofCase.ComponentReferenceIfValidValue:
          if (ComponentReferenceIfValidValue == null) {
            ComponentReferenceIfValidValue = new global::Brimeto.Sdk.Serialization.ComponentReferenceIfValid();
          }
          ComponentReferenceIfValidValue.MergeFrom(other.ComponentReferenceIfValidValue);
          break;
        case ValueOneofCase.SubComponentTokenizedValue:
          if (SubComponentTokenizedValue == null) {
            SubComponentTokenizedValue = new global::Brimeto.Sdk.Serialization.SubComponentTokenized();
          }
          SubComponentTokenizedValue.MergeFrom(other.SubComponentTokenizedValue);
          break;
        case ValueOneofCase.LongValue:
          LongValue = other.LongValue;
          break;
        case ValueOneofCase.ULongValue:
          ULongValue = other.ULongValue;
          break;
        case ValueOneofCase.NullableBoolValue:
          if (NullableBoolValue == null) {
            NullableBoolValue = new global::Brimeto.Sdk.Serialization.NullableBool();
          }
          NullableBoolValue.MergeFrom(other.NullableBoolValue);
          break;
        case ValueOneofCase.UIntArrayValue:
          if (UIntArrayValue == null) {
            UIntArrayValue = new global::Brimeto.Sdk.Serialization.UIntArray();
          }
          UIntArrayValue.MergeFrom(other.UIntArrayValue);
          break;
        case ValueOneofCase.StringArrayValue:
          if (StringArrayValue == null) {
            StringArrayValue = new global::Brimeto.Sdk.Serialization.StringArray();
          }
          StringArrayValue.MergeFrom(other.StringArrayValue);
          break;
        case ValueOneofCase.DoubleArrayValue:
          if (DoubleArrayValue == null) {
            DoubleArrayValue = new global::Brimeto.Sdk.Serialization.DoubleArray();
          }
          DoubleArrayValue.MergeFrom(other.DoubleArrayValue);
          break;
        case ValueOneofCase.IntArrayValue:
          if (IntArrayValue == null) {
            IntArrayValue = new global::Brimeto.Sdk.Serialization.IntArray();
          }
          IntArrayValue.MergeFrom(other.IntArrayValue);
          break;
        case ValueOneofCase.BoolArrayValue:
          if (BoolArrayValue == null) {
            BoolArrayValue = new global::Brimeto.Sdk.Serialization.BoolArray();
          }
          BoolArrayValue.MergeFrom(other.BoolArrayValue);
          break;
        case ValueOneofCase.ComponentReferenceArrayValue:
          if (ComponentReferenceArrayValue == null) {
            ComponentReferenceArrayValue = new global::Brimeto.Sdk.Serialization.ComponentReferenceArray();
          }
          ComponentReferenceArrayValue.MergeFrom(other.ComponentReferenceArrayValue);
          break;
        case ValueOneofCase.SubComponentTokenizedArrayValue:
          if (SubComponentTokenizedArrayValue == null) {
            SubComponentTokenizedArrayValue = new global::Brimeto.Sdk.Serialization.SubComponentTokenizedArray();
          }
          SubComponentTokenizedArrayValue.MergeFrom(other.SubComponentTokenizedArrayValue);
          break;
        case ValueOneofCase.FloatArrayValue:
          if (FloatArrayValue == null) {
            FloatArrayValue = new global::Brimeto.Sdk.Serialization.FloatArray();
          }
          FloatArrayValue.MergeFrom(other.FloatArrayValue);
          break;
        case ValueOneofCase.LongArrayValue:
          if (LongArrayValue == null) {
            LongArrayValue = new global::Brimeto.Sdk.Serialization.LongArray();
          }
          LongArrayValue.MergeFrom(other.LongArrayValue);
          break;
        case ValueOneofCase.ULongArrayValue:
          if (ULongArrayValue == null) {
            ULongArrayValue = new global::Brimeto.Sdk.Serialization.ULongArray();
          }
          ULongArrayValue.MergeFrom(other.ULongArrayValue);
          break;
        case ValueOneofCase.ShortArrayValue:
          if (ShortArrayValue == null) {
            ShortArrayValue = new global::Brimeto.Sdk.Serialization.ShortArray();
          }
          ShortArrayValue.MergeFrom(other.ShortArrayValue);
          break;
        case ValueOneofCase.NullArrayValue:
          if (NullArrayValue == null) {
            NullArrayValue = new global::Brimeto.Sdk.Serialization.NullArray();
          }
          NullArrayValue.MergeFrom(other.NullArrayValue);
          break;
        case ValueOneofCase.ByteArrayValue:
          // ByteString is immutable, so sharing the source's instance is enough.
          ByteArrayValue = other.ByteArrayValue;
          break;
      }

      // Unknown fields from both messages are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Delegates to the runtime, which drives InternalMergeFrom below; existing fields are merged
      // into, not cleared first.
      input.ReadRawMessage(this);
    }
    /// <summary>
    /// Reads tags until ReadTag returns 0 at the end of the input or of the enclosing length limit,
    /// applying each field as it arrives, so later occurrences override or merge into earlier ones.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // Tags are compared as whole decoded varints, so field 16 appears here as 130 even though it
      // took two bytes on the wire.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // A tag not listed, including a known field number sent with an unexpected wire type,
            // is kept in _unknownFields instead of being dropped, so it can be written back later.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 8: {
            Token = input.ReadUInt32();
            break;
          }
          case 16: {
            // A scalar case simply calls its setter, so if the input carries both field 3 and
            // field 2, whichever comes last becomes the active case.
            UIntValue = input.ReadUInt32();
            break;
          }
          case 26: {
            // ReadString decodes UTF-8 bytes, and the setter switches the case to StringValue.
            StringValue = input.ReadString();
            break;
          }
          case 33: {
            DoubleValue = input.ReadDouble();
            break;
          }
          case 40: {
            IntValue = input.ReadInt32();
            break;
          }
          case 48: {
            BoolValue = input.ReadBool();
            break;
          }
          case 58: {
            // Builds into a fresh object: when this case is already active its content is copied
            // in first and the wire data merged on top, so repeated occurrences of field 7 combine
            // field by field while the previous instance itself is left unmodified.
            global::Brimeto.Sdk.Serialization.ComponentReference subBuilder = new global::Brimeto.Sdk.Serialization.ComponentReference();
            if (valueCase_ == ValueOneofCase.ComponentReferenceValue) {
              subBuilder.MergeFrom(ComponentReferenceValue);
            }
            // ReadMessage reads the length prefix and limits parsing of the sub-message to that
            // many bytes.
            input.ReadMessage(subBuilder);
            // Assigning through the setter makes ComponentReferenceValue the active case,
            // replacing any other case read earlier.
            ComponentReferenceValue = subBuilder;
            break;
          }
          case 66: {
            global::Brimeto.Sdk.Serialization.ComponentReferenceIfValid subBuilder = new global::Brimeto.Sdk.Serialization.ComponentReferenceIfValid();
            if (valueCase_ == ValueOneofCase.ComponentReferenceIfValidValue) {
              subBuilder.MergeFrom(ComponentReferenceIfValidValue);
            }
            input.ReadMessage(subBuilder);
            ComponentReferenceIfValidValue = subBuilder;
            break;
          }
          case 74: {
            global::Brimeto.Sdk.Serialization.SubComponentTokenized subBuilder = new global::Brimeto.Sdk.Serialization.SubComponentTokenized();
            if (valueCase_ == ValueOneofCase.SubComponentTokenizedValue) {
              subBuilder.MergeFrom(SubComponentTokenizedValue);
            }
            input.ReadMessage(subBuilder);
            SubComponentTokenizedValue = subBuilder;
            break;
          }
          case 80: {
            LongValue = input.ReadInt64();
            break;
          }
          case 88: {
            ULongValue = input.ReadUInt64();
            break;
          }
          case 98: {
            global::Brimeto.Sdk.Serialization.NullableBool subBuilder = new global::Brimeto.Sdk.Serialization.NullableBool();
            if (valueCase_ == ValueOneofCase.NullableBoolValue) {
              subBuilder.MergeFrom(NullableBoolValue);
            }
            input.ReadMessage(subBuilder);
            NullableBoolValue = subBuilder;
            break;
          }
          case 106: {
            global::Brimeto.Sdk.Serialization.UIntArray subBuilder = new global::Brimeto.Sdk.Serialization.UIntArray();
            if (valueCase_ == ValueOneofCase.UIntArrayValue) {
              subBuilder.MergeFrom(UIntArrayValue);
            }
            input.ReadMessage(subBuilder);
            UIntArrayValue = subBuilder;
            break;
          }
          case 114: {
            global::Brimeto.Sdk.Serialization.StringArray subBuilder = new global::Brimeto.Sdk.Serialization.StringArray();
            if (valueCase_ == ValueOneofCase.StringArrayValue) {
              subBuilder.MergeFrom(StringArrayValue);
            }
            input.ReadMessage(subBuilder);
            StringArrayValue = subBuilder;
            break;
          }
          case 122: {
            global::Brimeto.Sdk.Serialization.DoubleArray subBuilder = new global::Brimeto.Sdk.Serialization.DoubleArray();
            if (valueCase_ == ValueOneofCase.DoubleArrayValue) {
              subBuilder.MergeFrom(DoubleArrayValue);
            }
            input.ReadMessage(subBuilder);
            DoubleArrayValue = subBuilder;
            break;
          }
          // Same build-then-assign pattern as the single-message cases, applied to field 16; a
          // second IntArray occurrence is merged with the first.
          case 130: {
            global::Brimeto.Sdk.Serialization.IntArray subBuilder = new global::Brimeto.Sdk.Serialization.IntArray();
            if (valueCase_ == ValueOneofCase.IntArrayValue) {
              subBuilder.MergeFrom(IntArrayValue);
            }
            input.ReadMessage(subBuilder);
            IntArrayValue = subBuilder;
            break;
          }
          case 138: {
            global::Brimeto.Sdk.Serialization.BoolArray subBuilder = new global::Brimeto.Sdk.Serialization.BoolArray();
            if (valueCase_ == ValueOneofCase.BoolArrayValue) {
              subBuilder.MergeFrom(BoolArrayValue);
            }
            input.ReadMessage(subBuilder);
            BoolArrayValue = subBuilder;
            break;
          }
          case 146: {
            global::Brimeto.Sdk.Serialization.ComponentReferenceArray subBuilder = new global::Brimeto.Sdk.Serialization.ComponentReferenceArray();
            if (valueCase_ == ValueOneofCase.ComponentReferenceArrayValue) {
              subBuilder.MergeFrom(ComponentReferenceArrayValue);
            }
            input.ReadMessage(subBuilder);
            ComponentReferenceArrayValue = subBuilder;
            break;
          }
          case 154: {
            global::Brimeto.Sdk.Serialization.SubComponentTokenizedArray subBuilder = new global::Brimeto.Sdk.Serialization.SubComponentTokenizedArray();
            if (valueCase_ == ValueOneofCase.SubComponentTokenizedArrayValue) {
              subBuilder.MergeFrom(SubComponentTokenizedArrayValue);
            }
            input.ReadMessage(subBuilder);
            SubComponentTokenizedArrayValue = subBuilder;
            break;
          }
          case 162: {
            global::Brimeto.Sdk.Serialization.FloatArray subBuilder = new global::Brimeto.Sdk.Serialization.FloatArray();
            if (valueCase_ == ValueOneofCase.FloatArrayValue) {
              subBuilder.MergeFrom(FloatArrayValue);
            }
            input.ReadMessage(subBuilder);
            FloatArrayValue = subBuilder;
            break;
          }
          case 170: {
            global::Brimeto.Sdk.Serialization.LongArray subBuilder = new global::Brimeto.Sdk.Serialization.LongArray();
            if (valueCase_ == ValueOneofCase.LongArrayValue) {
              subBuilder.MergeFrom(LongArrayValue);
            }
            input.ReadMessage(subBuilder);
            LongArrayValue = subBuilder;
            break;
          }
          case 178: {
            global::Brimeto.Sdk.Serialization.ULongArray subBuilder = new global::Brimeto.Sdk.Serialization.ULongArray();
            if (valueCase_ == ValueOneofCase.ULongArrayValue) {
              subBuilder.MergeFrom(ULongArrayValue);
            }
            input.ReadMessage(subBuilder);
            ULongArrayValue = subBuilder;
            break;
          }
          case 186: {
            global::Brimeto.Sdk.Serialization.ShortArray subBuilder = new global::Brimeto.Sdk.Serialization.ShortArray();
            if (valueCase_ == ValueOneofCase.ShortArrayValue) {
              subBuilder.MergeFrom(ShortArrayValue);
            }
            input.ReadMessage(subBuilder);
            ShortArrayValue = subBuilder;
            break;
          }
          case 194: {
            global::Brimeto.Sdk.Serialization.NullArray subBuilder = new global::Brimeto.Sdk.Serialization.NullArray();
            if (valueCase_ == ValueOneofCase.NullArrayValue) {
              subBuilder.MergeFrom(NullArrayValue);
            }
            input.ReadMessage(subBuilder);
            NullArrayValue = subBuilder;
            break;
          }
          case 202: {
            // Bytes are replaced, not appended, when field 25 repeats in the input.
            ByteArrayValue = input.ReadBytes();
            break;
          }
        }
      }
    }
  }
  #endregion
}

#endregion Designer generated code
