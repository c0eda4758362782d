/*
 * Member holding a single long value, tagged DataType.Long.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class LongMemberDto : NonArrayTypeMemberDto<long>
    {
        public override DataType DataType => DataType.Long;
    }
}
