using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.ExternalService.API.Client
{
    /// <summary>
    /// The operations of the external service's REST API (api/v1) that <see cref="BrimetoExternalServiceClient"/> sends.
    /// </summary>
    public interface IBrimetoExternalServiceClient
    {
        /// <summary>
        /// Both filters are nullable and default to null, so a call with no arguments sends
        /// neither.
        /// </summary>
        Task<ICollection<Event>> Events_GetEventsAsync(int? executionId = default, EventTypes? eventType = default, CancellationToken cancellationToken = default);

        Task<Event> Events_PostEventAsync(Event @event, CancellationToken cancellationToken = default);

        /// <summary>
        /// Events and executions are keyed by int, activities by Guid.
        /// </summary>
        Task<Event> Events_GetEventAsync(int id, CancellationToken cancellationToken = default);

        Task<Event> Events_DeleteEventAsync(int id, CancellationToken cancellationToken = default);

        Task<ICollection<Execution>> Executions_GetExecutionsAsync(CancellationToken cancellationToken = default);

        Task<Execution> Executions_PostExecutionAsync(Execution execution, CancellationToken cancellationToken = default);

        Task<Execution> Executions_GetExecutionAsync(int id, CancellationToken cancellationToken = default);

        /// <summary>
        /// Delete and cancel both return an Execution rather than just a status.
        /// </summary>
        Task<Execution> Executions_DeleteExecutionAsync(int id, CancellationToken cancellationToken = default);

        Task<Execution> Executions_CancelExecutionAsync(int id, CancellationToken cancellationToken = default);

        Task<ICollection<Activity>> Activities_GetActivitiesAsync(CancellationToken cancellationToken = default);

        Task<Activity> Activities_GetActivityAsync(Guid id, CancellationToken cancellationToken = default);
    }
}
