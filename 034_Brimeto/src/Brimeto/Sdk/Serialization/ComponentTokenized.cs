/*
 * Carries the same component record as a protobuf message, except that field 1 is an unsigned
 * Token instead of a byte-string GUID and the list holds MemberTokenized entries. Serialization
 * goes WriteTo, then WriteRawMessage, then InternalWriteTo; parsing goes
 * MergeFrom(CodedInputStream), then ReadRawMessage, then InternalMergeFrom. CalculateSize has to
 * predict InternalWriteTo's byte count exactly. Fields at their defaults are skipped when writing,
 * merging and hashing, and tags the parser does not know are kept and written back after the known
 * fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Brimeto.Sdk.Serialization {

#region Messages
public sealed class ComponentTokenized : pb::IMessage<ComponentTokenized>
    , pb::IMessage, global::System.IEquatable<ComponentTokenized>, pb::IDeepCloneable<ComponentTokenized>
    , pb::IBufferMessage {
  /// <summary>
  /// A single static parser whose factory starts every parse from a new, empty ComponentTokenized.
  /// </summary>
  private static readonly pb::MessageParser<ComponentTokenized> _parser = new pb::MessageParser<ComponentTokenized>(() => new ComponentTokenized());
  /// <summary>
  /// Null until parsing or merging brings in a tag this type does not handle.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pb::MessageParser<ComponentTokenized> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // The index into the file's message list comes from a ResourceData entry, so that entry
    // decides which descriptor this type reports.
    get { return global::Brimeto.Sdk.Serialization.BrimetoSdkSerializationReflection.Descriptor.MessageTypes[global::ResourceData.GetIntEntry(29)]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ComponentTokenized() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ComponentTokenized(ComponentTokenized other) : this() {
    token_ = other.token_;
    serialNumber_ = other.serialNumber_;
    revision_ = other.revision_;
    dirty_ = other.dirty_;
    // Cloning the list gives the copy its own MemberTokenized collection, independent of the
    // source.
    members_ = other.members_.Clone();
    // Unknown fields are copied too, so a clone writes the same fields as its source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public ComponentTokenized Clone() {
    return new ComponentTokenized(this);
  }

  /// <summary>Field number for the "token" field.</summary>
  public const int TokenFieldNumber = 1;
  /// <summary>
  /// Plain uint defaulting to 0; since 0 is never written, a Token of 0 and a missing Token look
  /// the same after a round trip.
  /// </summary>
  private uint token_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Token {
    get { return token_; }
    set {
      token_ = value;
    }
  }

  /// <summary>Field number for the "serial_number" field.</summary>
  public const int SerialNumberFieldNumber = 2;
  private uint serialNumber_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint SerialNumber {
    get { return serialNumber_; }
    set {
      serialNumber_ = value;
    }
  }

  /// <summary>Field number for the "revision" field.</summary>
  public const int RevisionFieldNumber = 3;
  private uint revision_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public uint Revision {
    get { return revision_; }
    set {
      revision_ = value;
    }
  }

  /// <summary>Field number for the "dirty" field.</summary>
  public const int DirtyFieldNumber = 4;
  private bool dirty_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Dirty {
    get { return dirty_; }
    set {
      dirty_ = value;
    }
  }

  /// <summary>Field number for the "members" field.</summary>
  public const int MembersFieldNumber = 5;
  /// <summary>
  /// 42 = 5 &lt;&lt; 3 | 2, field 5 as length-delimited; sharing one codec across writing, sizing
  /// and parsing keeps them consistent.
  /// </summary>
  private static readonly pb::FieldCodec<global::Brimeto.Sdk.Serialization.MemberTokenized> _repeated_members_codec
      = pb::FieldCodec.ForMessage(42, global::Brimeto.Sdk.Serialization.MemberTokenized.Parser);
  /// <summary>
  /// No setter and readonly: the list is changed in place and is never null.
  /// </summary>
  private readonly pbc::RepeatedField<global::Brimeto.Sdk.Serialization.MemberTokenized> members_ = new pbc::RepeatedField<global::Brimeto.Sdk.Serialization.MemberTokenized>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public pbc::RepeatedField<global::Brimeto.Sdk.Serialization.MemberTokenized> Members {
    get { return members_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as ComponentTokenized);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public bool Equals(ComponentTokenized other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Token != other.Token) return false;
    if (SerialNumber != other.SerialNumber) return false;
    if (Revision != other.Revision) return false;
    if (Dirty != other.Dirty) return false;
    // Lists must hold equal elements in the same order.
    if(!members_.Equals(other.members_)) return false;
    // Two null unknown-field sets compare equal through the static object.Equals.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in each field Equals checks, so messages that compare equal give the
    // same hash.
    int hash = 1;
    if (Token != 0) {
      hash ^= Token.GetHashCode();
    }
    if (SerialNumber != 0) {
      hash ^= SerialNumber.GetHashCode();
    }
    if (Revision != 0) {
      hash ^= Revision.GetHashCode();
    }
    if (Dirty != false) {
      hash ^= Dirty.GetHashCode();
    }
    hash ^= members_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext __builder) {
    // Writes fields 1 to 5 in order, then unknown fields; a default scalar is left out entirely,
    // so an untouched message writes nothing.
    if (Token != 0) {
      // 8 = 1 << 3 | 0: field 1 as a varint, where Component uses tag 10 for its byte-string field
      // 1.
      __builder.WriteRawTag(8);
      __builder.WriteUInt32(Token);
    }
    if (SerialNumber != 0) {
      __builder.WriteRawTag(16);
      __builder.WriteUInt32(SerialNumber);
    }
    if (Revision != 0) {
      __builder.WriteRawTag(24);
      __builder.WriteUInt32(Revision);
    }
    if (Dirty != false) {
      __builder.WriteRawTag(32);
      __builder.WriteBool(Dirty);
    }
    // One length-prefixed tag-42 record per entry; nothing for an empty list.
    members_.WriteTo(ref __builder, _repeated_members_codec);
    if(_unknownFields != null) {
      _unknownFields.WriteTo(ref __builder);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public int CalculateSize() {
    // Each branch matches one branch of InternalWriteTo; the two have to change together.
    int size = 0;
    if (Token != 0) {
      // One tag byte plus the varint: Token 127 needs 1 byte (2 in all), 128 needs 2 (3 in all).
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Token);
    }
    if (SerialNumber != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(SerialNumber);
    }
    if (Revision != 0) {
      size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Revision);
    }
    if (Dirty != false) {
      // A true bool is one tag byte plus one value byte.
      size += 1 + 1;
    }
    size += members_.CalculateSize(_repeated_members_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(ComponentTokenized other) {
    // A null source is ignored instead of throwing.
    if (other == null) {
      return;
    }
    // Zero, false and empty values in the source never overwrite, so merging a message with Token
    // 0 keeps this message's Token.
    if (other.Token != 0) {
      Token = other.Token;
    }
    if (other.SerialNumber != 0) {
      SerialNumber = other.SerialNumber;
    }
    if (other.Revision != 0) {
      Revision = other.Revision;
    }
    if (other.Dirty != false) {
      Dirty = other.Dirty;
    }
    // Source entries are appended after the existing ones; nothing is replaced or deduplicated.
    members_.Add(other.members_);
    // Unknown fields from both sides are combined rather than the source's replacing these.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext __input) {
    uint tag;
    // Runs until ReadTag returns 0 at the end of the message or input; repeated scalar tags
    // overwrite, so the last one wins.
    while ((tag = __input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // A Component's tag 10 arriving here lands in unknown fields, since field 1 is expected
          // as a varint under tag 8.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref __input);
          break;
        case 8: {
          Token = __input.ReadUInt32();
          break;
        }
        case 16: {
          SerialNumber = __input.ReadUInt32();
          break;
        }
        case 24: {
          Revision = __input.ReadUInt32();
          break;
        }
        case 32: {
          Dirty = __input.ReadBool();
          break;
        }
        case 42: {
          // Every tag-42 record parses into one MemberTokenized appended to the list.
          members_.AddEntriesFrom(ref __input, _repeated_members_codec);
          break;
        }
      }
    }
  }
}
#endregion

}

#endregion Designer generated code
