/*
 * Applies a caller-supplied highlight action to every highlight bag and keeps the erase steps
 * needed to undo it. Action changes, highlighting toggles and new bags all pass through subjects
 * or observables and end in handlers that work on one shared eraseAction chain. Each reset runs
 * and clears that chain, then re-applies the current action to all bags. A change of the assumed
 * project clears the action.
 */
using System;
using System.Drawing;
using System.Reactive.Subjects;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    /// <inheritdoc />
    public class HighlightingService: IHighlightingService
    {
        /// <summary>
        /// Accumulates Erase for each bag touched since the last reset; running it undoes all
        /// current highlighting.
        /// </summary>
        private Action eraseAction;
        private readonly IHighlightBagService bagService;
        private readonly IInputSettings inputSettings;
        private readonly Action disposeAction;
        private Action<IHighlightBag> highlightActionOptional;
        private Subject<Action<IHighlightBag>> highlightActionObservable = new Subject<Action<IHighlightBag>>();
        private Subject<bool> isHighlightingChangingObservableSubject;
        private bool isHighlighting;

        public HighlightingService(IHighlightBagService bagService, IInputSettings inputSettings)
        {
            inputSettings.AssumedProjectChangingObservable.Subscribe(OnAssumedProjectChanging);
            isHighlightingChangingObservableSubject = new Subject<bool>();
            this.bagService = bagService;
            this.inputSettings = inputSettings;

            disposeAction += this.bagService.HighlightBagObservable.Subscribe(OnHighlightBagChanging).Dispose;
            disposeAction += highlightActionObservable.Subscribe(OnHighlightActionChanging).Dispose;
            disposeAction += isHighlightingChangingObservableSubject.Subscribe(OnIsHighlightingChanging).Dispose;
        }

        private void OnAssumedProjectChanging(IProject project)
        {
            // Sending null erases existing highlights, and no bags are re-highlighted afterwards.
            highlightActionObservable.OnNext(null);
        }

        private void CreateNewBag()
        {
            // Walks every bag the service enumerates. Erase is registered even when no action is
            // set.
            foreach (var bag in bagService)
            {
                highlightActionOptional?.Invoke(bag);
                eraseAction += bag.Erase;
            }
        }

        private void OnHighlightBagChanging(IHighlightBag bag)
        {
            highlightActionOptional?.Invoke(bag);
            eraseAction += bag.Erase;
        }

        public void SetHighlightAction(Action<IHighlightBag> highlightAction)
        {
            highlightActionObservable.OnNext(highlightAction);
        }

        private void OnHighlightActionChanging(Action<IHighlightBag> highlightAction)
        {
            highlightActionOptional = highlightAction;
            eraseAction?.Invoke();
            eraseAction = null;

            if (highlightActionOptional != null)
            {
                CreateNewBag();
            }
        }

        public bool IsHighlighting
        {
            get => isHighlighting;
            // The getter changes only once OnIsHighlightingChanging has run for this value.
            set => isHighlightingChangingObservableSubject.OnNext(value);
        }

        private void OnIsHighlightingChanging(bool newValue)
        {
            eraseAction?.Invoke();
            eraseAction = null;
            // The flag is set after erasing and before re-highlighting. Setting true again erases
            // and rebuilds all bags.
            isHighlighting = newValue;
            if (isHighlighting)
            {
                CreateNewBag();
            }
        }

        public void Dispose()
        {
            disposeAction?.Invoke();
        }

        /// <summary>
        /// Read from inputSettings on each access, not cached.
        /// </summary>
        public Color HighlightColor => inputSettings.HighlightColor;
    }
}
