// Stand-in for Bentley.ECObjects.Instance.ECDStructArrayEntryValue of the EC object library (not available here): one
// struct entry of a struct array, its members by name; written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    public class ECDStructArrayEntryValue : ECStructValue
    {
        internal ECDStructArrayEntryValue(IECProperty property, IECClass structClass, IECValueContainer container, IECInstance instance, string accessString)
            : base(property, structClass, container, instance, accessString)
        {
        }
    }
}
