/*
 * Carries a single enum status back as a protocol buffer message and tracks explicitly whether
 * that status was set. A bit in _hasBits0 records presence separately from the stored value. That
 * bit decides whether Status is written, counted by CalculateSize, included in the hash and copied
 * by MergeFrom. So a status set explicitly to the default 0 is still sent, while a cleared or
 * never-set one is not. Parsing a tag-8 value goes through the Status setter, so it sets the bit
 * as well.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace Brimeto.Sdk.Serialization
{

    /// <summary>
    /// This class is used to pass information back from the server when asked to write a subcomponents data.
    /// </summary>
    public sealed partial class SubComponentSerializationResponse : pb::IMessage<SubComponentSerializationResponse>, pb::IBufferMessage {
        private static readonly pb::MessageParser<SubComponentSerializationResponse> _parser = new pb::MessageParser<SubComponentSerializationResponse>(() => new SubComponentSerializationResponse());
        private pb::UnknownFieldSet _unknownFields;
        /// <summary>
        /// Only the lowest bit is read or written in this class, and it marks Status as set.
        /// </summary>
        private int _hasBits0;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pb::MessageParser<SubComponentSerializationResponse> Parser {
            get { return _parser; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public static pbr::MessageDescriptor Descriptor {
            // The descriptor is looked up by this message's position in the schema's list of
            // message types.
            get { return global::Brimeto.Sdk.Serialization.BrimetoSdkSerializationReflection.Descriptor.MessageTypes[34]; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        pbr::MessageDescriptor pb::IMessage.Descriptor {
            get { return Descriptor; }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public SubComponentSerializationResponse() {
            OnConstruction();
        }

        partial void OnConstruction();

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public SubComponentSerializationResponse(SubComponentSerializationResponse other) : this() {
            // The presence bit is copied along with the value, so a clone reports the same
            // HasStatus as its source.
            _hasBits0 = other._hasBits0;
            status_ = other.status_;
            _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public SubComponentSerializationResponse Clone() {
            return new SubComponentSerializationResponse(this);
        }

        /// <summary>Field number for the "status" field.</summary>
        public const int StatusFieldNumber = 1;
        /// <summary>
        /// The getter returns this value whenever the presence bit is clear, whatever status_ still
        /// holds.
        /// </summary>
        private readonly static global::Brimeto.Sdk.Serialization.SerializationStatus StatusDefaultValue = 0;
        private global::Brimeto.Sdk.Serialization.SerializationStatus status_;
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public global::Brimeto.Sdk.Serialization.SerializationStatus Status {
            // For example, after Status is set to a value with int 2 and ClearStatus is called,
            // status_ still holds 2, but the getter returns 0 and HasStatus is false.
            get { if ((_hasBits0 & 1) != 0) { return status_; } else { return StatusDefaultValue; } }
            set {
                _hasBits0 |= 1;
                status_ = value;
            }
        }
        /// <summary>Gets whether the "status" field is set</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool HasStatus {
            get { return (_hasBits0 & 1) != 0; }
        }
        /// <summary>Clears the value of the "status" field</summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void ClearStatus() {
            // Clears only the bit and leaves status_ untouched. Every reader checks the bit before
            // using the stored value.
            _hasBits0 &= ~1;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override bool Equals(object other) {
            return Equals(other as SubComponentSerializationResponse);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public bool Equals(SubComponentSerializationResponse other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            if (ReferenceEquals(other, this)) {
                return true;
            }
            // Compares through the getter, so a message with Status unset and one with Status
            // explicitly set to 0 are equal here, even though only the second writes the field.
            if (Status != other.Status) return false;
            return Equals(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public override int GetHashCode() {
            int hash = 1;
            // Only a set status adds to the hash. An enum whose value is 0 hashes to 0, which
            // keeps the hash in step with Equals.
            if (HasStatus) hash ^= Status.GetHashCode();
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
        void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
            if ((_hasBits0 & 1) != 0) {
                // Tag 8 is field 1 with wire type 0 (1 << 3 | 0), the varint form. The enum is
                // written as its int value.
                output.WriteRawTag(8);
                output.WriteEnum((int)Status);
            }
            if (_unknownFields != null) {
                _unknownFields.WriteTo(ref output);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public int CalculateSize() {
            int size = 0;
            if (HasStatus) {
                // One tag byte plus the varint size of the enum's int value; a value of 1 costs 1
                // + 1 = 2 bytes.
                size += 1 + pb::CodedOutputStream.ComputeEnumSize((int)Status);
            }
            if (_unknownFields != null) {
                size += _unknownFields.CalculateSize();
            }
            return size;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(SubComponentSerializationResponse other) {
            if (other == null) {
                return;
            }
            // Only a set status is copied. Merging in an unset message leaves the current status
            // alone, while an explicitly set 0 overwrites it.
            if (other.HasStatus) {
                Status = other.Status;
            }
            _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        public void MergeFrom(pb::CodedInputStream input) {
            input.ReadRawMessage(this);
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("protoc", null)]
        void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
            uint tag;
            // ReadTag returns 0 at the end of input, which ends the loop.
            while ((tag = input.ReadTag()) != 0) {
            switch(tag) {
                    default:
                        // Any other tag, including field 1 with a different wire type, is kept as
                        // an unknown field.
                        _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                        break;
                    case 8: {
                        // The int is cast without a range check, so numbers that match no named
                        // enum member are stored as they are.
                        Status = (global::Brimeto.Sdk.Serialization.SerializationStatus) input.ReadEnum();
                        break;
                    }
                }
            }
        }
    }
}
