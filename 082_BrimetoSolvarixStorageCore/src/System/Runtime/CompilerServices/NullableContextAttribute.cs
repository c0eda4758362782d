namespace System.Runtime.CompilerServices
{
    using System;

    // Emitted for C# 8.0 /nullable:annotations compilations
    // (when a symbol uses C# 8.0 nullable annotations).
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Delegate |
        AttributeTargets.Interface |
        AttributeTargets.Method |
        AttributeTargets.Struct,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableContextAttribute : Attribute
    {
        public readonly byte Flag;

        /// <summary>
        /// Holds the default nullability for members of the marked scope.
        /// </summary>
        public NullableContextAttribute(byte b)
        {
            Flag = b;
        }
    }
}
