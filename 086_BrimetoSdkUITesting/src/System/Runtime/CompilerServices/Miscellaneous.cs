// Embed some attributes in the namespace-root - they are used by the compiler to alter semantics.
namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class |
        AttributeTargets.Delegate |
        AttributeTargets.Interface |
        AttributeTargets.Method |
        AttributeTargets.Struct, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        /// <summary>
        /// Holds the byte given to the constructor, unchanged.
        /// </summary>
        public readonly byte Flag;
        /// <summary>
        /// There is no range check, so any byte value from 0 to 255 is accepted.
        /// </summary>
        public NullableContextAttribute(byte b)
        {
            Flag = b;
        }
    }

    [AttributeUsage(AttributeTargets.Class |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.GenericParameter |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.ReturnValue, AllowMultiple = false, Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        /// <summary>
        /// Holds one flag per position. The single-byte constructor wraps its byte in a one-element
        /// array, so readers always see an array.
        /// </summary>
        public readonly byte[] NullableFlags;
        public NullableAttribute(byte b)
        {
            NullableFlags = new byte[] { b };
        }
        /// <summary>
        /// Stores the caller's array itself rather than a copy, so later writes to that array show
        /// through NullableFlags.
        /// </summary>
        public NullableAttribute(byte[] b)
        {
            NullableFlags = b;
        }
    }
}

namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Empty marker attribute with no members or usage limits, declared here so this assembly can
    /// refer to it by its Microsoft.CodeAnalysis name.
    /// </summary>
    internal sealed class EmbeddedAttribute : System.Attribute { }
}
