/*
 * Runs an interactive command-line verb that asks for two lines and a radius, then queues an
 * operation that builds a fillet arc between them, repeating for further pairs until the command
 * stops. Execute drives a loop over an internal state, and ExecuteFillet validates the gathered
 * FilletInputData and picks the state to resume from, so a bad line or radius only re-asks that
 * input. GetRadiusOrKeyword prompts for the radius while letting the user switch the trim keyword,
 * and GetHighlightProvider builds the preview callback from the current input. Subscriptions to
 * model delete and modify events clear the chosen lines and cancel pending input, and they are
 * disposed when Execute ends. The radius is written back to command settings each time a queued
 * fillet operation succeeds.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;

using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI.Commands.Calculators;
using Brimeto.Vce.Commands;
using Brimeto.Vce.Controls;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Equality;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Messaging;
using Brimeto.Vce.RxEvents;
using Brimeto.Vce.Session.Commands;
using Brimeto.Vce.Session.Serialization;
using Brimeto.Vce.SnapIns;
using Brimeto.Vce.Transactions;
using Brimeto.Vce.UiJS.Response;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// The VERB FILLET will create a fillet arc between two lines.
    /// </summary>
    public class Fillet : ICommandLineCommand, ILicense
    {
        #region Fields

        /// <summary>
        /// Returned by ImageName; it holds the same text as the radius preference key below.
        /// </summary>
        private const string LegacyImageName = "CommandLineFillet_Constant_Radius";

        /// <summary>The command setting that keeps the last radius.</summary>
        private const string Preference_CommandDefaultRadius = "CommandLineFillet_Constant_Radius";

        /// <summary>
        /// This array defines the license codes required to enable this tool.
        /// </summary>
        public static Feature[] LicenseFeatures = { Feature.FilletVerb, Feature.Eta };

        /// <summary>
        /// action when the command is cancelled
        /// </summary>
        private Action cancelAction;

        /// <summary>
        /// action when the command is cancelled
        /// </summary>
        public Action CommandCancelledAction
        {
            get { return cancelAction; }
            set { cancelAction = value; }
        }

        /// <summary>
        /// internal states of CommandLineFillet
        /// </summary>
        private enum InternalState
        {
            /// <summary>
            /// Initial state
            /// </summary>
            First = -1,

            /// <summary>
            /// Select Line1
            /// </summary>
            SelectLine1 = 0,

            /// <summary>
            /// Select Line2
            /// </summary>
            SelectLine2 = 1,

            /// <summary>
            /// Input Radius
            /// </summary>
            InputRadius = 2,
        }

        /// <summary>
        /// Adds a radius and its persistence to the shared fillet and chamfer input data that the
        /// helper's line-selection methods fill in.
        /// </summary>
        internal class FilletInputData : FilletChamferCommandHelper.InputDataBase
        {
            /// <summary>
            /// NaN means no radius is known yet, which GetRadiusOrKeyword treats as "offer no
            /// default".
            /// </summary>
            private double radius = double.NaN;

            public FilletInputData()
            {
            }

            /// <summary>
            /// Copies the base selection data through the base constructor, then the radius.
            /// </summary>
            public FilletInputData(FilletInputData src)
                : base(src)
            {
                Radius = src.Radius;
            }

            public double Radius
            {
                get { return radius; }
                set { radius = value; }
            }

            public void LoadFilletSettings(ICommandLineCommandPlatform platform)
            {
                LoadSettings(platform);
                // Base settings load first; if no radius was ever stored, the radius becomes 0.0
                // rather than staying NaN.
                Radius = platform.ClientSupport.CommandSettings.GetDouble(Preference_CommandDefaultRadius, 0.0);
            }

            public void SaveFilletSettings(ICommandLineCommandPlatform platform)
            {
                SaveSettings(platform);
                // Stores the radius under the same key LoadFilletSettings reads, so the next run
                // starts from it.
                platform.ClientSupport.CommandSettings.SetDouble(Preference_CommandDefaultRadius, Radius);
            }
        }
        #endregion

        #region Public methods and properties

        /// <summary>
        /// image name for this Verb
        /// </summary>
        public string ImageName
        {
            get { return LegacyImageName; }
        }


        /// <summary>
        /// the key of the command - this is used as an identifier to get a specific command from another AE (see IIAppServices.GetCommand)
        /// </summary>
        public string Key
        {
            // Key and HelpTopic both return this same identifier.
            get { return "FILLET"; }
        }

        /// <summary>
        ///  name for this Verb
        /// </summary>
        public string CommandName
        {
            get { return StringTable.CommandLine_Fillet_CommandName; }
        }

        /// <summary>
        /// Caption for this Verb.
        /// </summary>
        public string Caption
        {
            get { return StringTable.CommandLine_Fillet_Caption; }
        }

        /// <summary>
        /// Help topic for this Verb.
        /// </summary>
        public string HelpTopic
        {
            get { return "FILLET"; }
        }

        /// <summary>
        /// This method returns the license(s) needed to enable verb execution
        ///
        /// When applicable this method should also include a feature license.
        /// </summary>
        /// <returns></returns>
        public Feature[] LicenseCodes
        {
            get { return LicenseFeatures; }
        }

        /// <summary>
        /// This method checks whether the verb can execute.
        ///
        /// When applicable this method should also check for a valid feature license.
        ///
        /// </summary>
        /// <returns>true: verb can execute; false: verb cannot execute</returns>
        public bool IsLicenseValid()
        {
            // Reports the verb as executable without a check; the required features are exposed
            // separately through LicenseCodes.
            return true;
        }

        /// <summary>
        /// Execute FILLET command
        /// </summary>
        /// <param name="platform">IPlatform used for input and output</param>
        /// <returns>A Task that returns an array of modified object serial numbers when completed</returns>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Every later step converts lengths through the assumed project, so the command stops
            // with a console message and a null result when there is none.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.Fillet_Execute_Project_required_to_fillet);
                return null;
            }

            // default error action: do nothing
            Action cancelAction = null;

            // One input object lives for the whole command; the event filters, highlight callbacks
            // and prompts all read and write this same instance.
            FilletInputData inputData = new FilletInputData();

            // load the settings.
            inputData.LoadFilletSettings(platform);

            // Filled by the queued operations in ExecuteFillet and returned as an array when the
            // command ends.
            List<uint> modifiedObjectSerials = new List<uint>();
            try
            {
                if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                {
                    // Only events with a positive serial that matches one of the chosen lines
                    // pass; the serials are read when each event arrives, so the filter follows
                    // later selections. The subscription's Dispose is appended to the local
                    // cancelAction multicast delegate, so one call in the finally block tears down
                    // every subscription.
                    cancelAction = cancelAction + platform.ClientSupport.ModelEvents.EntityDeletedObservable.Where(a => (a.EntitySerialNumber > 0)
                                                        && ((a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine1)
                                                        || (a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine2))).Subscribe(a =>
                    {
                        // selected entity has been deleted
                        inputData.SerialNumberOfSelectedLine1 = 0;
                        inputData.SerialNumberOfSelectedLine2 = 0;
                        // Zeroing both serials stops further events from matching, and cancelling
                        // ends whichever prompt is currently awaited.
                        platform.CancelCurrentInput();
                    }).Dispose;
                }
                if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
                {
                    // Same filtering and disposal as the delete subscription, applied to
                    // modifications of either chosen line.
                    cancelAction = cancelAction + platform.ClientSupport.ModelEvents.EntityModifiedObservable.Where(a => (a.EntitySerialNumber > 0)
                                                        && ((a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine1)
                                                        || (a.EntitySerialNumber == inputData.SerialNumberOfSelectedLine2))).Subscribe(a =>
                    {
                        // selected entity has been updated
                        inputData.SerialNumberOfSelectedLine1 = 0;
                        inputData.SerialNumberOfSelectedLine2 = 0;
                        platform.CancelCurrentInput();
                    }).Dispose;
                }

                // First means start a new pair; ExecuteFillet rewrites the state after every
                // attempt so the next pass resumes at the input that must be redone.
                InternalState state = InternalState.First;
                while (platform.CommandRunning)
                {
                    if (state == InternalState.First)
                    {
                        // Only a fresh pass clears the per-pair data; resuming at SelectLine2 or
                        // InputRadius keeps what was already chosen.
                        inputData.InitializeForNextLine();
                    }

                    // Refreshes the preview at the top of every pass so it matches the current
                    // selections and radius.
                    FilletChamferCommandHelper.UpdateHighlight(platform, GetHighlightProvider(inputData));

                    // INPUT: Select Line1
                    if (state <= InternalState.SelectLine1)
                    {
                        if (!(await FilletChamferCommandHelper.SelectTargetLine(platform, inputData, GetHighlightProvider, 1, false)))
                        {
                            // A false result from a selection prompt ends the command loop.
                            break;
                        }
                    }

                    // INPUT: Select Line2
                    if (state <= InternalState.SelectLine2)
                    {
                        if (!(await FilletChamferCommandHelper.SelectTargetLine(platform, inputData, GetHighlightProvider, 2, false)))
                        {
                            break;
                        }
                    }

                    // INPUT: Input Radius
                    double minRadius = double.NaN;
                    // Both bounds stay NaN outside entire-line mode, which tells the radius
                    // validation to skip its range checks.
                    double maxRadius = double.NaN;
                    if (inputData.IsEntireLineMode)
                    {
                        // calculate entire trimmed line mode arc valid range
                        ValueTuple<double, double> radiusRange =
                            FilletCalculator.ComputeMinMaxRadius(inputData.Line1, inputData.Line2,
                                                                 inputData.PickedPointOnLine1, inputData.PickedPointOnLine2);
                        minRadius = radiusRange.Item1;
                        maxRadius = radiusRange.Item2;
                        // Either bound being NaN means no arc fits these two picks.
                        if (double.IsNaN(minRadius) || double.IsNaN(maxRadius))
                        {
                            // can not create arc
                            platform.WriteToConsole(StringTable.FilletChamfer_Error_CanNotCreateFilletArc);
                            // The state is left as it was, so the next pass repeats from that
                            // state; from First this means choosing a new pair.
                            continue;
                        }
                        else
                        {
                            // Bounds are converted to the project's display units before being
                            // shown, matching what the user types.
                            double displayMinRadius = FilletChamferCommonCalculator.LinearToDisplayValue(platform.ClientSupport.InputSettings.AssumedProject, minRadius);
                            double displayMaxRadius = FilletChamferCommonCalculator.LinearToDisplayValue(platform.ClientSupport.InputSettings.AssumedProject, maxRadius);
                            platform.WriteToConsole(string.Format(StringTable.FilletChamfer_ValidRadiusRange, displayMinRadius, displayMaxRadius));
                        }
                    }

                    // When both bounds exist and differ by less than Length.Epsilon only one
                    // radius fits, so it is preset here and GetRadiusOrKeyword then offers it as
                    // the default under the trim-mode prompt.
                    if (state <= InternalState.InputRadius)
                    {
                        // for SSV 2680
                        if (!(double.IsNaN(minRadius) || double.IsNaN(maxRadius)) && Math.Abs(minRadius - maxRadius) < Length.Epsilon)
                        {
                            // one valid arc can be created, because minRadius == maxRadius
                            inputData.Radius = minRadius;
                        }

                        // Refreshed again because the preset radius may have changed the preview.
                        FilletChamferCommandHelper.UpdateHighlight(platform, GetHighlightProvider(inputData));
                        // False means the radius prompt was cancelled or the command stopped,
                        // which ends the loop.
                        if (!(await GetRadiusOrKeyword(platform, inputData, minRadius, maxRadius)))
                        {
                            break;
                        }
                    }

                    // The return value is not used; only the out state steers the next pass, First
                    // after success so a new pair is asked for.
                    ExecuteFillet(platform, observer, inputData, modifiedObjectSerials, out state);
                }
            }
            finally
            {
                // Null when neither event observable was available, so nothing was subscribed.
                if (cancelAction != null)
                {
                    // One invocation runs every stored Dispose in the order the subscriptions were
                    // made.
                    cancelAction();
                }
            }

            // Entries are added by the queued operations when they run; the array is a copy of the
            // list at this point.
            return modifiedObjectSerials.ToArray();
        }

        /// <summary>
        /// Create a fillet arc
        /// </summary>
        /// <remarks>
        /// this method does not ask the user anything, you can avoid user prompt unless input data isn't valid.
        /// </remarks>
        /// <param name="platform">IPlatform used for input and output</param>
        /// <param name="observer">IPlatformActionObserver for the current task</param>
        /// <param name="inputData">[input] Data about line1, line2, and radius</param>
        /// <param name="modifiedObjectSerials">[input][output] modified object serials</param>
        /// <param name="nextState">[output] suggestion about the next input state</param>
        /// <returns>Fillet execution is succeeded or not</returns>
        private static bool ExecuteFillet(ICommandLineCommandPlatform platform, IObserver<Action> observer, FilletInputData inputData, List<uint> modifiedObjectSerials, out InternalState nextState)
        {
            // Captured by errorAction below; if validation fails without reporting a cause it
            // stays First and the next pass starts a new pair.
            InternalState ns = InternalState.First;

            // Read directly here, so it is checked again rather than relying on Execute's check.
            IProject project = platform.ClientSupport.InputSettings.AssumedProject;
            if (project == null)
            {
                throw new Exception("Invalid input - project is null.");
            }

            nextState = InternalState.First;
            IMemberManagement container = CommandHelper.GetEntityContainer(platform, inputData.Line1);
            if (container == null)
            {
                throw new Exception("Internal error: null container");
            }

            ns = InternalState.First;
            FilletCalculator.FilletingArcData data = InputDataOf(inputData);
            Action<FilletChamferCommonCalculator.ValidationArgs> errorAction = err =>
            {
                switch (err.CauseOfError)
                {
                    case FilletChamferCommonCalculator.CauseOfError.Line1:
                        ns = InternalState.SelectLine1;
                        break;
                    case FilletChamferCommonCalculator.CauseOfError.Line2:
                        ns = InternalState.SelectLine2;
                        break;
                    default:
                        ns = InternalState.InputRadius;
                        break;
                }

                platform.WriteToConsole(err.ErrorMessage);
            };

            // On failure the state chosen by errorAction is returned and nothing is queued.
            if (!FilletCalculator.Validate(project, errorAction, data, true))
            {
                // data validation failed
                nextState = ns;
                return false;
            }

            // add as an op
            observer.OnNext(() =>
            {
                uint serialNumber;
                // Runs only when the observer executes the queued action; data is replaced by
                // DoVerb's result, which is null when the fillet could not be built.
                data = FilletCalculator.DoVerb(project, container, data, inputData.TrimFlag, out serialNumber);
                if (data != null)
                {
                    // A serial is recorded only when the project's concordance resolves it, and
                    // only once, so the result holds no duplicates.
                    if (((IProjectInternals)project).Concordance.Lookup(serialNumber) != null)
                    {
                        if (!modifiedObjectSerials.Contains(serialNumber))
                        {
                            modifiedObjectSerials.Add(serialNumber);
                        }
                    }

                    // Settings are saved only after a successful DoVerb, so the stored radius is
                    // one that produced an arc.
                    inputData.SaveFilletSettings(platform);
                }
            });

            // Before the queued action runs, data still holds the non-null object from
            // InputDataOf, so this reports a failure only when the observer ran the action before
            // OnNext returned.
            if (data == null)
            {
                platform.WriteToConsole(StringTable.CommandLine_FilletChamfer_Error_ComputationFailed);
                // A failed computation resumes at the radius prompt with both lines kept.
                nextState = InternalState.InputRadius;
            }

            return data != null;
        }

        /// <summary>
        /// Creats an action for highlight
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static Action<IProject, IHighlightBag, Color, Color> GetHighlightProvider(FilletChamferCommandHelper.InputDataBase data)
        {
            // The as cast gives null for any input that is not FilletInputData.
            FilletInputData filletData = data as FilletInputData;
            // The returned callback reads filletData each time it is invoked, so the preview shows
            // the lines and radius current at draw time, not when the callback was made.
            return (project, bag, highlightFillColor, highlightOutlineColor) =>
            {
                FilletCalculator.FilletingArcData tmp = InputDataOf(filletData);
                FilletCalculator.Highlight(project, bag, highlightFillColor, highlightOutlineColor, tmp, false, false);
            };
        }

        /// <summary>
        /// Creates calculation input data from FilletInputData
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        private static FilletCalculator.FilletingArcData InputDataOf(FilletInputData src)
        {
            // Builds a new calculator input on every call from the two lines, their picked points,
            // the radius and the mode, so later edits to src are not reflected in an earlier
            // result.
            return new FilletCalculator.FilletingArcData(src.Line1, src.Line2, src.PickedPointOnLine1, src.PickedPointOnLine2, src.Radius, src.IsEntireLineMode);
        }

        /// <summary>
        /// Get radius input or select TrimFlag keyword
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="filletInputData"></param>
        /// <param name="minRadius"></param>
        /// <param name="maxRadius"></param>
        /// <returns></returns>
        private static async Task<bool> GetRadiusOrKeyword(ICommandLineCommandPlatform platform, FilletInputData filletInputData, double minRadius, double maxRadius)
        {
            string prompt = StringTable.CommandLine_FilletChamfer_Prompt_EnterRadius;
            // A range narrower than Length.Epsilon leaves no radius to choose, so the prompt asks
            // only for the trim mode; Execute has already preset that radius.
            if (filletInputData.IsEntireLineMode && maxRadius - minRadius < Length.Epsilon)
            {
                prompt = StringTable.CommandLine_FilletChamfer_Prompt_SelectTrimMode;
            }

            // Each distance control created by the prompt gets the coordinate system locked in the
            // input data.
            Action<IDistanceEditControl> action = (control) =>
            {
                ((IMouseInputProperties)control).LockedCoordinateSystem = filletInputData.LockedCSD;
            };

            // Checks run in order: NaN, below the minimum, above the maximum, then the general
            // radius rule. For example with bounds 2 and 5, an entry of 6 prints the too-large
            // message with 5 in display units and is rejected.
            Func<IDistanceEditControl, bool> validatation = (dec) =>
            {
                double dist = dec.Distance;
                if (double.IsNaN(dist))
                {
                    platform.WriteToConsole(StringTable.FilletChamfer_Error_InvalidRadius);
                    return false;
                }

                // A NaN bound means no range applies, so that side is not checked.
                if (!double.IsNaN(minRadius) && dist < minRadius)
                {
                    // too small
                    double displayMinRadius = FilletChamferCommonCalculator.LinearToDisplayValue(platform.ClientSupport.InputSettings.AssumedProject, minRadius);
                    platform.WriteToConsole(string.Format(StringTable.FilletChamfer_Error_TooSmallRadius, displayMinRadius));
                    return false;
                }

                if (!double.IsNaN(maxRadius) && dist > maxRadius)
                {
                    // too large
                    double displayMaxRadius = FilletChamferCommonCalculator.LinearToDisplayValue(platform.ClientSupport.InputSettings.AssumedProject, maxRadius);
                    platform.WriteToConsole(string.Format(StringTable.FilletChamfer_Error_TooLargeRadius, displayMaxRadius));
                    return false;
                }

                // The general radius rule runs only after the range checks pass and reports
                // through the console.
                Action<FilletChamferCommonCalculator.ValidationArgs> _errorAction = (s) => platform.WriteToConsole(s.ErrorMessage);
                if (!Brimeto.Sdk.UI.Commands.Calculators.FilletCalculator.ValidateRadius(_errorAction, dist))
                {
                    return false;
                }

                return true;
            };

            // Null means "prompt again"; it is reset after each keyword response.
            IPlatformResponse<double, IDistanceEditControl> postResult = null;
            // Repeats only while the command runs and no value or cancel response has arrived.
            while (platform.CommandRunning && postResult == null) // If the command got cancelled we need to end the loop.
            {
                // A default is offered only when the stored radius is a number inside the range; a
                // comparison with a NaN bound is false, so with no range any numeric radius
                // qualifies, such as the 0.0 loaded when no setting exists.
                if (!double.IsNaN(filletInputData.Radius) && !(filletInputData.Radius < minRadius) && !(filletInputData.Radius > maxRadius))
                {
                    postResult = await platform.GetDistanceOrDefaultDistanceOrKeyword(prompt,
                                                       new [] { filletInputData.TrimFlagKeywords },
                                                       filletInputData.Radius,
                                                       action, validatation, null);
                }
                else
                {
                    postResult = await platform.GetDistanceOrKeyword(prompt,
                                                       new [] { filletInputData.TrimFlagKeywords },
                                                       null,
                                                       action, validatation, null);
                }

                // A keyword switches the trim flag and clears postResult, so the prompt appears
                // again with the radius unchanged.
                if (postResult.Status == ResponseStatus.Keyword)
                {
                    if (!filletInputData.ChangeCurrentTrimFlag(postResult.Keyword.Value))
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword); // can not happen
                    }

                    postResult = null;
                }
            }

            // Still null after the loop only when the command stopped while prompting.
            if (postResult == null)
            {
                return false;
            }

            if (postResult.Status == ResponseStatus.Cancel)
            {
                return false;
            }
            else if (postResult.Status == ResponseStatus.Value)
            {
                // The accepted radius is stored and the preview refreshed so it shows before
                // ExecuteFillet runs.
                filletInputData.Radius = postResult.Value;
                FilletChamferCommandHelper.UpdateHighlight(platform, GetHighlightProvider(filletInputData));
                return true;
            }
            else
            {
                // internal error
                throw new Exception("Unexpected IPlatformResponse status");
            }
        }
        #endregion
    }
}
