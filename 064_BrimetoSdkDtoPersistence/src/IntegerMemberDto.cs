/*
 * Member holding a single int value, tagged DataType.Int.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class IntegerMemberDto : NonArrayTypeMemberDto<int>
    {
        public override DataType DataType => DataType.Int;
    }
}
