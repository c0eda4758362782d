/*
 * Implements the vertical-angle prompts of the command line view model. The public overloads all
 * end in one generic routine. That routine takes a vertical angle edit control, registers keyword
 * groups and a default keyword on it, and awaits the user's answer. It then either reads the angle
 * or clears the control. The default-angle overload first formats the default through a control so
 * it can be offered as a keyword. Every prompt returns Cancel at once when no command is running.
 */
using ReactiveUI;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Brimeto.Vce.Geometry;

// ReSharper disable PossibleNullReferenceException

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
    {
        /// <inheritdoc />
        public async Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrKeyword(string prompt,
            Action<IVerticalAngleEditControl> configureInputAction, Func<IVerticalAngleEditControl, bool> validateInputFunc,
            ShowGdiCursorHandler handler)
        {
            // Null is passed for both keywords and default, so a keyword answer from this overload
            // is turned into Cancel by the generic routine.
            return await GetVerticalAngleOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler).ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrDefaultVerticalAngleOrKeyword(
            string prompt, double defaultVerticalAngle, Action<IVerticalAngleEditControl> configureInputAction,
            Func<IVerticalAngleEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            // An empty array, not null, is passed, so SetKeywords is still called on the control,
            // with no groups.
            return await GetVerticalAngleOrDefaultVerticalAngleOrKeyword(prompt, new IKeywordGroup[0],
                    defaultVerticalAngle, configureInputAction,
                    validateInputFunc, handler)
                .ConfigureAwait(false);
        }

        /// <inheritdoc />
        public async Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrDefaultVerticalAngleOrKeyword(
            string prompt, IKeywordGroup[] keywords, double defaultVerticalAngle, Action<IVerticalAngleEditControl> configureInputAction,
            Func<IVerticalAngleEditControl, bool> validateInputFunc,
            ShowGdiCursorHandler handler)
        {
            Keyword defaultKeyword = null;
            try
            {
                // This control is used only to apply configureInputAction and the default angle so
                // its formatted text can be read; the prompt obtains its own control in the
                // overload awaited below.
                var newControl = _commandLineControlService.GetControl<IVerticalAngleEditControl>(NextInput);

                // Call configure input action if it is set
                configureInputAction?.Invoke(newControl.Control);

                //Set the default for the control if there is one.
                newControl.Control.SetAngle(defaultVerticalAngle, clientSupport.InputSettings.AssumedProject);

                // The default keyword carries the default angle as the control formats it under
                // the assumed project, not the raw double.
                defaultKeyword = new Keyword("", string.Empty, newControl.Control.GetFormattedValue());
                var response =
                    await GetVerticalAngleOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler)
                        .ConfigureAwait(false);
                // IsItDefault receives the same keyword instance that was registered as the
                // default, along with the raw angle.
                return response.IsItDefault(defaultKeyword, defaultVerticalAngle);
            }
            finally
            {
                defaultKeyword = null;
            }
        }

        /// <inheritdoc />
        public async Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrKeyword(
            string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword,
            Action<IVerticalAngleEditControl> configureInputAction, Func<IVerticalAngleEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            var customControl = _commandLineControlService.GetControl<IVerticalAngleEditControl>(NextInput);
            // The angle is read through a closure only after a Value answer, and Clear runs only
            // after a kept keyword answer; waitForUser is false for this prompt.
            return await GetValueOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl,
                () => customControl.Control.Angle,
                () => customControl.Control.Clear(),
                false, handler).ConfigureAwait(false);
        }

        /// <summary>
        /// Generic get value or keyword that takes in the actual commandline control/platform response.   The control control has to be it's own class
        /// since getting the command line control from the factory requires a generic from
        /// an implemented interface (e.g. ICoordinateSystemEditControl we have
        /// to know the interface, because Platform doesn't know about the
        /// implemented control.)
        /// </summary>
        private async Task<PlatformResponse<TValue, T>> GetValueOrKeyword<T, TValue>(string prompt, IKeywordGroup[] keywords,
            IKeyword defaultKeyword,
            Action<T> configureInputAction, Func<T, bool> validateValueFunc, ICommandLineControl<T> commandLineControl,
            Func<TValue> getValueFunc, Action clearControlAction,
            bool waitForUser,
            ShowGdiCursorHandler handler)
            where T : class, ICustomControl
        {
            // When the command has already stopped, no keywords are registered and the control is
            // left untouched.
            if (!CommandRunning)
            {
                return new PlatformResponse<TValue, T> { Status = ResponseStatus.Cancel };
            }

            // Null keeps whatever keywords the control already has, while an empty array still
            // calls SetKeywords.
            if (keywords != null)
            {
                commandLineControl.KeywordObservable.SetKeywords(keywords);
            }

            if (defaultKeyword != null)
            {
                commandLineControl.KeywordObservable.SetDefaultKeyword(defaultKeyword);
            }

            var response = await GetValueOrKeyword<T, TValue>(prompt, configureInputAction, validateValueFunc, commandLineControl, waitForUser, handler)
                .ConfigureAwait(false);
            // The inner call only reports that a value was accepted; the value itself is pulled
            // from the control here, for example the Angle property for vertical-angle prompts.
            if (response.Status == ResponseStatus.Value)
            {
                response.Value = getValueFunc();
            }

            if (response.Status == ResponseStatus.Keyword)
            {
                // With neither a default nor a keyword list, a keyword answer is reported as
                // Cancel and the control is not cleared. The short GetVerticalAngleOrKeyword
                // overload passes null for both, so every keyword answer from it ends here.
                if (defaultKeyword == null && keywords == null)
                {
                    response.Status = ResponseStatus.Cancel;
                    return response;
                }

                // Clearing runs only for keyword answers that are returned as keywords.
                clearControlAction();
            }

            return response;
        }
    }
}
