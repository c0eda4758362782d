using System.Collections.Generic;
using CommandMonitoring;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Xunit;

namespace Ijcad.Tests
{
    /// <summary>
    /// Command logging: each monitored command run raises a start event and an end event that
    /// carries the prompt answers.
    /// </summary>
    public class CommandMonitoringTests
    {
        /// <summary>
        /// The handlers come back through out parameters so Unwatch removes the same delegates from
        /// LogManager's static events, which outlive the test.
        /// </summary>
        private static List<CommandLogEventArgs> Watch(out CommandLogEventHandler onStart, out CommandLogEventHandler onEnd)
        {
            var log = new List<CommandLogEventArgs>();
            onStart = (s, e) => log.Add(e);
            onEnd = (s, e) => log.Add(e);
            LogManager.CommandLogStarted += onStart;
            LogManager.CommandLogEnded += onEnd;
            LogManager.EnableMonitoring();
            return log;
        }

        private static void Unwatch(CommandLogEventHandler onStart, CommandLogEventHandler onEnd)
        {
            LogManager.DisableMonitoring();
            LogManager.CommandLogStarted -= onStart;
            LogManager.CommandLogEnded -= onEnd;
        }

        [Fact]
        public void LogsStartAndEndWithTheAnswersOfEachPrompt()
        {
            // Each test starts a new drawing.
            Drawing.New();
            var log = Watch(out var s, out var e);
            try
            {
                // The inputs answer PICKTWO's prompts in order: a point first, then the keyword Y.
                Drawing.Run(typeof(MonitoredCommands).Assembly, "PICKTWO", new Point3d(1, 2, 0), "Y");
            }
            finally { Unwatch(s, e); }

            Assert.Equal(2, log.Count);
            Assert.Equal(CommandLogType.Started, log[0].CommandLogType);
            Assert.Equal("PICKTWO", log[0].Command.Name);
            Assert.Equal(CommandLogType.Ended, log[1].CommandLogType);
            // A typed point logs as user input, the keyword in brackets.
            Assert.Equal("[1]PICKTWO:*[Yes]", log[1].Command.EvaluatedDetails());
        }

        [Fact]
        public void CancelledPromptIsLoggedAsCancel()
        {
            Drawing.New();
            var log = Watch(out var s, out var e);
            try
            {
                // Cancel as the first answer ends the command at its first prompt.
                Drawing.Run(typeof(MonitoredCommands).Assembly, "PICKTWO", PromptStatus.Cancel);
            }
            finally { Unwatch(s, e); }

            Assert.Equal(CommandLogType.Ended, log[1].CommandLogType);
            // The cancelled prompt is logged in brackets, as [Cancel], like a keyword answer.
            Assert.Equal("[1]PICKTWO:[Cancel]", log[1].Command.EvaluatedDetails());
        }
    }
}
