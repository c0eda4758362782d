using System.Windows.Input;

using Brimeto.Vce.Interfaces;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A convenience class for handling a Command without having to create a new class.
    /// </summary>
    public class ExecuteCommandAdapter : ILegacyExecuteCommand, IBaseCommand
    {
        /// <summary>
        /// The command to execute
        /// </summary>
        IExecuteCommand _command;

        /// <summary>
        /// Creates a new ExecuteCommand with given command.
        /// </summary>
		/// <param name="command">The <see cref="IExecuteCommand"/> object where to get execute and canexecute delegate.</param>
        public ExecuteCommandAdapter(IExecuteCommand command)
        {
            _command = command;
        }
        
        public string Key
        {
            get
            {
                return _command.Key;
            }
        }

        public void Execute(params object[] @params)
        {
            _command.Execute(@params);
        }
    }
}
