/*
 * Placeholder for a member with no value. It inverts validation so that only null is accepted, and
 * any uint[] throws ArgumentException. It reports itself as a one-dimensional UInt array. The
 * constructor assigns through the setter, so the inverted check runs.
 */
using System;

namespace Brimeto.Sdk.Dto.Persistence
{
    public class NullMemberDto : ArrayTypeMemberDto<uint[]>
    {
        public NullMemberDto()
        {
            Value = null;
        }

        protected override void Validate(uint[] value)
        {
            if (value != null)
            {
                throw new ArgumentException($"Value provided must be null for a '{nameof(NullMemberDto)}'", nameof(value));
            }
        }

        public override DataType DataType => DataType.UInt;

        public override int ArrayDimensions => 1;
    }
}
