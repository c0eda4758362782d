/*
 * Defines an internal attribute that holds a byte array of nullable flags. It can be placed once
 * on a class, event, field, generic parameter, parameter, property or return value, and it is not
 * inherited.
 */
namespace System.Runtime.CompilerServices
{
    using System;

    // Emitted for C# 8.0 /nullable:annotations compilations
    // (when a symbol uses C# 8.0 nullable annotations).
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.GenericParameter |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        /// <summary>
        /// Wraps the single flag in a one-element array, so readers always get an array.
        /// </summary>
        public NullableAttribute(byte b)
        {
            NullableFlags = new byte[] { b };
        }

        public NullableAttribute(byte[] b)
        {
            // Keeps the given array reference itself, so later writes to that array show through
            // NullableFlags.
            NullableFlags = b;
        }
    }
}
