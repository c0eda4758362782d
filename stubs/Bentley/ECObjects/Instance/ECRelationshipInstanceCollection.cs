// Stand-in for Bentley.ECObjects.Instance.ECRelationshipInstanceCollection of the EC object library (not available here): written from what the Bentley parts call.
using System.Collections.Generic;

namespace Bentley.ECObjects.Instance
{
    /// <summary>The relationship instances an instance takes part in.</summary>
    public class ECRelationshipInstanceCollection : List<IECRelationshipInstance>, IECRelationshipInstanceCollection
    {
    }
}
