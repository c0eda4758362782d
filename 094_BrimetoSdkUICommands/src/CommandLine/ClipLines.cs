/*
 * Runs an interactive command that clips or breaks polyline members against boundary polylines in
 * the assumed project. Execute reads the saved clip method and takes boundaries from the current
 * selection, or prompts for them. It keeps that boundary list current through model delete and
 * modify events while it prompts for the lines to process. It then hands both lists to the static
 * Clip. Clip groups boundaries and unlocked lines by view site and runs one LineClip per matching
 * group. Each LineClip builds a BreakLine per line, and BreakLine either hides or breaks a polyseg
 * copy and rebuilds members from the pieces it keeps.
 */
using Brimeto.Logger;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Global;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Controller;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Extensions;
using Brimeto.Vce.CutFill;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Node;
using Brimeto.Vce.Geometry.Utilities;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Client.DeleteMembers;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.Entity;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.RawData;
using Brimeto.Vce.Result;
using Brimeto.Vce.Result.CrossSection;
using Brimeto.Vce.Station;
using Brimeto.Vce.Tin;
using Brimeto.Vce.UI.SnapIn.CommandWindow;
using Brimeto.Vce.UI.SnapIn.MemberSelection;
using Brimeto.Vce.Utils;
using Brimeto.Vce.Utils.BrowseTemplate;
using SystemTasks = System.Threading.Tasks;
using WinFormsColor = System.Drawing.Color;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Clip a selected feature lines by a bounding lines
    /// </summary>
    /// <remarks>
    /// <pre>
    /// Usage:
    ///    A. At the main command prompt type: <b>!vce.ClipLines</b>
    ///       <![CDATA[-->]]> "Clip Lines (Select lines)": <LeftBtnDn> at start/any point
    ///       <![CDATA[-->]]> "Clip Lines (Select lines)": <RightBtnDn>
    ///       <![CDATA[-->]]> "Clip Lines"
    ///           [Clip Method:<i>opt</i>/Inside/Outside/Break] -&gt; Inside: Remove the parts of line which is inside the selected boundaries
    ///                                                                Outside: Remove the parts of line which is outside the selected boundaries
    ///                                                                Break: Break the line into two lines
    /// </pre>
    /// </remarks>
    public partial class ClipLines : ICommandLineCommand, ILicense
    {
        /// <summary>
        /// License features required by the command.
        /// </summary>
        public static Feature[] LicenseFeatures =
        {
            Feature._None,
            Feature.VectorCivilEngineering_BasicLicense,
        };

        /// <summary>
        /// Holds a matrix and applies it to single points; TransformPoint starts outPoint from
        /// inPoint and lets Matrix4D.TransformPoint update it in place through ref.
        /// </summary>
        internal class PolySegTransformationHelper
        {
            private Matrix4D mTransform;
            public PolySegTransformationHelper(Matrix4D transform)
            {
                // A null matrix is rejected at construction, so TransformPoint never has to check
                // for one.
                if (transform == null)
                { throw new ArgumentNullException("transform", VELOCITY.Core_094); }

                // Stores the result of Clone rather than the caller's reference.
                mTransform = transform.Clone();
            }
            public void TransformPoint(Point3D inPoint, out Point3D outPoint)
            {
                outPoint = inPoint;
                Matrix4D.TransformPoint(mTransform, ref outPoint);
            }
        }

        /// <summary>
        /// Presents a fixed horizontal and vertical PolySeg pair as an IPolyseg, so a bare geometry
        /// can be passed where an entity is expected; AddVertLineInProject uses it to append a
        /// clipped segment to a Linestring with no vertical part.
        /// </summary>
        public class PadPolyseg : IPolyseg, IHorizontalPolyseg, IVerticalPolyseg
        {
            /// <summary>
            /// Returned as given by both ComputePolySeg overloads; no copy is made here.
            /// </summary>
            private PolySeg mPsH;
            /// <summary>
            /// Returned by ComputeVerticalPolySeg and may be null, as it is when
            /// AddVertLineInProject builds the wrapper.
            /// </summary>
            private PolySeg mPsV;
            public PadPolyseg(PolySeg psH, PolySeg psV)
            {
                mPsH = psH;
                mPsV = psV;
            }

            public PolySeg ComputePolySeg()
            {
                return mPsH;
            }

            /// <summary>
            /// The coordinate system definition is ignored; the result is the same horizontal
            /// geometry as the parameterless overload.
            /// </summary>
            public PolySeg ComputePolySeg(ICoordinateSystemDefinition csd)
            {
                return mPsH;
            }

            public PolySeg ComputeVerticalPolySeg()
            {
                return mPsV;
            }
        }

        // Constants
        private const string InsideKeyword = "Inside";
        /// <summary>
        /// Keyword names used by GetClipMethod; InsideKeyword doubles as the default when no method
        /// has been saved in the command settings.
        /// </summary>
        private const string OutsideKeyword = "Outside";
        private const string BreakKeyword = "Break";
        /// <summary>
        /// Backing field for CommandCancelledAction, which is stored but never invoked by the code
        /// shown.
        /// </summary>
        private Action mCommandCancelledAction;

        /// <summary>
        /// Gets the image name associated with this command.
        /// </summary>
        public string ImageName
        {
            get { return VELOCITY.Controller_1305; }
        }

        /// <summary>
        /// Gets the command key.
        /// </summary>
        public string Key
        {
            get { return VELOCITY.Controller_3987; }
        }

        /// <summary>
        /// Gets the command name used in macros and on the command line.
        /// </summary>
        public string CommandName
        {
            get { return StringTable.CommandLine_ClipLines_CommandName; }
        }

        /// <summary>
        /// Gets the command caption.
        /// </summary>
        public string Caption
        {
            get { return StringTable.CommandLine_ClipLines_Caption; }
        }

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        public string HelpTopic
        {
            get { return VELOCITY.Controller_61175; }
        }

        /// <summary>
        /// Gets or sets the action run when the command is cancelled.
        /// </summary>
        public Action CommandCancelledAction
        {
            get { return mCommandCancelledAction; }
            set { mCommandCancelledAction = value; }
        }

        /// <summary>
        /// Gets the license features required by the command.
        /// </summary>
        public Feature[] LicenseCodes
        {
            // Exposes the static LicenseFeatures array itself, so a change through either
            // reference is seen by both.
            get { return LicenseFeatures; }
        }

        /// <summary>
        /// Checks the license of the command.
        /// </summary>
        public bool IsLicenseValid()
        {
            // Returns true without consulting LicenseCodes.
            return true;
        }

        /// <summary>
        /// Executes this command.
        /// </summary>
        public async SystemTasks.Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
        {
            // Every later lookup, validation and clip goes through the assumed project, so without
            // one the command only writes a message and ends with a null result.
            if ((platform.ClientSupport.InputSettings.AssumedProject == null))
            {
                platform.WriteToConsole(StringTable.ClipLines_Execute_Project_required_to_clip_lines);
                return null;
            }
            // Get the saved clip method
            var clipMethod = ClipLines.GetClipMethod(platform.ClientSupport.CommandSettings);
            //// Get selected lines
            var boundaries = CommandHelper.GetLinesByEntities(platform.ClientSupport.GlobalSelection.SelectedMembers,
                p => LineClip_2DValidation(p, clipMethod.CurrentKeyword == VELOCITY.Controller_99));
            // Members already selected that pass LineClip_2DValidation become the boundaries; only
            // when none pass is the user prompted, and that prompt can change clipMethod through
            // keywords.
            if (boundaries.Any() == false)
            {
                boundaries = await LetUserSelectBoundaries(platform, clipMethod);
            }

            // A null list means the boundary prompt was cancelled or the command stopped running.
            // An empty list passes this check and is caught by the Any test before clipping.
            if (boundaries == null)
            {
                return null;
            }
            // Update the boundaries when they are deleted or modified
            System.Action subscriptions = null;
            // subscriptions is a multicast Action built from each subscription's Dispose method;
            // the finally block invokes it once to unsubscribe both streams, and it stays null if
            // neither observable exists.
            if (platform.ClientSupport.ModelEvents.EntityDeletedObservable != null)
            {
                // The Where filter passes only events for positive serial numbers that belong to a
                // current boundary, so unrelated model changes do not trigger a redraw.
                subscriptions += platform.ClientSupport.ModelEvents.EntityDeletedObservable
                    .Where(x => x.EntitySerialNumber > 0 && boundaries.Any((y => y.SerialNumber == x.EntitySerialNumber)))
                    .Subscribe(o =>
                    {
                        // Deleted boundaries leave the list. When the last one goes, the pending
                        // line prompt is cancelled, because there is nothing left to clip against.
                        boundaries.RemoveAll(y => y.SerialNumber == o.EntitySerialNumber);
                        if (boundaries.Any() == false)
                        {
                            platform.CancelCurrentInput();
                            return;
                        }
                        // Redraws the highlight so it shows only the boundaries that remain.
                        ClipLines.HighlightBoundaries(platform, boundaries);
                    }).Dispose;
            }
            if (platform.ClientSupport.ModelEvents.EntityModifiedObservable != null)
            {
                subscriptions += platform.ClientSupport.ModelEvents.EntityModifiedObservable
                    .Where(x => x.EntitySerialNumber > 0 && boundaries.Any((y => y.SerialNumber == x.EntitySerialNumber)))
                    .Subscribe(o =>
                    {
                        // The Where filter already found a boundary with this serial, so First
                        // does not throw here. A boundary that is not an IPolyseg gives a null ps
                        // and the event is ignored.
                        var boundary = boundaries.First(y => y.SerialNumber == o.EntitySerialNumber) as IPolyseg;
                        PolySeg ps = boundary == null ? null : ((IHorizontalPolyseg)boundary).ComputePolySeg();
                        if (ps == null)
                        {
                            return;
                        }

                        // Open boundaries are not valid for this clip method
                        if (clipMethod.CurrentKeyword == VELOCITY.Controller_58760 && ps.IsClosed == false)
                        {
                            // A modified boundary that is now open is dropped when the current
                            // keyword matches this constant; with other keywords it is kept and
                            // just redrawn.
                            boundaries.RemoveAll(y => y.SerialNumber == o.EntitySerialNumber);
                        }

                        // Removing a boundary can empty the list, which again cancels the pending
                        // line prompt.
                        if (boundaries.Any() == false)
                        {
                            platform.CancelCurrentInput();
                            return;
                        }
                        ClipLines.HighlightBoundaries(platform, boundaries);
                    }).Dispose;
            }

            // Select the lines to clip

            platform.ClientSupport.GlobalSelection.ClearSelection();
            // clipped is set only inside the action handed to observer.OnNext. Execute returns its
            // value as the command result, so it is false unless that action has run by then.
            bool clipped = false;
            try
            {
                // The flag passed here only picks the prompt text; every line is validated with
                // open lines allowed.
                var selectedLines = await LetUserSelectLines(platform, boundaries, clipMethod.CurrentKeyword == VELOCITY.Controller_98);
                // Clears the selection the line prompt left behind before the clip changes the
                // model.
                platform.ClientSupport.GlobalSelection.ClearSelection();
                // Boundaries can be emptied by delete events while the prompt is open, and a
                // cancelled prompt gives null, so both lists are checked before clipping.
                if ((boundaries != null) && (boundaries.Any()) && (selectedLines != null) && (selectedLines.Any()))
                {
                    // The ClipMethod is derived again from clipMethod here, so a keyword chosen
                    // during boundary selection is the one applied.
                    observer.OnNext(() => clipped = ClipLines.Clip(platform.ClientSupport.InputSettings.AssumedProject,
                        boundaries, selectedLines,
                        ClipLines.GetClipMethod(clipMethod, out var _), s => platform.WriteToConsole(s)));
                }
            }
            finally
            {
                // Runs in finally so both event subscriptions are disposed even when the prompt
                // throws or is cancelled.
                subscriptions?.Invoke();
            }

            return clipped;
        }

        /// <summary>
        /// Prompts until the user selects boundaries, cancels, or the command stops running. A
        /// keyword reply changes clipMethod in place and loops again, so the prompt text and the
        /// open or closed validation follow the newly chosen method. It returns null on cancel or
        /// stop, and throws on any other status.
        /// </summary>
        private async Task<List<ISnapIn>> LetUserSelectBoundaries(ICommandLineCommandPlatform platform, KeywordGroup clipMethod)
        {
            platform.ClientSupport.GlobalSelection.ClearSelection();

            while (platform.CommandRunning)
            {
                // Recomputed on each pass because a keyword reply in the previous pass may have
                // changed the current keyword.
                var isBreak = clipMethod.CurrentKeyword == VELOCITY.Controller_99;

                // Prompt to select the bounding lines
                var boundResult = await platform.GetEntityCollectionOrKeyword(
                    isBreak ? StringTable.CommandLine_ClipLines_Prompt_SelectCrossingLine : StringTable.CommandLine_ClipLines_Prompt_SelectBoundingLine,
                    new KeywordGroup[] { clipMethod },
                    c => c.IsEntityValidCallback = (x => LineClip_2DValidation(platform.ClientSupport.InputSettings.AssumedProject, x, isBreak)),
                    c => CheckBoundariesUcs(platform, c),
                    null, true);

                // ESCAPE key
                if (boundResult.Status == PlatformResponseStatus.Cancelled)
                {
                    // Null tells Execute to end the command without clipping.
                    return null;
                }
               
                // A selection made
                if (boundResult.Status == PlatformResponseStatus.Ok)
                {
                    // Returned members are validated again and those that fail are dropped
                    // silently, so the list can come back empty rather than null.
                    var boundaries = new List<ISnapIn>();
                    foreach (ISnapIn i in boundResult.Value)
                    {
                        if (LineClip_2DValidation(i, isBreak))
                        {
                            boundaries.Add(i);
                        }
                    }

                    // Highlight boundaries
                    ClipLines.HighlightBoundaries(platform, boundaries);
                    // Boundaries are highlighted before returning so they stay visible while the
                    // user picks the lines to clip.
                    return boundaries;
                }

                // A keyword or click was made on the prompt line
                else if (boundResult.Status == PlatformResponseStatus.Keyword)
                {
                    // An unknown keyword leaves the method unchanged, reports an error, and the
                    // loop prompts again.
                    if (clipMethod.SetCurrentKeyword(boundResult.Keyword.Value) == false)
                    {
                        platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                    }
                }

                // Only expecting ok, cancel, or keyword
                else { throw new Exception(VELOCITY.Controller_2961); }
            }
            return null;
        }

        /// <summary>
        /// Prompts for the lines to process, offering no keywords, so any keyword reply is reported
        /// as invalid and the prompt repeats. It returns null on cancel or when the command stops,
        /// the validated members on Ok, and throws on any other status.
        /// </summary>
        private async Task<List<ISnapIn>> LetUserSelectLines(ICommandLineCommandPlatform platform, List<ISnapIn> boundaries, bool isBreak)
        {
            platform.ClientSupport.GlobalSelection.ClearSelection();

            while (platform.CommandRunning)
            {
                // Process select the lines
                var selectLineResult = await platform.GetEntityCollection(
                    isBreak ? StringTable.CommandLine_ClipLines_Prompt_SelectLineToBreak : StringTable.CommandLine_ClipLines_Prompt_SelectLineToClip,
                    c => c.IsEntityValidCallback = e => LineClip_2DValidation(platform.ClientSupport.InputSettings.AssumedProject, e, true),
                    c => CheckLinesUcs(platform, boundaries, c),
                    null, true);

                // Cancel
                if (selectLineResult.Status == PlatformResponseStatus.Cancelled)
                {
                    return null;
                }

                // Ok
                if (selectLineResult.Status == PlatformResponseStatus.Ok)
                {
                    var selectedLines = new List<ISnapIn>();
                    foreach (ISnapIn i in selectLineResult.Value)
                    {
                        // The selection is filtered with the same open-allowed validation before
                        // it is returned; the list can be empty.
                        if (LineClip_2DValidation(i, true)) { selectedLines.Add(i); }
                    }

                    return selectedLines;
                }

                // Keyword
                if (selectLineResult.Status == PlatformResponseStatus.Keyword) { platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword); continue; }
                throw new Exception(VELOCITY.Controller_2999);
            }
            return null;
        }

        /// <summary>
        /// Check that the selected boundaries are in compatible coordinate systems
        /// </summary>
        private bool CheckBoundariesUcs(ICommandLineCommandPlatform platform, IMemberSelectionControl control)
        {
            // Copies the selection into a list so it can be tested for emptiness and enumerated
            // more than once.
            var selected = new List<ISnapIn>();
            foreach (ISnapIn member in control.SelectedMembers(platform.ClientSupport.InputSettings.AssumedProject))
            {
                selected.Add(member);
            }

            // An empty selection is refused, so Ok is never accepted with no boundaries.
            if (selected.Any() == false) return false;

            var ucsLines = selected.OfType<IHaveUcs>().ToList();

            // Each member with a UCS is compared with the first one; members without IHaveUcs are
            // not compared. With zero or one UCS member Skip(1) is empty and the check passes.
            if (ucsLines.Skip(1).Any(x => UCSHelper.GetUcsTiltTo(x, ucsLines.First()) == UCSHelper.UcsTilt.Tilted))
            {
                platform.WriteToConsole(StringTable.CommandLine_ClipLines_Error_UcsNotSupported);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check that the selected lines and the boundaries are in compatible coordinate systems
        /// and that at least one selected line is not a boundary
        /// </summary>
        private bool CheckLinesUcs(ICommandLineCommandPlatform platform, List<ISnapIn> boundaries, IMemberSelectionControl control)
        {
            // Accepts the line selection only when no line or boundary is tilted against the
            // reference UCS and at least one selected entity is not itself a boundary.
            ICollectionOfEntities validatedEntities = control.SelectedMembers(platform.ClientSupport.InputSettings.AssumedProject);

            var ucsLines = validatedEntities.OfType<IHaveUcs>().ToList();

            // Boundaries are appended after the selected lines, so the reference for the tilt test
            // is the first selected line with a UCS, or the first boundary if no selected line has
            // one.
            ucsLines.AddRange(boundaries.OfType<IHaveUcs>());

            if (ucsLines.Skip(1).Any(x => UCSHelper.GetUcsTiltTo(x, ucsLines.First()) == UCSHelper.UcsTilt.Tilted))
            {
                platform.WriteToConsole(StringTable.CommandLine_ClipLines_Error_UcsNotSupported);
                return false;
            }

            // Example: selecting only members that are already boundaries returns false, because
            // LineClip.Clip would skip them all.
            foreach (ISnapIn entity in validatedEntities)
            {
                if (boundaries.Any(x => x.SerialNumber == entity.SerialNumber) == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 2D validation for the clipping lines
        /// </summary>
        /// <param name="project"></param>
        /// <param name="selectedLine"></param>
        /// <param name="isBreak"></param>
        /// <returns></returns>
        private bool LineClip_2DValidation(IProject project, uint selectedLine, bool isBreak)
        {
            // Resolves the serial number to its member through the project concordance; the cast
            // throws if the project does not implement IProjectInternals.
            var entityContainer = ((IProjectInternals)project).Concordance.Lookup(selectedLine);
            return LineClip_2DValidation(entityContainer, isBreak);
        }

        /// <summary>
        /// 2D validation for the clipping lines
        /// </summary>
        /// <param name="entityContainer"></param>
        /// <param name="isBreak"></param>
        /// <returns></returns>
        private bool LineClip_2DValidation(ISnapIn entityContainer, bool isBreak)
        {
            // A member is valid only if it is an IPolyseg whose horizontal geometry exists and has
            // at least one node. Unless isBreak is true it must also be closed, so an open
            // polyline is refused as a boundary for Inside or Outside.
            if (entityContainer is IPolyseg poly)
            {
                PolySeg psSelectedLine = ((IHorizontalPolyseg)poly).ComputePolySeg();
                if ((psSelectedLine == null) || (psSelectedLine.NumberOfNodes == 0))
                {
                    return false;
                }

                // Break method does not check for open polyline
                if (isBreak == false)
                {
                    if (psSelectedLine.IsClosed == false)
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Check if any lock in tsEntity by other user
        /// </summary>
        /// <param name="project"> Current project</param>
        /// <param name="tsLines">Line be locked</param>
        /// <param name="totalLockCollection">Output:addition line lock collection</param>
        /// <returns>True if the line is not locked</returns>
        private static bool CheckLockForMultipleLines(IProject project, ISnapIn tsLines, ref IEditLockReasonCollection totalLockCollection)
        {
            // Returns true when the member has no edit locks. Otherwise its reasons are merged
            // into totalLockCollection: the first non-empty collection becomes the total itself,
            // and later ones are added into that same object.
            IEditLockReasonCollection lockCollection = EditLockingManager.GetAllLocks(project, tsLines);

            if (lockCollection.IsEmpty == false)
            {
                if (totalLockCollection == null)
                {
                    totalLockCollection = lockCollection;
                }
                else
                {
                    totalLockCollection.Add(lockCollection);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Provide a keyword group
        /// </summary>
        /// <param name="commandSettings"></param>
        /// <returns></returns>
        private static KeywordGroup GetClipMethod(ICommandSettings commandSettings)
        {
            // Builds the three clip-method keywords and selects the one saved under the settings
            // key, defaulting to Inside. The result of SetCurrentKeyword is ignored, so an unknown
            // saved value leaves the group's own current keyword in place.
            IKeyword[] clipMethodKeywords =
            {
                new Keyword(InsideKeyword, VELOCITY.Controller_58048, StringTable.CommandLine_ClipLines_KeywordCaption_Method_RemoveInside),
                new Keyword(OutsideKeyword, VELOCITY.Controller_57806, StringTable.CommandLine_ClipLines_KeywordCaption_Method_RemoveOutside),
                new Keyword(BreakKeyword, VELOCITY.Controller_57867, StringTable.CommandLine_ClipLines_KeywordCaption_Method_Break)
            };

            KeywordGroup clipMethod = new KeywordGroup(clipMethodKeywords, StringTable.CommandLine_ClipLines_KeywordGourpCaption_Method, true);
            clipMethod.SetCurrentKeyword(commandSettings.GetString(VELOCITY.Core_003, InsideKeyword));

            return clipMethod;
        }

        /// <summary>
        /// Highlight boundaries
        /// </summary>
        /// <param name="platform">Command line command platform</param>
        /// <param name="boundaries">list of Snapins</param>
        private static void HighlightBoundaries(ICommandLineCommandPlatform platform, IEnumerable<ISnapIn> boundaries)
        {
            // With no platform or no boundaries nothing is drawn and the existing highlight action
            // is not replaced.
            if ((platform == null) || (boundaries == null))
            {
                return;
            }

            //Use a highlight color for the boundaries
            int theColor = platform.ClientSupport.Highlighting.HighlightColor.ToArgb();
            // Picks orange, or red when the highlight color is already orange, so the boundaries
            // stand apart from ordinary highlighting.
            if (theColor == WinFormsColor.Orange.ToArgb())
            {
                theColor = WinFormsColor.Red.ToArgb();
            }
            else
            {
                theColor = WinFormsColor.Orange.ToArgb();
            }

            var svc = platform.ClientSupport.Highlighting;

            // No highlighting service means nothing is drawn. The action captures platform and
            // boundaries and runs whenever the service calls it, not at this point.
            svc?.SetHighlightAction((hiliteBag =>
            {
                var settings = Model3DCompSettings.ProvideSettingsObject(platform.ClientSupport.InputSettings.AssumedProject);

                // The foreach casts each member to IPolyseg, so any member that is not one throws;
                // the validation used to build the list admits only IPolyseg members.
                foreach (IPolyseg p in boundaries)
                {
                    List<Point3D> pts = new List<Point3D>();

                    PolySeg hp = ((IHorizontalPolyseg)p).ComputePolySeg();
                    PolySeg vp = ((IVerticalPolyseg)p).ComputeVerticalPolySeg();

                    // Combines horizontal and vertical geometry into straight segments using the
                    // project tolerances, then converts the result to world coordinates for
                    // drawing.
                    PolySeg pslinearized = hp
                        .Linearize(true, settings.HorzProximityTolerance,
                        settings.VertProximityTolerance, settings.MaximumSegmentLength, VELOCITY.CutFill_33, vp, false, 0)
                            .ToWorld();

                    // Keeps a node when it or the node before it is visible, so each visible run
                    // includes the node where it ends. Visibilities T,F,F,T keep nodes 1, 2 and 4
                    // in one polyline.
                    bool last_visible = true;

                    for (Node n = pslinearized.FirstNode; n != null; n = n.Next)
                    {
                        // skip points if last node was not visible and the current one is not
                        if (n.Visible || last_visible)
                        {
                            pts.Add(n.Point);
                        }
                        last_visible = n.Visible;
                    }

                    // A polyline needs at least two points, so a boundary reduced to one point or
                    // none is not drawn.
                    if (pts.Count > 1)
                    {
                        hiliteBag.AddPolyline(pts.ToArray(), theColor, 2.0);
                    }
                }
                // Draw runs once, after every boundary's polyline has been added.
                hiliteBag.Draw();
            }));
        }

        /// <summary>
        /// Clip lines by boundaries
        /// </summary>
        /// <param name="project">Current project</param>
        /// <param name="boudaries">The boundary lines used for clipping</param>
        /// <param name="selectedLines">The lines to clip</param>
        /// <param name="method">Clipping method Inside = 0, Outside = 1, Break = 2 </param>
        /// <param name="writeResult">Receives the result message</param>
        /// <returns>True if everything succeeds</returns>
        public static bool Clip(IProject project, List<ISnapIn> boudaries, List<ISnapIn> selectedLines, ClipMethod method,
            System.Action<string> writeResult)
        {
            // Group boundaries by view site
            var boundaryGroupList = boudaries.GroupBy(x => { ISnapIn viewSite; return ISnapInHelpers.GetViewSite(x, out viewSite); }).ToList();
            // Filled by CheckLockForMultipleLines through the captured ref as the Where below is
            // enumerated.
            IEditLockReasonCollection lockCollection = null;

            // Skip locked lines and group the others by view site
            var unlockedLines = selectedLines.Where(member =>
                ClipLines.CheckLockForMultipleLines(project, member, ref lockCollection));
            // The Where is lazy, so the lock check runs here while ToList enumerates it, once per
            // selected line; locked lines are left out of every group.
            var selectedLinesGroups = unlockedLines.GroupBy(x => { ISnapIn viewSite; return ISnapInHelpers.GetViewSite(x, out viewSite); }).ToList();

            // Counters summed across all view-site groups for the result message.
            int totalLine = 0, selectedLine = 0, deleted = 0, notClosed = 0;
            // Holds the return value of the last group that was clipped, so it stays false when no
            // line group shares a view site with a boundary group.
            var result = false;
            // Clip lines out of boundary and keep lines within the same group together
            foreach (var boundaryGroup in boundaryGroupList)
            {
                LineClip tsLineClip;

                // A boundary group with no lines in the same view site is skipped. Lines whose
                // view site has no boundary group are never clipped.
                var selectedLinesGroup = selectedLinesGroups.FirstOrDefault(x => x.Key == boundaryGroup.Key);
                if ((selectedLinesGroup != null))
                {
                    tsLineClip = new LineClip(project, method, boundaryGroup.ToList(), selectedLinesGroup.ToList());
                    if (tsLineClip != null)
                    {
                        // The graphics cache of the boundaries' view site is paused during the
                        // clip and resumed in finally, even if Clip throws; nothing is paused when
                        // the site is not a ViewContainerBase.
                        ISnapInHelpers.GetViewSite(boundaryGroup.First(), out var vg);
                        var container = vg as ViewContainerBase;
                        try
                        {
                            container?.PauseGraphicsCache(true);
                            result = tsLineClip.Clip();
                        }
                        finally
                        {
                            container?.PauseGraphicsCache(false);
                        }

                        // Deleted and NotClosed are counted only for Inside and Outside; breaking
                        // never deletes lines and accepts open boundaries.
                        if ((method == ClipMethod.Inside) || method == ClipMethod.Outside)
                        {
                            totalLine += tsLineClip.ClippedLines;
                            selectedLine += tsLineClip.SelectedLines;
                            deleted += tsLineClip.Deleted;
                            notClosed += tsLineClip.NotClosed;
                        }
                        else
                        {
                            totalLine += tsLineClip.ClippedLines;
                            selectedLine += tsLineClip.SelectedLines;
                        }
                    }
                }
            }
            // build result string
            var resultMessage = "";
            // Example: Inside with 3 lines clipped out of 5 and 1 deleted gives the count line
            // plus one deleted-count line; the invalid-boundary line appears only when open
            // boundaries were skipped.
            if ((method == ClipMethod.Inside) || method == ClipMethod.Outside)
            {
                resultMessage += string.Format(StringTable.CommandLine_ClipLines_Result_SelectedLineCount, totalLine, selectedLine);
                if (deleted > 0)
                {
                    resultMessage = resultMessage + Environment.NewLine +
                        string.Format(StringTable.CommandLine_ClipLines_Result_DeletedLineCount, deleted);
                }
                if (notClosed > 0)
                {
                    resultMessage = resultMessage + Environment.NewLine +
                        string.Format(StringTable.CommandLine_ClipLines_Result_InvalidBoundaryCount, notClosed);
                }
            }
            else
            {
                resultMessage += string.Format(StringTable.CommandLine_ClipLines_Result_BrokenCount, totalLine, selectedLine);
            }

            // The message is written even when nothing was clipped.
            writeResult(resultMessage);

            return result;
        }

        /// <summary>
        /// The aim of this class is to break a line and later clip one of the lines using the clip procedure.
        /// </summary>
        public class LineClip
        {
            /// <summary>
            /// Boundaries and lines for one view site; the lists are kept as passed, not copied.
            /// </summary>
            private List<ISnapIn> mTsBoundary;
            private List<ISnapIn> mTsLine;
            private int mSelectedLines = 0;
            private int mClippedLines = 0;
            private int mDeleted = 0;
            private int mNotClosed = 0;
            private ClipMethod mMethod;
            private IProject mProject;

            /// <summary>
            ///     Constructor
            /// </summary>
            /// <param name="project">Project</param>
            /// <param name="method">Clip method</param>
            /// <param name="tsBoundary">Boundaries</param>
            /// <param name="tsLine">Lines</param>
            public LineClip(IProject project, ClipMethod method, List<ISnapIn> tsBoundary, List<ISnapIn> tsLine)
            {
                // A null project is refused because Clip passes it on to every BreakLine.
                if (project == null)
                {
                    throw new ArgumentException(VELOCITY.Vce.VCE_UI_KEYWORD_01);
                }

                CProject = project;
                mTsBoundary = tsBoundary;
                Method = method;
                mTsLine = tsLine;
                // Only NotClosed is reset at the start of Clip, so calling Clip again on the same
                // instance adds to SelectedLines, ClippedLines and Deleted.
                SelectedLines = 0;
            }

            /// <summary>
            ///     Selected lines
            /// </summary>
            public int SelectedLines
            {
                get => mSelectedLines;
                private set => mSelectedLines = value;
            }

            /// <summary>
            ///     Clipped lines
            /// </summary>
            public int ClippedLines
            {
                get => mClippedLines;
                private set => mClippedLines = value;
            }

            /// <summary>
            ///     Deleted lines (out of bounudary)
            /// </summary>
            public int Deleted
            {
                get => mDeleted;
                private set => mDeleted = value;
            }

            /// <summary>
            ///     Not closed lines boundary
            /// </summary>
            public int NotClosed
            {
                get => mNotClosed;
                private set => mNotClosed = value;
            }

            /// <summary>
            ///     Clip method
            /// </summary>
            public ClipMethod Method
            {
                get => mMethod;
                private set => mMethod = value;
            }

            /// <summary>
            ///     The project where lines and boundary lines exist
            /// </summary>
            public IProject CProject
            {
                get => mProject;
                private set => mProject = value;
            }

            #region Clip

            /// <summary>
            ///     Execute the break & clip
            /// </summary>
            /// <returns>True everything works well</returns>
            public bool Clip()
            {
                // Builds a BreakLine for each eligible line from a copy of its geometry. It
                // collects usable boundaries, counting open ones as NotClosed unless breaking, and
                // returns false when Inside or Outside has no closed boundary. Otherwise it clips
                // every line against the full boundary list and tallies the clipped and deleted
                // results.
                NotClosed = 0;

                //Break lines within the boundary outline
                List<BreakLine> psBreak = new List<BreakLine>();
                foreach (ISnapIn member in mTsLine)
                {
                    // A line that is also a boundary is skipped, so a boundary is never cut by
                    // itself or by the other boundaries.
                    if (mTsBoundary.Any(x => x.SerialNumber == member.SerialNumber))
                    {
                        //we don't need to clip clipping lines
                        continue;
                    }

                    if (!(member is IPolyseg il))
                    {
                        continue;
                    }

                    //Not apply to profile view
                    if (member is ProfileView)
                    {
                        // Profile views and linestrings that are not editable are left unchanged
                        // and are not counted as selected.
                        continue;
                    }

                    //Not apply to not editable linestrings
                    if (member is Linestring ls && ls.Editable == false)
                    {
                        continue;
                    }

                    PolySeg ps = ((IHorizontalPolyseg)il).ComputePolySeg();
                    // BreakLine works on the object returned by Clone, so its hide and break edits
                    // are made to that object rather than to ps.
                    PolySeg psClone = ps?.Clone() as PolySeg;
                    if (psClone != null && psClone.NumberOfNodes != 0)
                    {
                        psBreak.Add(new BreakLine(Method, il, psClone));
                        // Counts only lines with non-empty geometry that reached a BreakLine; this
                        // is the selected count in the result message.
                        SelectedLines++;
                    }
                }

                bool bBounderyClosed = false;
                List<PolySeg> psBoundarys = new List<PolySeg>();
                foreach (ISnapIn boundary in mTsBoundary)
                {
                    // Ignore boundaries which are not part of a member management
                    uint siteSerial = 0;
                    // A boundary whose member management is not an ISnapIn with a non-zero serial
                    // is skipped without being counted.
                    ISnapInHelpers.GetMemberManagement(boundary, out IMemberManagement site);
                    if (site is ISnapIn siteSnapIn)
                        siteSerial = siteSnapIn.SerialNumber;

                    if (siteSerial == 0)
                    {
                        continue;
                    }

                    if (!(boundary is IPolyseg il))
                    {
                        continue;
                    }

                    PolySeg ps = ((IHorizontalPolyseg)il).ComputePolySeg();
                    PolySeg psClone = ps?.Clone() as PolySeg;
                    // A boundary needs at least two nodes. For Inside and Outside an open one is
                    // counted in NotClosed and not used; Break accepts open boundaries.
                    if (psClone != null && psClone.NumberOfNodes >= 2)
                    {
                        if ((psClone.IsClosed == false) && (Method != ClipMethod.Break))
                        {
                            NotClosed++;
                        }
                        else
                        {
                            bBounderyClosed = true;
                            psBoundarys.Add(psClone);
                        }
                    }
                }
                // For Break the loop below runs even when no boundary was usable, and each line is
                // then processed with an empty boundary list.
                if (Method != ClipMethod.Break && bBounderyClosed == false) return false;

                foreach (BreakLine bl in psBreak)
                {
                    bl.Clip(CProject, psBoundarys);
                    if (bl.Clipped)
                    {
                        // A line counts as deleted only when it was not clipped and its original
                        // member was removed.
                        ClippedLines++;
                    }
                    else
                    {
                        if (bl.Removed)
                        {
                            Deleted++;
                        }
                    }
                }
                return true;
            }
            #endregion 
        }

        public class BreakLine
        {
            /// <summary>
            /// Set when Hide reports that a boundary clipped this line.
            /// </summary>
            private bool mHideClipped;
            private ClipMethod mMethod;
            /// <summary>
            /// The entity whose geometry is clipped; its serial, site and type decide which members
            /// are replaced or removed.
            /// </summary>
            private IPolyseg mIpSectionsH; //  Both Project Linestring and ProfileView could implement IHorizontalPolyseg
            /// <summary>
            /// Geometry handed in by LineClip; Clip works on this same object through mPsNew,
            /// adding the extension, hidden spans and break nodes to it.
            /// </summary>
            private PolySeg mPsH;
            private PolySeg mPsNew;
            /// <summary>
            /// Vertical geometry of the entity; when present, Clip splits the existing linestring
            /// in CreateVertical instead of building new members.
            /// </summary>
            private PolySeg mPsV;
            private uint _memberManagementSerial;
            private bool mClipped, mRemoved;

            public BreakLine(ClipMethod method, IPolyseg entity, PolySeg pH)
            {
                mMethod = method;

                // The serial stays 0 when the member management is not an ISnapIn.
                ISnapInHelpers.GetMemberManagement((ISnapIn)entity, out IMemberManagement smgt);
                if (smgt is ISnapIn site)
                    MemberManagementSerial = site.SerialNumber;

                mIpSectionsH = entity;
                mPsH = pH;
                // Only entities that also implement IVerticalPolyseg get vertical geometry.
                if (mIpSectionsH is IVerticalPolyseg vPolyseg)
                    mPsV = vPolyseg.ComputeVerticalPolySeg();
            }
            public uint MemberManagementSerial
            {
                get => _memberManagementSerial;
                private set => _memberManagementSerial = value;
            }
            public bool Clipped
            {
                get { return mClipped; }
                private set { mClipped = value; }
            }

            public bool Removed
            {
                get { return mRemoved; }
                private set { mRemoved = value; }
            }

            #region Private Methods
            /// <summary>
            /// Remove the linestring from its site if the part before the node is not kept by the clip method
            /// </summary>
            /// <param name="lineH"></param>
            /// <param name="currentNode"></param>
            /// <param name="action">Runs before the linestring is removed</param>
            /// <returns>True if the linestring was removed</returns>
            private bool RemoveHiddenLine(Linestring lineH, Node currentNode, System.Action<Linestring> action)
            {
                // Break never removes pieces, and a missing line or node, or a node with no
                // predecessor, leaves the line in place.
                if (mMethod == ClipMethod.Break || lineH == null || currentNode == null)
                {
                    return false;
                }

                Node prev = currentNode.Previous;
                if (prev == null)
                {
                    return false;
                }

                // The node before currentNode carries the visibility of the piece that ends at
                // currentNode. That piece is removed from its member management, after action
                // runs, when the clip method does not keep it.
                bool bInside = ApplyClipMethod(prev.Visible);
                if (bInside == false)
                {
                    var members = ((AlignmentBase)lineH).GetSite() as IMemberManagement;
                    if (members != null && ((ICollectionOfEntities)members).Contains(((AlignmentBase)lineH).SerialNumber))
                    {
                        if (action != null)
                            action(lineH);

                        members.Remove(((AlignmentBase)lineH).SerialNumber);
                        // Removed is set only when the removed linestring is the original entity,
                        // not a piece split off from it.
                        if (((AlignmentBase)lineH).SerialNumber == ((ISnapIn)mIpSectionsH).SerialNumber)
                        {
                            Removed = true;
                        }

                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// Decides whether a piece with the given visibility is kept: Inside keeps visible
            /// pieces, Outside keeps hidden ones, and any other method keeps everything.
            /// </summary>
            private bool ApplyClipMethod(bool node)
            {
                switch (mMethod)
                {
                    case ClipMethod.Inside:
                        return node;
                    case ClipMethod.Outside:
                        return (node == false);
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Break the linestring at the break nodes of the clipped polyline and remove the parts which are not kept
            /// </summary>
            internal void CreateVertical()
            {
                // Splits the original linestring in place at each break node of the clipped
                // geometry and drops the pieces the clip method does not keep. Only Linestring
                // entities are handled, and Clip must have set mPsNew first.
                if (mPsNew == null)
                    return;

                var oldEntity = mIpSectionsH as Linestring;
                if (oldEntity == null)
                    return;

                double totalLength = 0;
                // Stationing is computed so each break node's Station is its distance along the
                // whole clipped line.
                mPsNew.ComputeStationing();
                Node first = mPsNew.FirstNode;
                if (first == null)
                    return;

                Linestring newEntity = null;
                var segments = new List<Tuple<Linestring, bool>>();

                // Example: break nodes at stations 40 and 100 break the original at 40, then the
                // remainder at 100 - 40 = 60. Each remainder starts at the previous break, and
                // totalLength tracks that offset.
                for (Node n = first.Next; n != null; n = n.Next)
                {
                    if (n.BreakNode && oldEntity != null)
                    {
                        Clipped = true;
                        double station = n.Station;
                        newEntity = oldEntity.BreakAtStation(station - totalLength);
                        // References to the broken feature are moved to the new remainder before
                        // the earlier piece may be removed.
                        Linestring.ReplaceFeature((Brimeto.Vce.Interfaces.Client.IProject)Brimeto.Vce.Core.Helper.GetHostProject((ISnapIn)oldEntity), oldEntity, newEntity);
                        var isRemoved = RemoveHiddenLine(oldEntity, n, null);
                        // Records each earlier piece and whether it was removed, so a kept piece
                        // can take over references if the last piece is dropped.
                        segments.Add(new Tuple<Linestring, bool>(oldEntity, isRemoved));
                        oldEntity = newEntity;

                        totalLength = station;
                    }
                }

                // With no break node the whole original line is tested as one piece.
                if (newEntity == null && !Clipped)
                {
                    newEntity = mIpSectionsH as Linestring;
                }

                if (newEntity != null)
                {
                    // The last piece is judged by the node before the last node. If it is dropped,
                    // references move to the first earlier piece that was kept, or to null when
                    // none was kept.
                    RemoveHiddenLine(newEntity, mPsNew.LastNode, removedLine =>
                    {
                        var keptSegment = segments.FirstOrDefault(x => !x.Item2);
                        Linestring.ReplaceFeature((Brimeto.Vce.Interfaces.Client.IProject)Brimeto.Vce.Core.Helper.GetHostProject((ISnapIn)oldEntity),
                            removedLine, keptSegment?.Item1);
                    });
                }
            }

            /// <summary>
            /// True if all nodes of the polyline can be represented by a CAD polyline
            /// </summary>
            private bool IsPolyLineSegment(PolySeg segment)
            {
                // True only when the segment has nodes and every one is a line or an arc.
                if (segment == null || segment.FirstNode == null)
                {
                    return false;
                }

                for (Node node = segment.FirstNode; node != null; node = node.Next)
                {
                    if (node.Type != NodeType.Arc && node.Type != NodeType.Line)
                    {
                        return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// Duplicate a member in the given member management
            /// </summary>
            private static T DuplicateMember<T>(IMemberManagement members, T member, Project project) where T : IDuplicatable, ISnapIn
            {
                // The duplicator maps the original serial to the new one, and the new member is
                // read back from members through that serial.
                IDuplicator duplicator = project.CreateDuplicator();
                duplicator.Duplicate((IContainerInternals)members, member);
                duplicator.Execute();
                return (T)(object)members[duplicator[member.SerialNumber]];
            }

            /// <summary>
            /// Adding a clipped segment into the project as a new line
            /// </summary>
            /// <param name="tsLineBase">The original line</param>
            /// <param name="segment">The clipped segment</param>
            /// <param name="mem">Member management of the original line</param>
            /// <param name="newLine">The created line</param>
            /// <returns>True if a line was created</returns>
            private bool AddVertLineInProject(ISnapIn tsLineBase, PolySeg segment, IMemberManagement mem, out ILinearViewMember newLine)
            {
                // Creates one member for a kept piece in the same member management. It makes a
                // PolyLine when the source is a PolyLine, the piece has only line and arc nodes
                // and there is no OCS transform. It duplicates the source when the source is a
                // Linestring, and otherwise makes a new Linestring named after the source. Display
                // properties are then copied and the piece's geometry is added.
                PolyLine pl = tsLineBase as PolyLine;
                bool isPolyLineSegment = IsPolyLineSegment(segment);
                bool bIsPolyLine = false;
                newLine = null;

                // The transform tested is the one on mPsNew; BuildList copies it onto every piece,
                // so it matches each segment's own.
                if ((pl != null) && isPolyLineSegment && (mPsNew.OCSToWorld == null))
                {
                    bIsPolyLine = true;
                    newLine = (ILinearViewMember)mem.Add(typeof(PolyLine));
                    ((LinearEntity2)newLine).Name = ((LinearEntity2)pl).Name;
                }
                else
                {
                    Linestring ls = tsLineBase as Linestring;
                    if (ls != null)
                    {
                        // Duplicating keeps the original linestring's properties on the new
                        // member; the loop below then empties its elements so only the clipped
                        // piece is added.
                        var lsnew = DuplicateMember(mem, ls, Brimeto.Vce.Core.Helper.GetHostProject(tsLineBase));

                        // Elements are removed from index 0 until none remain.
                        while (lsnew.ElementCount > 0)
                        {
                            lsnew.RemoveElementAt(0);
                        }

                        newLine = lsnew;
                        // References to the original feature are moved to this duplicate.
                        Linestring.ReplaceFeature((Brimeto.Vce.Interfaces.Client.IProject)Brimeto.Vce.Core.Helper.GetHostProject(tsLineBase), ls, lsnew);
                    }
                    else
                    {
                        string name = "";
                        if (pl != null)
                        {
                            name = ((LinearEntity2)pl).Name;
                        }
                        else
                        {
                            LinearEntity2 linearEntityTwo = tsLineBase as LinearEntity2;
                            if (linearEntityTwo != null)
                            {
                                name = linearEntityTwo.Name;
                            }
                        }
                        newLine = (ILinearViewMember)mem.Add(typeof(Linestring));
                        {
                            ((AlignmentBase)newLine).Name = name;
                        }
                    }
                }

                // Nothing further is done when mem.Add produced no member.
                if (newLine == null)
                {
                    return false;
                }

                // Layer, color, line style, weight, line type generation and scale are copied only
                // when the source and the new member support them.
                IViewMember ivm = tsLineBase as IViewMember;
                if (ivm != null)
                {
                    ((IViewMember)newLine).Layer = ivm.Layer;
                    ((IViewMember)newLine).Color = ivm.Color;
                }

                ILinearViewMember lvm = tsLineBase as ILinearViewMember;
                if (lvm != null)
                {
                    newLine.LineStyle = lvm.LineStyle;
                    newLine.Weight = lvm.Weight;

                    ILinearLineTypeGeneration llt = tsLineBase as ILinearLineTypeGeneration;
                    if (llt != null)
                    {
                        var ills = newLine as ILinearLineTypeGeneration;
                        if (ills != null)
                        {
                            ills.LineTypeGeneration = llt.LineTypeGeneration;
                        }
                    }
                    newLine.LineTypeScale = lvm.LineTypeScale;
                }

                if (bIsPolyLine)
                {
                    PolyLine pln = newLine as PolyLine;
                    Node cpn = segment.FirstNode;
                    while (cpn != null)
                    {
                        // Each node becomes a polyline vertex at its X and Y with zero bulge, so
                        // every vertex is joined to the next by a straight segment, arc nodes
                        // included.
                        PolyLineBase.PolyLineNode p = new PolyLineBase.PolyLineNode() { X = cpn.Point.X, Y = cpn.Point.Y, Bulge = 0 };
                        pln.AddNode(p);
                        cpn = cpn.Next;
                    }

                    // Elevation comes from the source polyline and the normal from the clipped
                    // piece.
                    pln.Elevation = pl.Elevation;
                    ((LinearEntity)pln).Normal = segment.Normal;
                }
                else
                {
                    Linestring ls = newLine as Linestring;
                    ls.Normal = segment.Normal;
                    // The piece is appended through PadPolyseg with no vertical geometry.
                    ls.ExtendVertical = true;

                    var wrapper = new PadPolyseg(segment, null);
                    ls.Append(wrapper, true);
                }
                return true;
            }

            /// <summary>
            /// A node to be deleted if the previous one has the same visible type as current node 
            /// </summary>
            private void RemoveUnwantedNode()
            {
                // Deletes break nodes that separate nothing: a break node whose predecessor has
                // the same visibility. Break is left untouched, and the last node is never tested.
                if (mMethod == ClipMethod.Break)
                {
                    return;
                }

                if ((mPsNew == null))
                {
                    return;
                }

                Node node = mPsNew.FirstNode;

                while ((node != null) && (node != mPsNew.LastNode))
                {
                    if (node.BreakNode)
                    {
                        Node previous = node.Previous;
                        if ((previous != null))
                        {
                            // Example: visibilities V, V(break), H delete the break node; the walk
                            // resumes at the node after it through the predecessor.
                            if ((previous.Visible == node.Visible))
                            {
                                mPsNew.Delete(node);
                                node = previous;
                            }
                            node = node.Next;
                        }
                        else { node = node.Next; }
                    }
                    else { node = node.Next; }
                }
            }

            #endregion

            /// <summary>
            /// Break lines into segments
            /// </summary>
            /// <param name="pIn">Input polyline</param>
            /// <param name="bBroken">Output true if the breakline crosses the polyline in the middle</param>
            /// <returns></returns>
            public static List<PolySeg> BuildList(PolySeg pIn, out bool bBroken)
            {
                // Splits the polyline into pieces at its break nodes and sets bBroken when there
                // is at least one. The piece visibility is taken from its first node. It returns
                // null for null input and expects the polyline to have a first node.
                bBroken = false;
                if ((pIn == null))
                {
                    return null;
                }

                List<PolySeg> breakLines = new List<PolySeg>();
                Node first = pIn.FirstNode;
                Node cn = first;
                Node n = first.Next;

                while ((n != null))
                {
                    if (n.BreakNode)
                    {
                        PolySeg psNew = new PolySeg();
                        psNew.OCSToWorld = pIn.OCSToWorld;
                        psNew.CopyAttributes(pIn);
                        // Example: nodes A, B(break), C, D give the pieces A-B and B-C-D. Each
                        // piece runs from first up to the node before the break, plus a point at
                        // the break position, and the next piece starts at the break node.
                        psNew.CopyNodes(null, pIn, first, cn);
                        psNew.Insert(psNew.LastNode, new Point(n.Point));
                        psNew.Visible = first.Visible;
                        psNew.UpdateMinmax(true);
                        breakLines.Add(psNew);
                        first = n;
                        bBroken = true;
                    }
                    else if ((n == pIn.LastNode))
                    {
                        // The final piece is added only when the last node is not a break node;
                        // with one node the loop never runs and the list is empty.
                        PolySeg polySeg = new PolySeg();

                        polySeg.OCSToWorld = pIn.OCSToWorld;
                        polySeg.CopyAttributes(pIn);
                        polySeg.CopyNodes(null, pIn, first, n);
                        polySeg.UpdateMinmax(true);
                        polySeg.Visible = first.Visible;
                        breakLines.Add(polySeg);
                        first = n;
                    }
                    cn = n;
                    n = n.Next;
                }
                return breakLines;
            }

            /// <summary>
            /// Do clipping
            /// </summary>
            /// <param name="project"></param>
            /// <param name="psBoundarys"></param>
            internal void Clip(Brimeto.Vce.Interfaces.Client.IProject project, List<PolySeg> psBoundarys)
            {
                // Clips mPsNew against every boundary and removes needless break nodes. For
                // entities with vertical geometry it splits the linestring in place; otherwise it
                // builds the kept pieces as new members and replaces or removes the original. It
                // returns early when there is no geometry or no member management.
                if (mPsH == null)
                {
                    return;
                }

                //Get the line member of the broken line
                IMemberManagement mem;
                ISnapInHelpers.GetMemberManagement((ISnapIn)mIpSectionsH, out mem);
                if (mem == null)
                {
                    return;
                }
                // mPsNew is the same object as mPsH, so the edits below are made to the copy
                // LineClip supplied.
                mPsNew = mPsH;

                // An open line gets a straight piece of length 10.0 from its last node, in the
                // direction of the rotated perpendicular at that node.
                if (mPsNew.IsClosed == false)
                {
                    //Extend to out boundary
                    Point3D ptOnVector;
                    Node nodeLast = mPsNew.LastNode;
                    if (nodeLast != null && mPsNew.ComputePerpendicularRight(nodeLast, out var directionVecter))
                    {
                        directionVecter.Rotate90(Side.Right);
                        Line2D.Traverse(mPsNew.LastNode.Point, directionVecter, 10.0, out ptOnVector);
                        mPsNew.AddLine(mPsNew.LastNode.Point, ptOnVector, 0.0, 0.0, 3);
                    }
                }

                // Each boundary needs to be processed - not only the first!
                foreach (var polySeg in psBoundarys)
                {
                    // The boundary list is shared by every BreakLine of the LineClip, so a
                    // boundary whose normal is anti-parallel to the line's is cloned before
                    // Mirror, leaving the shared copy unchanged.
                    var isOpposite = UCSHelper.GetUcsTiltToEachOther(polySeg.Normal, mPsNew.Normal) == UCSHelper.UcsTilt.AntiParallel;
                    var ps = polySeg;

                    if (isOpposite)
                    {
                        ps = (PolySeg)polySeg.Clone();
                        ps.Mirror();
                    }

                    if (mMethod == ClipMethod.Break)
                    {
                        // Break adds break nodes where the boundary crosses the line; Hide instead
                        // marks spans hidden on the left side of the boundary. Each boundary
                        // applies on top of the previous ones.
                        mPsNew.Break(false, true, ps, mPsNew.FirstNode, mPsNew.LastNode);
                    }
                    else
                    {
                        mPsNew.Hide(ps, Side.Left, out var clipped);
                        if (clipped == true)
                        {
                            mHideClipped = clipped;
                        }
                    }
                }

                //remove unused node which is close to boundary
                RemoveUnwantedNode();

                if ((mPsV != null))
                {
                    // Lines with vertical geometry are split in place and skip the new-member path
                    // below.
                    CreateVertical();
                    return;
                }

                List<PolySeg> breakLines = BuildList(mPsNew, out bool bBroken);
                if ((breakLines == null))
                {
                    return;
                }

                // An unbroken line is kept as it is, or removed from its site when the method does
                // not keep its visibility.
                if ((breakLines.Count == 1) && (bBroken == false))
                {
                    if (ApplyClipMethod(breakLines[0].Visible) == false)
                    {
                        IProjectEntity pe = mIpSectionsH as IProjectEntity;
                        if (pe != null)
                        {
                            var memObserver = pe.GetSite() as IMemberManagement;
                            if (memObserver != null)
                            {
                                if (((ICollectionOfEntities)memObserver).Contains(((ISnapIn)pe).SerialNumber))
                                {
                                    Removed = true;
                                    memObserver.Remove(((ISnapIn)pe).SerialNumber);
                                }
                            }
                        }
                    }
                    return;
                }

                //Create a list of ids of the newly created based on the passed ids list
                List<uint> lstIdsOut = new List<uint>();

                foreach (PolySeg psBreak in breakLines)
                {
                    // Only pieces the method keeps become new members, and their serials are
                    // collected for the replacement.
                    if (ApplyClipMethod(psBreak.Visible))
                    {
                        ILinearViewMember lvOut = null;
                        if (AddVertLineInProject((ISnapIn)mIpSectionsH, psBreak, mem, out lvOut))
                        {
                            Clipped = true;
                        }
                        if ((lvOut != null))
                        {
                            lstIdsOut.Add(((ISnapIn)lvOut).SerialNumber);
                        }
                    }
                }

                IProjectEntity pr = mIpSectionsH as IProjectEntity;
                if (pr != null)
                {
                    if ((lstIdsOut.Any()))
                    {
                        // References to the original entity are mapped to the new members; with no
                        // kept piece the original is removed instead.
                        project.ReplaceEntity(((ISnapIn)mIpSectionsH).SerialNumber, lstIdsOut.ToArray());
                    }
                    else
                    {
                        IMemberManagement memObserver = pr.GetSite() as IMemberManagement;
                        if (memObserver != null)
                        {
                            if (((ICollectionOfEntities)memObserver).Contains(((ISnapIn)pr).SerialNumber))
                            {
                                Removed = true;
                                memObserver.Remove(((ISnapIn)pr).SerialNumber);
                            }
                        }
                    }
                    // Removed ends as the opposite of Clipped, whatever the branch above set.
                    Removed = (Clipped == false);
                }
            }
        }

        /// <summary>
        /// Values match the method numbers listed on Clip: Inside = 0, Outside = 1, Break = 2.
        /// </summary>
        public enum ClipMethod
        {
            /// <summary>
            /// Clip the part of the lines which is inside the bundary otherwise remove the line
            /// </summary>
            Inside = 0,
            /// <summary>
            /// Removed the inside part of the lines otherwise remove the line
            /// </summary>
            Outside = 1,
            /// <summary>
            /// Break the selected lines by the boundaries
            /// </summary> 
            Break = 2
        }
    }
}
