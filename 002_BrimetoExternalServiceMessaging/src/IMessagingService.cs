using System.Threading.Tasks;
using Brimeto.ExternalService.Core.Activity;
using Brimeto.ExternalService.Core.Messaging;

namespace Brimeto.ExternalService.Messaging
{
    /// <summary>
    /// The messaging store a worker polls executions from and reports their events to.
    /// </summary>
    public interface IMessagingService
    {
        Task<IMessage> TryGetNextMessage(ActionStatus status);

        Task<bool> IsMessageCancelled(int id);

        Task UpdateExecutionAsync(IMessage message);
    }
}
