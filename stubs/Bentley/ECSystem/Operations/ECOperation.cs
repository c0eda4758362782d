// Stand-in for Bentley.ECSystem.Operations.ECOperation of the EC system framework (not available here): written from what the Bentley parts call.
using System.Runtime.Serialization;

namespace Bentley.ECSystem.Operations
{
    /// <summary>Base of the operations run on instances.</summary>
    [DataContract]
    public class ECOperation
    {
    }
}
