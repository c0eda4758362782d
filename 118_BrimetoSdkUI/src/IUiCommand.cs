/*
 * Defines the UI command contracts and their helpers. These are an adapter that turns a
 * two-argument debug delegate into a curried factory, a type converter that shows a command by its
 * CommandName, an attribute that marks command classes for the container to load, and a CanExecute
 * source driven by whether a project is open. ProjectNotNullCanExecuteImplementation subscribes in
 * its constructor and raises CanExecuteChanged with the wrapped command as sender.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reactive.Linq;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.Logger;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI
{
    public static class DebugCommandExtensions
    {
        public delegate void DebugCommandSafeExecution(IServiceProvider serviceProvider, object parameters);

        /// <summary>
        /// Example: ConvertFromSafe(a)(sp)(p) calls a(sp, p), so the service provider is fixed
        /// first and the parameters are supplied later, at each execution.
        /// </summary>
        public static Func<IServiceProvider, Action<object>> ConvertFromSafe(this DebugCommandSafeExecution action)
        {
            return (sp) => (parameters) => action(sp, parameters);
        }
    }

    // The ui commands (none of them has EnabledInProject, CommandStateType, LayoutEditState, LayoutEditToolType,
    // SpecialKeys or PerformHandleKeys, and nothing calls those) are built against the members they have: their
    // callers execute them and check their licence.
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    public interface IUiCommand : IUiCommandBase, ICommand, ILicense, IHandleQuickAccess
    {
    }

    public class CommandUiLogArgs : EventArgs
    {
        public bool ShowInRecentCommandList;
    }

    public class IUiCommandTypeConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Any destination type other than string yields an empty string, and a value that is
            // not an IUiCommand yields null.
            if (destinationType == typeof(string))
            {
                var cmd = value as IUiCommand;
                return cmd == null
                    ? null
                    : cmd.CommandName;
            }

            return string.Empty;
        }
    }

    public interface IHandleSpecialKeys
    {
        string SpecialKeys { get; }

        bool PerformHandleKeys(object key, KeyBoardHandleType type);
    }

    /// <summary>
    /// Used to mark a class that is an IUiCommand that the container should attempt to load.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class UiCommandAttribute : ExtensibilityAttribute
    {
    } 

    public class ProjectNotNullCanExecuteImplementation : IHandleCanExecuteForICommands
    {
        public ProjectNotNullCanExecuteImplementation(ICommand command, IObservable<IProject> inputSettingsAssumedProjectObservable)
        {
            // Because of DistinctUntilChanged, CanExecuteChanged fires only when the project
            // switches between null and non-null, not when one project replaces another.
            inputSettingsAssumedProjectObservable.Select(proj => proj != null).DistinctUntilChanged().Subscribe((v) =>
            {
                _canExecute = v;
                CanExecuteChanged?.Invoke(command, EventArgs.Empty);
            });
        }

        public bool CanExecute(object parameter)
        {
            return _canExecute;
        }

        public event EventHandler CanExecuteChanged;
        /// <summary>
        /// Stays false until the observable emits its first value.
        /// </summary>
        private bool _canExecute;
    }
}
