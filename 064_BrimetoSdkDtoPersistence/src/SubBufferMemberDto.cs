/*
 * Member holding one nested SubBufferDto, tagged DataType.SubBuffer.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class SubBufferMemberDto : NonArrayTypeMemberDto<SubBufferDto>
    {
        public override DataType DataType => DataType.SubBuffer;
    }
}
