/*
 * Member holding a one-dimensional int array, tagged DataType.Int.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class IntegerArrayMemberDto : ArrayTypeMemberDto<int[]>
    {
        public override DataType DataType => DataType.Int;
    }
}
