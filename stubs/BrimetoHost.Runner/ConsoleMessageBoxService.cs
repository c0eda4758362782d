// Stand-in for the host application's message boxes, as the runner gives them to the parts: it writes each message to the runner's output.
using System;
using System.IO;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Host.Runner
{
    public class ConsoleMessageBoxService : IMessageBoxService
    {
        private readonly TextWriter output;

        public ConsoleMessageBoxService(TextWriter output)
        {
            this.output = output;
        }

        public void ShowWarning(string message, string caption) => output.WriteLine("warning: " + caption + ": " + message);

        public void ShowWarning(string message, string caption, Guid helpTopic) => ShowWarning(message, caption);
    }
}
