/*
 * Prints a help listing of the platform's commands to the console: a header, then one line per
 * command with its key in upper case and its caption, sorted by key. The work is synchronous, so
 * the returned task is already complete.
 */
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Brimeto.Sdk.Surface;

namespace Brimeto.Sdk.UI
{
	public class ListAvailableCommands : ICommandLineCommand
	{
		private System.Action m_commandCancelledAction;
		private readonly string m_imageName;
		private readonly string m_helpTopic;

		public string ImageName
		{
			get { return m_imageName; }
		}

		public string Key
		{
			get { return "/?"; }
		}

		public string CommandName
		{
			get { return StringTable.CommandLine_ListCommands_CommandName; }
		}

		public Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
		{
			platform.WriteToConsole(StringTable.AvailableCommands);
			platform.WriteToConsole(StringTable.CommandKey);
			platform.WriteToConsole("------------ -----------");
			// Sorting uses the keys as stored, so the order follows their original case even
			// though each key is printed upper-cased.
			foreach (var command in platform.Commands.OrderBy(x => x.Key))
				platform.WriteToConsole(command.Key.ToUpper() + @"          " + command.Caption);
				
			// The null result means this command produces no value for the caller.
			return Task.FromResult<object>(null);
		}

		public string Caption
		{
			get { return StringTable.CommandLine_ListCommands_Caption; }
		}

		public string HelpTopic
		{
			get { return m_helpTopic; }
		}

		public System.Action CommandCancelledAction 
		{
			get
			{
				return m_commandCancelledAction;
			}
			set
			{
				m_commandCancelledAction = value;
			}
		}
	}
}
