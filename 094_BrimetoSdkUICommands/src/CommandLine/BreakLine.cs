/*
 * Implements an interactive command that splits one editable line into two at a distance along it,
 * runs the split, and reports what was created. Execute either takes a suitable line from the
 * current selection or prompts for one, then prompts for a break distance, and hands the actual
 * split to DoBreak through the observer. IsValidTargetLine is the single eligibility rule shared
 * by the selection check, the pick prompt and DoBreak. While the distance is being entered, the
 * target's horizontal marking is shown and a deletion subscription is active; the finally block
 * restores the marking and releases the subscription on every exit path.
 */
namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Brimeto.Vce.Alignment.Linestring;
    using Brimeto.Vce.Core;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Data.Construction;
    using Brimeto.Vce.Graphics;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Core;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.License;
    using Brimeto.Vce.Utility;
    using Brimeto.Vce.Utils;
    using Brimeto.Sdk.UI.Commands.PointCloud;
    
    /// <summary>
    /// Command for breaking lines.
    /// </summary>
    public class BreakLine : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// Gets the feature significance.
        /// </summary>
        public static Feature[] LicenseFeatures = new Feature[] { Feature.Standard, Feature.Advanced };

        /// <summary>
        /// Cancel delegate.
        /// </summary>
        private Action mCommandCancelledAction;

        /// <summary>
        /// Gets image name.
        /// </summary>
        public string ImageName
        {
            get
            {
                return "BreakLine";
            }
        }

        /// <summary>
        /// Gets key.
        /// </summary>
        public string Key
        {
            get
            {
                return "breakline";
            }
        }

        /// <summary>
        /// Gets command name.
        /// </summary>
        public string CommandName
        {
            get
            {
                return StringTable.CommandLine_BreakLine_CommandName;
            }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        public string Caption
        {
            get
            {
                return StringTable.CommandLine_BreakLine_Caption;
            }
        }

        /// <summary>
        /// Gets the help topic for this command.
        /// </summary>
        public string HelpTopic
        {
            get
            {
                return "binary_start_break";
            }
        }

        /// <summary>
        /// Gets or sets cancel delegate.
        /// </summary>
        public Action CommandCancelledAction
        {
            get
            {
                return this.mCommandCancelledAction;
            }

            set
            {
                this.mCommandCancelledAction = value;
            }
        }

        /// <summary>
        /// Gets the feature codes.
        /// </summary>
        public Feature[] LicenseCodes
        {
            // Returns the static LicenseFeatures array itself, so changing the returned array
            // changes what every instance reports.
            get
            {
                return LicenseFeatures;
            }
        }

        /// <summary>
        /// Checks license.
        /// </summary>
        /// <returns>Returns value indicates feature having valid license.</returns>
        public bool IsLicenseValid()
        {
            // Reports the license as valid without consulting LicenseCodes.
            return true;
        }

        /// <summary>
        /// Executes our command logic.
        /// </summary>
        /// <param name="platform">Platform for use by the implementation.</param>
        /// <param name="observer">Provided if the execution is to be done on multiple threads.</param>
        /// <returns>Object changed.</returns>
        public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // A project is required because DoBreak passes it to the conversion and
            // feature-replacement calls; without one the command writes a message and returns null
            // rather than an array.
            if (platform.ClientSupport.InputSettings.AssumedProject == null)
            {
                platform.WriteToConsole(StringTable.BreakLine_Execute_Project_required_to_break_line);
                return null;
            }

            // Stays empty unless the break action assigns it, so early exits return an empty
            // array.
            uint[] createdObjectSerials = new uint[] { };

            Brimeto.Vce.Graphics.ILineMarkingOverrideSupport lmos = null;
            // Filled by ShowHorizontalMarking through ref so that HideHorizontalMarking in the
            // finally block can restore the line's earlier marking state.
            bool originalHorizontalMarkingState = false;

            // Multicast delegate that collects the Dispose calls of any subscriptions made below,
            // so one call releases them all.
            Action disposeAction = null;
            try
            {
                // A line already selected by the user is used directly if the helper finds one
                // passing IsValidTargetLine; only otherwise is the user prompted.
                var lineToBreak = CommandHelper.GetSingleLineByEntities(platform.ClientSupport.GlobalSelection.SelectedMembers, IsValidTargetLine);
                if (lineToBreak == null)
                {
                    // Null here means the pick prompt was cancelled, which leads to the empty
                    // result in the else branch.
                    lineToBreak = await GetTargetLine(platform);
                }

                if (lineToBreak != null)
                {
                    lmos = lineToBreak as ILineMarkingOverrideSupport;
                    if (lmos != null)
                    {
                        // Turns the line's horizontal marking on while the break distance is
                        // entered, recording the prior state for the restore in finally.
                        ComputationHelper.ShowHorizontalMarking(lmos, ref originalHorizontalMarkingState);
                    }

                    //Select the line being broken before dialog comes to front and mouse input is no longer usable.
                    platform.ClientSupport.GlobalSelection.ClearSelection(); 
                    platform.ClientSupport.GlobalSelection.SetSelection(new uint[] { lineToBreak.SerialNumber });
                    // The subscription is made only if the model exposes a deletion stream.
                    if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
                    {
                        // If the target line is deleted while the distance prompt is open, the
                        // pending input is cancelled and lmos is cleared so the finally block does
                        // not touch the marking of a deleted entity.
                        disposeAction += platform.ClientSupport.ModelEvents.EntityDeletedObservable.Subscribe(arg =>
                        {
                            if (lineToBreak != null && arg.EntitySerialNumber == lineToBreak.SerialNumber)
                            {
                                platform.CancelCurrentInput();
                                lmos = null;
                            }
                        }).Dispose;
                    }

                    // GetBreakLocation returns NaN when the user cancels, which is why NaN is
                    // tested next rather than a status.
                    var breakDistance = await GetBreakLocation(platform, lineToBreak);
                    if (double.IsNaN(breakDistance))
                    {
                        // Releases the deletion subscription before leaving with the empty result.
                        if (disposeAction != null)
                        {
                            disposeAction();
                        }

                        return createdObjectSerials;
                    }

                    // The split itself runs inside the action passed to the observer; the closure
                    // assigns the captured createdObjectSerials variable, which is what Execute
                    // returns at the end.
                    observer.OnNext(() =>
                    {
                        // The deletion subscription is released first so that changes made by the
                        // break do not trigger the cancel handler.
                        if (disposeAction != null)
                        {
                            disposeAction();
                        }

                        //We have everything we need to be able to break the target line now.
                        //So invoke the actual command to break the line. 
                        createdObjectSerials = DoBreak(platform.ClientSupport.InputSettings.AssumedProject, lineToBreak, breakDistance, (s) => platform.WriteToConsole(s), (s) =>
                            {
                                // Passed to DoBreak as its setSelectedEntity callback, which
                                // receives the serial of the first part of the broken line.
                                platform.ClientSupport.GlobalSelection.ClearSelection();
                                platform.ClientSupport.GlobalSelection.SetSelection(new uint[] { s });
                            });
                    });
                }
                else
                {
                    return createdObjectSerials;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // lmos is null when no line was chosen, when the line has no marking support, or
                // when the line was deleted during input.
                if (lmos != null)
                {
                    ComputationHelper.HideHorizontalMarking(lmos, ref originalHorizontalMarkingState);
                }

                if (disposeAction != null)
                {
                    disposeAction();
                }
            }

            return createdObjectSerials;
        }

        /// <summary>
        /// Break a line.
        /// </summary>
        /// <param name="project">Project.</param>
        /// <param name="lineToBreak">Target.</param>
        /// <param name="breakDistance">Break position.</param>
        /// <param name="writeResult">Write result output.</param>
        /// <param name="setSelectedEntity">Set selected entity.</param>
        /// <returns>Modified or created object.</returns>
        public static uint[] DoBreak(IProject project, ISnapIn lineToBreak, double breakDistance, Action<string> writeResult, Action<uint> setSelectedEntity)
        {
            // Collects the serials of new objects: a converted linestring when conversion was
            // needed, then the second part of the break.
            var createdObjectSerials = new List<uint>();
            // Checked again here because DoBreak is public and static and may be called without
            // going through the prompts.
            if (!IsValidTargetLine(lineToBreak))
            {
                if (writeResult != null)
                {
                    writeResult(StringTable.CommandLine_BreakLine_Error_CannotBroken);
                }
                return createdObjectSerials.ToArray();
            }

            var linestringToBreak = lineToBreak as Brimeto.Vce.Alignment.Linestring.Linestring;
            // Polygons and other non-Linestring polysegs are first turned into a Linestring, which
            // is what BreakAtStation operates on.
            if (linestringToBreak == null || lineToBreak is Polygon)
            {
                // Member management is needed both to run the conversion and to look the new
                // object up by its serial.
                ISnapInHelpers.GetMemberManagement(lineToBreak, out IMemberManagement mm);
                if (mm == null)
                {
                    return createdObjectSerials.ToArray();
                }

                var lineToBreakSerial = lineToBreak.SerialNumber;
                // Returns the serial of the converted object, which is then resolved to the
                // Linestring instance.
                var converted = ComputationHelper.ConvertEntityToLinestring(project, mm, lineToBreakSerial, true);
                linestringToBreak = mm.Lookup(converted) as Brimeto.Vce.Alignment.Linestring.Linestring;
                if (linestringToBreak == null)
                {
                    return createdObjectSerials.ToArray();
                }

                // The converted linestring counts as a created object, so for a polygon the result
                // is two serials: the converted line, then the second part.
                createdObjectSerials.Add(linestringToBreak.SerialNumber);
            }

            // The distance is checked against the linestring actually being broken, which for a
            // converted polygon is the new linestring rather than the original entity.
            if (!linestringToBreak.IsValidDistance(breakDistance))
            {
                if (writeResult != null)
                {
                    writeResult(StringTable.CommandLine_BreakLine_Error_InvalidBrokenLocation);
                }

                return createdObjectSerials.ToArray();
            }

            // Splits at the given station; the original linestring keeps the first part and the
            // returned object is the remainder.
            var secondPart = linestringToBreak.BreakAtStation(breakDistance);
            if (secondPart == null)
            {
                return createdObjectSerials.ToArray();
            }
            // EnsureAdded is used so a serial already in the list is not recorded twice.
            createdObjectSerials.EnsureAdded(secondPart.SerialNumber);

            // Applies the split to the project so the second part is registered alongside the
            // shortened original.
            Brimeto.Vce.Alignment.Linestring.Linestring.ReplaceFeature(project, linestringToBreak, secondPart);

            // The view site's coordinate system supplies the distance formatting; without a
            // spatial container no success message is written.
            ISnapInHelpers.GetViewSite(linestringToBreak, out ISnapIn viewSite);
            var container = viewSite as ISpacialContainer;
            if (container != null)
            {
                var breakDistStr = container.CoordinateSystemDefinition.FormatDistance(breakDistance);
                if (writeResult != null)
                {
                    writeResult(string.Format(StringTable.BreakLine_Execute_ObjectsAreBroken, breakDistStr));
                }
            }

            if (setSelectedEntity != null)
            {
                // Selects the first part, the shortened original, not the new second part.
                setSelectedEntity(linestringToBreak.SerialNumber);
            }

            return createdObjectSerials.ToArray();
        }

        /// <summary>
        /// To check valid target line.
        /// </summary>
        /// <param name="snapin">Target line.</param>
        /// <returns>True if target line is line or polygon or polyseg.</returns>
        public static bool IsValidTargetLine(ISnapIn snapin)
        {
            // Boundaries are rejected before any other test, even though GetTargetLine's type
            // filter lets the user pick one; the pick validator then reports it as not breakable.
            if (snapin is Boundary)
            {
                return false;
            }

            var lin = snapin as Brimeto.Vce.Alignment.Linestring.Linestring;
            if (lin != null)
            {
                // Linestrings that are utility lines or are not editable cannot be broken.
                if (lin is UtilityLine || !lin.Editable)
                {
                    return false;
                }
            }

            var linm = snapin as ILinestringModifier;
            if (linm != null)
            {
                // Objects that modify linestrings are eligible only when they report Eligible.
                if (linm.CanModifyLinestring() != ModificationResult.Eligible)
                {
                    return false;
                }
            }

            // Whatever passes the earlier checks must still be a polyseg; for example an editable
            // Linestring that is not an IPolyseg returns false here.
            return snapin is IPolyseg;
        }

        /// <summary>
        /// Getting Target Line.
        /// </summary>
        /// <param name="platform">Command platform.</param>
        /// <returns>Target line.</returns>
        private static async Task<ISnapIn> GetTargetLine(ICommandLineCommandPlatform platform)
        {
            // The first callback restricts what can be picked; the second validates the pick,
            // returning false to reject it.
            var response = await platform.GetEntity(
                StringTable.CommandLine_BreakLine_Prompt_SelectLine,
                control =>
                {
                    control.AddTypeFilter(typeof(Brimeto.Vce.Alignment.Linestring.Linestring));
                    control.AddTypeFilter(typeof(ILinestringModifier));
                    control.AddTypeFilter(typeof(Boundary));
                },
                control =>
                {
                    // Rejects an empty pick without a message.
                    if (control.Entity == null)
                    {
                        return false;
                    }

                    if (!IsValidTargetLine(control.Entity))
                    {
                        platform.WriteToConsole(StringTable.CommandLine_BreakLine_Error_CannotBroken);
                        return false;
                    }

                    return true;
                });

            // Cancellation becomes null, which Execute treats as nothing to do; any other non-OK
            // status throws and is absorbed by Execute's catch.
            if (response.Status == IPlatformResponseStatus.ControlCancelled)
            {
                return null;
            }
            else if (response.Status != IPlatformResponseStatus.OK)
            {
                throw new Exception("Oops");
            }

            return response.Value;
        }

        /// <summary>
        /// Getting Break location.
        /// </summary>
        /// <param name="platform">Command platform.</param>
        /// <param name="lineToBreak">Line to break.</param>
        /// <returns>break location.</returns>
        private static async Task<double> GetBreakLocation(ICommandLineCommandPlatform platform, ISnapIn lineToBreak)
        {
            // The line is passed as the station source, so distances are entered along it.
            var response = await platform.GetStation(
                StringTable.CommandLine_BreakLine_Prompt_InputDistance,
                lineToBreak as Brimeto.Vce.Interfaces.Client.IStationComputation,
                control =>
                {
                    // Distances are entered in the line's own coordinate system.
                    control.LockedCoordinateSystem = ISnapInHelpers.GetCoordinateSystemDefinition(lineToBreak);
                    control.SetViewUcsCheckCallback(lineToBreak as IHaveUcs, (IProjectInternals)(Project)platform.ClientSupport.InputSettings.AssumedProject);
                    control.PolysegExtend = 0.0;
                },
                control =>
                {
                    if (double.IsNaN(control.Distance))
                    {
                        return false;
                    }

                    // Range checks run only when the line supports station computation; otherwise
                    // any non-NaN distance is accepted.
                    if (lineToBreak is Brimeto.Vce.Interfaces.Client.IStationComputation comp)
                    {
                        // The break must be a valid distance and at least 0.001 from the start;
                        // for example 0.0005 is rejected.
                        if (!comp.IsValidDistance(control.Distance) || (control.Distance < 1e-3))
                        {
                            platform.WriteToConsole(StringTable.CommandLine_BreakLine_Error_InvalidBrokenLocation);
                            return false;
                        }

                        // It must also be at least 0.001 from the end: on a line of length 100,
                        // 99.9995 leaves 0.0005 and is rejected, while 99.99 leaves 0.01 and is
                        // accepted.
                        if (((IHorizontalPolyseg)comp).ComputePolySeg().Length() - control.Distance < 1e-3)
                        {
                            platform.WriteToConsole(StringTable.CommandLine_BreakLine_Error_InvalidBrokenLocation);
                            return false;
                        }
                    }

                    //// Note: Prevents StationEditControl from playing matching distance/station as user moves
                    control.StationProvider = null;
                    return true;
                });

            // Cancellation is reported as NaN, the value Execute checks to stop without breaking.
            if (response.Status == IPlatformResponseStatus.ControlCancelled)
            {
                return double.NaN;
            }

            if (response.Status != IPlatformResponseStatus.OK)
            {
                throw new Exception("Oops");
            }

            // The returned distance is the one already checked by the validator above.
            return response.Value;
        }
    }
}
