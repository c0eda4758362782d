/*
 * Member holding a single float value, tagged DataType.Float.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class FloatMemberDto : NonArrayTypeMemberDto<float>
    {
        public override DataType DataType => DataType.Float;
    }
}
