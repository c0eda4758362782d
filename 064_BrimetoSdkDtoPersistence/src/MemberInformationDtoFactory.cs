/*
 * Builds typed member DTOs from a name, a DataType tag and a value. The three-argument Create is
 * the dispatcher: it routes a null value to a NullMemberDto, an array to
 * AssembleArrayMemberInformationDto and anything else to AssembleScalarMemberInformationDto. Both
 * assemblers pick a case by the tag, cast the object to the matching CLR type and call a strongly
 * typed Create overload. That overload checks name and value and builds the concrete DTO. The
 * generic Create casts the dispatcher's result to the type the caller asks for.
 */
using System;

namespace Brimeto.Sdk.Dto.Persistence
{
    public static class MemberInformationDtoFactory
    {
        /// <summary>
        /// Create a <see cref="MemberInformationDto"></see> based on the input data.
        /// </summary>
        /// <exception cref="ArgumentException">Thrown when an arguments conversion is invalid.</exception>
        /// <exception cref="InvalidOperationException">The member of the type definition cannot be converted.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="name"/> is null.</exception>
        public static MemberInformationDto Create(string name, DataType dataType, object value)
        {
            // validate input fields.
            if (name == null)
            {
                // A null name is rejected here, before any dispatch, so it fails the same way
                // whatever the value or tag. Otherwise a call such as a null name with
                // DataType.Bool and a boxed int would throw InvalidCastException first.
                throw new ArgumentNullException(nameof(name));
            }

            // default to storing name only member as there is no additional information available in the input, a name is the mandatory data for all members.
            if (value == null)
            {
                // A null value ignores dataType entirely. For example, Create("x",
                // DataType.Double, null) returns a NullMemberDto, which reports DataType.UInt.
                return Create(name);
            }

            // The test uses the runtime type, so any array, multidimensional ones included, takes
            // the array path whatever the tag. Strings are not arrays and stay on the scalar path.
            if (value.GetType().IsArray)
            {
                return AssembleArrayMemberInformationDto(name, dataType, value);
            }

            return AssembleScalarMemberInformationDto(name, dataType, value);
        }

        public static MemberInformationDtoType Create<MemberInformationDtoType>(string name, DataType dataType, object value)
        where MemberInformationDtoType : MemberInformationDto
        {
            // A plain cast of the dispatcher's result. If the built DTO differs from the requested
            // type, the cast throws InvalidCastException. For example,
            // Create<IntegerMemberDto>("n", DataType.Int, null) builds a NullMemberDto and fails
            // here.
            return (MemberInformationDtoType)Create(name, dataType, value);
        }

        /// <summary>
        /// Each typed overload checks the name, then the value, then builds the DTO. The Name and
        /// Value setters repeat their own checks. For value types ValidateValue never fires,
        /// because a boxed value is never null.
        /// </summary>
        public static BooleanMemberDto Create(string name, bool value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new BooleanMemberDto { Name = name, Value = value };
        }

        public static ComponentReferenceMemberDto Create(string name, ComponentReferenceDto value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new ComponentReferenceMemberDto { Name = name, Value = value };
        }

        public static ComponentReferenceIfValidMemberDto Create(string name, ComponentReferenceIfValidDto value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new ComponentReferenceIfValidMemberDto { Name = name, Value = value };
        }

        public static DoubleMemberDto Create(string name, double value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new DoubleMemberDto { Name = name, Value = value };
        }

        public static FloatMemberDto Create(string name, float value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new FloatMemberDto { Name = name, Value = value };
        }

        public static IntegerMemberDto Create(string name, int value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new IntegerMemberDto { Name = name, Value = value };
        }

        public static LongMemberDto Create(string name, long value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new LongMemberDto { Name = name, Value = value };
        }

        /// <summary>
        /// A null string is rejected, but an empty string passes.
        /// </summary>
        public static StringMemberDto Create(string name, string value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new StringMemberDto { Name = name, Value = value };
        }

        public static UnsignedIntegerMemberDto Create(string name, uint value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new UnsignedIntegerMemberDto { Name = name, Value = value };
        }

