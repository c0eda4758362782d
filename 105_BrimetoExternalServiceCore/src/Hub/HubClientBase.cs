/*
 * Wraps a SignalR hub connection for subclasses that handle incoming messages and client join and
 * leave events. The constructor builds a connection with automatic reconnect and wires its
 * lifecycle callbacks. StartWithRetryAsync then registers the three server-to-client handlers and
 * keeps trying to start until it succeeds or the token is cancelled. SendMessage, JoinGroup and
 * LeaveGroup forward to hub methods of the same names over the started connection.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.ExternalService.Core.Hub
{
    public abstract class HubClientBase : IHubClient
    {
        private readonly HubConnection _hubConnection;

        public abstract Task OnMessageReceived(string name, string[] args, string clientName);
        public abstract Task OnClientJoined(string clientName);
        public abstract Task OnClientLeft(string clientName);

        protected HubClientBase(string url)
        {
            _hubConnection = new HubConnectionBuilder()
                .WithUrl(url)
                .WithAutomaticReconnect()
                .Build();

            AddCallBacks();
        }

        // Try restarting so that, if the server disconnects, the client will rejoin when it comes back up
        private void AddCallBacks()
        {
            _hubConnection.Reconnecting += error => Task.CompletedTask;

            // After an automatic reconnect the subclass hook runs, so overrides can redo
            // per-connection work such as joining groups.
            _hubConnection.Reconnected += connectionId => OnReconnected();

            _hubConnection.Closed += async (error) =>
            {
                // Random.Next(0, 5) yields 0 to 4, so the restart waits 0, 1, 2, 3 or 4 seconds.
                await Task.Delay(new Random().Next(0, 5) * 1000);
                await _hubConnection.StartAsync();
            };
        }

        protected virtual Task OnReconnected()
        {
            return Task.CompletedTask;
        }

        public Task SendMessage(string name, string[] args)
        {
            return _hubConnection.InvokeAsync("SendMessage", name, args);
        }

        public Task JoinGroup(string projectName, string clientName)
        {
            return _hubConnection.InvokeAsync("JoinGroup", projectName, clientName);
        }

        public Task LeaveGroup()
        {
            return _hubConnection.InvokeAsync("LeaveGroup");
        }

        public async Task<bool> StartWithRetryAsync(CancellationToken token = default)
        {
            // Handlers are attached before starting, so messages arriving right after connect are
            // dispatched.
            _hubConnection.On<string, string[], string>("MessageReceived", OnMessageReceived);

            _hubConnection.On<string>("ClientJoined", OnClientJoined);

            _hubConnection.On<string>("ClientLeft", OnClientLeft);

            while (true)
                try
                {
                    await _hubConnection.StartAsync(token);
                    return true;
                }
                catch when (token.IsCancellationRequested)
                {
                    return false;
                }
                catch
                {
                    // Other failures wait five seconds and try again, with no limit on attempts.
                    await Task.Delay(5000);
                }
        }
    }
}
