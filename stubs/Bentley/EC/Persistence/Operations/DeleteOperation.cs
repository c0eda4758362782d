// Stand-in for Bentley.EC.Persistence.Operations.DeleteOperation of the EC persistence framework (not available here): written from what the Bentley parts call.
using Bentley.ECSystem.Operations;

namespace Bentley.EC.Persistence.Operations
{
    public class DeleteOperation : ECOperation
    {
    }
}
