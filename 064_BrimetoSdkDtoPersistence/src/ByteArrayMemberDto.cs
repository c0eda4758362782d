/*
 * Member holding a byte array; byte elements are tagged DataType.Char here.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class ByteArrayMemberDto : ArrayTypeMemberDto<byte[]>
    {
        public override DataType DataType => DataType.Char;
    }
}
