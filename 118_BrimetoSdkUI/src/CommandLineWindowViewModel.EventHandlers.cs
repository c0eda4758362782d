/*
 * Reacts to command state, picker, selection and undo/redo notifications for the command-line view
 * model. The layer and linestyle pickers are set up so each value change becomes an observable of
 * (serial number, input cause) tuples. Predicates such as _OnLayerSNChanged and _SelectionIsEmpty
 * decide when a choice applies to the global selection, and _OnSetLayerForSelection then writes
 * the layer inside one transaction. When a command stops, _CommandRunningChanged clears dragging
 * and highlighting and pushes Unit signals through subjects so subscribers refresh. Dispose
 * releases those subjects, the input-focus subscriptions and the dragging service.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using DynamicData;
using ReactiveUI;
using Brimeto.AccuSitePlatform.Infrastructure.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Vce.Utilities;

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel :
        ReactiveUI.ReactiveObject,
        ICommandLineCommandPlatform,
        IDisposable
    {
        #region Public Methods

        public void Dispose()
        {
            _commandLinesChanged?.Dispose();
            _commandLinesChangedSignal?.Dispose();
            _layerSNChanged?.Dispose();
            // currentInputFocusDisposables is a delegate, so it is invoked rather than disposed.
            currentInputFocusDisposables?.Invoke();
            draggingService?.Dispose();
        }

        /// <summary>
        /// The bool argument is ignored, and the method acts only while CommandRunning is still
        /// true, so any later notification after the reset does nothing.
        /// </summary>
        private void _CommandRunningChanged(bool obj)
        {
            if (!CommandRunning)
            {
                return;
            }

            CommandRunning = false;
            DraggingService.ClearDraggingAction();
            ClientSupport.Highlighting.SetHighlightAction(null);
            // A transparent command sends the command-lines signal twice, any other command once.
            if (IsTransparentCommandRunning)
            {
                _commandLinesChangedSignal.OnNext(Unit.Default);
            }
            _commandLinesChangedSignal.OnNext(Unit.Default);
            _layerSNChanged.OnNext(Unit.Default);
        }

        private void _HandleRunningStateChanged(bool obj)
        {
            _UpdateCommandState();
        }

        private void _ConfigureLineStyleControl(INamedSnapInPickerControl picker)
        {
            picker.AllowNone = false;
            picker.AllowVaries = true;
            picker.AllowAddNew = false;

            // The serial number comes from LineStylePickerControl's current selection, not from
            // the event args; only the cause is taken from the args.
            SelectedLinestyleSerialObservable = picker.ValueChangedObservable().Select(_SelectedLinestyleResponse);
        }

        private (uint linestyle, InputMethod cause) _SelectedLinestyleResponse(ValueChangedEventArgs arg)
        {
            return (LineStylePickerControl.SelectedSerialNumber, arg.Cause);
        }
        private void _ConfigureLayerControl(INamedSnapInPickerControl picker)
        {
            picker.AllowNone = false;
            picker.AllowVaries = true;
            picker.AllowAddNew = false;

            // A change passes only when the layer picker's serial number is nonzero and the
            // cause's underlying value is nonzero.
            SelectedLayerSerialNumberObservable = picker.ValueChangedObservable().
                Where(args => LayerPickerControl.SelectedSerialNumber > (uint)0 && ((uint)args.Cause) > (uint)0).Select(_SelectedLayerResponse);
        }
        private (uint layer, InputMethod cause) _SelectedLayerResponse(ValueChangedEventArgs arg)
        {
            return (LayerPickerControl.SelectedSerialNumber, arg.Cause);
        }


        #endregion Public Methods

        #region Private Methods

        private void _AddCommandLine(ICommandLine newCommandLine)
        {
            CommandLineViewModels.Add(newCommandLine);
            // Drops the oldest lines from the front until at most _globalCommandMax remain; with a
            // maximum of 100, adding the 101st line removes index 0.
            while (CommandLineViewModels.Count > _globalCommandMax)
            {
                CommandLineViewModels.RemoveAt(0);
            }
        }

        private void _HandleCommandLineWindowActivate()
        {
            helpTopic.SetHelpTopic("");
        }

        private void _HandleCommandLineWindowDeactivate()
        {
            helpTopic.ResetHelpTopic();
        }

        private void _HandleModelUndoRedoStateChanged((eUndoRedo UndoRedo, string Description) obj)
        {
            // Any value other than Undo is reported with the Redo text, followed by a space and
            // the description.
            var undoRedo = obj.UndoRedo == eUndoRedo.Undo ? StringTable.CommandLineWindowViewModel_CommandLineWindowViewModel_Undo :
                StringTable.CommandLineWindowViewModel_CommandLineWindowViewModel_Redo;
            WriteToConsole(undoRedo + " " + obj.Description);
        }

        private void _HighlightFromGroup(int count)
        {
            // Any nonzero count turns highlighting on, including a negative one, unlike
            // _HighlightFromSelection, which needs a positive count.
            clientSupport.Highlighting.IsHighlighting = count != 0;
        }

        private void _HighlightFromSelection(int count)
        {
            clientSupport.Highlighting.IsHighlighting = count > 0;
        }

        private void _HookEvents(IReactivePropertyChangedEventArgs<IReactiveObject> args)
        {
            // The event args are unused; only a non-null current command line is added.
            if (CurrentCommandLine != null)
            {
                commands2Boom.Add(CurrentCommandLine);
            }
        }

        private async void _InitializeColor(string cmdName)
        {
            await _InitializeColorAsync(cmdName);
        }

        /// <summary>
        /// The tuple is ignored; the result is true only when nothing is selected.
        /// </summary>
        private bool _SelectionIsEmpty((uint layer, InputMethod cause) layer)
        {
            return clientSupport.GlobalSelection.SelectedMembers.Count == 0;
        }

        private void _StoreSelectedLayerSN((uint layer, InputMethod cause) layer)
        {
            selectedLayerSerialNumber = layer.Item1;
        }

        private bool _OnLayerSNChanged((uint linestyle, InputMethod) layer)
        {
            // True only when the selection is non-empty and it is not the case that a command is
            // running with a Pick cause; for example, with no command running and one selected
            // member the result is true.
            return ((CommandRunning && layer.Item2 == InputMethod.Pick) || clientSupport.GlobalSelection.SelectedMembers.Count == 0) == false;
        }

        private void _OnSetLayerForSelection((uint linestyle, InputMethod) layer)
        {
            // The begin and end marks bracket the transaction so the layer change is grouped as
            // one MultiSelect step.
            clientSupport.InputSettings.AssumedProject.TransactionManager
                .AddBeginMark(CommandGranularity.MultiSelect, StringTable.CommandLineWindowViewModel_OnSetLayerForSelection_Set_Selection_Layer);
            using (var transaction = clientSupport.InputSettings.AssumedProject.TransactionManager.StartTransaction())
            {
                // Selected members that are not IViewMember are left unchanged.
                foreach (var member in clientSupport.GlobalSelection.SelectedMembers.OfType<IViewMember>())
                {
                    member.Layer = layer.Item1;
                }
                transaction.Commit();
            }
            clientSupport.InputSettings.AssumedProject.TransactionManager.AddEndMark(CommandGranularity.MultiSelect);
            Focus();
        }

        private bool _OnSetSelectionLineStyle(EntityEventArgs args)
        {
            // True only when no command is running and the entity that raised the event is one of
            // the selected snap-ins.
            return (CommandRunning == false)
                   && clientSupport.GlobalSelection.SelectedMembers.OfType<ISnapIn>()
                       .Any(snapin => snapin.SerialNumber == args.EntitySerialNumber);
        }

        private void _SetSelectionLinestyle(EntityEventArgs eventArgs)
        {
            // The event args are unused.
            _SelectedLinestyleChanged();
        }
        #endregion Private Methods
    }
}
