/*
 * Exposes the command line's line-style and layer picker controls and their selection streams,
 * cancels pending input, lists the registered commands and writes console messages. Property
 * setters go through RaiseAndSetIfChanged, so bound views are notified only when a value actually
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DynamicData;
using DynamicData.Binding;
using ReactiveUI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Reactive;

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
    {
        public IObservable<(uint, InputMethod)> SelectedLayerSerialNumberObservable { get => layerObserver; private set => this.RaiseAndSetIfChanged(ref layerObserver, value); }

        public INamedSnapInPickerControl LineStylePickerControl
        {
            get => lineStylePickerControl;
            set => this.RaiseAndSetIfChanged(ref lineStylePickerControl, value);
        }

        public INamedSnapInPickerControl LayerPickerControl
        {
            get => layerPickerControl;
            set => this.RaiseAndSetIfChanged(ref layerPickerControl, value);
        }

        /// <summary>
        /// Reads the picker's current selection on every access, so LineStylePickerControl must
        /// already be assigned.
        /// </summary>
        public uint SelectedLinestyleSerialNumber => LineStylePickerControl.SelectedSerialNumber;

        public IObservable<(uint, InputMethod)> SelectedLinestyleSerialObservable { get => tempLayerObservable; private set => this.RaiseAndSetIfChanged(ref tempLayerObservable, value); }

        public void CancelCurrentInput()
        {
            // With no command running, cancelling just clears the typed text.
            if (!CommandRunning)
            {
                CurrentInputString = string.Empty;
            }
            else if (waitingForInputSubject.HasObservers)
            {
                // While a command runs, pushing Unit tells whoever waits for input to stop
                // waiting; without a subscriber nothing happens.
                waitingForInputSubject.OnNext(System.Reactive.Unit.Default);
            }

        }

        #region "ICommandLineCommandPlatform implementation

        IEnumerable<ICommandLineCommand> ICommandLineCommandPlatform.Commands => commands.Values;

        #endregion

        #region "ICommandLineControl Methods"

        public void WriteToConsole(string message)
        {
            // Each message becomes a new console entry whose other two constructor arguments are
            // null.
            CommandLineViewModels.Add(new CommandLineViewModel(null, message, null));
        }

        public void DrawCursor(ICursor cursor)
        {
            // Showing the cursor is handed to the gesture dispatcher.
            clientSupport.GestureDispatcher.PushVisibleCursor(cursor);
        }

        #endregion

    }
}
