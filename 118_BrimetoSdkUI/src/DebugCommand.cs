/*
 * Serves a command under a fixed key that always reports itself executable; because its
 * CanExecuteChanged accessors discard subscribers, bound controls never re-query CanExecute.
 */
using System;
using System.Windows.Input;
using Brimeto.Vce.Interfaces.ApplicationArchitecture;
using Autofac;
using Brimeto.Sdk.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace Brimeto.Sdk.UI
{
    public class DebugCommand : IExecuteCommand
    {
        string _key;
        Func<IServiceProvider, Action<object>> _commandFactory;
        IServiceProvider _serviceProvider;

        public DebugCommand(string key, Func<IServiceProvider, Action<object>> execute, IServiceProvider serviceProvider)
        {
            _key = key;
            _commandFactory = execute;
            _serviceProvider = serviceProvider;
        }

        public string Key
        {
            get
            {
                return _key;
            }
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        /// <summary>
        /// Adding or removing a handler does nothing, so the event is never raised; this matches
        /// CanExecute returning a constant.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }
        }

        public void Execute(object parameter)
        {

        }
    }
}
