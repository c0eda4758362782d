/*
 * Describes a member holding an array of any rank. Its DataType and dimension count come from the
 * stored array at run time, not from the generic type. Each element type is mapped by exact type
 * equality. Validate runs the same mapping, so the Value setter rejects arrays with unsupported
 * element types before storing them.
 */
using System;

namespace Brimeto.Sdk.Dto.Persistence
{
    public class ArrayMemberDto : ArrayTypeMemberDto<Array>
    {
        /// <summary>
        /// Returns DataType of this instance of ArrayMemberDto.
        /// </summary>
        /// <remarks>Property has to be overriden here since type of each dimension can vary.</remarks>
        public override DataType DataType => GetDataTypeFromArray(Value.GetType().GetElementType());

        /// <summary>
        /// Rank is read from the instance because the base reads it from the static type Array, on
        /// which GetArrayRank throws. For example, an int[2,3] reports 2.
        /// </summary>
        public override int ArrayDimensions => Value.Rank;

        /// <summary>
        /// Converts System.Array element type into DataType.
        /// </summary>
        private DataType GetDataTypeFromArray(Type inputType)
        {
            if (inputType == typeof(bool))
            {
                return DataType.Bool;
            }

            if (inputType == typeof(byte))
            {
                return DataType.Char;
            }

            if (inputType == typeof(double))
            {
                return DataType.Double;
            }

            if (inputType == typeof(float))
            {
                return DataType.Float;
            }

            if (inputType == typeof(int))
            {
                return DataType.Int;
            }

            if (inputType == typeof(long))
            {
                return DataType.Long;
            }

            if (inputType == typeof(short))
            {
                return DataType.Short;
            }

            if (inputType == typeof(string))
            {
                return DataType.String;
            }

            if (inputType == typeof(SubBufferDto))
            {
                return DataType.SubBuffer;
            }
            
            if (inputType == typeof(uint))
            {
                return DataType.UInt;
            }
            
            if (inputType == typeof(ulong))
            {
                return DataType.ULong;
            }
            
            // Reached for element types with no mapping, such as decimal, char or object.
            // Subclasses of SubBufferDto also end here, since each test is exact equality.
            throw new ArgumentOutOfRangeException("inputType", $"Cannot convert element type to DataType for DataType field in '{GetType().Name}'");
        }

        protected override void Validate(Array value)
        {
            GetDataTypeFromArray(value.GetType().GetElementType());
        }
    }
}
