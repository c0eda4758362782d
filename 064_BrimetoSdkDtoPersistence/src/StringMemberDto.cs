/*
 * Member holding one string, tagged DataType.String; the base rejects null.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class StringMemberDto : NonArrayTypeMemberDto<string>
    {
        public override DataType DataType => DataType.String;
    }
}
