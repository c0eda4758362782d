// Stand-in for the host's model events (the UI SDK's IModelEventsObservables): entities added, deleted or changed in the
// project the user works on. The runner's project raises none of them to the UI.
using System;
using System.Reactive.Linq;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;

namespace Brimeto.Host.Runner
{
    public class RunnerModelEvents : IModelEventsObservables
    {
        public IObservable<EntityEventArgs> EntityAddedObservable => Observable.Never<EntityEventArgs>();
        public IObservable<EntityEventArgs> EntityDeletedObservable => Observable.Never<EntityEventArgs>();
        public IObservable<EntityEventArgs> EntityDeletingObservable => Observable.Never<EntityEventArgs>();
        public IObservable<EntityEventArgs> EntityModifiedObservable => Observable.Never<EntityEventArgs>();
        public IObservable<ProjectEventArgs> ProjectUnloadingObservable => Observable.Never<ProjectEventArgs>();
    }
}