        public static UnsignedLongMemberDto Create(string name, ulong value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new UnsignedLongMemberDto { Name = name, Value = value };
        }

        public static SubBufferMemberDto Create(string name, SubBufferDto value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new SubBufferMemberDto { Name = name, Value = value };
        }

        /// <param name="name">Member name.</param>
        /// <param name="value">The Value this member holds.</param>
        /// <exception cref="ArgumentException">Thrown when an arguments conversion is invalid.</exception>
        private static MemberInformationDto AssembleScalarMemberInformationDto(string name, DataType dataType, object value)
        {
            // Each case unboxes value with a cast, and unboxing needs the exact type. A boxed int
            // sent with DataType.Double throws InvalidCastException rather than becoming 2.0.
            switch (dataType)
            {
                case DataType.Bool:
                    return Create(name, (bool) value);
                // Any value that is not a ComponentReferenceDto is cast to
                // ComponentReferenceIfValidDto, so an unrelated object throws
                // InvalidCastException.
                case DataType.ComponentReference:
                    // There is no way to signify whether its a reference or referenceIfValid, so just make a best guess based on input types.
                    return value is ComponentReferenceDto ? Create(name, (ComponentReferenceDto) value) : Create(name, (ComponentReferenceIfValidDto) value);
                case DataType.Double:
                    return Create(name, (double) value);
                case DataType.Int:
                    return Create(name, (int) value);
                case DataType.String:
                    return Create(name, (string) value);
                case DataType.UInt:
                    return Create(name, (uint) value);
                // Scalar Char and Short have no scalar DTO and throw ArgumentException, though
                // arrays of both are handled by the array assembler.
                case DataType.Char:
                    throw new ArgumentException(string.Format("Unsupported DataType: [{0}]", dataType), nameof(dataType));
                case DataType.Float:
                    return Create(name, (float) value);
                case DataType.Long:
                    return Create(name, (long) value);
                case DataType.Short:
                    throw new ArgumentException(string.Format("Unsupported DataType: [{0}]", dataType), nameof(dataType));
                case DataType.SubBuffer:
                    return Create(name, (SubBufferDto) value);
                case DataType.ULong:
                    return Create(name, (ulong) value);
                // Any tag without a case ends here and throws InvalidOperationException.
                default:
                    new ArgumentException(string.Format("Unsupported DataType: [{0}]", dataType), nameof(dataType));
                    throw new InvalidOperationException("Unknown DataType");
            }
        }
        
