/*
 * Stores executions and their events in a database through Entity Framework Core, and turns
 * incoming event messages into changes on execution rows. All methods share one options builder,
 * set up and migrated in the constructor, and each call opens its own context from it. Executions
 * are added as Pending, picked up in Id order by status through TryGetNextMessage, and then
 * updated by status, progress and output events. An update saves the changed execution first and
 * only then records the event through AddEventAsync. A cancel moves an execution to Cancelling,
 * which IsMessageCancelled reports back to the worker.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brimeto.ExternalService.Core.Activity;
using Brimeto.ExternalService.Core.Messaging;
using Brimeto.ExternalService.Core.Messaging.MessageContent;
using Brimeto.ExternalService.Messaging.Models;

namespace Brimeto.ExternalService.Messaging
{
    public class MessagingService : IMessagingService
    {
        /// <summary>
        /// Built once in the constructor and shared by every method, so each new context uses the
        /// same provider and connection settings.
        /// </summary>
        private readonly DbContextOptionsBuilder<ExternalServiceDbContext> _optionsBuilder;

        /// <summary>
        /// With no callback the builder is left unconfigured. The database is migrated here, so
        /// every later call finds the schema in place.
        /// </summary>
        public MessagingService(Action<DbContextOptionsBuilder<ExternalServiceDbContext>>? configureDatabase = null)
        {
            _optionsBuilder = new DbContextOptionsBuilder<ExternalServiceDbContext>();
            configureDatabase?.Invoke(_optionsBuilder);

            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            dbContext.Database.Migrate();
        }

        public async Task<List<Execution>> GetExecutionsAsync()
        {
            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            return await dbContext.Executions.ToListAsync();
        }

        public async Task<Execution> GetExecutionByIdAsync(int id)
        {
            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            return await dbContext.Executions.FindAsync(id);
        }

        /// <summary>
        /// True when any stored execution already has this PostId, whatever its status.
        /// </summary>
        public async Task<bool> IsDuplicateExecutionAsync(Guid postId)
        {
            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            var execution = await dbContext.Executions.FirstOrDefaultAsync(e => e.PostId == postId);
            return execution != null;
        }

        /// <summary>
        /// A duplicate PostId returns the given object as it is, with no reset and no save.
        /// Otherwise the progress and status fields are reset, the status is set to Pending and the
        /// row is inserted.
        /// </summary>
        public async Task<Execution> AddExecutionAsync(Execution execution)
        {
            if (execution == null)
            {
                throw new NullReferenceException(nameof(execution));
            }

            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);

            var isDuplicate = await IsDuplicateExecutionAsync(execution.PostId);
            if (isDuplicate)
            {
                return execution;
            }

            var now = DateTime.UtcNow;
            // Only the year is compared. A default DateCreatedUtc (year 1) is earlier than the
            // current year, so it is replaced with now, while any date in the current year is
            // kept.
            if (execution.DateCreatedUtc.Year < now.Year)
            {
                execution.DateCreatedUtc = now;
            }

            execution.Progress = 0;
            execution.ProgressMessage = string.Empty;
            execution.StatusUpdateReason = "Created";
            execution.DateStatusUpdatedUtc = now;
            execution.Status = ActionStatus.Pending;

            dbContext.Executions.Add(execution);

            await dbContext.SaveChangesAsync();
            return execution;
        }

        /// <summary>
        /// Retries until the Cancelling status is saved. A concurrency conflict refreshes the
        /// original values and tries again, and it is rethrown only when the row no longer exists.
        /// </summary>
        public async Task<Execution> CancelExecutionAsync(Execution execution)
        {
            if (execution == null)
            {
                throw new NullReferenceException(nameof(execution));
            }

            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            var isDone = false;
            Execution result = null;
            while (!isDone)
            {
                try
                {
                    // On a retry the same context returns the entity it already tracks, so the
                    // status change is applied again to that instance.
                    var localExecution = await dbContext.Executions.FindAsync(execution.Id);
                    localExecution.Status = ActionStatus.Cancelling;
                    localExecution.StatusUpdateReason = "Cancel request received";
                    localExecution.DateStatusUpdatedUtc = DateTime.UtcNow;

                    await dbContext.SaveChangesAsync();
                    isDone = true;
                    result = localExecution;
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    foreach (var entry in ex.Entries)
                    {
                        var databaseValues = await entry.GetDatabaseValuesAsync();

                        if (databaseValues != null)
                        {
                            // Copying the current database values into the original values makes
                            // the next save check against the row as it stands now, so the loop
                            // can end.
                            entry.OriginalValues.SetValues(databaseValues);
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }

            return result;
        }

        public async Task<Execution> DeleteExecutionAsync(Execution execution)
        {
            if (execution == null)
            {
                throw new NullReferenceException(nameof(execution));
            }

            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            dbContext.Executions.Remove(execution);

            await dbContext.SaveChangesAsync();
            return execution;
        }

        /// <summary>
        /// The message body must be an EventMessage whose JsonContent parses as a JSON object, and
        /// its ExecutionId must match a stored execution. Otherwise an exception is thrown before
        /// anything is written.
        /// </summary>
        public async Task UpdateExecutionAsync(IMessage message)
        {
            var eventMessage = message!.Body as EventMessage;
            if (eventMessage == null)
            {
                throw new InvalidDataException($"Message contents unexpected {message.Id} {message.Body.GetType()}");
            }

            var localEvent = new Event
            {
                ExecutionId = eventMessage.ExecutionId,
                EventType = eventMessage.EventType,
                Content = JObject.Parse(eventMessage.JsonContent)
            };

            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            {
                var execution = await dbContext.Executions.FindAsync(localEvent.ExecutionId);
                if (execution == null)
                {
                    throw new NullReferenceException(nameof(execution));
                }

                try
                {
                    switch (localEvent.EventType)
                    {
                        // A status event is applied only when the current status allows it through
                        // CanOverride, so an execution may keep its status even after the event
                        // arrives.
                        case EventTypes.Status:
                            var statusContent = localEvent.Content.ToObject<StatusContent>();
                            if (statusContent != null)
                            {
                                if (execution.Status.CanOverride())
                                {
                                    execution.Status = statusContent.Status;
                                    execution.StatusUpdateReason = statusContent.Reason;
                                    execution.DateStatusUpdatedUtc = statusContent.UpdateTimeUtc;
                                }
                            }

                            break;
                        case EventTypes.Progress:
                            var progressContent = localEvent.Content.ToObject<ProgressContent>();
                            if (progressContent != null)
                            {
                                execution.Progress = progressContent.Progress;
                                // A progress event always sets Progress, but a null message keeps
                                // the previous ProgressMessage.
                                if (progressContent.Message != null)
                                {
                                    execution.ProgressMessage = progressContent.Message;
                                }
                            }

                            break;
                        case EventTypes.Output:
                            var outputContent = localEvent.Content.ToObject<OutputContent>();
                            if (outputContent != null)
                            {
                                // Output and InstanceState are both overwritten, even when the
                                // event leaves them null.
                                execution.Output = outputContent.Output;
                                execution.InstanceState = outputContent.InstanceState;
                            }
                            break;
                    }

                    await dbContext.SaveChangesAsync();

                    // The event row is inserted only after the execution save succeeds, so a
                    // concurrency conflict on that save leaves the event unrecorded.
                    await AddEventAsync(localEvent);
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    foreach (var entry in ex.Entries)
                    {
                        var databaseValues = await entry.GetDatabaseValuesAsync();

                        if (databaseValues != null)
                        {
                            entry.OriginalValues.SetValues(databaseValues);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Filters are optional. An executionId of zero or less, or an eventType that is null or
        /// not a defined EventTypes value, adds no filter, so (0, null) returns every event.
        /// </summary>
        public async Task<List<Event>> GetEventsAsync(int executionId, EventTypes? eventType)
        {
            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);

            IQueryable<Event> events = dbContext.Events.AsQueryable();

            if (executionId > 0)
            {
                events = events.Where(e => e.ExecutionId == executionId);
            }

            if (eventType.HasValue)
            {
                if (Enum.IsDefined(typeof(EventTypes), eventType))
                {
                    events = events.Where(e => e.EventType == eventType);
                }
            }

            return await events.ToListAsync();
        }

        public async Task<Event> GetEventByIdAsync(int id)
        {
            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            return await dbContext.Events.FindAsync(id);
        }

        public async Task<Event> AddEventAsync(Event @event)
        {
            if (@event == null)
            {
                throw new NullReferenceException(nameof(@event));
            }

            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            // The entity is returned from the entry, so keys set by the database on save are on
            // the returned object.
            var entry = dbContext.Events.Add(@event);
            await dbContext.SaveChangesAsync();
            return entry.Entity;
        }

        public async Task<Event> DeleteEventAsync(Event @event)
        {
            if (@event == null)
            {
                throw new NullReferenceException(nameof(@event));
            }

            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            dbContext.Events.Remove(@event);
            await dbContext.SaveChangesAsync();
            return @event;
        }

        /// <summary>
        /// Returns the matching execution with the lowest Id, or null when none has this status.
        /// Its status is not changed here, so repeated calls return the same execution until
        /// something else moves it.
        /// </summary>
        public async Task<IMessage> TryGetNextMessage(ActionStatus status)
        {
            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            var executions = await dbContext.Executions
                .Where(e => e.Status == status)
                .OrderBy(e => e.Id)
                .ToListAsync();

            if (executions.Count == 0)
            {
                return null;
            }

            var execution = executions.First();
            // Only Id, Input, InstanceState and ActivityId go into the message. Other execution
            // fields stay in the database.
            return new ActivityMessage
            {
                Body = new ExecutionMessage
                {
                    ExecutionId = execution.Id,
                    Input = execution.Input,
                    InstanceState = execution.InstanceState,
                    ActivityId = execution.ActivityId
                }
            };
        }

        /// <summary>
        /// True only while the execution is in Cancelling. Every other status returns false, and an
        /// unknown id throws rather than returning false.
        /// </summary>
        public async Task<bool> IsMessageCancelled(int id)
        {
            var dbContext = new ExternalServiceDbContext(_optionsBuilder.Options);
            var execution = await dbContext.Executions.FindAsync(id);
            if (execution == null)
            {
                throw new NullReferenceException(nameof(execution));
            }

            return execution.Status == ActionStatus.Cancelling;
        }
    }
}
