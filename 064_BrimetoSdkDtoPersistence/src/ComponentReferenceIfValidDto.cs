/*
 * Reference holding a serial number plus a separate default serial number. Both are stored as
 * given, and nothing in this type chooses between them.
 */
namespace Brimeto.Sdk.Dto.Persistence
{
    public class ComponentReferenceIfValidDto : IEntityIdentity
    {
        private uint _SerialNumber;
        private uint _DefaultSerialNumber;

        public uint SerialNumber
        {
            get => _SerialNumber;
            set => _SerialNumber = value;
        }

        public uint DefaultSerialNumber
        {
            get => _DefaultSerialNumber;
            set => _DefaultSerialNumber = value;
        }
    }
}