        /// <summary>
        /// Overload resolution prefers these exact array types over the Array overload. An
        /// expression typed int[] therefore becomes an IntegerArrayMemberDto when passed directly.
        /// </summary>
        public static BooleanArrayMemberDto Create(string name, bool[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new BooleanArrayMemberDto { Name = name, Value = value };
        }

        /// <summary>
        /// byte[] is the array form of DataType.Char, which matches ByteArrayMemberDto's tag.
        /// </summary>
        public static ByteArrayMemberDto Create(string name, byte[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new ByteArrayMemberDto { Name = name, Value = value };
        }

        public static ComponentReferenceArrayMemberDto Create(string name, ComponentReferenceDto[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new ComponentReferenceArrayMemberDto { Name = name, Value = value };
        }

        public static DoubleArrayMemberDto Create(string name, double[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new DoubleArrayMemberDto { Name = name, Value = value };
        }
        
        public static FloatArrayMemberDto Create(string name, float[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new FloatArrayMemberDto { Name = name, Value = value };
        }
        
        public static IntegerArrayMemberDto Create(string name, int[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new IntegerArrayMemberDto { Name = name, Value = value };
        }
        
        public static LongArrayMemberDto Create(string name, long[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new LongArrayMemberDto { Name = name, Value = value };
        }

        public static ShortArrayMemberDto Create(string name, short[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new ShortArrayMemberDto { Name = name, Value = value };
        }

        public static StringArrayMemberDto Create(string name, string[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new StringArrayMemberDto { Name = name, Value = value };
        }

        public static SubBufferArrayMemberDto Create(string name, SubBufferDto[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new SubBufferArrayMemberDto { Name = name, Value = value };
        }
        
        public static UnsignedIntegerArrayMemberDto Create(string name, uint[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new UnsignedIntegerArrayMemberDto { Name = name, Value = value };
        }
        
        public static UnsignedLongArrayMemberDto Create(string name, ulong[] value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new UnsignedLongArrayMemberDto { Name = name, Value = value };
        }
        
        /// <summary>
        /// Catch-all for arrays without a dedicated overload, such as int[,]. ArrayMemberDto's
        /// Value setter throws ArgumentOutOfRangeException if the element type has no DataType
        /// mapping.
        /// </summary>
        public static ArrayMemberDto Create(string name, Array value)
        {
            ValidateName(name);
            ValidateValue(value);
            return new ArrayMemberDto { Name = name, Value = value };
        }

        /// <summary>
        /// Only the name is checked here; the NullMemberDto constructor assigns the null Value
        /// itself.
        /// </summary>
        public static NullMemberDto Create(string name)
        {
            ValidateName(name);
            return new NullMemberDto { Name = name };
        }

        /// <param name="name">Member name.</param>
        /// <param name="value">The Value this member holds.</param>
        /// <exception cref="ArgumentException">Thrown when an arguments conversion is invalid.</exception>
        private static MemberInformationDto AssembleArrayMemberInformationDto(string name, DataType dataType, object value)
        {
            // Create has already confirmed that value is an array, so this cast cannot fail.
            var array = (Array) value;

            // If the rank (number of dimensions) of the provided array is greater than 1, create a generic array member information dto.
            if (array.Rank > 1)
            {
                // Multidimensional arrays skip the tag. An int[,] sent with DataType.Bool still
                // becomes an ArrayMemberDto, whose DataType reads Int from the element type.
                return Create(name, array);
            }

            // For rank 1 the tag picks the cast. A mismatch, such as an int[] tagged
            // DataType.Long, throws InvalidCastException.
            switch (dataType)
            {
                case DataType.Bool:
                    return Create(name, (bool[]) value);
                // Only ComponentReferenceDto[] is accepted here. An array of
                // ComponentReferenceIfValidDto throws InvalidCastException, since there is no
                // array DTO for that type.
                case DataType.ComponentReference:
                    // ReSharper disable once CanBeReplacedWithTryCastAndCheckForNull
                    return Create(name, (ComponentReferenceDto[]) value);
                case DataType.Double:
                    return Create(name, (double[]) value);
                case DataType.Int:
                    return Create(name, (int[]) value);
                case DataType.String:
                    return Create(name, (string[]) value);
                case DataType.UInt:
                    return Create(name, (uint[]) value);
                case DataType.Float:
                    return Create(name, (float[]) value);
                case DataType.Long:
                    return Create(name, (long[]) value);
                case DataType.Char:
                    return Create(name, (byte[]) value);
                // Note: Byte arrays (being passed here as a raw byte array) are ALWAYS expected to have the type Char. If they are not a char, they wouldn't be a byte array.
                case DataType.Short:
                    return Create(name, (short[]) value);
                case DataType.SubBuffer:
                    return Create(name, (SubBufferDto[]) value);
                case DataType.ULong:
                    return Create(name, (ulong[]) value);
                // Unlisted tags throw InvalidOperationException.
                default:
                    new ArgumentException(string.Format("Unsupported DataType: [{0}]", dataType), nameof(dataType));
                    throw new InvalidOperationException("Unknown DataType");
            }
        }
        
        /// <summary>
        /// Shared null check; it throws ArgumentNullException with the parameter name and a short
        /// message.
        /// </summary>
        private static void ValidateName(string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(nameof(name), $"{nameof(name)} is null");
            }
        }
        
        /// <summary>
        /// Takes object, so a value-type argument arrives boxed and never fails this check.
        /// </summary>
        private static void ValidateValue(object value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value), $"{nameof(value)} is null");
            }
        }
    }
}
