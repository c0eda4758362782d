/*
 * Member holding a single double value, tagged DataType.Double.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class DoubleMemberDto : NonArrayTypeMemberDto<double>
    {
        public override DataType DataType => DataType.Double;
    }
}
