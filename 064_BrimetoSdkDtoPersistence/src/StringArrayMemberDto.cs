/*
 * Member holding a one-dimensional string array, tagged DataType.String.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class StringArrayMemberDto : ArrayTypeMemberDto<string[]>
    {
        public override DataType DataType => DataType.String;
    }
}
