/*
 * Runs asynchronous work behind progress dialogs obtained from an IMessageBoxService. Each public
 * method fetches a dialog, sets its title and hands a local async function to ShowDialog. That
 * function creates a Subject for the work to push progress into, copies each value onto a reused
 * report object and reports it to the dialog's IProgress, then runs the work through a
 * ReactiveCommand. Exceptions thrown by the work go to the service's unhandled exception handler,
 * while errors pushed through the subject are shown with ShowError.
 */
namespace Brimeto.Sdk.UI
{
  using System;
  using System.Reactive;
  using System.Reactive.Concurrency;
  using System.Reactive.Disposables;
  using System.Reactive.Subjects;
  using System.Reactive.Linq;
  using System.Threading;
  using System.Threading.Tasks;

  using ReactiveUI;

  using Brimeto.Vce.Core;
  using Brimeto.Vce.Interfaces.ProgressBar;

  using Brimeto.Sdk.UserInterfaces;

  public static class MessageBoxServiceExtensions
  {
    /// <summary>
    /// Wraps the service's HandleException in an observer so it can subscribe to an exception
    /// stream.
    /// </summary>
    private static IObserver<Exception> UnhandledExceptionForwarder(this IMessageBoxService messageBoxService)
    {
      return Observer.Create<Exception>(
          messageBoxService.UnhandledExceptionHandler.HandleException);
    }

    private static ReactiveCommand<Unit, Unit> DoubleExceptionForwardingCommand(
      this IMessageBoxService messageBoxService,
      Func<Task> func)
    {
      var reaction = ReactiveCommand.CreateFromTask(
        async () => await func());
      // ThrownExceptions emits failures from the task, and this subscription routes each one to
      // the service's handler.
      reaction.ThrownExceptions.Subscribe(messageBoxService.UnhandledExceptionForwarder());
      return reaction;
    }

    public static void RunWithProgressDialog(
      this IMessageBoxService messageBoxService,
      string caption,
      Func<IObserver<(string caption, ushort progress)>, CancellationToken, Task> func,
      Guid ownerViewGuid = default)
    {
      var dialog = messageBoxService.GetTotalProgressDialog(ownerViewGuid);
      // One report instance is mutated and re-reported for every update rather than a new one per
      // value.
      var progressReport = new TotalProgressReport();
      dialog.Title = caption;

      async Task ShowProgress(
        IProgress<ITotalProgressReport> progressReporter,
        CancellationToken token)
      {
        // The subscription and then the subject are disposed once the awaited execution ends, so
        // values pushed after the work returns are no longer relayed.
        using (var subject = new Subject<(string caption, ushort progress)>())
        using (subject.Subscribe(val =>
          {
            progressReport.Message = val.caption;
            progressReporter.Report(progressReport);
            // The step from the tuple is assigned only after Report has been called, so it sits on
            // the shared report object for later reads.
            progressReport.UpdateTotalPercent(null);
            progressReport.CurrentStep = val.progress;
          },
          ex => messageBoxService.ShowError(ex.Message, null, default)))
        {
          // Awaiting Execute runs the command and waits until the wrapped task finishes.
          await messageBoxService.DoubleExceptionForwardingCommand(
            () => func(subject, token)).Execute();
        }
      }

      dialog.ShowDialog(ShowProgress);
    }

    public static void RunWithIndeterminateProgressDialog(
      this IMessageBoxService messageBoxService,
      string caption,
      Func<IObserver<string>, CancellationToken, Task> func,
      Guid ownerViewGuid = default,
      bool canCancel = true)
    {
      var dialog = messageBoxService.GetIndeterminateProgressDialog(ownerViewGuid);
      var progressReport = new MessageProgressReport();
      dialog.Title = caption;
      // Cancellation is offered unless the caller passes false for canCancel.
      dialog.CanBeCancelled = canCancel;

      async Task ShowProgress(
        IProgress<IOnlyReportMessages> progressReporter,
        CancellationToken token)
      {
        using (var subject = new Subject<string>())
        using (subject.Subscribe(
          val =>
          {
            progressReport.Message = val;
            progressReporter.Report(progressReport);
          },
          ex => messageBoxService.ShowError(ex.Message, null, default)))
        {
          await messageBoxService.DoubleExceptionForwardingCommand(
            () => func(subject, token)).Execute();
        }

      }

      dialog.ShowDialog(ShowProgress);
    }

    public static void RunWithIndeterminateProgressAndUpperDescriptionDialog(
      this IMessageBoxService messageBoxService,
      string caption,
      Func<IObserver<string>, CancellationToken, Task> func,
      Guid ownerViewGuid = default)
    {
      var dialog = messageBoxService.GetIndeterminateProgressDialog(ownerViewGuid);
      // Apart from this flag, the setup matches RunWithIndeterminateProgressDialog without the
      // canCancel option.
      dialog.ReportUsingMessageLine = true;
      var progressReport = new MessageProgressReport();
      dialog.Title = caption;

      async Task ShowProgress(
        IProgress<IOnlyReportMessages> progressReporter,
        CancellationToken token)
      {
        using (var subject = new Subject<string>())
        using (subject.Subscribe(
          val =>
          {
            progressReport.Message = val;
            progressReporter.Report(progressReport);
          },
          ex => messageBoxService.ShowError(ex.Message, null, default)))
        {
          await messageBoxService.DoubleExceptionForwardingCommand(
            () => func(subject, token)).Execute();
        }
      }

      dialog.ShowDialog(ShowProgress);
    }

    public static void RunWithProgressDialog(
      this IMessageBoxService service,
      string caption,
      Action<IProgressBarControl> action,
      Guid viewGuid = default)
    {
      async Task Observe(IObserver<(string caption, ushort progress)> observer, CancellationToken token)
      {
        // ProgressBarControl receives the dialog's observer and token, which gives the synchronous
        // action a way to report progress.
        var progressBarControl = new ProgressBarControl(observer, token);
        await service.DoubleExceptionForwardingCommand(
          async () => await Task.Run(() => action(progressBarControl),
            token)).Execute();
      }

      // Observe matches the func signature of the tuple-based overload, which then supplies the
      // dialog and the exception routing.
      service.RunWithProgressDialog(caption, Observe, viewGuid);
    }
  }
}
