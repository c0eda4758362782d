/*
 * Member holding a one-dimensional array of component references, tagged ComponentReference.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class ComponentReferenceArrayMemberDto : ArrayTypeMemberDto<ComponentReferenceDto[]>
    {
        public override DataType DataType => DataType.ComponentReference;
    }
}
