/*
 * Publishes entity added, deleting, deleted and modified events, plus project unloading, as
 * observable streams of event arguments.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Brimeto.Vce.Core;

namespace Brimeto.Sdk.UI
{
    public interface IModelEventsObservables
    {
        IObservable<EntityEventArgs> EntityAddedObservable { get; }
        IObservable<EntityEventArgs> EntityDeletedObservable { get; }
        IObservable<EntityEventArgs> EntityDeletingObservable { get; }
        IObservable<EntityEventArgs> EntityModifiedObservable { get; }
        IObservable<ProjectEventArgs> ProjectUnloadingObservable { get; }
    }
}
