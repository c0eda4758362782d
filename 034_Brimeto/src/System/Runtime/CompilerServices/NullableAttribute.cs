/*
 * Defines NullableAttribute in System.Runtime.CompilerServices, holding an array of nullability
 * flag bytes, with warnings disabled for the file.
 */
#pragma warning disable
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class |
                    AttributeTargets.Event |
                    AttributeTargets.Field |
                    AttributeTargets.GenericParameter |
                    AttributeTargets.Parameter |
                    AttributeTargets.Property |
                    AttributeTargets.ReturnValue,
                    AllowMultiple = false,
                    Inherited = false)]
    internal sealed class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;

        public NullableAttribute(byte nullableContextFlags)
        {
            // Wraps the single byte in a one-element array so NullableFlags is still an array.
            NullableFlags = new[] { nullableContextFlags };
        }

        public NullableAttribute(byte[] nullableContextFlags)
        {
            // Keeps the caller's array reference as given, so a null argument leaves NullableFlags
            // null.
            NullableFlags = nullableContextFlags;
        }
    }
}
