/*
 * Member holding a one-dimensional bool array, tagged DataType.Bool.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class BooleanArrayMemberDto : ArrayTypeMemberDto<bool[]>
    {
        public override DataType DataType => DataType.Bool;
    }
}
