/*
 * Implements the integer, name, offset and entity prompts of ICommandLineCommandPlatform for the
 * command-line view model. The integer, name and entity prompts ask oc for an edit control of the
 * needed type, with NextInput as its callback. They then hand e the prompt, keyword groups,
 * optional default keyword, the caller's configure and validate delegates, the control, a value
 * getter and a follow-up action. Shorter overloads forward to fuller ones with null or empty
 * keyword arrays. The default variants wrap the default value in a keyword and pass the response
 * through IsItDefault.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reactive.Linq;
using System.Threading.Tasks;
using ReactiveUI;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Utilities;

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
    {
        #region ICommandLineCommandPlatform implementation
        async Task<IPlatformResponse<int, INumericEditControl>> ICommandLineCommandPlatform.GetIntegerOrKeyword(string prompt, Action<INumericEditControl> configureInputAction, Func<INumericEditControl, bool> validateInputFunc)
        {
            IPlatformResponse<int, INumericEditControl> response = await this.GetIntegerOrKeyword(prompt, null, null, configureInputAction, validateInputFunc);

            return response;
        }

        /// <summary>
        /// Returns e's task directly rather than awaiting it, since there is nothing to do with the
        /// response before handing it back.
        /// </summary>
        Task<IPlatformResponse<int, INumericEditControl>> ICommandLineCommandPlatform.GetIntegerOrKeyword(IKeywordGroup[] keywords, string prompt, Action<INumericEditControl> configureInputAction, Func<INumericEditControl, bool> validateInputFunc)
        {
            return this.GetIntegerOrKeyword(prompt, keywords, null, configureInputAction, validateInputFunc);
        }

        async Task<IPlatformResponse<int, INumericEditControl>> ICommandLineCommandPlatform.GetIntegerOrDefaultIntegerOrKeyword(string prompt, int defaultInteger, Action<INumericEditControl> configureInputAction, Func<INumericEditControl, bool> validateInputFunc)
        {
            // Passes an empty keyword array rather than null, unlike the plain integer overload,
            // so the fuller overload always receives a non-null keyword array here.
            IPlatformResponse<int, INumericEditControl> response = await this.GetIntegerOrDefaultIntegerOrKeyword(prompt, new IKeywordGroup[0], defaultInteger, configureInputAction, validateInputFunc, null);

            return response;
        }

        async Task<IPlatformResponse<int, INumericEditControl>> ICommandLineCommandPlatform.GetIntegerOrDefaultIntegerOrKeyword(string prompt, IKeywordGroup[] keywords, int defaultInteger, Action<INumericEditControl> configureInputAction, Func<INumericEditControl, bool> validateInputFunc)
        {
            // The default value is offered as a keyword whose third argument is its
            // current-culture text, so a default of 42 becomes "42". The same keyword instance is
            // later given to IsItDefault together with the number it was built from.
            Keyword defaultKeyword = new Keyword(VceInterfaceLocalized.Id_20072, string.Empty, defaultInteger.ToString());
            
            IPlatformResponse<int, INumericEditControl> response = await this.GetIntegerOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc);

            return response.IsItDefault(defaultKeyword, defaultInteger);
        }

        /// <summary>
        /// The value getter is a lambda, so control.Value is read when e invokes it, not when this
        /// method starts. The same NextInput call serves both as the control's callback and as the
        /// follow-up action.
        /// </summary>
        public async Task<IPlatformResponse<int, INumericEditControl>> GetIntegerOrKeyword(string prompt, IKeywordGroup[] keywordGroups, IKeyword defaultKeyword, Action<INumericEditControl> configureInputAction, Func<INumericEditControl, bool> validateInputFunc)
        {
            INumericEditControl control = oc.GetControl<INumericEditControl>(() => { NextInput(); });

            return await e<INumericEditControl, int>(prompt, keywordGroups, defaultKeyword, configureInputAction, validateInputFunc, control, () => control.Value, () => { NextInput(); }, false, null);
        }

        async Task<IPlatformResponse<string, INameEditControl>> ICommandLineCommandPlatform.GetName(string defaultString, string enterNamePrompt, Action<INameEditControl> configureInputAction, Func<INameEditControl, bool> validateNameFunc, ShowGdiCursorHandler handler)
        {
            // The name control is pre-filled with defaultString before e runs, so the caller's
            // configureInputAction sees and may override that text.
            INameEditControl nameEdit = oc.GetControl<INameEditControl>(() => { NextInput(); });
            nameEdit.SetTextBoxText(defaultString);

            void EnterKeyPressed(object sender, EnterKeyPressedEventArgs e)
            {
                nameEdit.Control.EnterKeyPressed -= EnterKeyPressed;
            }
            nameEdit.Control.EnterKeyPressed += EnterKeyPressed;

            return await e<INameEditControl, string>(enterNamePrompt, new IKeywordGroup[0], null, configureInputAction, validateNameFunc, nameEdit, () => nameEdit.TextBoxText, () => { NextInput(); }, false, handler);
        }

        /// <summary>
        /// Forwards with null keywords and null default keyword, so only free offset input is
        /// offered.
        /// </summary>
        async Task<IPlatformResponse<double, IOffsetEditControl>> ICommandLineCommandPlatform.GetOffsetOrKeyword(string prompt, Action<IOffsetEditControl> configureInputAction, Func<IOffsetEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            IPlatformResponse<double, IOffsetEditControl> response = await GetOffsetOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);

            return response;
        }

        async Task<IPlatformResponse<double, IOffsetEditControl>> ICommandLineCommandPlatform.GetOffsetOrDefaultOffsetOrKeyword(string prompt, double defaultOffset, Action<IOffsetEditControl> configureInputAction, Func<IOffsetEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            IPlatformResponse<double, IOffsetEditControl> response = await this.GetOffsetOrDefaultOffsetOrKeyword(prompt, new IKeywordGroup[0], defaultOffset, configureInputAction, validateInputFunc, handler);

            return response;
        }

        async Task<IPlatformResponse<double, IOffsetEditControl>> ICommandLineCommandPlatform.GetOffsetOrDefaultOffsetOrKeyword(string prompt, IKeywordGroup[] keywordGroups, double defaultOffset, Action<IOffsetEditControl> configureInputAction, Func<IOffsetEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            // double.ToString uses the current culture, so a default of 2.5 is shown as "2.5" or
            // "2,5" depending on the decimal separator.
            Keyword defaultKeyword = new Keyword(VceInterfaceLocalized.Id_20072, string.Empty, defaultOffset.ToString());

            IPlatformResponse<double, IOffsetEditControl> response = await this.GetOffsetOrKeyword(prompt, keywordGroups, defaultKeyword, configureInputAction, validateInputFunc, handler);

            return response.IsItDefault(defaultKeyword, defaultOffset);
        }

        Task<IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl>> ICommandLineCommandPlatform.GetEntityId(string prompt, Action<ISelectEntityControl> configureInputaction, Func<ISelectEntityControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            // Explicit interface members can only be reached through an interface reference, so
            // the cast is needed to call the fuller GetEntityId overload.
            return ((ICommandLineCommandPlatform)this).GetEntityId(prompt, null, null, configureInputaction, validateInputFunc, handler);
        }

        async Task<IPlatformResponse<Brimeto.Vce.Interfaces.SnapIn.ISnapIn, ISelectEntityControl>> ICommandLineCommandPlatform.GetEntityId(string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<ISelectEntityControl> configureInputaction, Func<ISelectEntityControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            ISelectEntityControl customControl = oc.GetControl<ISelectEntityControl>(() => { NextInput(); });

            Brimeto.Vce.Interfaces.SnapIn.ISnapIn selectEntityId;
            // The delegate reads the captured customControl variable at call time. After the
            // replacement action below swaps in a new control, the getter reads the selection from
            // the new one, not from the instance first passed to e.
            Func<Brimeto.Vce.Interfaces.SnapIn.ISnapIn> selectEntityIdFunc = new Func<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>(delegate ()
            {
                selectEntityId = customControl.SelectedEntityId;
                return selectEntityId;
            });

            // Unlike the other prompts, the follow-up action here does not call NextInput. It
            // dismisses the current control, obtains a fresh one and swaps it into
            // commandControlContainer. The cast to ControlBase throws if the control oc returns
            // does not derive from it.
            Action selectionSetChangedEventHandler = new Action(delegate ()
            {
                oc.DismissControl(customControl);
                customControl = oc.GetControl<ISelectEntityControl>(() => { NextInput(); });
                commandControlContainer.Replace((ControlBase)customControl);
            });

            return await e<ISelectEntityControl, Brimeto.Vce.Interfaces.SnapIn.ISnapIn>(prompt, keywords, defaultKeyword, configureInputaction, validateInputFunc, customControl, selectEntityIdFunc, selectionSetChangedEventHandler, false, handler);
        }
        #endregion
    }
}
