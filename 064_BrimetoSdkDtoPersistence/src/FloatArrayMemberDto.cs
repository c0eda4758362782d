/*
 * Member holding a one-dimensional float array, tagged DataType.Float.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class FloatArrayMemberDto : ArrayTypeMemberDto<float[]>
    {
        public override DataType DataType => DataType.Float;
    }
}
