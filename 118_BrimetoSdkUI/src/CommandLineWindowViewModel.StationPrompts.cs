/*
 * Station prompts on the command line. The three public overloads all end in GetStationOrKeyword,
 * which takes a station edit control from the control service, gives it the station computation
 * and passes it to GetCommandLineInput. That helper merges value changes, keyword picks and
 * transparent-command requests into one response stream. It shows the prompt by setting
 * CurrentCommandLine and awaits the first response that passes its filter. Subscriptions made
 * along the way are collected in one delegate and run, with CurrentCommandLine cleared, when the
 * wait ends by a result or an exception.
 */
using System;
using Autofac;
using DynamicData;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform
    {
        #region ICommandLineCommandPlatform
        public async Task<IPlatformResponse<double, IStationEditControl>> GetStation(string prompt, IStationComputation stationComputation, Action<IStationEditControl> configureInputAction, Func<IStationEditControl, bool> validateSideFunc, ShowGdiCursorHandler handler) => await GetStationOrKeyword(prompt, stationComputation, null, null, configureInputAction, validateSideFunc, handler);
        /// <summary>
        /// An empty keyword array is passed instead of null, so the only keyword offered is the
        /// default one built in the next overload.
        /// </summary>
        public async Task<IPlatformResponse<double, IStationEditControl>> GetStationOrDefaultStation(string prompt, IStationComputation stationComputation, double defaultStation, Action<IStationEditControl> configureInputAction, Func<IStationEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler) => await GetStationOrDefaultStationOrKeyword(prompt, stationComputation, new IKeywordGroup[0], defaultStation, configureInputAction, validateInputFunc, handler);
        public async Task<IPlatformResponse<double, IStationEditControl>> GetStationOrDefaultStationOrKeyword(string prompt, IStationComputation stationComputation, IKeywordGroup[] keywords, double defaultStation, Action<IStationEditControl> configureInputAction, Func<IStationEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            var units = clientSupport.InputSettings.AssumedProject.Units;
            // The formatting uses the assumed project's station units together with the given
            // computation, so the same station value can show differently from one project to
            // another.
            string LocalString() => units.Station.Format(defaultStation, stationComputation);

            // The keyword's display text is the formatted default station, so the user sees the
            // actual value that picking the default would give.
            var defaultKeyword = new Keyword("None", string.Empty, LocalString());

            var response = await GetStationOrKeyword(prompt, stationComputation, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);
            // For a default pick the raw response carries the keyword rather than a station, so it
            // is handed to IsItDefault together with the station that keyword stands for.
            return response.IsItDefault(defaultKeyword, defaultStation);
        }
        public async Task<IPlatformResponse<double, IStationEditControl>> GetStationOrKeyword(string prompt, IStationComputation stationComputation, IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<IStationEditControl> configureInputAction, Func<IStationEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            var customControl = _commandLineControlService.GetControl<IStationEditControl>(NextInput);
            customControl.Control.StationProvider = stationComputation;

            // With waitForUser false, the prompt is answered by the control's value changes and
            // keywords rather than by input requests.
            return await GetCommandLineInput<IStationEditControl, double>(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl, () => 0.0, () => Observable.Never<PlatformResponse<double, IStationEditControl>>(), false, handler);
        }
        #endregion

        #region CoreX wrapper functions
        async Task<PlatformResponse<TValue, TCustomControl>> GetCommandLineInput<TCustomControl, TValue>(string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<TCustomControl> configureInputAction, Func<TCustomControl, bool> validateValueFunc, ICommandLineControl<TCustomControl> commandLineControl, Func<TValue> getDefaultValueFunc, Func<IObservable<PlatformResponse<TValue, TCustomControl>>> refresherFactory, bool waitForUser, ShowGdiCursorHandler cursorHandler)
            where TCustomControl : class, ICustomControl
        {
            if (cursorHandler != null)
            {
                // The cursor handler is attached only when the control exposes
                // IMouseInputProperties; for any other control it is ignored.
                if (commandLineControl.Control is IMouseInputProperties mouseInputProperties)
                {
                    mouseInputProperties.ShowGdiCursor += cursorHandler;
                }
            }

            // Each subscription below adds its Dispose to this delegate, and the finally block
            // runs them all together.
            Action disposeActions = null;
            // This value is shared by the focus subscription, which writes it, and the wait-mode
            // filter, which reads it.
            var controlHasFocus = false;
            disposeActions += commandLineControl.MessageObservable.Subscribe(message =>
            {
                if (!string.IsNullOrEmpty(message))
                {
                    // Null or empty messages are skipped; any other message is placed into the
                    // abandoned-parameter text in the text box.
                    commandLineControl.SetTextBoxText(string.Format(StringTable.UI_CommandLine_AbandonedParameterAction, message));
                }
            }).Dispose;

            // The observable is cold, so each subscriber attaches its own ValueChanged handler and
            // detaches it on disposal. The non-wait branch subscribes twice, so two handlers are
            // attached while the prompt waits.
            var valueChangedObservable = Observable
                .FromEventPattern<ValueChangedEventHandler, ValueChangedEventArgs>(
                    eventHandler =>
                    {
                        commandLineControl.Control.ValueChanged += eventHandler;
                        logger.LogInformation($"Control {commandLineControl} OnValueChanged subscribed.");
                    },
                    eventHandler =>
                    {
                        commandLineControl.Control.ValueChanged -= eventHandler;
                        logger.LogInformation($"Control {commandLineControl} OnValueChanged unsubscribed.");
                    }
                );

            // In wait mode, each input request calls NextInput, and the None responses it emits
            // are dropped by the final filter. In the other mode, each value change is labelled
            // Invalid or Normal by IsValid at that moment, and Invalid is dropped later. On the
            // keyword stream, null keywords are only logged: they are cast to null and filtered
            // out. Non-null keywords become Keyword responses.
            var resultObservable = (waitForUser
                    ? Observable
                        .Do(this.inputRequested, _ => this.NextInput())
                        .Where(_ => !controlHasFocus)
                        .Select(_ => new PlatformResponse<TValue, TCustomControl> { Status = ResponseStatus.None })
                    : valueChangedObservable
                        .Where(args => !commandLineControl.Control.IsValid)
                        .Select(args => new PlatformResponse<TValue, TCustomControl> { Status = ResponseStatus.Invalid })
                        .Merge(
                            valueChangedObservable
                                .Where(args => commandLineControl.Control.IsValid)
                                .Select(_ => new PlatformResponse<TValue, TCustomControl> { Status = ResponseStatus.Normal })
                        )
            )
            .Merge(
                commandLineControl.KeywordObservable
                    .Where(x => x == null)
                    .Do(keyword => logger.LogInformation($"KeywordCounter Next: {keyword}"))
                    .Select(_ => (PlatformResponse<TValue, TCustomControl>)null)
                    .Where(x => x != null)
                    .Merge(commandLineControl.KeywordObservable
                        .Where(x => x != null)
                        .Select(kw => new PlatformResponse<TValue, TCustomControl> { Keyword = kw, Status = ResponseStatus.Keyword })
                    )
            );

            // This runs before anything is subscribed and before the prompt is shown.
            configureInputAction?.Invoke(commandLineControl.Control);

            disposeActions += commandLineControl.FocusObservable.Subscribe(hasFocus =>
            {
                // Focus() is called only when focus goes from false to true, so repeated true
                // values do not focus the control again.
                if (!controlHasFocus && hasFocus)
                {
                    commandLineControl.Control.Focus();
                }
                controlHasFocus = hasFocus;
            }).Dispose;

            // While a transparent command runs, its localized keyword and two spaces come before
            // the prompt, for example "K  prompt".
            CurrentCommandLine = new CommandLineViewModel(activeCommand, IsTransparentCommandRunning ? activeTransparentCommand.Keyword.LocalizedString + "  " + prompt : prompt, commandLineControl, true);
            // A Normal response also needs keyword groups, a default keyword or non-empty result
            // text. With none of these, a valid value and an empty text box are rejected.
            Func<TCustomControl, bool> validateAndSelectAllFunc = z => validateValueFunc(z) && commandLineControl.Control.IsValid && (commandLineControl.KeywordObservable.KeywordGroups != null || commandLineControl.KeywordObservable.DefaultKeyword != null || commandLineControl.ResultTextFunc().Length > 0);
            try
            {
                // A Transparent response passes the filter but comes back as a None response.
                // FirstAsync ends the subscription after the first match, which detaches the
                // ValueChanged handlers. If the stream completes with nothing, FirstAsync throws
                // InvalidOperationException, and the finally block still runs.
                return await resultObservable
                    .Merge(transparentCommandRequested
                        .Select(_ => new PlatformResponse<TValue, TCustomControl>
                        {
                            Status = ResponseStatus.Transparent,
                        }))
                    .Where(response =>
                        response.Status == ResponseStatus.Keyword
                        || response.Status == ResponseStatus.Normal && validateAndSelectAllFunc(commandLineControl.Control)
                        || response.Status == ResponseStatus.Transparent)
                    .Select(response =>
                        response.Status == ResponseStatus.Keyword
                        || response.Status == ResponseStatus.Normal
                            ? response
                            : new PlatformResponse<TValue, TCustomControl>
                            {
                                Status = ResponseStatus.None,
                            })
                    .FirstAsync();
            }
            finally
            {
                CurrentCommandLine = null;
                // This disposes the message and focus subscriptions, which the awaited stream does
                // not own.
                disposeActions?.Invoke();
            }
        }
        #endregion
    }
}
