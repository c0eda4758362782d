/*
 * Declares a hub client with handlers for received messages and for clients joining or leaving,
 * plus methods to send messages, join or leave a group, and start with a cancellable call that
 * returns a bool.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.ExternalService.Core.Hub
{
    public interface IHubClient
    {
        Task OnMessageReceived(string name, string[] args, string clientName);

        Task OnClientJoined(string clientName);

        Task OnClientLeft(string clientName);

        Task SendMessage(string name, string[] args);

        Task JoinGroup(string groupName, string clientName);

        Task LeaveGroup();

        Task<bool> StartWithRetryAsync(CancellationToken token = default);
    }
}
