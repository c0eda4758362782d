using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Licensing;
using Brimeto.Vce.Runtime;
using Brimeto.Vce.Units;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI.Commands.Calculators;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.Drawing;
using Brimeto.Sdk.UI.Commands.Verbs;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Document;
using Brimeto.Vce.Interfaces.Messages.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Math;
using Brimeto.Vce.License;
using Brimeto.Vce.Core;
using Brimeto.Vce.Keywords;
using Brimeto.Vce.Coordinates;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// <para>Provides chamfer function.
    /// This command make a chamfer between two curves on a specified mode.
    /// -One Distance mode   - each curve is trimmed by the distance from the intersection.
    /// -Two Distances mode - each curve is trimmed by the given distance from the intersection.
    /// -Distance with Angle mode - use distance of first curve and  angle of second curve from the intersection as chamfer distance and angle.</para>
    /// </summary>
    /// <packageDocumentation>
    /// <para>To use the class declared in this file, include
    /// the following lines in the using block at the top of the class
    /// that uses the commands.</para>
    /// <para>using Brimeto.Sdk.UI.Commands.CommandLine;</para>
    /// <para> using Brimeto.Sdk.UI.Commands.Composite;</para>
    /// <para> using Brimeto.Sdk.UI.Commands.CommandLine.Methods;</para>
    /// </packageDocumentation>
    public class Chamfer : ICommandLineCommand, ILicense
    {
        #region  Const

        /// <summary>
        /// Keyword values for the three method modes; they are the keys of keywordDict.
        /// </summary>
        const string constOneDistance = "oneDist";

        const string constTwoDistances = "twoDists";

        const string constDistanceWithAngle = "distAngle";

        /// <summary>
        /// Keys under which the method mode, distances and angle are stored in the platform's
        /// command settings.
        /// </summary>
        const string constMethodMode = "CommandLineChamfer_Constant_MethodMode";

        const string constDistance1 = "CommandLineChamfer_Constant_Distance1";

        const string constDistance2 = "CommandLineChamfer_Constant_Distance2";

        const string constAngle = "CommandLineChamfer_Constant_Angle";

        #endregion
        #region Static Field Members

        /// <summary>
        /// Shared by every instance: each ChamferInputData builds its method-mode group from these
        /// same Keyword objects, and the mode predicates compare the group's current keyword
        /// against these entries.
        /// </summary>
        static Dictionary<string, IKeyword> keywordDict = new Dictionary<string, IKeyword>() 
        { 
             { constOneDistance, 
                new Keyword(constOneDistance, FilletChamferCommandHelper.CommandSettingsMethodModeOneDistance, 
                    StringTable.CommandLine_FilletChamfer_KeywordCaption_OneDistance)}, 
             { constTwoDistances, 
                new Keyword(constTwoDistances, FilletChamferCommandHelper.CommandSettingsMethodModeTwoDistances,
                    StringTable.CommandLine_FilletChamfer_KeywordCaption_TwoDistances) }, 
             { constDistanceWithAngle,
                new Keyword(constDistanceWithAngle, FilletChamferCommandHelper.CommandSettingsMethodModeDistanceWithAngle,
                    StringTable.CommandLine_FilletChamfer_KeywordCaption_DistanceWithAngle) }
        };

        #endregion

        #region Public Properties

        /// <summary>
        /// Image name of the command.
        /// </summary>
        public string ImageName
        {
            get { return CommandLineImageNames.ChamferCommand; }
        }

        /// <summary>
        /// Key of the command.
        /// </summary>
        public string Key
        {
            get { return CommandLineCommandKeys.ChamferCommand; }
        }

        /// <summary>
        /// Command name is "chamfer".
        /// </summary>
        public string CommandName
        {
            get { return StringTable.CommandLine_Chamfer_CommandName; }
        }

        /// <summary>
        /// Caption of the command.
        /// </summary>
        public string Caption
        {
            get { return StringTable.CommandLine_Chamfer_Caption; }
        }

        /// <summary>
        /// Help topic of the command.
        /// </summary>
        public string HelpTopic
        {
            get { return HelpTopics.ChamferCommand; }
        }

        /// <summary>
        /// Gets or sets an action that is called if this command is cancelled before it finishes.
        /// If, for example, a command places something on the graphic that has to be
        /// removed that cannot be handled by the deactivation of the command, because it
        /// would have a command specific algorithm, the action could deal with it.
        /// If, for example, the highlighted geometry has to be deleted, this action could do
        /// that.
        /// </summary>
        public Action CommandCancelledAction
        {
            get { return commandCancelledAction; }
            set { commandCancelledAction = value; }
        }



        Action commandCancelledAction;

        #endregion

        #region Methods

        #region ExecuteCommand

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="platform"> Command line command platform.</param>
        /// <param name="observer"> Platform actions observer.</param>
        /// <returns>The serial numbers of the modified objects, or null if there is no project.</returns>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Without an assumed project there is nothing to chamfer, so the command reports it
            // and returns null instead of an array.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.Chamfer_Execute_Project_required_to_chamfer);

                return null;
            }

            #region Initialization

            // Collects the Dispose methods of the model-event subscriptions as one multicast
            // delegate; the finally block invokes it once to end all of them.
            Action dispose = null;

            var modifiedObjectSerials = new List<uint>();

            var inputData = new ChamferInputData();

            // Restores the method mode, distances and angle from the last successful run, so they
            // can be offered as defaults.
            inputData.LoadChamferSettings(platform);

            #endregion
            #region Loop body
            try
            {
                // If either selected line is deleted while the command waits, both serials are
                // cleared and the pending input is cancelled. Serial 0 is filtered out so that an
                // empty selection never matches.
                if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                {
                    dispose += platform.ClientSupport.ModelEvents.EntityDeletedObservable
                        .Where(a => a.EntitySerialNumber != 0 &&
                            (a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine1 || a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine2))
                        .Subscribe(a =>
                        {
                            inputData.SerialNumberOfSelectedLine1 = 0;
                            inputData.SerialNumberOfSelectedLine2 = 0;
                            platform.CancelCurrentInput();
                        }).Dispose;
                }

                // Same reaction for a modification of a selected line, since its stored geometry
                // and picked points would no longer match the model.
                if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
                {
                    dispose += platform.ClientSupport.ModelEvents.EntityModifiedObservable
                        .Where(a => a.EntitySerialNumber != 0 &&
                            (a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine1 || a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine2))
                        .Subscribe(a =>
                        {
                            inputData.SerialNumberOfSelectedLine1 = 0;
                            inputData.SerialNumberOfSelectedLine2 = 0;
                            platform.CancelCurrentInput();
                        }).Dispose;
                }

                // Starts at First (-1), which is lower than every other state, so the first pass
                // runs every step.
                var state = ChamferInputStates.First;

                while (platform.CommandRunning)
                {
                    #region Line selection
                    
                    // First is only set at the start and after a successful chamfer, so this
                    // clears the previous pick before a new pair is chosen.
                    if (state == ChamferInputStates.First)
                    {
                            inputData.InitializeForNextLine();
                    }

                    FilletChamferCommandHelper.UpdateHighlight(platform, DoHighlight(inputData, false));

                    // A false result from a selection means the user cancelled, which ends the
                    // command loop.
                    if (state <= ChamferInputStates.SelectLine1 && 
                        !await FilletChamferCommandHelper.SelectTargetLine(platform, inputData, data => DoHighlight(data, false), 1, true))
                    {
                        break;
                    }

                    if (state <= ChamferInputStates.SelectLine2 &&
                        !await FilletChamferCommandHelper.SelectTargetLine(platform, inputData, data => DoHighlight(data, false), 2, true))
                    {
                        break;
                    }
                    
                    if (!ChamferCalculator.GetInterSections(
                        inputData.Line1, inputData.Line2, inputData.PickedPointOnLine1, inputData.PickedPointOnLine2, inputData.IsEntireLineMode))
                    {
                        platform.WriteToConsole(StringTable.FilletChamfer_Error_TargetLinesAreParallel);

                        state = ChamferInputStates.SelectLine2;
                        inputData.Line2 = null;
                        inputData.SerialNumberOfSelectedLine2 = 0;

                        continue;
                    }

                    // Once both lines are valid, the preview is redrawn with the chamfer geometry
                    // that the current distances give.
                    FilletChamferCommandHelper.UpdateHighlight(platform, DoHighlight(inputData, true));

                    #endregion
                    #region Distance input

                    // The maximum distance depends on both lines, the picked points and the mode,
                    // so it is recomputed each pass before the prompt.
                    if (state <= ChamferInputStates.InputDistance1)
                    {
                        double max1 = CalcMaxChamferDistance(inputData, FilletChamferCommonCalculator.CauseOfError.Distance1);

                        if (!await GetDistance(platform, inputData, 1, max1))
                        {
                            break;
                        }
                    }

                    // In one-distance mode neither branch runs and result stays true, so only
                    // Distance1 is asked for.
                    if (state <= ChamferInputStates.InputDistance2OrAngle)
                    {
                        bool result = true;

                        if (inputData.IsTwoDistancesMode)
                        {
                            double max2 = CalcMaxChamferDistance(inputData, FilletChamferCommonCalculator.CauseOfError.Distance2);

                            result = await GetDistance(platform, inputData, 2, max2);
                        }
                        else if (inputData.IsDistanceWithAngleMode)
                        {
                            // The angle range depends on the Distance1 just entered, which is why
                            // it is computed after the distance step.
                            double maxAngle, minAngle;
                            maxAngle = ChamferCalculator.CalcMaxChamferAngle(
                                inputData.Line1, inputData.Line2, inputData.PickedPointOnLine1, inputData.PickedPointOnLine2, 
                                inputData.Distance1, inputData.IsEntireLineMode, out minAngle);

                            result = await GetAngle(platform, inputData, maxAngle, minAngle);
                        }

                        if (!result)
                        {
                            break;
                        }
                    }
                    #endregion
                    #region Calculate & Do Verb

                    // DoChamfer sets state to First on success or to the step to redo on failure,
                    // and that state drives the next pass.
                    DoChamfer(platform, observer, inputData, modifiedObjectSerials, out state);

                    #endregion
                }
            }
            finally
            {
                // Runs even when the loop exits through a cancel or an exception, so the event
                // subscriptions never outlive the command.
                if (dispose != null)
                {
                    dispose();
                }
            }
            #endregion

            // Each serial appears once, in the order its chamfer first recorded it.
            return modifiedObjectSerials.ToArray();
        }
        #endregion

        #region utility

        /// <summary>
        /// Passes the full current input to the calculator; causeOfError selects whether the limit
        /// applies to the first or second distance.
        /// </summary>
        static double CalcMaxChamferDistance(ChamferInputData inputData, 
            FilletChamferCommonCalculator.CauseOfError causeOfError)
        {
            return ChamferCalculator.CalcMaxChamferDistance(
                inputData.Line1, inputData.Line2, inputData.PickedPointOnLine1, inputData.PickedPointOnLine2, 
                inputData.Distance1, inputData.Distance2, inputData.Mode, inputData.IsEntireLineMode, causeOfError);
        }

        /// <summary>
        /// Prompts for distance 1 or 2 until a value is accepted or the input is cancelled. Keyword
        /// answers are handled here and then re-prompt. Returns false on cancel; on success it
        /// stores the value and refreshes the preview.
        /// </summary>
        static async Task<bool> GetDistance(ICommandLineCommandPlatform platform, ChamferInputData inputData, 
            int distanceNumber, double maxDistance)
        {
            // Keeps the edit control in the same locked coordinate system that was used when the
            // lines were picked.
            Action<IDistanceEditControl> initializeControl = control => control.LockedCoordinateSystem = inputData.LockedCSD;

            // Returning false rejects the typed value and keeps the prompt open.
            Func<IDistanceEditControl, bool> validateControl = control =>
            {
                var causeOfError = distanceNumber == 1
                    ? FilletChamferCommonCalculator.CauseOfError.Distance1
                    : FilletChamferCommonCalculator.CauseOfError.Distance2;

                // A true result from ValidateDistance means the value failed; its message has
                // already gone to the console through the callback.
                if (ChamferCalculator.ValidateDistance(control.Distance, causeOfError, args => platform.WriteToConsole(args.ErrorMessage)))
                {
                    return false;
                }

                // Trim distance must be smaller than max.
                if (!double.IsNaN(maxDistance) && control.Distance >= maxDistance)
                {
                    // maxDistance is in internal linear units, so it is converted to the project's
                    // display units before it is shown in the error.
                    double displayValue = FilletChamferCommonCalculator.LinearToDisplayValue(
                        platform.ClientSupport.InputSettings.AssumedProject, maxDistance);
                    platform.WriteToConsole(string.Format(StringTable.FilletChamfer_Error_TooLongDistance, displayValue));
                    return false;
                }

                return true;
            };

            // Re-evaluated on each prompt, so switching to two-distances mode changes the first
            // prompt from the plain distance text to the "distance 1" text.
            Func<string> getPrompt = () => distanceNumber == 1
                ? (inputData.IsTwoDistancesMode
                    ? StringTable.CommandLine_FilletChamfer_Prompt_EnterDistance1
                    : StringTable.CommandLine_FilletChamfer_Prompt_EnterDistance)
                : StringTable.CommandLine_FilletChamfer_Prompt_EnterDistance2;

            // A saved distance is only offered as a default if it fits under the current limit.
            // For example, saved 5 with max 3 gives NaN, so no default is shown. A NaN max means
            // no limit.
            Func<double> getDefaultDistance = () =>
            {
                double distance = distanceNumber == 1 ? inputData.Distance1 : inputData.Distance2;
                return (double.IsNaN(maxDistance) || distance < maxDistance) ? distance : double.NaN;
            };

            // Method mode can be switched only at the first distance; the second prompt offers
            // only the trim flag keywords.
            Func<IKeywordGroup[]> getKeywordGroups = () => distanceNumber == 1
                ? new IKeywordGroup[] { inputData.TrimFlagKeywords, inputData.MethodModeKeywords }
                : new IKeywordGroup[] { inputData.TrimFlagKeywords };

            IPlatformResponse<double, IDistanceEditControl> response = null;

            while (platform.CommandRunning && response == null)
            {
                // With no usable default, the plain distance prompt is used; otherwise the default
                // can be accepted directly.
                if (double.IsNaN(getDefaultDistance()))
                {
                    response = await platform.GetDistanceOrKeyword(
                        getPrompt(), getKeywordGroups(), null, initializeControl, validateControl, null);
                }
                else
                {
                    response = await platform.GetDistanceOrDefaultDistanceOrKeyword(
                        getPrompt(), getKeywordGroups(), getDefaultDistance(), initializeControl, validateControl, null);
                }

                // A keyword answer is first tried as a trim flag and then as a method mode. A
                // keyword that is neither gets an error and a re-prompt.
                if (response.Status == ResponseStatus.Keyword)
                {
                    // Captured so that a mode change can be detected after the keyword is applied.
                    var previousMethodMode = inputData.MethodModeKeywords.CurrentKeyword;

                    if (!inputData.ChangeCurrentTrimFlag(response.Keyword.Value))
                    {
                        // Method mode can only be changed on the first distance.
                        if (distanceNumber == 2 || !inputData.ChangeCurrentMethodMode(response.Keyword.Value))
                        {
                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                        }
                    }

                    // A new method mode changes the allowed maximum and the preview. The limit is
                    // recomputed only when the entire-line mode is off.
                    if (!previousMethodMode.Equals(inputData.MethodModeKeywords.CurrentKeyword) && !inputData.IsEntireLineMode)
                    {
                        maxDistance = distanceNumber == 1
                            ? CalcMaxChamferDistance(inputData, FilletChamferCommonCalculator.CauseOfError.Distance1)
                            : CalcMaxChamferDistance(inputData, FilletChamferCommonCalculator.CauseOfError.Distance2);

                        FilletChamferCommandHelper.UpdateHighlight(platform, DoHighlight(inputData, true));
                    }

                    // Clearing the response makes the loop prompt again, with the updated prompt
                    // text, keywords and default.
                    response = null;
                }
            }

            // Cancel makes Execute break out of its loop and finish the command.
            if (response.Status == ResponseStatus.Cancel)
            {
                return false;
            }

            // Only Value is expected here, because keyword answers were consumed inside the loop.
            if (response.Status != ResponseStatus.Value)
            {
                throw new Exception("GUID:1a9a586c-db8a-44b3-8bb2-de1c2d302117");
            }

            if (distanceNumber == 1)
            {
                inputData.Distance1 = response.Value;
            }
            else
            {
                inputData.Distance2 = response.Value;
            }

            // The preview is redrawn with the accepted distance before the next step.
            FilletChamferCommandHelper.UpdateHighlight(platform, DoHighlight(inputData, true));

            return true;
        }


        /// <summary>
        /// Works like GetDistance for the chamfer angle. It accepts an angle above minAngle and,
        /// after AdjustAngle, below maxAngle. Only trim flag keywords are offered. Returns false on
        /// cancel.
        /// </summary>
        static async Task<bool> GetAngle(ICommandLineCommandPlatform platform, ChamferInputData inputData,
            double maxAngle, double minAngle)
        {
            string prompt = StringTable.CommandLine_FilletChamfer_Prompt_EnterAngle;

            Action<IAngularEditControl> initializeControl = control => control.LockedCoordinateSystem = inputData.LockedCSD;

            // Each range error formats the limit with the project's angular units, using a copy of
            // their format properties, and rejects the input.
            Func<IAngularEditControl, bool> validateControl = control =>
            {
                // Trim angle must be smaller than max.
                if (!double.IsNaN(maxAngle) && ChamferCalculator.AdjustAngle(control.Angle) >= maxAngle)
                {
                    // The assumed project was checked in Execute, so its units are used here to
                    // display maxAngle.
                    var units = platform.ClientSupport.InputSettings.AssumedProject.Units;
                    var properties = ((AngularFormatProperties)units.Angular.Properties).Copy();
                    string text = units.Angular.Format(maxAngle, properties);
                    platform.WriteToConsole(string.Format(StringTable.FilletChamfer_Error_TooWideAngle, text));
                    return false;
                }

                // The lower bound is compared against the raw control angle.
                if (control.Angle < minAngle)
                {
                    var units = platform.ClientSupport.InputSettings.AssumedProject.Units;
                    var properties = ((AngularFormatProperties)units.Angular.Properties).Copy();
                    string text = units.Angular.Format(minAngle, properties);
                    platform.WriteToConsole(string.Format(StringTable.FilletChamfer_Error_TooNarrowAngle, text));
                    return false;
                }

                return true;
            };

            IPlatformResponse<double, IAngularEditControl> response = null;

            while (platform.CommandRunning && response == null)
            {
                // The saved angle is offered as a default only when it is a number and lies under
                // the current maximum; otherwise no default is given.
                if (double.IsNaN(inputData.Angle) || (!double.IsNaN(maxAngle) && inputData.Angle >= maxAngle))
                {
                    response = await platform.GetAngleOrKeyword(
                        prompt, new[] { inputData.TrimFlagKeywords }, null, initializeControl, validateControl, null);
                }
                else
                {
                    response = await platform.GetAngleOrDefaultAngleOrKeyword(
                        prompt, new[] { inputData.TrimFlagKeywords }, inputData.Angle, initializeControl, validateControl, null);
                }

                // Any keyword here can only be a trim flag; after it is applied the prompt is
                // shown again.
                if (response.Status == ResponseStatus.Keyword)
                {
                    if (!inputData.ChangeCurrentTrimFlag(response.Keyword.Value))
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }

                    response = null;
                }
            }

            // Cancel ends the command through Execute, the same as in GetDistance.
            if (response.Status == ResponseStatus.Cancel)
            {
                return false;
            }

            if (response.Status != ResponseStatus.Value)
            {
                throw new Exception("GUID:8ce9a8ee-9f85-4535-9142-8be817c996cf");
            }

            // Stored for the chamfer and, after a successful run, for saving as the next default.
            inputData.Angle = response.Value;

            FilletChamferCommandHelper.UpdateHighlight(platform, DoHighlight(inputData, true));

            return true;
        }

        /// <summary>
        /// Returns a highlight action instead of drawing at once. The lambda reads chamferData when
        /// it is invoked, so it shows the lines, distances, angle and mode current at that moment.
        /// </summary>
        private static Action<IProject, IHighlightBag, System.Drawing.Color, System.Drawing.Color> DoHighlight(
            FilletChamferCommandHelper.InputDataBase data, bool lastOp)
        {
            var chamferData = data as ChamferInputData;

            return new Action<IProject, IHighlightBag, Color, Color>(
                                (p, highlight, unfocusedColor, focusedColor) =>
                                {
                                    // Mode is set again on the line data before the calculator
                                    // draws the preview.
                                    var lineData = GetLineData(chamferData);
                                    lineData.Mode = chamferData.Mode;
                                    ChamferCalculator.Highlight(p, highlight, unfocusedColor, focusedColor, lineData, false, false);
                                });
        }

        /// <summary>
        /// Bundles the input into the calculator's line data, including the mode derived from the
        /// current method-mode keyword.
        /// </summary>
        static ChamferCalculator.ChamferLineData GetLineData(ChamferInputData data)
        {
            return new ChamferCalculator.ChamferLineData(
                data.Line1, data.Line2, data.PickedPointOnLine1, data.PickedPointOnLine2, data.Distance1, data.Distance2,
                data.Angle, data.IsEntireLineMode)
            {
                Mode = data.Mode
            };
        }

        /// <summary>
        /// Validates the input, then posts the chamfer to the observer as an action. Returns false
        /// and sets nextState to the step to redo if validation or the computation fails. On
        /// success nextState stays First, which starts a new pair of lines.
        /// </summary>
        static bool DoChamfer(ICommandLineCommandPlatform platform, IObserver<Action> observer, ChamferInputData inputData,
            List<uint> modifiedObjectSerials, out ChamferInputStates nextState)
        {
            var project = platform.ClientSupport.InputSettings.AssumedProject;
            if (project == null)
            {
                throw new Exception("A project is required.");
            }

            // Assumes success; the failure paths below overwrite this.
            nextState = ChamferInputStates.First;

            var container = CommandHelper.GetEntityContainer(platform, inputData.Line1);
            if (container == null)
            {
                throw new Exception("No entity container was found.");
            }

            // Set by the validation callback to the earliest step that caused the error; it stays
            // First if no cause was reported.
            var errorState = ChamferInputStates.First;

            Action<FilletChamferCommonCalculator.ValidationArgs> onValidationError = args =>
            {
                switch (args.CauseOfError)
                {
                    case FilletChamferCommonCalculator.CauseOfError.TargetLine1:
                        errorState = ChamferInputStates.SelectLine1;
                        break;
                    case FilletChamferCommonCalculator.CauseOfError.TargetLine2:
                        errorState = ChamferInputStates.SelectLine2;
                        break;
                    case FilletChamferCommonCalculator.CauseOfError.Distance1:
                        errorState = ChamferInputStates.InputDistance1;
                        break;
                    default:
                        errorState = ChamferInputStates.InputDistance2OrAngle;
                        break;
                }

                platform.WriteToConsole(args.ErrorMessage);
            };

            // Captured by the action below, which replaces it with the result of DoVerb; the null
            // check after OnNext reads this same variable.
            var data = GetLineData(inputData);

            // A true result from Validate means the input failed, so the loop resumes at the step
            // chosen by the callback.
            if (ChamferCalculator.Validate(project, onValidationError, data, true))
            {
                nextState = errorState;
                return false;
            }

            // The model change runs as an action handed to the platform action observer, not
            // directly in the command loop.
            observer.OnNext(() =>
            {
                uint createdSerialNumber;
                // DoVerb returns null when the chamfer cannot be computed; otherwise it reports
                // the serial number of the created object.
                data = ChamferCalculator.DoVerb(project, container, data, inputData.TrimFlag, out createdSerialNumber);
                if (data != null)
                {
                    // A serial is recorded only if the project's concordance resolves it, and only
                    // once, even if several chamfers report the same one.
                    if (((IProjectInternals)project).Concordance.Lookup(createdSerialNumber) != null)
                    {
                        if (!modifiedObjectSerials.Contains(createdSerialNumber))
                        {
                            modifiedObjectSerials.Add(createdSerialNumber);
                        }
                    }

                    // Save the execution method's keyword into the command setting.
                    inputData.SaveChamferSettings(platform);
                }
            });

            // If the computation failed, the user is asked again starting at distance 1, keeping
            // both selected lines.
            if (data == null)
            {
                platform.WriteToConsole(StringTable.CommandLine_FilletChamfer_Error_ComputationFailed);
                nextState = ChamferInputStates.InputDistance1;
            }

            return data != null;
        }

        #endregion
        #endregion

        #region Types
        
        #region InputDataOfChamfer

        /// <summary>
        /// Holds the state shared by all steps: inherited line, pick and trim data plus the method
        /// mode, the two distances and the angle. It also loads and saves them as command settings.
        /// </summary>
        internal class ChamferInputData : FilletChamferCommandHelper.InputDataBase
        {
            #region MethodMode
            /// <summary>
            ///  Method Mode:
            ///  One-Distance,
            ///  Two-Distances
            ///  or Distance with Angle
            /// </summary>
            KeywordGroup methodModeKeywords;

            public KeywordGroup MethodModeKeywords
            {
                get { return methodModeKeywords; }
                set { methodModeKeywords = value; }
            }

            /// <summary>
            /// Changes current Method Mode.
            /// </summary>
            public bool ChangeCurrentMethodMode(string newValue)
            {
                return MethodModeKeywords.SetCurrentKeyword(newValue);
            }

            #endregion

            #region Distance
            /// <summary>
            /// A distance of chamfer.
            /// </summary>
            double distance1;

            public double Distance1
            {
                get { return distance1; }
                set { distance1 = value; }
            }

            /// <summary>
            /// A distance of chamfer.
            /// </summary>
            double distance2;

            public double Distance2
            {
                get { return distance2; }
                set { distance2 = value; }
            }

            /// <summary>
            /// The angle of chamfer.
            /// </summary>
            double angle = double.NaN;

            public double Angle
            {
                get { return angle; }
                set { angle = value; }
            }

            #endregion

            #region Mode classification

            /// <summary>
            /// The chamfer mode is derived from the current method-mode keyword.
            /// </summary>
            public ChamferCalculator.ChamferMode Mode
            {
                get
                {
                    if (IsOneDistanceMode)
                    {
                        return ChamferCalculator.ChamferMode.OneDistance;
                    }
                    else if (IsTwoDistancesMode)
                    {
                        return ChamferCalculator.ChamferMode.TwoDistances;
                    }
                    else
                    {
                        // Any keyword other than one-distance or two-distances is treated as
                        // distance-with-angle.
                        return ChamferCalculator.ChamferMode.DistanceAndAngle;
                    }
                }
            }

            /// <summary>
            /// Compares against the static dictionary entries, which are the same objects the
            /// constructor put into the group.
            /// </summary>
            public bool IsOneDistanceMode
            {
                get { return MethodModeKeywords.CurrentKeyword.Equals(keywordDict[constOneDistance]); }
            }

            public bool IsTwoDistancesMode
            {
                get { return MethodModeKeywords.CurrentKeyword.Equals(keywordDict[constTwoDistances]); }
            }

            public bool IsDistanceWithAngleMode
            {
                get { return MethodModeKeywords.CurrentKeyword.Equals(keywordDict[constDistanceWithAngle]); }
            }
            #endregion

            /// <summary>
            /// Angle starts as NaN, meaning no default. The method-mode group holds the three
            /// shared keywords in the order one distance, two distances, distance with angle.
            /// </summary>
            public ChamferInputData()
            {
                angle = double.NaN;
                methodModeKeywords = new KeywordGroup(
                    new IKeyword[] { keywordDict[constOneDistance], keywordDict[constTwoDistances], keywordDict[constDistanceWithAngle] }
                    , StringTable.CommandLine_FilletChamfer_KeywordGroup_MethodMode, true);
            }

            /// <summary>
            /// Copies the mode group and the chamfer values on top of the base class copy.
            /// </summary>
            public ChamferInputData(ChamferInputData inputData) : base(inputData)
            {
                MethodModeKeywords = inputData.MethodModeKeywords;
                Angle = inputData.Angle;
                Distance2 = inputData.Distance2;
                Distance1 = inputData.Distance1;
            }
  
            /// <summary>
			/// Loads chamfer settings from the platform. 
			/// </summary>
            public void LoadChamferSettings(ICommandLineCommandPlatform platform)
            {
                // Loads the base settings first, then the chamfer-specific values.
                LoadSettings(platform);

                // Falls back to one-distance mode when nothing is stored or the stored value is
                // null.
                string methodMode = platform.ClientSupport.CommandSettings
                    .GetString(constMethodMode, FilletChamferCommandHelper.CommandSettingsMethodModeOneDistance);
                if (methodMode == null)
                {
                    methodMode = FilletChamferCommandHelper.CommandSettingsMethodModeOneDistance;
                }

                // A missing distance or angle loads as NaN, so no default is offered for it.
                Distance2 = platform.ClientSupport.CommandSettings.GetDouble(constDistance2, double.NaN);
                Distance1 = platform.ClientSupport.CommandSettings.GetDouble(constDistance1, double.NaN);
                Angle = platform.ClientSupport.CommandSettings.GetDouble(constAngle, double.NaN);
                // Selects the stored mode by looking its value up in this instance's group.
                MethodModeKeywords.CurrentKeyword = MethodModeKeywords.Get(methodMode);
            }

            /// <summary>
			/// Saves chamfer settings to the platform. 
			/// </summary>
            public void SaveChamferSettings(ICommandLineCommandPlatform platform)
            {
                // Distance1 and the mode are always written. Distance2 is written only in
                // two-distances mode and Angle only in angle mode, so the other value keeps what
                // was saved earlier.
                SaveSettings(platform);

                platform.ClientSupport.CommandSettings.SetDouble(constDistance1, Distance1);
                platform.ClientSupport.CommandSettings.SetString(constMethodMode, MethodModeKeywords.CurrentKeyword.Value);

                if (IsTwoDistancesMode)
                {
                    platform.ClientSupport.CommandSettings.SetDouble(constDistance2, Distance2);
                }
                else if (IsDistanceWithAngleMode)
                {
                    platform.ClientSupport.CommandSettings.SetDouble(constAngle, Angle);
                }
            }

        }
        #endregion

        #region ChamferInputStates
        /// <summary>
        /// The numeric order is relied upon: Execute runs each step whose value is at least state,
        /// so the state names the earliest step to redo.
        /// </summary>
        private enum ChamferInputStates
        {
            /// <summary>
            /// Below SelectLine1 so that all steps run, and it also marks that the previous pick
            /// should be cleared.
            /// </summary>
            First = -1,
            SelectLine1 = 0,
            SelectLine2,
            InputDistance1,
            InputDistance2OrAngle,
        }
        #endregion

        #region IcenseUtility

        /// <summary>
        /// Gets the license features of the command.
        /// </summary>
        public Feature[] LicenseCodes
        {
            // The feature list is shared with the static LicenseFeatures array declared below.
            get { return LicenseFeatures; }
        }

        /// <summary>
        /// Used internally by the framework for license management.
        /// </summary>
        /// <returns>Returns true if the license is valid.</returns>
        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// License features required by the command.
        /// </summary>
        public static Feature[] LicenseFeatures = { Feature.CommandLineCommands, Feature.BasicEditingForMachineControl };
        #endregion

        #endregion
    }

}
