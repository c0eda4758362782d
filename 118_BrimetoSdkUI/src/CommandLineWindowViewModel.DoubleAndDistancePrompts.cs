/*
 * Supplies the command line's prompts for a plain double or a distance, optionally with keywords
 * and a default value. The explicit interface methods forward to the public keyword variants. The
 * "default" variants first build a keyword whose text shows the default value, then pass it on,
 * and hand the reply to IsItDefault along with that keyword and the numeric default. The keyword
 * variants get an edit control from UIComponentFactory and give it, with delegates that read and
 * clear it, to the shared GetInputOrKeyword.
 */
using System;
using System.Threading.Tasks;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Subjects;
using Brimeto.Sdk.UI.Widgets;
using DynamicData;
using DynamicData.Binding;
using ReactiveUI;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.NETStandard;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.UI.PopupMenus;

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, IDisposable, ICommandLineCommandPlatform
    {
        async Task<IPlatformResponse<double, IDistanceEditControl>> ICommandLineCommandPlatform.GetDistanceOrDefaultDistance(string prompt, double defaultDistance, Action<IDistanceEditControl>? configureInputAction, Func<IDistanceEditControl, bool>? validateInputFunc, ShowGdiCursorHandler? handler)
        {
            // An empty keyword group array is passed, so the only keyword built for this prompt is
            // the default one.
            return await GetDistanceOrDefaultDistanceOrKeyword(prompt, new IKeywordGroup[] { }, defaultDistance, configureInputAction, validateInputFunc, handler);
        }

        async Task<IPlatformResponse<double, IDistanceEditControl>> ICommandLineCommandPlatform.GetDistance(string prompt, Action<IDistanceEditControl>? configureInputAction, Func<IDistanceEditControl, bool>? validateInputFunc, ShowGdiCursorHandler? handler)
        {
            // Both the keyword groups and the default keyword are passed as null.
            return await GetDistanceOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);
        }

        async Task<IPlatformResponse<double, INumericEditControl>> ICommandLineCommandPlatform.GetDouble(string prompt, Action<INumericEditControl>? configureInputAction, Func<INumericEditControl, bool>? validateInputFunc)
        {
            return await GetDoubleOrKeyword(prompt, null, null, configureInputAction, validateInputFunc);
        }

        async Task<IPlatformResponse<double, INumericEditControl>> ICommandLineCommandPlatform.GetDoubleOrDefaultDouble(string prompt, double defaultDouble, Action<INumericEditControl>? configureInputAction, Func<INumericEditControl, bool>? validateInputFunc, ShowGdiCursorHandler? handler)
        {
            return await GetDoubleOrDefaultDoubleOrKeyword(prompt, new IKeywordGroup[] { }, defaultDouble, configureInputAction, validateInputFunc, null);
        }

        public async Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrDefaultDoubleOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultDouble, Action<INumericEditControl>? configureInputAction, Func<INumericEditControl, bool>? validateInputFunc, ShowGdiCursorHandler? handler)
        {
            // The keyword's third argument is the default rendered with double.ToString under the
            // current culture; for example, 2.5 becomes "2.5".
            Keyword defaultKeyword = new Keyword(Resource.DoubleShim_UseTheExisting, string.Empty, defaultDouble.ToString());
            var value = await GetDoubleOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc);
            // The reply, the keyword that was offered and the numeric default all go to
            // IsItDefault, which produces the response returned to the caller.
            return value.IsItDefault(defaultKeyword, defaultDouble);
        }

        public async Task<IPlatformResponse<double, IDistanceEditControl>> GetDistanceOrDefaultDistanceOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultDistance, Action<IDistanceEditControl>? configureInputAction, Func<IDistanceEditControl, bool>? validateInputFunc, ShowGdiCursorHandler? handler)
        {
            // The units are read on every call, so the default's text follows the project settings
            // in force when the prompt is shown.
            var units = Settings.InputSettings.AssumedProject.Units;
            // Unlike the double prompt, the default is shown through the project's linear unit
            // formatting rather than plain ToString.
            Keyword defaultKeyword = new Keyword(Resource.DistanceShim_UseTheExisting, string.Empty, units.Linear.Format(defaultDistance));
            var value = await GetDistanceOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);
            return value.IsItDefault(defaultKeyword, defaultDistance);
        }

        public async Task<IPlatformResponse<double, IDistanceEditControl>> GetDistanceOrKeyword(string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<IDistanceEditControl>? configureInputAction, Func<IDistanceEditControl, bool>? validateInputFunc, ShowGdiCursorHandler? handler)
        {
            // A control is obtained for each prompt, with a callback that invokes NextInput.
            var customControl = this.UIComponentFactory.GetControl<IDistanceEditControl>(() => NextInput());
            // The value and clear delegates read the control only when GetInputOrKeyword calls
            // them, so they see its state at that moment, not at this line.
            PlatformResponse<double, IDistanceEditControl> response = await GetInputOrKeyword<IDistanceEditControl, double>(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl, () => customControl.Value, () => customControl.Clear(), false, handler);
            return response;
        }

        public async Task<IPlatformResponse<double, INumericEditControl>> GetDoubleOrKeyword(string prompt, IKeywordGroup[] keywordGroups, IKeyword defaultKeyword, Action<INumericEditControl>? configureInputAction, Func<INumericEditControl, bool>? validateInputFunc)
        {
            var control = this.UIComponentFactory.GetControl<INumericEditControl>(() => NextInput());
            // The numeric control is switched to double input here, before it is passed to
            // GetInputOrKeyword.
            control.Control.InputType = NumericType.Double;
            // Unlike the distance prompt, a null cursor handler is passed here.
            PlatformResponse<double, INumericEditControl> response = await GetInputOrKeyword<INumericEditControl, double>(prompt, keywordGroups, defaultKeyword, configureInputAction, validateInputFunc, control, () => control.Value, () => control.Clear(), false, null);
            return response;
        }
    }
}
