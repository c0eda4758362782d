// Stand-in for the host application's message boxes, as the runner gives them to the parts: it writes each message to the runner's output.
using Brimeto.Vce.Interfaces.ProgressBar;
using System.Threading.Tasks;
using System.Threading;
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

        public void ShowWarning(string message) => ShowWarning(message, string.Empty);

        public void ShowWarning(string message, string caption) => output.WriteLine("warning: " + caption + ": " + message);

        public void ShowWarning(string message, string caption, Guid helpTopic) => ShowWarning(message, caption);

        public void ShowError(string message, string caption, Guid ownerViewGuid) => output.WriteLine("error: " + caption + ": " + message);

        public void ShowNoHardwareKeyErrorDialog(string commandCaption) => output.WriteLine("error: " + commandCaption + ": no hardware key");

        public IUnhandledExceptionHandler UnhandledExceptionHandler => new ExceptionWriter(output);

        public ITotalProgressDialog GetTotalProgressDialog(Guid ownerViewGuid) => new ProgressWriter(output);

        public IIndeterminateProgressDialog GetIndeterminateProgressDialog(Guid ownerViewGuid) => new ProgressWriter(output);

        public void ShowError(string message) => ShowError(message, string.Empty, Guid.Empty);

        public void ShowError(string message, string caption) => ShowError(message, caption, Guid.Empty);

        public void ShowInformation(string message) => output.WriteLine("information: " + message);

        // The runner has no one to ask: it goes on as a person pressing OK would.
        public ButtonPressed ShowWarningOkCancel(string message)
        {
            output.WriteLine("warning: " + message + " [OK]");
            return ButtonPressed.OK;
        }

        // As above: it answers yes.
        public MessageBoxServiceResult ShowQuestionYesNo(string message, string caption)
        {
            output.WriteLine("question: " + caption + ": " + message + " [Yes]");
            return MessageBoxServiceResult.Yes;
        }

        // As above, over any owner.
        public MessageBoxServiceResult ShowQuestionYesNo(string message, string caption, object owner) => ShowQuestionYesNo(message, caption);

        private sealed class ExceptionWriter : IUnhandledExceptionHandler
        {
            private readonly TextWriter output;
            public ExceptionWriter(TextWriter output) { this.output = output; }
            public void HandleException(Exception exception) => output.WriteLine("error: " + exception.Message);
        }

        // Runs the job at once and writes each progress message.
        private sealed class ProgressWriter : ITotalProgressDialog, IIndeterminateProgressDialog
        {
            private readonly TextWriter output;
            public ProgressWriter(TextWriter output) { this.output = output; }
            public string Title { get; set; }
            public bool CanBeCancelled { get; set; }
            public bool ReportUsingMessageLine { get; set; }

            public void ShowDialog(Func<IProgress<ITotalProgressReport>, CancellationToken, Task> job)
                => job(new Reporter<ITotalProgressReport>(r => output.WriteLine(Title + ": " + r.Message + " " + r.CurrentStep + "%")), CancellationToken.None).GetAwaiter().GetResult();

            public void ShowDialog(Func<IProgress<IOnlyReportMessages>, CancellationToken, Task> job)
                => job(new Reporter<IOnlyReportMessages>(r => output.WriteLine(Title + ": " + r.Message)), CancellationToken.None).GetAwaiter().GetResult();
        }

        private sealed class Reporter<T> : IProgress<T>
        {
            private readonly Action<T> report;
            public Reporter(Action<T> report) { this.report = report; }
            public void Report(T value) => report(value);
        }
    }
}
