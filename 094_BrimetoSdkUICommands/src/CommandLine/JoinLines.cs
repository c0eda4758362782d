/*
 * Implements a command-line command that joins linestring-like entities in the assumed project.
 * Execute takes valid lines from the global selection or, if there are none, prompts for them.
 * Several lines are merged in one batch through JoinAll. A single line becomes a base line that
 * picked lines are joined to, one at a time, until the command stops or the user aborts.
 * CheckTwoLinesCanJoin decides whether a pair can join and whether pick points steer the join.
 * JoinTwoLines, JoinOneToSelection and JoinAll check edit locks, pause the view's graphics cache
 * around the Linestring join call and report results through callbacks, while IsValidTargetLine
 * and ValidateEntityUcs act as filters for the selection steps.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Utility;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.Data;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Units;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Exposes fixed values for the resource image name, key, captions and help topic, and reports
    /// LicenseFeatures as its license codes.
    /// </summary>
    public class JoinLines: ICommandLineCommand, ILicense
    {
        public string ImageName { get => "Brimeto.Sdk.UI.Commands.Resources.Images.JoinLines.bmp"; }
        public string Key { get => "VCE-E4D01966-10F2-41bc-ACB5-8456DF7F980E"; }
        public string CommandName { get => StringTable.CommandLine_JoinLines_CommandName; }
        public string Caption { get => StringTable.CommandLine_JoinLines_Caption; }
        public string HelpTopic { get => "#JoinLines"; }
        
        /// <summary>
        /// Shared by every instance and returned by LicenseCodes; because it is a public static
        /// array, a change to its contents affects all instances.
        /// </summary>
        public static Feature[] LicenseFeatures = {Feature.NoInterfaces, Feature.Download};
        public System.Action CommandCancelledAction { get; set; }
        public Feature[] LicenseCodes { get => LicenseFeatures;}

        public bool IsLicenseValid()
        {
            return true;
        }

        /// <summary>
        /// Returns the serials to leave selected: empty when nothing was joined, all batch results
        /// when several lines were selected, or the serial of the last combined line in interactive
        /// mode.
        /// </summary>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Nothing can be selected or joined without an assumed project, so the command writes
            // a message and returns null rather than an empty array.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.JoinLines_Execute_Project_required_to_join_lines);
                return null;
            }

            // Starts empty so that every later early exit returns a non-null array; it is replaced
            // only when a join produces serials.
            uint[] joinedLineSerials = new uint[0];

            //Get selected entities on Global Selection
            var selectedLines = CommandHelper.GetLinesByEntities(platform.ClientSupport.GlobalSelection.SelectedMembers, IsValidTargetLine).ToArray();
            // Stays undefined when lines come from the global selection, because no pick point is
            // known then; only the interactive prompt can supply one.
            Point3D clickLocation = Point3D.Undefined;

            //If no entity is selected on global selection, try to select some on the view
            if ((selectedLines == null) || !selectedLines.Any())
            {
                // The prompt returns both the lines and, when exactly one line was picked, the
                // point where it was clicked, which later feeds the point-based join checks.
                var response = await GetLinesIntersections(platform).ConfigureAwait(true);

                selectedLines = response.selectedLines;
                clickLocation = response.pickLocation;
            }

            // Reached when the user aborted or the command stopped during the prompt; the empty
            // array is returned so nothing is selected.
            if (selectedLines == null || !selectedLines.Any())
            {
                return joinedLineSerials;
            }

            //More than one entity is selected: join them all
            if (selectedLines.Count() > 1)
            {
                try
                {
                    // The batch join runs inside an action passed to observer.OnNext, and the
                    // array returned below is whatever that action assigned by the time OnNext
                    // returns.
                    observer.OnNext(() =>
                    {
                        var viewContainer = platform.ClientSupport.InputSettings.AssumedCursorSupportingView
                            .ViewContainer as ViewContainerBase;

                        // The console callback writes the support summary first and the result
                        // text second, in the order JoinAll passes them.
                        joinedLineSerials = JoinAll(
                            platform.ClientSupport.InputSettings.AssumedProject,
                            viewContainer,
                            selectedLines,
                            (supportInfo, joinResult) =>
                            {
                                platform.WriteToConsole(supportInfo);
                                platform.WriteToConsole(joinResult);
                            });
                    });

                    return joinedLineSerials;
                }
                catch (Exception)
                {
                    //do nothing
                }
            }

            // The first selected line becomes the base line that every later picked line is merged
            // into; it is replaced by the combined line after each successful join.
            Brimeto.Vce.Interfaces.SnapIn.ISnapIn baseLine = selectedLines[0];
            Action disposeAction = null;

            // Callback for CheckTwoLinesCanJoin: for results that still allow joining but change
            // the geometry, it writes a warning, with the added segment length formatted in
            // project units, and it always returns true so the join goes ahead.
            Func<Linestring.CanJoinResult, double, bool> checkAddSegment = (result, newSegmentLength) =>
            {
                switch (result)
                {
                    case Linestring.CanJoinResult.CreateSegmentFromBaseLine:
                        {
                            var distanceUnit = FormatDistance(platform.ClientSupport.InputSettings.AssumedProject, newSegmentLength);
                            platform.WriteToConsole(string.Format(StringTable.CommandLine_JoinLines_Warning_CreateSegment, distanceUnit));
                            break;
                        }
                    case Linestring.CanJoinResult.ReverseLine:
                        {
                            platform.WriteToConsole(StringTable.CommandLine_JoinLines_Warning_SegmentsOverlap);
                            break;
                        }
                    default:
                        break;
                }

                return true;
            };

            // Each pass joins one more line to the base line; the loop ends when the command stops
            // running or the pick prompt is aborted.
            while (platform.CommandRunning)
            {
                Brimeto.Vce.Interfaces.SnapIn.ISnapIn lineToJoin = null;
                var joinClickLocation = Point3D.Undefined;
                bool usePoints = false;

                try
                {
                    //Unsubscribe the event of property deletion when current iteration is ended
                    if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                    {
                        // Delegates are combined, so each pass appends another subscription's
                        // Dispose to disposeAction; if the base line is deleted while the user is
                        // picking, the pending input is cancelled.
                        disposeAction = disposeAction + platform.ClientSupport.ModelEvents.EntityDeletedObservable
                            .Subscribe(e =>
                            {
                                // A null base line also cancels the input, since there is then
                                // nothing to join to.
                                if ((baseLine == null) || e.EntitySerialNumber == baseLine.SerialNumber)
                                    platform.CancelCurrentInput();
                            })
                            .Dispose;
                    }

                    //Get the line to join
                    while (platform.CommandRunning)
                    {
                        (lineToJoin, joinClickLocation) = await GetOneLine(platform, baseLine);

                        // Keeps prompting until the user aborts, giving a null line, or
                        // CheckTwoLinesCanJoin accepts the pair; a rejected pair, after any
                        // message it caused, simply prompts again.
                        if (lineToJoin == null ||
                            CheckTwoLinesCanJoin(baseLine, clickLocation, lineToJoin, joinClickLocation,
                                out usePoints,
                                msg => { platform.WriteToConsole(msg); }, checkAddSegment))
                            break;
                    }

                    // An aborted pick ends the whole command and keeps the serial of the last
                    // successful join as the result.
                    if (lineToJoin == null)
                        break;

                    observer.OnNext(() =>
                    {
                        disposeAction?.Invoke();

                        var viewContainer = platform.ClientSupport.InputSettings.AssumedCursorSupportingView
                            .ViewContainer as ViewContainerBase;

                        // clickLocation is the base line's pick point, which is undefined after
                        // the first join; usePoints comes from CheckTwoLinesCanJoin and selects
                        // the point-based Linestring.Join overload.
                        var result = JoinTwoLines(
                            platform.ClientSupport.InputSettings.AssumedProject,
                            viewContainer,
                            baseLine,
                            clickLocation,
                            lineToJoin,
                            joinClickLocation,
                            usePoints,
                            platform.WriteToConsole);
                        // A result of zero means the join was refused or failed, in which case the
                        // base line and the selection stay as they were.
                        if (result != 0)
                        {
                            // the new combined line should be selected
                            joinedLineSerials = new[] { result };
                            // the combined line becomes the base line for the next join
                            baseLine = ((IProjectInternals)platform.ClientSupport.InputSettings.AssumedProject).Concordance
                                .Lookup(result);
                            // The combined line has no pick point of its own, so later point-based
                            // checks receive an undefined base location.
                            clickLocation = Point3D.Undefined;
                            // Replaces the selection only when the new line is not already in it,
                            // so the combined line ends up selected after each join.
                            if (!platform.ClientSupport.GlobalSelection.Items.Contains(result))
                            {
                                platform.ClientSupport.GlobalSelection.ClearSelection();

                                platform.ClientSupport.GlobalSelection.SetSelection(new[] { result });
                            }
                        }
                    });
                }
                finally
                {
                    // Runs after every pass, including an abort or an exception, so the
                    // accumulated deletion subscriptions are disposed.
                    disposeAction?.Invoke();
                }
            }

            return joinedLineSerials;
        }

        /// <summary>
        /// Returns true when the Linestring rules allow the two lines to be joined, and sets
        /// usePoints when the decision came from the pick points; writeResult receives a reason for
        /// some refusals, and checkAddSegment can veto results that add a segment or reverse a
        /// line.
        /// </summary>
        public static bool CheckTwoLinesCanJoin(ISnapIn baseLine, Point3D baseClickLocation,
            ISnapIn lineToJoin, Point3D joinClickLocation,
            out bool usePoints,
            Action<string> writeResult,
            Func<Linestring.CanJoinResult, double, bool> checkAddSegment = null)
        {
            Linestring.CanJoinResult result;
            double newLineLength;
            usePoints = false;

            //Retrieve the join result
            result = Linestring.CanJoin((IPolyseg)baseLine, (IPolyseg)lineToJoin, out newLineLength);
            // The point-based check replaces the first result only when the endpoint check
            // reported a positive new length and the line to join has a pick point; a zero length,
            // for example, keeps the first result and leaves usePoints false.
            if ((newLineLength > 0) && (!joinClickLocation.IsUndefined))
            {
                result = Linestring.CanJoin((IPolyseg)baseLine, baseClickLocation,
                    (IPolyseg)lineToJoin, joinClickLocation, out newLineLength);
                usePoints = true;
            }

            switch (result)
            {
                case Linestring.CanJoinResult.Success:
                    return true;

                // Refused without any console message.
                case Linestring.CanJoinResult.EndPointAssignmentFailure:
                    return false;

                case Linestring.CanJoinResult.CannotDetermineEnds:
                    writeResult?.Invoke(StringTable.CommandLine_JoinLines_Error_CannotDetermineEnds);
                    return false;

                case Linestring.CanJoinResult.CreateSegmentFromBaseLine:
                case Linestring.CanJoinResult.ReverseLine:
                    // With no callback, these results are accepted silently.
                    if (checkAddSegment == null)
                        return true;
                    return checkAddSegment(result, newLineLength);

                // These write the generic cannot-be-joined message and then reach the final return
                // false.
                case Linestring.CanJoinResult.SegmentsOverlap:
                case Linestring.CanJoinResult.BaseSegmentIgnored:
                    writeResult?.Invoke(StringTable.CommandLine_JoinLines_Error_CannotBeJoined);
                    break;

                default:
                    return false;

            }
           
            return false;
            
        }
        
        /// <summary>
        /// Join 2 selected lines
        /// </summary>
        /// <param name="baseLine">Base line</param>
        /// <param name="baseClickLocation">Cursor click location on base line</param>
        /// <param name="lineToJoin">The other line</param>
        /// <param name="joinClickLocation">Cursor click location on the other line</param>
        /// <param name="usePoints">Use the cursor click location for joining, of false, use the points on the lines</param>
        /// <param name="writeResult">Write data</param>
        public static uint JoinTwoLines(IProject project, ViewContainerBase viewContainer,
            ISnapIn baseLine, Point3D baseClickLocation,
            ISnapIn lineToJoin, Point3D joinClickLocation,
            bool usePoints,
            Action<string> writeResult)
        {
            //Validate lock status of entities
            var lockResult = Brimeto.Vce.EditLocking.EditLockingHelper.GetMessage(project, baseLine);
            // Each line is checked for edit locks before any geometry is touched; the first
            // non-empty lock message is written and zero is returned, so the second line is not
            // checked when the first one is locked.
            if (!string.IsNullOrEmpty(lockResult))
            {
                writeResult?.Invoke(lockResult);
                return 0;
            }

            lockResult = Brimeto.Vce.EditLocking.EditLockingHelper.GetMessage(project, lineToJoin);
            if (!string.IsNullOrEmpty(lockResult))
            {
                writeResult?.Invoke(lockResult);
                return 0;
            }

            uint joinedEntitySerial = 0;

            try
            {
                // Graphics caching is paused for the duration of the join and resumed in the
                // finally block even if Join throws.
                viewContainer?.PauseGraphicsCache(true);

                // The two Join overloads match the two CanJoin overloads used in
                // CheckTwoLinesCanJoin, so usePoints should come from that check.
                if (usePoints)
                    joinedEntitySerial = Linestring.Join((IPolyseg)baseLine, baseClickLocation,
                        (IPolyseg)lineToJoin, joinClickLocation);
                else
                    joinedEntitySerial = Linestring.Join((IPolyseg)baseLine, (IPolyseg)lineToJoin);
            }
            finally
            {
                viewContainer?.PauseGraphicsCache(false);
                // A zero serial, including the initial value left when Join throws, is reported as
                // a failed join before the exception propagates.
                if (joinedEntitySerial != 0)
                    writeResult?.Invoke(StringTable.JoinLines_Execute_TwoLinesJoined);
                else
                    writeResult?.Invoke(StringTable.CommandLine_JoinLines_Error_CannotBeJoined);
            }

            return joinedEntitySerial;
        }

        /// <summary>
        /// Join single selected line to the selection
        /// </summary>
        public static uint JoinOneToSelection(IProject project, ViewContainerBase viewContainer,
            ISnapIn primaryEntity, ISnapIn[] lines,
            Action<string, string> writeResults,
            double maxDifflectionAngle = 0)
        {
            // Counts the lines skipped because they sit on another view site or in a tilted UCS;
            // they are reported after the join rather than stopping it.
            int differentLayerSet = 0;
            int multiUcsLines = 0;

            int joins = 0;
            int finalLineCount = 0;
            uint joinedResult = 0;
            
            var joinResult = string.Empty;
            var supportInfo = string.Empty;

            List<uint> serialList = new List<uint>();
            IEditLockReasonCollection editLockCollection = null;
            
            // The primary entity's view site is the reference that every candidate line must
            // share.
            var viewSite = primaryEntity.GetViewSite(out ISnapIn _);

            //Validate and add targets
            foreach (var line in lines)
            {
                var lockCollection = EditLockingManager.GetAllLocks(project, line);
                // Locks from all locked lines are merged into the first lock collection found, so
                // a single message lists them at the end.
                if (!lockCollection.IsEmpty)
                {
                    if (editLockCollection == null)
                        editLockCollection = lockCollection;
                    else
                        editLockCollection.Add(lockCollection);
                    continue;
                }

                if (viewSite != line.GetViewSite(out _))
                {
                    differentLayerSet++;
                    continue;
                }

                // ValidateEntityUcs returns true when the coordinate systems are tilted against
                // each other, so true here means the line is skipped.
                if (ValidateEntityUcs(primaryEntity, line))
                {
                    multiUcsLines++;
                    continue;
                }

                serialList.Add(line.SerialNumber);
            }
            
            try
            {
                viewContainer?.PauseGraphicsCache(true);
                // Only lines that passed every check go into the transient selection given to
                // Linestring.Join, which reports the join count and the final line count through
                // out parameters.
                var targetTransient = TransientSelection.NewSelection((Project)project);
                targetTransient.Set(serialList, true);
                joinedResult = Linestring.Join(primaryEntity as IPolyseg,
                    targetTransient, maxDifflectionAngle, out joins, out finalLineCount);
            }
            finally
            {
                viewContainer?.PauseGraphicsCache(false);
                // The summary is built in the finally block, so the console gets a report even
                // when Join throws.
                supportInfo = string.Format(StringTable.JoinLines_Execute_SupportJoining, joins);
                joinResult = string.Format(StringTable.JoinLines_Execute_OneToSelectionJoined, finalLineCount.ToString());
                // Skip reasons are appended on separate lines in a fixed order: different layout,
                // edit locks, then UCS.
                if (differentLayerSet > 0)
                    joinResult += Environment.NewLine +
                        string.Format(StringTable.CommandLine_JoinLines_Error_DifferentLayout, differentLayerSet);

                if (editLockCollection != null && !editLockCollection.IsEmpty)
                    joinResult += Environment.NewLine + EditLockingHelper.GetMessage(editLockCollection);

                if (multiUcsLines > 0)
                    joinResult += Environment.NewLine + string.Format(StringTable.CommandLine_JoinLines_Error_MultipleInDifferntUcs, multiUcsLines);

                writeResults(supportInfo, joinResult);
            }

            return joinedResult;
        }

        /// <summary>
        /// Join lines according to the selection, return all the new line serials
        /// </summary>
        public static uint[] JoinAll(IProject project, ViewContainerBase viewContainer,
            ISnapIn[] lines, 
            Action<string, string> writeResults,
            double maxDifflectionAngle = 0)
        {
            // Unlike JoinOneToSelection, this method filters lines only by edit locks; view site
            // and UCS are not checked.
            List<uint> serialList = new List<uint>();
            IEditLockReasonCollection editLockCollection = null;

            //Validate and add targets
            foreach (var line in lines)
            {
                var lockCollection = EditLockingManager.GetAllLocks(project, line);
                if (!lockCollection.IsEmpty)
                {
                    if (editLockCollection == null)
                        editLockCollection = lockCollection;
                    else
                        editLockCollection.Add(lockCollection);
                    continue;
                }
                else
                {
                    serialList.Add(line.SerialNumber);
                    continue;
                }
            }

            List<uint> joinedResult = null;
            int joins = 0;
            int finalLineCount = 0;
            var joinResult = string.Empty;
            var supportInfo = string.Empty;
            try
            {
                viewContainer?.PauseGraphicsCache(true);

                var targetTransient = Brimeto.Vce.Core.Components.TransientSelection.NewSelection((Project)project);
                targetTransient.Set(serialList, true);
                // This overload returns one serial per resulting line, so several serials mean the
                // selection did not merge into a single line.
                joinedResult = Linestring.Join(targetTransient, out joins, out finalLineCount, maxDifflectionAngle);
            }
            finally
            {
                viewContainer?.PauseGraphicsCache(false);
                supportInfo = string.Format(StringTable.JoinLines_Execute_SupportJoining, joins);
                // Chooses the message by outcome: one resulting line, several resulting lines with
                // their count, or none, which is reported as a failure.
                if (joinedResult.Any())
                {
                    if (joinedResult.Count == 1)
                        joinResult = string.Format(StringTable.JoinLines_Execute_LinesJoinedToOne, finalLineCount);
                    else
                        joinResult = string.Format(StringTable.JoinLines_Execute_LinesJoinedToMulti, finalLineCount, joinedResult.Count);
                }
                else
                    joinResult = StringTable.CommandLine_JoinLines_Error_CannotBeJoined;

                writeResults(supportInfo, joinResult);                
            }
            // The returned serials become Execute's result for the batch join.
            return joinedResult.ToArray();
        }

        /// <summary>
        /// Returns true when the two entities' coordinate systems do not line up: either both have
        /// a UCS and they are tilted relative to each other, or only one has a UCS and it is tilted
        /// relative to the world. Two entities without a UCS always give false, and callers treat
        /// true as a reason to reject the pair.
        /// </summary>
        public static bool ValidateEntityUcs(ISnapIn entity1, ISnapIn entity2)
        {
            IHaveUcs entity1Ucs = entity1 as IHaveUcs;
            IHaveUcs entity2Ucs = entity2 as IHaveUcs;
            if ((entity1Ucs != null) && (entity2Ucs != null)
                && (Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltTo(entity1Ucs, entity2Ucs) == Brimeto.Vce.ForeignCad.UCSHelper.UcsTilts.Tilted))
                return true;
            if ((entity1Ucs != null)
                && (entity2Ucs == null)
                && (Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltToWorld(entity1Ucs) == Brimeto.Vce.ForeignCad.UCSHelper.UcsTilts.Tilted))
                return true;
            if ((entity2Ucs != null)
                && (entity1Ucs == null)
                && (Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltToWorld(entity2Ucs) == Brimeto.Vce.ForeignCad.UCSHelper.UcsTilts.Tilted))
                return true;

            return false;
        }

        /// <summary>
        /// Accepts only IPolyseg entities after rejecting boundaries, utility lines, always-closed
        /// or non-editable linestrings, and modifiers whose CanModifyLinestring does not report
        /// success; the global selection, the collection prompt and the single pick all use this
        /// filter.
        /// </summary>
        public static bool IsValidTargetLine(ISnapIn snapin)
        {
            if (snapin is Brimeto.Vce.Data.Construction.Boundary)
                return false;

            if (snapin is Linestring ls && ((ls is Brimeto.Vce.Utility.UtilityLine) || ls.IsAlwaysClosed || !ls.Editable))
                return false;

            if (snapin is ILinestringModifier lm && (lm.CanModifyLinestring() != ModificationResult.Success))
                return false;

            return snapin is IPolyseg;
        }
        
        private static string FormatDistance(IProject project, double distance)
        {
            // Formats a new segment length for the warning message, with more decimals for short
            // lengths so that they do not round to zero.
            var projectLinearManager = (Brimeto.Vce.Units.Linear)project.Units.Linear;
            // Copy the current formatting values
            var formatPropertiesToUse = projectLinearManager.Formatter.Properties.Copy();
            // Get the current distance in meters
            var distanceInMeters = project.Units.Linear.Convert(distance, Brimeto.Vce.Interfaces.Units.LinearType.Meter);
            // Set number of decimals based on the length of the line
            var iDecimals = 2 - (int)Math.Log10(distanceInMeters + Double.Epsilon);
            // The decimal count is 2 minus the truncated base-10 logarithm of the length in
            // meters: 0.05 m gives -1.3, truncated to -1, so 3 decimals, while 150 m gives 2.18,
            // truncated to 2, so 0 decimals. Double.Epsilon keeps the logarithm's argument
            // positive for a zero length.
            var unit = (Brimeto.Vce.Units.LinearUnit)projectLinearManager.Find(project.Units.Linear.DisplayType);
            // The count is only ever raised above the display unit's own decimals, never lowered,
            // and it is set only on formatPropertiesToUse.
            if (iDecimals > unit.NumberOfDecimals)
                formatPropertiesToUse.NumberOfDecimals = iDecimals;

            return project.Units.Linear.Format(distance, formatPropertiesToUse);
        }

        private static async Task<(ISnapIn[] selectedLines, Point3D pickLocation)>
           GetLinesIntersections(ICommandLineCommandPlatform platform)
        {
            // Prompts for a collection of lines and returns them with a pick point, which is set
            // only when exactly one valid line was picked and the selection recorded an
            // intersection for it; an abort or a stopped command returns null lines.
            var project = platform.ClientSupport.InputSettings.AssumedProject;
            var clickLocation = Point3D.Undefined;

            while (platform.CommandRunning)
            {
                IMemberSelectionControl validatedSelection = null;

                //ask the user to select the lines to join on the map
                var response =
                    await platform.GetEntityCollection(StringTable.CommandLine_JoinLines_Prompt_SelectLines,
                        icbc =>
                        {
                            // Restricts the prompt to entities that IsValidTargetLine allows,
                            // looked up by serial through the project's concordance.
                            icbc.IsEntityValidCallback = entityId => IsValidTargetLine(((IProjectInternals)project).Concordance.Lookup(entityId));
                        },
                        memberSelection =>
                        {
                            // Validation callback: returning false rejects the current selection
                            // after writing the reason to the console.
                            if (memberSelection.SelectedMembers(project).Empty)
                            {
                                platform.WriteToConsole(StringTable.CommandLine_Common_Error_NoSelection);
                                return false;
                            }

                            var selectedMembers = memberSelection.SelectedMembers(project).Cast<ISnapIn>();

                            // The UCS check runs only when every selected entity has a UCS; each
                            // one is compared with the first, so a single tilted entity rejects
                            // the whole selection.
                            if (selectedMembers.All(entity => entity is IHaveUcs))
                            {
                                var selectedLine = (IHaveUcs)selectedMembers.First();
                                if (selectedMembers.Skip(1)
                                    .Any(entity => Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltTo((IHaveUcs)entity, selectedLine) == Brimeto.Vce.ForeignCad.UCSHelper.UcsTilts.Tilted))
                                {
                                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_LinesInDifferentUCS);
                                    return false;
                                }
                            }

                            // Kept so that the pick intersections of the accepted selection can be
                            // read after the prompt returns.
                            validatedSelection = memberSelection;
                            return true;
                        }, null, true).ConfigureAwait(true);

                switch (response.Status)
                {
                    case KeyCommandTaskResult.Aborted:
                        return (null, Point3D.Undefined);
                    case KeyCommandTaskResult.Success:
                        {
                            var validLines = new List<ISnapIn>();
                            // Returned entries are filtered again with IsValidTargetLine before
                            // use.
                            foreach (var sel in (ICollectionOfEntities)response.Value)
                            {
                                var currentEntity = (ISnapIn)sel;
                                if (!IsValidTargetLine(currentEntity))
                                    continue;
                                validLines.Add(currentEntity);
                            }

                            //Get the selected point on the selected line
                            if (validLines.Count == 1)
                            {
                                if (validatedSelection != null)
                                {
                                    var targetSerial = validLines.First().SerialNumber;
                                    var sla = validatedSelection.MostRecentPickIntersections
                                    .FirstOrDefault(x => x.Item1 == targetSerial);

                                    // When no intersection list is recorded for the picked serial,
                                    // Item2 is null and the click location stays undefined.
                                    if (sla.Item2 != null)
                                    {
                                        if (sla.Item2.Any())
                                            clickLocation = sla.Item2.FirstOrDefault().Point;
                                    }
                                }
                            }
                            return (validLines.ToArray(), clickLocation);
                        }
                    default:
                        // Any status other than abort or success is treated as an error and
                        // thrown.
                        throw new Exception($"Unexpected result type: {response.Status.ToString()}");
                }
            }

            return (null, Point3D.Undefined);
        }

        private static async Task<(ISnapIn, Point3D)> GetOneLine(ICommandLineCommandPlatform platform,
            ISnapIn baseLine)
        {
            // Prompts for one Linestring or ILinestringModifier to join to baseLine and returns it
            // with its world pick point; the validation callback rejects invalid lines, the base
            // line itself and lines in a tilted UCS, each with a console message.
            while (platform.CommandRunning)
            {
                // Reset on every prompt; the callback sets it only on the path that accepts the
                // entity, so a point from a rejected pick is not returned.
                var joinClickLocation = Point3D.Undefined;

                var response = await platform.GetEntity(StringTable.CommandLine_JoinLines_Prompt_SelectLineToJoin,
                    icbc =>
                    {
                        icbc.AddTypeFilter(typeof(Linestring));
                        icbc.AddTypeFilter(typeof(ILinestringModifier));
                    },
                        ice =>
                        {
                            var selected = ice.Entity;
                            if (selected == null)
                                return false;

                            if (!IsValidTargetLine(selected))
                            {
                                platform.WriteToConsole(StringTable.CommandLine_JoinLines_Error_CannotJoined);
                                return false;
                            }

                            // Joining a line to itself is refused by comparing serial numbers.
                            if (selected.SerialNumber == baseLine.SerialNumber)
                            {
                                platform.WriteToConsole(StringTable.CommandLine_JoinLines_Error_SameLineSelected);
                                return false;
                            }

                            if (ValidateEntityUcs(baseLine, selected))
                            {
                                platform.WriteToConsole(StringTable.CommandLine_Common_Error_LinesInDifferentUCS);
                                return false;
                            }

                            if (!ice.PickPointWorld.IsUndefined)
                                joinClickLocation = ice.PickPointWorld;

                            return true;
                        }).ConfigureAwait(true);

                switch (response.Status)
                {
                    case KeyCommandTaskResult.Aborted:
                        return (null, Point3D.Undefined);
                    case KeyCommandTaskResult.Success:
                        // On success, the picked entity is returned with the point captured by the
                        // validation callback, which is undefined if the pick had none.
                        return (response.Value, joinClickLocation);
                    default:
                        throw new Exception($"Unexpected result type: {response.Status.ToString()}");
                }
            }

            return (null, Point3D.Undefined);
        }
    }
}
