/*
 * Member holding a one-dimensional SubBufferDto array, tagged DataType.SubBuffer.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class SubBufferArrayMemberDto : ArrayTypeMemberDto<SubBufferDto[]>
    {
        public override DataType DataType => DataType.SubBuffer;
    }
}
