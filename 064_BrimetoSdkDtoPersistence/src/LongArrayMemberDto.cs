/*
 * Member holding a one-dimensional long array, tagged DataType.Long.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class LongArrayMemberDto : ArrayTypeMemberDto<long[]>
    {
        public override DataType DataType => DataType.Long;
    }
}
