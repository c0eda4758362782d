/*
 * Member holding a one-dimensional short array, tagged DataType.Short.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class ShortArrayMemberDto : ArrayTypeMemberDto<short[]>
    {
        public override DataType DataType => DataType.Short;
    }
}
