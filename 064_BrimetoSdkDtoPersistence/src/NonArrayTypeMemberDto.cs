/*
 * Base for single-value members: IsArray is false and ArrayDimensions is 0.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public abstract class NonArrayTypeMemberDto<MemberType> : MemberDto<MemberType>
    {
        public override bool IsArray => false;

        public override int ArrayDimensions => 0;
    }
}
