/*
 * The four states a durable function response reports; Pending is zero, the default.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
    public enum DurableFunctionResponseStatus
    {
        Pending,
        Running,
        Completed, 
        Failed,
    }
}
