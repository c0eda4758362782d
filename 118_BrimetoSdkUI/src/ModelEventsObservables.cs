using System;
using System.Reactive.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Sdk.UI
{
    #region Interface
    /// <summary>
    /// A library for working with model events as observable objects (IObservable-T).
    /// This library requires NuGet package System.Reactive.
    /// </summary>
    public static class ModelEventsObservables
    {
        /// <summary>
        /// Gets an instance of an object used to communicate that the model is unloading.
        /// Do not retain this object after it is no longer needed.
        /// </summary>
        public static IObservable<ProjectEventArgs> GetProjectUnloadingObservable()
        {
            return projectUnloading;
        }

        /// <summary>
        /// Gets an instance of an object used to communicate that an entity has been added to the model.
        /// Do not retain this object after it is no longer needed.
        /// </summary>
        public static IObservable<EntityEventArgs> GetEntityAddedObservable()
        {
            return entityAdded;
        }

        /// <summary>
        /// Gets an instance of an object used to communicate that an entity is about to be deleted from the model.
        /// Do not retain this object after it is no longer needed.
        /// </summary>
        public static IObservable<EntityEventArgs> GetEntityDeletingObservable()
        {
            return entityDeleting;
        }

        /// <summary>
        /// Gets an instance of an object used to communicate that an entity has been deleted from the model.
        /// Do not retain this object after it is no longer needed.
        /// </summary>
        public static IObservable<EntityEventArgs> GetEntityDeletedObservable()
        {
            return entityDeleted;
        }

        /// <summary>
        /// Gets an instance of an object used to communicate that an entity has been edited in the model.
        /// Do not retain this object after it is no longer needed.
        /// </summary>
        public static IObservable<EntityEventArgs> GetEntityEditedObservable()
        {
            return entityEdited;
        }
        #endregion Interface

        #region Implementation


        /// <summary>
        /// Event source objects.
        /// </summary>
        private static SubjectWithEvents<ProjectEventArgs> projectUnloading = new SubjectWithEvents<ProjectEventArgs>();
        private static SubjectWithEvents<EntityEventArgs> entityAdded = new SubjectWithEvents<EntityEventArgs>();
        private static SubjectWithEvents<EntityEventArgs> entityDeleting = new SubjectWithEvents<EntityEventArgs>();
        private static SubjectWithEvents<EntityEventArgs> entityDeleted = new SubjectWithEvents<EntityEventArgs>();
        private static SubjectWithEvents<EntityEventArgs> entityEdited = new SubjectWithEvents<EntityEventArgs>();


        static ModelEventsObservables()
        {
            // As subscribers come and go, add and remove event handlers from the Model.

            projectUnloading.
                HasSubscribersObservable.
                DistinctUntilChanged().
                Subscribe(x =>
                {
                    if (x)
                        ModelEvents.ProjectUnloading += OnProjectUnloading;
                    else
                        ModelEvents.ProjectUnloading -= OnProjectUnloading;
                });

            entityAdded.
                HasSubscribersObservable.
                DistinctUntilChanged().
                Subscribe(x =>
                {
                    if (x)
                        ModelEvents.EntityAdded += OnEntityAdded;
                    else
                        ModelEvents.EntityAdded -= OnEntityAdded;
                });
            entityDeleting.
                HasSubscribersObservable.
                DistinctUntilChanged().
                Subscribe(x =>
                {
                    if (x)
                        ModelEvents.EntityDeleting += OnEntityDeleting;
                    else
                        ModelEvents.EntityDeleting -= OnEntityDeleting;
                });
            entityDeleted.
                HasSubscribersObservable.
                DistinctUntilChanged().
                Subscribe(x =>
                {
                    if (x)
                        ModelEvents.EntityDeleted += OnEntityDeleted;
                    else
                        ModelEvents.EntityDeleted -= OnEntityDeleted;
                });
            entityEdited.
                HasSubscribersObservable.
                DistinctUntilChanged().
                Subscribe(x =>
                {
                    if (x)
                        ModelEvents.EntityEdited += OnEntityEdited;
                    else
                        ModelEvents.EntityEdited -= OnEntityEdited;
                });
        }

        /// <summary>
        /// Handler for ModelEvent.EntityDeleting.
        /// </summary>
        private static void OnEntityDeleting(object sender, EntityEventArgs e)
        {
            entityDeleting.OnNext(e);
        }

        /// <summary>
        /// Handler for ModelEvent.EntityDeleted.
        /// </summary>
        private static void OnEntityDeleted(object sender, EntityEventArgs e)
        {
            entityDeleted.OnNext(e);
        }

        /// <summary>
        /// Handler for ModelEvent.EntityEdited.
        /// </summary>
        private static void OnEntityEdited(object sender, EntityEventArgs e)
        {
            entityEdited.OnNext(e);
        }

        /// <summary>
        /// Handler for ModelEvent.EntityAdded.
        /// </summary>
        private static void OnEntityAdded(object sender, EntityEventArgs e)
        {
            entityAdded.OnNext(e);
        }

        /// <summary>
        /// Handler for ModelEvent.ProjectUnloading.
        /// </summary>
        private static void OnProjectUnloading(object sender, ProjectEventArgs e)
        {
            projectUnloading.OnNext(e);
        }

        #endregion Implementation
    }
}
