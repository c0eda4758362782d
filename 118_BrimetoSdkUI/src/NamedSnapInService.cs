/*
 * Keeps a filtered, name-sorted list of named snap-ins and republishes it whenever the source
 * collection, the filter or a refresh signal changes. Turning ListenForChanges on combines the
 * latest collection with namedSnapInUpdatedSubject, so each add, delete, modify, filter change or
 * FirePropertyChanged call re-runs UpdateSnapIn and then UpdateBitmap. UpdateSnapIn clears the
 * shared filteredList and returns a deferred query. UpdateBitmap lets insertItemsAction add items
 * first, appends the query results and emits that same list instance. CreateService builds the
 * four source streams from the client's model events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.ConstructionData;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class NamedSnapInService : INamedSnapInService, IEnumerable<INamedSnapIn>, IDisposable
    {
        private readonly IObservable<IEnumerable<INamedSnapIn>> snapInObservable;
        private readonly IObservable<IList<INamedSnapIn>> itemsAddedObservable;
        private readonly IObservable<IList<INamedSnapIn>> itemsDeletedObservable;
        private readonly IObservable<INamedSnapIn> itemModifiedObservable;
        /// <summary>
        /// Shared state: UpdateSnapIn clears it, UpdateBitmap refills it, and the same instance is
        /// emitted on SnapInsObservable and enumerated by this class.
        /// </summary>
        private readonly List<INamedSnapIn> filteredList = new List<INamedSnapIn>();
        private Func<ISnapIn, bool> validateNamedSnapInCallback;
        private Subject<Unit> namedSnapInUpdatedSubject = new Subject<Unit>();
        private Subject<IEnumerable<INamedSnapIn>> btmNamedSnapInsSubject;
        private readonly Action<IList<INamedSnapIn>> insertItemsAction;
        private Action disposeFunction;
        private Action currentNamedSnapInSubscriptions;
        private bool isListeningForChanges;

        /// <summary>
        /// Optional callback that decides which named snap-ins are kept in the list
        /// </summary>
        public Func<ISnapIn, bool> ValidateNamedSnapInCallback
        {
            get { return validateNamedSnapInCallback; }
            set
            {
                validateNamedSnapInCallback = value;
                // Sends a refresh so the new filter is applied at once while listening; when not
                // listening nothing is subscribed and the signal is dropped.
                namedSnapInUpdatedSubject.OnNext(Unit.Default);
            }
        }

        /// <summary>
        /// Set this to true to have the service track add/delete/modify events so that you can get the latest/full list of data.
        ///   Set to false when your plugin does not need to listen for new data.
        /// </summary>
        public bool ListenForChanges
        {
            get { return isListeningForChanges; }
            set
            {
                // Setting the current value again returns here, so subscriptions are never
                // doubled.
                if (isListeningForChanges == value)
                {
                    return;
                }

                isListeningForChanges = value;
                if (isListeningForChanges)
                {
                    // CombineLatest emits only after both sources have produced a value; each
                    // Dispose is chained with += so a single Invoke releases them all.
                    currentNamedSnapInSubscriptions += snapInObservable.CombineLatest(namedSnapInUpdatedSubject, UpdateSnapIn)
                        .Subscribe(UpdateBitmap).Dispose;
                    disposeFunction += itemsAddedObservable.Subscribe(NamedSnapInsAdded).Dispose;
                    disposeFunction += itemsDeletedObservable.Subscribe(NamedSnapInsDeleted).Dispose;
                    disposeFunction += itemModifiedObservable.Subscribe(NamedSnapInModified).Dispose;
                    // Subject does not replay earlier signals, so this primes the refresh side of
                    // CombineLatest; without it no list is published until some later change.
                    namedSnapInUpdatedSubject.OnNext(Unit.Default);
                }
                else
                {
                    // Invoking the chained delegates disposes every subscription, and nulling them
                    // lets a later true start from scratch.
                    currentNamedSnapInSubscriptions?.Invoke();
                    currentNamedSnapInSubscriptions = null;
                    disposeFunction?.Invoke();
                    disposeFunction = null;
                }
            }
        }

        /// <summary>
        /// Observable list of the filtered INamedSnapIns.
        /// </summary>
        public IObservable<IEnumerable<INamedSnapIn>> SnapInsObservable => btmNamedSnapInsSubject;

        public static INamedSnapInService CreateService(IClientSupport clientSupport, Func<IProject, IMemberManagement> containerFunc, Action<IList<INamedSnapIn>> insertItemsAction = null)
        {
            // A null assumed project gives an empty collection. Added and deleting events pass
            // only for members of the container; they are gathered and released as one batch each
            // time the container entity itself is reported modified, and empty batches are
            // dropped. Member modifications pass one at a time. The as cast yields null for
            // members that are not INamedSnapIn.
            return new NamedSnapInService(
                clientSupport.InputSettings.AssumedProjectObservable
                    .Select(a => a != null ? containerFunc(a).Cast<INamedSnapIn>() : Enumerable.Empty<INamedSnapIn>()),
                clientSupport.ModelEvents.EntityAddedObservable
                    .Where(a => containerFunc(a.Project).Contains(a.EntitySerialNumber))
                    .Select(a => containerFunc(a.Project)[a.EntitySerialNumber] as INamedSnapIn)
                    .Buffer(clientSupport.ModelEvents.EntityModifiedObservable
                        .Where(a => a.EntitySerialNumber == ((IUnique)containerFunc(a.Project)).SerialNumber))
                    .Where(x => x.Count > 0),
                clientSupport.ModelEvents.EntityDeletingObservable
                    .Where(a => containerFunc(a.Project).Contains(a.EntitySerialNumber))
                    .Select(a => containerFunc(a.Project)[a.EntitySerialNumber] as INamedSnapIn)
                    .Buffer(clientSupport.ModelEvents.EntityModifiedObservable
                        .Where(a => a.EntitySerialNumber == ((IUnique)containerFunc(a.Project)).SerialNumber))
                    .Where(x => x.Count > 0),
                clientSupport.ModelEvents.EntityModifiedObservable
                    .Where(a => containerFunc(a.Project).Contains(a.EntitySerialNumber))
                    .Select(a => containerFunc(a.Project)[a.EntitySerialNumber] as INamedSnapIn),
                insertItemsAction);
        }

        public NamedSnapInService(IObservable<IEnumerable<INamedSnapIn>> snapInObservable,
            IObservable<IList<INamedSnapIn>> itemsAddedObservable,
            IObservable<IList<INamedSnapIn>> itemsDeletedObservable,
            IObservable<INamedSnapIn> itemModifiedObservable,
            Action<IList<INamedSnapIn>> insertItemsAction = null)
        {
            this.snapInObservable = snapInObservable;
            this.itemsAddedObservable = itemsAddedObservable;
            this.itemsDeletedObservable = itemsDeletedObservable;
            this.itemModifiedObservable = itemModifiedObservable;
            this.btmNamedSnapInsSubject = new Subject<IEnumerable<INamedSnapIn>>();
            this.insertItemsAction = insertItemsAction;
        }

        /// <summary>
        /// Enumerates the list from the most recent refresh; it stays empty until listening has
        /// published one.
        /// </summary>
        public IEnumerator<INamedSnapIn> GetEnumerator()
        {
            return filteredList.GetEnumerator();
        }

        /// <summary>
        /// Dispose the subscriptions when the plugin that uses the service is closed.
        /// </summary>
        public void Dispose()
        {
            // Releases the listening subscriptions before the subjects they feed are disposed.
            ListenForChanges = false;
            namedSnapInUpdatedSubject?.Dispose();
            btmNamedSnapInsSubject?.Dispose();
            disposeFunction?.Invoke();
            disposeFunction = null;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((System.Collections.IEnumerable)filteredList).GetEnumerator();
        }

        /// <summary>
        /// Call this method to refresh the list when a property of the driving object has been changed (but not added or deleted)
        /// </summary>
        public void FirePropertyChanged()
        {
            namedSnapInUpdatedSubject.OnNext(Unit.Default);
        }

        private IEnumerable<INamedSnapIn> UpdateSnapIn(IEnumerable<INamedSnapIn> snapIns, Unit refresh)
        {
            // Runs inside the CombineLatest selector, before UpdateBitmap, so insertItemsAction
            // sees an empty list. The returned query is deferred: the null filter, the validation
            // callback and the sort by Name with Helpers.CompareId run only when UpdateBitmap
            // enumerates it.
            filteredList.Clear();
            // Items that are null are removed before sorting, so the Name key selector never sees
            // a null element.
            return snapIns.Where(x => x != null).Where(ValidateNamedSnapIn).OrderBy(snapin => snapin.Name, Comparer<string>.Create((s, s1) => Brimeto.Vce.Interfaces.Point.Helpers.CompareId(s, s1)));
        }

        private bool ValidateNamedSnapIn(INamedSnapIn snapin)
        {
            // With no callback set, every non-null snap-in is kept.
            return ValidateNamedSnapInCallback?.Invoke(snapin) ?? true;
        }

        private void UpdateBitmap(IEnumerable<INamedSnapIn> snapIns)
        {
            if (insertItemsAction != null)
            {
                // Called first, so anything it adds comes before the sorted snap-ins; it receives
                // the live list rather than a copy.
                insertItemsAction(filteredList);
            }
            filteredList.AddRange(snapIns);
            // The same list object is emitted every time, so a subscriber holding it sees it
            // cleared and refilled on the next refresh.
            btmNamedSnapInsSubject.OnNext(filteredList);
        }

        private void NamedSnapInsAdded(IList<INamedSnapIn> namedSnaps)
        {
            // The add, delete and modify handlers ignore their arguments and only trigger a full
            // re-filter of the latest collection.
            namedSnapInUpdatedSubject.OnNext(Unit.Default);
        }

        private void NamedSnapInsDeleted(IList<INamedSnapIn> namedSnaps)
        {
            namedSnapInUpdatedSubject.OnNext(Unit.Default);
        }

        private void NamedSnapInModified(INamedSnapIn namedSnap)
        {
            namedSnapInUpdatedSubject.OnNext(Unit.Default);
        }
    }

    /// <summary>
    /// Minimal INamedSnapIn that holds only a serial number and a name; its Message and DeleteState
    /// do nothing.
    /// </summary>
    public class NamedSnapInBasic : INamedSnapIn
    {
        public NamedSnapInBasic(uint serialNumber, string name)
        {
            SerialNumber = serialNumber;
            this.Name = name;
        }

        public uint SerialNumber { get; }

        public void Message(NotificationMessage Msg, object obj)
        {
        }

        public void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
        {
        }

        public string Name { get; }
    }
}
