/*
 * Member holding a single bool value, tagged DataType.Bool.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class BooleanMemberDto : NonArrayTypeMemberDto<bool>
    {
        public override DataType DataType => DataType.Bool;
    }
}
