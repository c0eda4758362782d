// Stand-in for Bentley.ECObjects.Instance.ECInstanceList of the EC library (not available here): a list of instances,
// as 023's markup manager reads it.
using System.Collections.Generic;

namespace Bentley.ECObjects.Instance
{
    public class ECInstanceList : List<IECInstance>
    {
    }
}
