/*
 * Turns typed text into a suggestion list and turns a picked list item into a result string. Typed
 * input is delayed, then moved to the UI scheduler, where suggestions are fetched, shown and their
 * count published; list selections go to the result action. Dispose tears both subscriptions down
 * together.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using ReactiveUI;

namespace Brimeto.Sdk.UI
{
    public class AutoCompleteSuggestStringController : ReactiveObject, IDisposable
    {
        /// <summary>
        /// Holds the Dispose methods of both subscriptions as one combined delegate, so one call
        /// releases both.
        /// </summary>
        Action disposeAllStreams;
        Subject<int> itemsCountSubject;

        public AutoCompleteSuggestStringController(IObservable<string> inputObservable,
            IAutocompleteSuggestionStringService suggestionStringService,
            IListControlAdapter listControl,
            Action<string> setResultAction,
            ISchedulerProvider schedulerProvider,
            int millisecondDelay)
        {
            // Null or empty input also passes straight through the merge, so clearing the box
            // empties the list without waiting for the delay.
            disposeAllStreams = inputObservable
                .Throttle(TimeSpan.FromMilliseconds(millisecondDelay), schedulerProvider.Default)
                .Merge(inputObservable.Where(string.IsNullOrEmpty))
                .ObserveOn(schedulerProvider.UiScheduler)
                .Subscribe(a =>
                {
                    var searchResults = suggestionStringService.GetSuggestions(a).ToArray();
                    listControl.SetItems(searchResults);
                    itemsCountSubject.OnNext(searchResults.Length);
                }).Dispose;

            itemsCountSubject = new Subject<int>();

            // Empty selections are skipped, and a trailing space is appended, so "LS" reaches
            // setResultAction as "LS ".
            disposeAllStreams += listControl.ValueChangedObservable
                .Where(x => !string.IsNullOrEmpty(x))
                .Select(x => x + " ")
                .Subscribe(setResultAction).Dispose;
        }

        public IObservable<int> ItemsCountObservable => itemsCountSubject;

        public void Dispose()
        {
            disposeAllStreams?.Invoke();
            // Clearing the delegate makes a second Dispose call skip the stream teardown.
            disposeAllStreams = null;
            itemsCountSubject?.Dispose();
        }

    }
}
