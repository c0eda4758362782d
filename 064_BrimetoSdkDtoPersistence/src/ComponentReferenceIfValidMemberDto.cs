/*
 * Member holding one ComponentReferenceIfValidDto; it shares the ComponentReference tag with plain
 * references.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class ComponentReferenceIfValidMemberDto : NonArrayTypeMemberDto<ComponentReferenceIfValidDto>
    {
        public override DataType DataType => DataType.ComponentReference;
    }
}
