/*
 * Holds a project's serialized form as a protocol buffer message: two strings, an optional nested
 * component, and three lists of components, component tokens and member tokens. InternalWriteTo
 * emits the fields in ascending field-number order. CalculateSize repeats the same presence checks
 * to predict the byte count, and InternalMergeFrom reads tags back into the same fields. Empty
 * strings and a null component are not written, so they come back as their defaults after a round
 * trip. MergeFrom(other) overwrites strings only when they are non-empty, merges the nested
 * component field by field and appends the three lists.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace Brimeto.Sdk.Serialization
{

  /// <summary>
  /// This class is used to pass the serialization information of a project along with all of its components.
  /// </summary>
  public sealed partial class ProjectTokenized : pb::IMessage<ProjectTokenized>, pb::IBufferMessage {
    /// <summary>
    /// The parser creates each instance through the parameterless constructor, so OnConstruction
    /// also runs for parsed messages.
    /// </summary>
    private static readonly pb::MessageParser<ProjectTokenized> _parser = new pb::MessageParser<ProjectTokenized>(() => new ProjectTokenized());
    /// <summary>
    /// Stays null until parsing meets a tag that no case recognises; such fields are kept here and
    /// written back after the known fields, so they survive a read followed by a write.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pb::MessageParser<ProjectTokenized> Parser {
      get { return _parser; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // The descriptor is looked up by this message's position in the schema's list of message
      // types.
      get { return global::Brimeto.Sdk.Serialization.BrimetoSdkSerializationReflection.Descriptor.MessageTypes[33]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProjectTokenized() {
      // OnConstruction is a partial method: with no implementing part the call disappears, and
      // with one it runs for every instance, including copies, because the copy constructor chains
      // to this one.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProjectTokenized(ProjectTokenized other) : this() {
      // Strings are immutable and can be shared. The nested component and the three lists are
      // copied through Clone, so changing the copy's lists or component leaves the source as it
      // was.
      mimeType_ = other.mimeType_;
      message_ = other.message_;
      // A source with no component gives a copy whose component is still null, not an empty
      // message, so the field stays absent on the wire.
      Component = other.component_ != null ? other.Component.Clone() : null;
      components_ = other.components_.Clone();
      componentTokens_ = other.componentTokens_.Clone();
      memberTokens_ = other.memberTokens_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public ProjectTokenized Clone() {
      return new ProjectTokenized(this);
    }

    /// <summary>Field number for the "MimeType" field.</summary>
    public const int MimeTypeFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, and the setter rejects null through CheckNotNull, so the Length
    /// checks elsewhere need no null guard.
    /// </summary>
    private string mimeType_ = "";
    /// <summary>
    /// Identifies the application version (example "application/x-css+gzip")
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string MimeType {
      get { return mimeType_; }
      set {
        mimeType_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Message" field.</summary>
    public const int MessageFieldNumber = 2;
    private string message_ = "";
    /// <summary>
    /// Any additional information that the application may wish to pass
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public string Message {
      get { return message_; }
      set {
        message_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Component" field.</summary>
    public const int ComponentFieldNumber = 3;
    /// <summary>
    /// Null means the field is absent: InternalWriteTo and CalculateSize skip it, and MergeFrom and
    /// parsing create it only when needed.
    /// </summary>
    private global::Brimeto.Sdk.Serialization.ComponentTokenized component_;
    /// <summary>
    /// The project component (including all sub-components)
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public global::Brimeto.Sdk.Serialization.ComponentTokenized Component {
      get { return component_; }
      set {
        component_ = value;
      }
    }

    /// <summary>Field number for the "Components" field.</summary>
    public const int ComponentsFieldNumber = 4;
    /// <summary>
    /// Tag 34 is field 4 shifted left by 3 and combined with wire type 2 (4 &lt;&lt; 3 | 2), the
    /// length-delimited form used for each ComponentTokenized element.
    /// </summary>
    private static readonly pb::FieldCodec<global::Brimeto.Sdk.Serialization.ComponentTokenized> _repeated_components_codec
        = pb::FieldCodec.ForMessage(34, global::Brimeto.Sdk.Serialization.ComponentTokenized.Parser);
    /// <summary>
    /// Readonly and exposed without a setter, so callers can add or remove items but cannot swap
    /// the list out from under the codec and the merge code.
    /// </summary>
    private readonly pbc::RepeatedField<global::Brimeto.Sdk.Serialization.ComponentTokenized> components_ = new pbc::RepeatedField<global::Brimeto.Sdk.Serialization.ComponentTokenized>();
    /// <summary>
    /// This allows the client application to add the components of multiple
    /// projects to this sinlge ProjectTokenized object. This is useful
    /// when serializing things like assemblies which have multiple projects
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Brimeto.Sdk.Serialization.ComponentTokenized> Components {
      get { return components_; }
    }

    /// <summary>Field number for the "ComponentTokens" field.</summary>
    public const int ComponentTokensFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with the length-delimited wire type: 5 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Brimeto.Sdk.Serialization.ComponentToken> _repeated_componentTokens_codec
        = pb::FieldCodec.ForMessage(42, global::Brimeto.Sdk.Serialization.ComponentToken.Parser);
    private readonly pbc::RepeatedField<global::Brimeto.Sdk.Serialization.ComponentToken> componentTokens_ = new pbc::RepeatedField<global::Brimeto.Sdk.Serialization.ComponentToken>();
    /// <summary>
    /// This allows the client application to add the componentTokens of multiple
    /// projects to this sinlge ProjectTokenized object. This is useful
    /// when serializing things like assemblies which have multiple projects
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Brimeto.Sdk.Serialization.ComponentToken> ComponentTokens {
      get { return componentTokens_; }
    }

    /// <summary>Field number for the "MemberTokens" field.</summary>
    public const int MemberTokensFieldNumber = 6;
    /// <summary>
    /// Tag 50 is field 6 with the length-delimited wire type: 6 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::Brimeto.Sdk.Serialization.MemberToken> _repeated_memberTokens_codec
        = pb::FieldCodec.ForMessage(50, global::Brimeto.Sdk.Serialization.MemberToken.Parser);
    private readonly pbc::RepeatedField<global::Brimeto.Sdk.Serialization.MemberToken> memberTokens_ = new pbc::RepeatedField<global::Brimeto.Sdk.Serialization.MemberToken>();
    /// <summary>
    /// This allows the client application to add the memberTokens of multiple
    /// projects to this sinlge ProjectTokenized object. This is useful
    /// when serializing things like assemblies which have multiple projects
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public pbc::RepeatedField<global::Brimeto.Sdk.Serialization.MemberToken> MemberTokens {
      get { return memberTokens_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override bool Equals(object other) {
      return Equals(other as ProjectTokenized);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public bool Equals(ProjectTokenized other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (MimeType != other.MimeType) return false;
      if (Message != other.Message) return false;
      // object.Equals treats two null components as equal and one null as unequal; otherwise it
      // defers to ComponentTokenized's own equality.
      if (!object.Equals(Component, other.Component)) return false;
      // List equality compares counts and then the elements pairwise in order, so the same items
      // in a different order make the messages unequal.
      if(!components_.Equals(other.components_)) return false;
      if(!componentTokens_.Equals(other.componentTokens_)) return false;
      if(!memberTokens_.Equals(other.memberTokens_)) return false;
      // Unknown fields also count. The static Equals treats two null sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override int GetHashCode() {
      int hash = 1;
      // Starts at 1 and XORs in the hash of each field that holds a value. Empty strings and a
      // null component are skipped, mirroring the fields InternalWriteTo leaves out.
      if (MimeType.Length != 0) hash ^= MimeType.GetHashCode();
      if (Message.Length != 0) hash ^= Message.GetHashCode();
      if (component_ != null) hash ^= Component.GetHashCode();
      hash ^= components_.GetHashCode();
      hash ^= componentTokens_.GetHashCode();
      hash ^= memberTokens_.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public override string ToString() {
      // Produces a JSON rendering meant for diagnostics, not for exchanging data.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // WriteRawMessage routes the write through the buffer-based InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Tag 10 is field 1 with wire type 2 (1 << 3 | 2). For MimeType "ab" the bytes are 0x0A,
      // then a length of 2, then the two UTF-8 bytes.
      if (MimeType.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(MimeType);
      }
      if (Message.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Message);
      }
      if (component_ != null) {
        // Tag 26 is field 3 with wire type 2. The nested component is written as a length prefix
        // followed by its own body.
        output.WriteRawTag(26);
        output.WriteMessage(Component);
      }
      // Each list writes a tag and length for each element, in list order, and an empty list
      // writes nothing.
      components_.WriteTo(ref output, _repeated_components_codec);
      componentTokens_.WriteTo(ref output, _repeated_componentTokens_codec);
      memberTokens_.WriteTo(ref output, _repeated_memberTokens_codec);
      // Unknown fields are written after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public int CalculateSize() {
      int size = 0;
      if (MimeType.Length != 0) {
        // Each present string costs one tag byte plus ComputeStringSize, which is the length
        // varint plus the UTF-8 bytes; for "ab" that is 1 + 1 + 2 = 4. These conditions must match
        // InternalWriteTo exactly, or the length prefix of any enclosing message would be wrong.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(MimeType);
      }
      if (Message.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Message);
      }
      if (component_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Component);
      }
      // The list sizes include the tag and length prefix of each element.
      size += components_.CalculateSize(_repeated_components_codec);
      size += componentTokens_.CalculateSize(_repeated_componentTokens_codec);
      size += memberTokens_.CalculateSize(_repeated_memberTokens_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(ProjectTokenized other) {
      // Merging from null leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite, so merging in a message with an empty MimeType keeps the
      // current one; a merge can never clear a string.
      if (other.MimeType.Length != 0) {
        MimeType = other.MimeType;
      }
      if (other.Message.Length != 0) {
        Message = other.Message;
      }
      // An existing component is merged into field by field rather than replaced. One is created
      // empty first when this message has none.
      if (other.component_ != null) {
        if (component_ == null) {
          Component = new global::Brimeto.Sdk.Serialization.ComponentTokenized();
        }
        Component.MergeFrom(other.Component);
      }
      // The other message's elements are appended after the existing ones, and duplicates are
      // kept.
      components_.Add(other.components_);
      componentTokens_.Add(other.componentTokens_);
      memberTokens_.Add(other.memberTokens_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // ReadRawMessage routes parsing through the buffer-based InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop. Values merge into the current
      // state, so parsing into a non-empty message adds to it.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed here is kept as an unknown field. That includes a known field
            // number arriving with another wire type, such as field 1 as a varint (tag 8).
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
            break;
          case 10: {
            // If the same field appears again later in the input, the last value wins.
            MimeType = input.ReadString();
            break;
          }
          case 18: {
            Message = input.ReadString();
            break;
          }
          case 26: {
            // Repeated occurrences of field 3 merge into the same component instead of replacing
            // it.
            if (component_ == null) {
              Component = new global::Brimeto.Sdk.Serialization.ComponentTokenized();
            }
            input.ReadMessage(Component);
            break;
          }
          case 34: {
            // Each tag-34 entry appends one parsed element to the list.
            components_.AddEntriesFrom(ref input, _repeated_components_codec);
            break;
          }
          case 42: {
            componentTokens_.AddEntriesFrom(ref input, _repeated_componentTokens_codec);
            break;
          }
          case 50: {
            memberTokens_.AddEntriesFrom(ref input, _repeated_memberTokens_codec);
            break;
          }
        }
      }
    }
  }
}
