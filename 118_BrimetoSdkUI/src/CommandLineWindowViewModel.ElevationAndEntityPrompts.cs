/*
 * Command-line prompts for an elevation value or a set of entities, each taking a control from
 * _controlProvider and handing it to PromptForInput together with a value reader and a reset
 * action. The elevation overloads all funnel into GetElevationOrKeyword, and the default-elevation
 * variant first turns its number into a keyword shown in the project's linear units. The
 * entity-collection overloads funnel into GetEntityCollectionOrKeyword in the same way.
 */
using System;
using System.Threading.Tasks;
using ReactiveUI;
using Brimeto.Vce.Library.Units.FormattedX;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using static Brimeto.Vce.Interfaces.PrimaryKeyMap;
using ICommandHost = Brimeto.Vce.Platform.ICommandHost;

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
    {
        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevation(string prompt, Action<IElevationEditControl> configureInputAction, Func<IElevationEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            // Passes null for both the keyword groups and the default keyword, so this prompt
            // offers neither.
            return await GetElevationOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);
        }

        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevation(string prompt, double defaultElevation, Action<IElevationEditControl> configureInputAction, Func<IElevationEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            // Passes an empty keyword array rather than null, unlike GetElevation, so the callee
            // always gets a non-null array here.
            return await GetElevationOrDefaultElevationOrKeyword(prompt, new IKeywordGroup[0], defaultElevation, configureInputAction, validateInputFunc, handler);
        }

        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevationOrKeyword(string prompt, IKeywordGroup[] keywords, double defaultElevation, Action<IElevationEditControl> configureInputAction, Func<IElevationEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            // Units come from the host's assumed project, so the default's displayed text follows
            // that project's linear unit settings.
            IUnits units = _commandHost.InputSettings.AssumedProject.Units;
            // The cast throws InvalidCastException if units.Linear is not an IUnit<LinearType,
            // double>; the formatted default elevation becomes the keyword's third constructor
            // argument.
            Keyword defaultKeyword = new Keyword("", string.Empty, ((IUnit<LinearType, double>)units.Linear).Format(defaultElevation));
            IPlatformResponse<double, IElevationEditControl> response = await GetElevationOrKeyword(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, handler);
            // The raw response, the same keyword instance and the numeric default go to
            // PlatformExtensions.IsItDefault, and its result is returned as is.
            return PlatformExtensions.IsItDefault(response, defaultKeyword, defaultElevation);
        }

        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrKeyword(string prompt, IKeywordGroup[] keywords, IKeyword defaultKeyword, Action<IElevationEditControl> configureInputAction, Func<IElevationEditControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            // A fresh control is requested for each prompt from the provider, keyed by NextInput.
            ICommandLineControl<IElevationEditControl> customControl = _controlProvider.GetControl<IElevationEditControl>(NextInput);
            // The lambdas read Elevation and call Clear on the control only when PromptForInput
            // invokes them, so they act on the control's state at that moment; false fills the
            // slot that the collection prompt fills with waitForUser.
            return await PromptForInput<IElevationEditControl, double>(prompt, keywords, defaultKeyword, configureInputAction, validateInputFunc, customControl,
                () => customControl.Control.Elevation,
                () => customControl.Control.Clear(),
                false, handler);
        }

        public async Task<IPlatformResponse<ISnapIn, ISelectEntityControl>> GetEntity(string prompt, Action<ISelectEntityControl> configureInputAction, Func<ISelectEntityControl, bool> validateInputFunc, ShowGdiCursorHandler handler)
        {
            return await GetEntityOrKeyword(prompt, null, null, configureInputAction, validateInputFunc, handler);
        }

        public async Task<IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollection(string prompt, Action<IMemberSelectionControl> configureInputAction, Func<IMemberSelectionControl, bool> validateInputFunc, ShowGdiCursorHandler handler, bool waitForUser)
        {
            return await GetEntityCollectionOrKeyword(prompt, null, configureInputAction, validateInputFunc, handler, waitForUser);
        }

        public async Task<IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollectionOrKeyword(string prompt, IKeywordGroup[] keywords, Action<IMemberSelectionControl> configureInputAction, Func<IMemberSelectionControl, bool> validateInputFunc, ShowGdiCursorHandler handler, bool waitForUser)
        {
            ICommandLineControl<IMemberSelectionControl> commandLineControl = _controlProvider.GetControl<IMemberSelectionControl>(NextInput);
            // No default keyword is offered, and the reset action is empty, so nothing on the
            // selection control is cleared through this call.
            return await PromptForInput<IMemberSelectionControl, ICollectionOfEntities>(prompt, keywords, null, configureInputAction, validateInputFunc, commandLineControl,
                () => commandLineControl.Control.Collection,
                () => { },
                waitForUser, handler);
        }
    }
}
