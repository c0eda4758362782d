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
        public IObservable<(uint, InputMethod)> SelectedLayerSerialNumberObservable { get => om; private set => this.RaiseAndSetIfChanged(ref om, value); }

        public INamedSnapInPickerControl LineStylePickerControl
        {
            get => ok;
            set => this.RaiseAndSetIfChanged(ref ok, value);
        }

        public INamedSnapInPickerControl LayerPickerControl
        {
            get => ol;
            set => this.RaiseAndSetIfChanged(ref ol, value);
        }

        public uint SelectedLinestyleSerialNumber => LineStylePickerControl.SelectedSerialNumber;

        public IObservable<(uint, InputMethod)> SelectedLinestyleSerialObservable { get => oo; private set => this.RaiseAndSetIfChanged(ref oo, value); }

        public void CancelCurrentInput()
        {
            if (!CommandRunning)
            {
                CurrentInputString = string.Empty;
            }
            else if (np.HasObservers)
            {
                np.OnNext(System.Reactive.Unit.Default);
            }

        }

        #region "ICommandLineCommandPlatform implementation

        IEnumerable<ICommandLineCommand> ICommandLineCommandPlatform.Commands => nm.Values;

        #endregion

        #region "ICommandLineControl Methods"

        public void WriteToConsole(string message)
        {
            oe.Add(new CommandLineViewModel(null, message, null));
        }

        public void DrawCursor(ICursor cursor)
        {
            nj.GestureDispatcher.PushVisibleCursor(cursor);
        }

        #endregion

    }
}
