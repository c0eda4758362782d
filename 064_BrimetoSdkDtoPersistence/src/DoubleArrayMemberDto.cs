/*
 * Member holding a one-dimensional double array, tagged DataType.Double.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class DoubleArrayMemberDto : ArrayTypeMemberDto<double[]>
    {
        public override DataType DataType => DataType.Double;
    }
}
