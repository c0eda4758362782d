// Stand-in for Bentley.ECObjects.Instance.ECDStructArrayValue of the EC object library (not available here): an array of
// struct values, enumerated as property values; written from what the Bentley parts call.
using System.Collections.Generic;
using System.Linq;
using Bentley.ECObjects.Schema;

namespace Bentley.ECObjects.Instance
{
    public class ECDStructArrayValue : ECArrayValue
    {
        internal ECDStructArrayValue(IECProperty property, IECArrayType arrayType, IECValueContainer container, IECInstance instance, string accessString)
            : base(property, arrayType, container, instance, accessString)
        {
        }

        public new IEnumerator<IECPropertyValue> GetEnumerator() => ((IEnumerable<object>)ContainedValues).Cast<IECPropertyValue>().GetEnumerator();
    }
}
