/*
 * Member holding a single component reference, tagged DataType.ComponentReference.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class ComponentReferenceMemberDto : NonArrayTypeMemberDto<ComponentReferenceDto>
    {
        public override DataType DataType => DataType.ComponentReference;
    }
}
