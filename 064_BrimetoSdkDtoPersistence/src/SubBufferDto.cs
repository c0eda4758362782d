/*
 * Nested group of member DTOs, which lets a member contain further members recursively.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class SubBufferDto : IBody
    {
        private MemberInformationDto[] _Body;

        public MemberInformationDto[] Body
        {
            get => _Body;
            set => _Body = value;
        }
    }
}
