/*
 * Refers to another component by serial number alone. ToString renders it as, for example,
 * ComponentReferenceDto[SerialNumber=7].
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class ComponentReferenceDto : IEntityIdentity
    {
        private uint _SerialNumber;

        public uint SerialNumber
        {
            get => _SerialNumber;
            set => _SerialNumber = value;
        }

        public override string ToString()
        {
            return string.Format($"{nameof(ComponentReferenceDto)}[{nameof(SerialNumber)}={SerialNumber}]");
        }
    }
}
