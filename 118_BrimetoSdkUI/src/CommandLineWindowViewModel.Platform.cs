using System;
using System.Threading.Tasks;
using ReactiveUI;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Interfaces.SnapIn;
// ReSharper disable ExplicitCallerInfoArgument

namespace Brimeto.Sdk.UI
{
    public sealed partial class CommandLineWindowViewModel : ReactiveObject, ICommandLineCommandPlatform, IDisposable
    {
        /// <summary>
        /// Prompt the user for a bearing. This method will return after the user closes the dialog or
        /// another SnapIn event or file menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <returns>An ordered pair of (bearing, control) where bearing is
        /// the user-specified bearing converted to meters in direction of increasing angle and
        /// control is the UI control that was displayed.</returns>
        public async Task<IPlatformResponse<double, IBearingEditControl>> GetBearing(
            string prompt,
            Action<IBearingEditControl> configureInputAction = null,
            Func<IBearingEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IBearingEditControl>(prompt, configureInputAction, validateInputFunc, BearingEditControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// Prompt the user for a bearing or select a keyword. This method will return after the user closes the dialog
        /// or another SnapIn event or file menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="keywords">A keyword that refers to a group of keywords.  Returns the selected keyword.</param>
        /// <param name="defaultKeyword">The default keyword to use.  May be null.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// This method will return after the user closes the dialog or
        /// another SnapIn event or file menu is selected.  In the event that the Dialog was displayed but then the
        /// Snap In was accessed, a reponse of ReturnValueType.Failed is returned. 
        /// <returns>An ordered pair of (bearing, control) where bearing is
        /// the user-specified bearing converted to meters in direction of increasing angle and
        /// control is the UI control that was displayed.</returns>
        public async Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrKeyword(string prompt,
            IKeywordGroup[] keywords = null,
            IKeyword defaultKeyword = null,
            Action<IBearingEditControl> configureInputAction = null,
            Func<IBearingEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IBearingEditControl>(prompt, configureInputAction, validateInputFunc, BearingAndKeywordControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// Prompt the user for a bearing or press a key to return a pre-determined bearing. This dialog is displayed
        /// until the user closes the dialog, or another SnapIn event or file 
        /// menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="defaultBearing">The value to return if the user pressed defaultKey.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        /// <returns>An ordered pair of (bearing, control) where bearing is
        /// the user-specified or user-defaulted bearing converted to meters in direction of increasing angle
        /// and control is the UI control that was displayed.</returns>
        public async Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrDefaultBearing(string prompt,
            double defaultBearing,
            Action<IBearingEditControl> configureInputAction = null,
            Func<IBearingEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IBearingEditControl>(prompt, configureInputAction, validateInputFunc, BearingAndDefaultControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// This method will prompt the user for a bearing or the default key or keyword. The dialog is displayed
        /// until the user closes the dialog, or another SnapIn event or file menu 
        /// is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="keywords">A keyword that refers to a group of keywords.  Returns the selected keyword.</param>
        /// <param name="defaultBearing">The value to return if the user pressed defaultKey.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        /// <returns>An ordered pair of (bearing, control) where bearing is
        /// the user-specified or user-defaulted bearing converted to meters in direction of increasing angle
        /// and control is the UI control that was displayed.</returns>
        public async Task<IPlatformResponse<double, IBearingEditControl>> GetBearingOrDefaultBearingOrKeyword(string prompt,
            IKeywordGroup[] keywords,
            double defaultBearing,
            Action<IBearingEditControl> configureInputAction = null,
            Func<IBearingEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IBearingEditControl>(prompt, configureInputAction, validateInputFunc, BearingKeywordAndDefaultControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// Prompt the user for an Elevation or Keyword. This method will return after the user closes the dialog or another SnapIn
        /// event or file menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="keywords">A keyword that refers to a group of keywords.  Returns the selected keyword.</param>
        /// <param name="defaultKeyword">The default keyword to use.  May be null.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// This method will return after the user closes the dialog or
        /// another SnapIn event or file menu is selected.  In the event that the Dialog was displayed but then the
        /// Snap In was accessed, a reponse of ReturnValueType.Failed is returned. 
        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrKeyword(string prompt,
            IKeywordGroup[] keywords = null,
            IKeyword defaultKeyword = null,
            Action<IElevationEditControl> configureInputAction = null,
            Func<IElevationEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IElevationEditControl>(prompt, configureInputAction, validateInputFunc, ElevationAndKeywordControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// Prompt the user for an Elevation or press a key to return a pre-determined elevation. This dialog is displayed
        /// until the user closes the dialog, or another SnapIn event or file 
        /// menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="defaultElevation">The value to return if the user pressed defaultKey.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevation(string prompt,
            double defaultElevation,
            Action<IElevationEditControl> configureInputAction = null,
            Func<IElevationEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IElevationEditControl>(prompt, configureInputAction, validateInputFunc, ElevationAndDefaultControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// It prompt us for an Elevation, Keyword, or Default Value.
        /// This dialog will be displayed until the user closes the dialog ring another SnapIn event  or file
        ///  menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="keywords">A keyword that refers to a group of keywords.  Returns the selected keyword.</param>
        /// <param name="defaultElevation">The value to return if the user pressed defaultKey.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        public async Task<IPlatformResponse<double, IElevationEditControl>> GetElevationOrDefaultElevationOrKeyword(string prompt,
            IKeywordGroup[] keywords,
            double defaultElevation,
            Action<IElevationEditControl> configureInputAction = null,
            Func<IElevationEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IElevationEditControl>(prompt, configureInputAction, validateInputFunc, ElevationKeywordAndDefaultControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// 
        /// Prompt the user for a Vertical Angle or Keyword. This method will return after the user closes the dialog or
        /// another SnapIn event or file menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="keywords">A keyword that refers to a group of keywords.  Returns the selected keyword.</param>
        /// <param name="defaultKeyword">The default keyword to use.  May be null.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.  Returns true if all is well; otherwise false.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// This method will return after the user closes the dialog or
        /// another SnapIn event or file menu is selected.  In the event that the Dialog was displayed but then the
        /// Snap In was accessed, a reponse of ReturnValueType.Failed is returned. 
        public async Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrKeyword(string prompt,
            IKeywordGroup[] keywords = null,
            IKeyword defaultKeyword = null,
            Action<IVerticalAngleEditControl> configureInputAction = null,
            Func<IVerticalAngleEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IVerticalAngleEditControl>(prompt, configureInputAction, validateInputFunc, VerticalAngleAndKeywordControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        ///  Prompt the user for a Vertical Angle or a press a key to return a pre-determined Vertical Angle. This dialog is displayed
        /// until the user closes the dialog, or another SnapIn event or file 
        /// menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="defaultVerticalAngle">The value to return if the user pressed defaultKey.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        public async Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrDefaultVerticalAngle(string prompt,
            double defaultVerticalAngle,
            Action<IVerticalAngleEditControl> configureInputAction = null,
            Func<IVerticalAngleEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IVerticalAngleEditControl>(prompt, configureInputAction, validateInputFunc, VerticalAngleAndDefaultControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// Prompt the user for an Vertical Angle, Keyword, or Default Value. This dialog will be displayed
        /// until the user closes the dialog ring another SnapIn event  or file
        ///  menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="keywords">A keyword that refers to a group of keywords.  Returns the selected keyword.</param>
        /// <param name="defaultVerticalAngle">The value to return if the user pressed defaultKey.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        public async Task<IPlatformResponse<double, IVerticalAngleEditControl>> GetVerticalAngleOrDefaultVerticalAngleOrKeyword(string prompt,
            IKeywordGroup[] keywords,
            double defaultVerticalAngle,
            Action<IVerticalAngleEditControl> configureInputAction = null,
            Func<IVerticalAngleEditControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null)
        {
            return await getValueAsync<double, IVerticalAngleEditControl>(prompt, configureInputAction, validateInputFunc, VerticalAngleKeywordAndDefaultControlViewModel, waitForUser: true, handler);
        }

        /// <summary>
        /// Prompt the user for a Collection of Entities or Keyword. This method will return after the user closes the dialog or
        /// another SnapIn event or file menu is selected. 
        /// </summary>
        /// <param name="prompt">The prompt to display in the dialog.</param>
        /// <param name="keywords">A keyword group that one or more keywords.  Returns the selected keyword.</param>
        /// <param name="configureInputAction">Optional action used to initialize new control before
        /// displaying it (needed if client plans to query IPlatformResponse.InputControl after the
        /// command is done).</param>
        /// <param name="validateInputFunc">Optional function used to validate user input as
        /// it is entered in the command line UI.</param>
        /// <param name="handler">Optional handler with which to customize the GDI cursor during this call.</param>
        /// <param name="waitForUser">Keep the dialog open waiting for user to respond even when a non-dialog command is clicked</param>
        /// 
        /// This method will return after the user closes the dialog or
        /// another SnapIn event or file menu is selected.  In the event that the Dialog was displayed but then the
        /// Snap In was accessed, a reponse of ReturnValueType.Failed is returned. 
        /// 
        public async Task<IPlatformResponse<ICollectionOfEntities, IMemberSelectionControl>> GetEntityCollectionOrKeyword(string prompt,
            IKeywordGroup[] keywords = null,
            Action<IMemberSelectionControl> configureInputAction = null,
            Func<IMemberSelectionControl, bool> validateInputFunc = null,
            ShowGdiCursorHandler handler = null,
            bool waitForUser = false)
        {
            return await getValueAsync<ICollectionOfEntities, IMemberSelectionControl>(prompt, configureInputAction, validateInputFunc, MemberSelectionControlViewModel, waitForUser, handler);
        }

        private async Task<PlatformResponse<T, P>> getValueAsync<T, P>(string prompt,
            Action<P> configureInputAction,
            Func<P, bool> validateValueFunc,
            ICommandLineControl<P> commandLineControl,
            bool waitForUser,
            ShowGdiCursorHandler cursorHandler = null)
            where P : class, ICustomControl
        {
            return await Task<PlatformResponse<T, P>>.Factory.StartNew(() =>
            {
                bool anyCommandLineCommandActive = IsCommandRunning;
                if (anyCommandLineCommandActive)
                {
                    Stop(true);
                }
                if (commandLine.UndoStack != null)
                {
                    commandArguments.UndoItemGroup = commandLine.UndoStack.NewUndoItemGroup();
                }
                showDialog(prompt, commandLineControl, configureInputAction, validateValueFunc, waitForUser, cursorHandler);

                while (commandLine.IsRunning && commandLineControl.ReturnValue == ReturnValueType.UnKnown)
                {
                    System.Threading.Thread.Sleep(0);
                }

                return new PlatformResponse<T, P>((T)commandLineControl.ReturnValue, commandLineControl.ControlValue, commandLineControl);
            }, TaskCreationOptions.LongRunning);
        }

        private void UpdateHelpTopic()
        {
            if (IsTransparentCommandRunning)
            {
                oa.SetHelpTopic(HelpTopics.MainPage);
            }
            else
            {
                if (ns != null)
                {
                    oa.SetHelpTopic(ns.HelpTopic);
                }
                else
                {
                    oa.ResetHelpTopic();
                }
            }
        }
    }
}
