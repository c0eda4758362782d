// Stand-in for Bentley.ECObjects.Instance.IECRelationshipInstanceCollection of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Instance
{
    public interface IECRelationshipInstanceCollection : ICollection<IECRelationshipInstance>
    {
    }
}
