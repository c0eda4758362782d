/*
 * Pairs a display name with a serial number as a fixed list entry; both values are set once in the
 * constructor and only read afterwards, with no checks on a null name or a zero serial number.
 */
namespace Brimeto.Sdk.UI
{
    public class FeatureCodeAttributeListItem
    {
        public FeatureCodeAttributeListItem(string name, uint serialNumber)
        {
            _name = name;
            _serialNumber = serialNumber;
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public uint SerialNumber
        {
            get
            {
                return _serialNumber;
            }
        }

        private readonly string _name;

        private readonly uint _serialNumber;
    }
}
