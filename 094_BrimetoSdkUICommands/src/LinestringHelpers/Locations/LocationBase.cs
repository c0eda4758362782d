/*
 * Supplies the shared input logic for one location of a linestring element, where a location is a
 * point plus an elevation. Subclasses name the location type they handle and can override whether
 * input is needed and how a segment value is set. While the user picks a point,
 * ShowPotentialSegmentGdiCursor builds a trial element on the last segment of the linestring and
 * draws the resulting arc or line as an XOR cursor in the view. The elevation helpers prompt for
 * an elevation or a keyword until an answer arrives or the command stops. Default elevation and
 * the auto-elevation flag are kept in the command settings under fixed keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Gui.Main;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UiCommon;
using IContext = Brimeto.Vce.Alignment.Linestring.IContext;
using ILocation = Brimeto.Vce.Alignment.Linestring.ILocation;
using Arc = Brimeto.Vce.Geometry.PolySeg.Segment.Arc;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;
using IPolysegContributor = Brimeto.Vce.Alignment.Linestring.IPolysegContributor;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations
{
    /// <summary>
    /// Class to implement the input for one location of an element. A location is defined by a point and an elevation value.
    /// </summary>
    public abstract class LocationBase
    {
        #region Constants

        private const string DefaultElevationKey = "LocationBase_Constant_DefaultElevation";
        private const string AutoAdvancedElevationConstantKey = "LocationBase_Constant_AutoAdvancedElevation";
        /// <summary>
        /// Settings key under which the on/off state of the auto elevation keyword is stored.
        /// </summary>
        private const string AutoAdvancedElevationKey = "AutoAdvancedElevation";
        private const string UndefinedKeywordName = "undefined";

        #endregion

        #region ILocation

        private bool needSegmentValueToShowGdiCursor;
        /// <summary>
        /// Pairs a segment type with the setter that writes that segment's value onto an element;
        /// both parts start null.
        /// </summary>
        private (Type type, Action<IElement> value) setSegmentValue = (null, null);

        /// <summary>
        /// Type of the <see cref="T:Brimeto.Vce.Alignment.Linestring.ILocation" /> this input class task handles
        /// </summary>
        public abstract Type LocationType { get; }

        /// <summary>
        /// Subclasses return false when their location needs no user input.
        /// </summary>
        public virtual bool NeedInput => true;

        public bool NeedSegmentValueToShwoGDICursor { get => needSegmentValueToShowGdiCursor; set => needSegmentValueToShowGdiCursor = value; }

        public (Type type, Action<IElement> value) SetSegmentValue { get => setSegmentValue; set => setSegmentValue = value; }

        /// <summary>
        /// The base version asks for no input, reports that the next step may proceed and supplies
        /// no setter; subclasses override this to prompt and return their own setter.
        /// </summary>
        public virtual async Task<(bool next, Action<IElement> setSegmentValue)> GetSetValueMethod(ICommandLineCommandPlatform platform, InputHelper inputHelper)
        {
            var next = await Task.Run(() => true);
            return (next, null);
        }

        /// <summary>
        /// Draws the segment that would result if the mouse position became the next location, so
        /// the user sees it before clicking.
        /// </summary>
        protected internal static void ShowPotentialSegmentGdiCursor(object sender, GdiCursorEventArgs e, ICommandLineCommandPlatform platform, LinestringInformation linestringInfo, Type segmentType, Type locationType, Action<IElement> setSegmentValue, Action<Point3D, IElement> setLocationValue)
        {
            // With any argument or the last element missing, no cursor is drawn.
            if (linestringInfo == null || linestringInfo.LastElement == null 
                || segmentType == null || locationType == null || setSegmentValue == null || setLocationValue == null)
            {
                return;
            }

            // a MessagingView is always one of IModel or I2DProjection or I3DProjection
            if (!(e.MessagingView is I2DProjection projection))
            {
                return;
            }

            // the messaging view must support cursor also, otherwise nothing to do
            if (!(e.MessagingView is IViewSupportsCursor viewSupportsCursor))
            {
                return;
            }

            // the UCS of this model and the mouse point must from a same 3D space, so that conversation is possible
            var ucsId = ((e.MessagingView as IRenderedModel).ViewContainer as ISpacialContainer).CoordinateSystemDefinition.ContainerSerial;
            var expectedUcsId = linestringInfo.CoordinateSystem?.ContainerSerial ?? 0; // in this case, it's WCS
            if (ucsId != expectedUcsId)
            {
                return;
            }

            // convert from page coordinate to project coordinate (UCS)
            var pointProject = projection.ConvertPageToProject(new Point3D(e.MousePosition.X, e.MousePosition.Y));

            // Takes the last segment of the final element, at index ElementCount - 1; a null
            // result ends the method without drawing.
            PolySeg polyseg = linestringInfo.Linestring.GetElementLastSegmentAt(linestringInfo.Linestring.ElementCount - 1, false);
            if (polyseg == null)
            {
                return;
            }

            // A null element from the factory for this segment and location type pair also ends
            // the method without drawing.
            var newElement = ElementFactory.Create(segmentType, locationType);
            if (newElement == null)
            {
                return;
            }

            polyseg = polyseg.Clone() as PolySeg;
            // The point is passed by ref, so after this call pointProject holds the mouse position
            // in the polyseg's object coordinates.
            polyseg.ConvertToOCS(ref pointProject);

            // set value on the new linestring element for segment to request retrieve value for locater
            setSegmentValue(newElement);

            // set value on the new linestring element for the locater so that when retrieding value for segment, it is the same
            setLocationValue(pointProject, newElement);

            // check current UCS to see if we need to revert UCS if they are in parallel world, like one is Z forward and the other is Z backward 
            var newPolyseg = (newElement as IPolysegContributor).AppendToPolyseg(polyseg, (linestringInfo.Linestring.CurrentProject as IProjectInternals).Concordance);
            // When the append returns a node other than the polyseg's first node, that first node
            // is removed before the last segment is read.
            if (polyseg.FirstNode != newPolyseg)
            {
                polyseg.Delete(polyseg.FirstNode);
            }

            // Defaults to true, so with no UCS or an identity UCS the arc side is always flipped;
            // otherwise it is true only when the tilt helper returns 0.
            bool reverseSegment = true;
            if (linestringInfo.UCS != null && !linestringInfo.UCS.IsIdentity)
            {
                reverseSegment = UCSHelper.GetUcsTiltToEachOther(polyseg.Normal, viewSupportsCursor.UCSToWorld) == 0;
            }

            if (polyseg.LastSegment is Arc arc)
            {
                // Arc points are converted to world coordinates and then projected to page pixels
                // so they can be drawn in the view.
                var arcBeginPointPixel = projection.ConvertProjectToPage(polyseg.ConvertToWCS(arc.BeginPoint));
                var arcEndPointPixel = projection.ConvertProjectToPage(polyseg.ConvertToWCS(arc.EndPoint));

                var arcRadiusPoint = arc.RadiusPoint;
                // If both end points carry Z but the radius point does not, it takes the begin
                // point's Z so all three project from the same height.
                if (new[] { arc.BeginPoint, arc.EndPoint }.All(p => p.Is3D) && arcRadiusPoint.Is2D)
                {
                    arcRadiusPoint.Z = arc.BeginPoint.Z;
                }

                var radiusPointPixel = projection.ConvertProjectToPage(polyseg.ConvertToWCS(arcRadiusPoint));
                // The on-screen radius is the pixel distance between the projected radius point
                // and the projected begin point.
                var arcRadius = (radiusPointPixel - arcBeginPointPixel).Length;

                // Example: with reverseSegment true, an arc stored as Left is drawn as Right.
                var arcSide = reverseSegment ? (arc.Side == Side.Left ? Side.Right : Side.Left) : arc.Side;

                var drawingInstructions = new DrawingInstructionHidingCollection();
                // Pixel coordinates and the radius are cast to int, which drops their fractional
                // part.
                var arcDrawingInstruction = new ArcDrawingInstruction(viewSupportsCursor,
                    new System.Drawing.Point((int)arcBeginPointPixel.X, (int)arcBeginPointPixel.Y),
                    new System.Drawing.Point((int)arcEndPointPixel.X, (int)arcEndPointPixel.Y),
                    new System.Drawing.Point((int)radiusPointPixel.X, (int)radiusPointPixel.Y),
                    (int)arcRadius, arcSide);
                
                // The collection is passed to DrawCursor first, and the XOR form of the arc
                // instruction is pushed into it afterwards.
                platform.DrawCursor(drawingInstructions);

                drawingInstructions.PushInstruction(arcDrawingInstruction.Xor());
                return;
            }

            // Straight segments are projected the same way and drawn as an XOR line between their
            // two end points.
            if (polyseg.LastSegment is Line line)
            {
                var lineBeginPointPixel = projection.ConvertProjectToPage(polyseg.ConvertToWCS(line.BeginPoint));
                var lineEndPointPixel = projection.ConvertProjectToPage(polyseg.ConvertToWCS(line.EndPoint));

                var drawingInstructions = new DrawingInstructionHidingCollection();
                var lineDrawingInstructions = new LineDrawingInstruction(viewSupportsCursor,
                                            new System.Drawing.Point((int)lineBeginPointPixel.X, (int)lineBeginPointPixel.Y),
                                            new System.Drawing.Point((int)lineEndPointPixel.X, (int)lineEndPointPixel.Y));
                platform.DrawCursor(drawingInstructions);

                drawingInstructions.PushInstruction(lineDrawingInstructions.Xor());
                return;
            }
        }

        #endregion

        #region ELEVATION

        /// <summary>
        /// Repeats the elevation prompt until an answer is returned or the command stops. It
        /// returns (true, value) for a typed elevation, (true, NaN) for the undefined-elevation
        /// keyword, and (false, NaN) for cancel, for a caller keyword taken by its group, or when
        /// the command ends.
        /// </summary>
        internal static async Task<(bool equal, double elevation)> GetElevation(ICommandLineCommandPlatform platform, IKeywordGroup[] keywords, double defaultElevation = double.NaN)
        {
            // With no default passed in, the stored default is used; it is still NaN if none was
            // ever saved.
            if (double.IsNaN(defaultElevation))
            {
                defaultElevation = GetDefaultElevation(platform.ClientSupport.CommandSettings);
            }

            var noElevationKeyword = new Keyword(StringIds.UndefinedElevation, StringTable.Unknown_DimensionLongName, StringTable.CommandLine_Common_KeywordCaption_UndefinedElevation);
            // The undefined-elevation keyword is offered only when a default elevation exists.
            var initialEnvironment = !double.IsNaN(defaultElevation) ? KeywordGroupExtensions.ToArray(new KeywordGroup(noElevationKeyword)) : null;

            // Caller keywords come first and the undefined-elevation keyword, when present, is
            // appended after them.
            if (keywords != null && keywords.Any())
            {
                var keywordEnvironment = keywords.ToList();
                if (initialEnvironment != null)
                {
                    keywordEnvironment.AddRange(initialEnvironment);
                }

                initialEnvironment = keywordEnvironment.ToArray();
            }

            string prompt = StringTable.CommandLine_Common_Prompt_EnterElevation;
            do
            {
                IPlatformResponse<double, IElevationEditControl> platformResponse;
                // The plain prompt is used only when there is neither a default nor any keyword;
                // every other case also accepts keywords.
                if (double.IsNaN(defaultElevation) && initialEnvironment is null)
                {
                    platformResponse = await platform.GetElevationOrDefaultElevation(prompt, defaultElevation);
                }
                else
                {
                    platformResponse = await platform.GetElevationOrDefaultElevationOrKeyword(prompt, initialEnvironment, defaultElevation);
                }

                if (platformResponse.Status == PlatformResponseStatus.Cancel)
                {
                    return (false, double.NaN);
                }

                if (platformResponse.Status == PlatformResponseStatus.Ok)
                {
                    return (true, platformResponse.Value);
                }

                //keyword
                if (platformResponse.Status == PlatformResponseStatus.Keyword)
                {
                    if (platformResponse.Keyword.Equals(StringIds.UndefinedElevation))
                    {
                        return (true, double.NaN);
                    }

                    if (keywords != null)
                    {
                        //do a check to see if one of the other keywords are typed.
                        var isValid = false;
                        // A keyword already current in a group re-prompts via continue; otherwise
                        // the first group that accepts it as current ends the prompt with false,
                        // so the caller can act on the changed keyword.
                        foreach (KeywordGroup keywordGroup in keywords)
                        {
                            if (keywordGroup.CurrentKeyword != null && keywordGroup.CurrentKeyword.Equals(platformResponse.Keyword.Value))
                            {
                                isValid = true;
                                break;
                            }

                            if (keywordGroup.SetCurrentKeyword(platformResponse.Keyword.Value))
                            {
                                return (false, double.NaN);
                            }
                        }

                        if (isValid)
                        {
                            continue;
                        }
                    }

                    // Reached for a keyword no group recognized, and also when the caller passed
                    // no keywords; the message is shown and the prompt repeats.
                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
                }
                else if (platformResponse.Status == PlatformResponseStatus.EmptyValue)
                {
                    platform.WriteToConsole(StringTable.CreateRectangle_Error_Elevation_Empty);
                }
            } while (platform.CommandRunning);

            // Reached only when the loop exits because platform.CommandRunning became false.
            return (false, double.NaN);
        }

        /// <summary>
        /// Builds a group holding a single auto elevation keyword, which is made current when the
        /// stored flag is on; the flag defaults to on, so a non-null CurrentKeyword means enabled.
        /// </summary>
        internal static KeywordGroup GetAutoAdvancedElevationKeyword(ICommandSettings settings)
        {
            var isEnabled = settings.GetBoolean(AutoAdvancedElevationKey, true);
            var group = new KeywordGroup(
                new[]
                {
                    new Keyword(UndefinedKeywordName,
                        StringTable.CommandLine_LinestringHelpers_LocationBase_KeywordDescription_AutoElevation,
                        StringTable.CommandLine_LinestringHelpers_LocationBase_KeywordCaption_AutoElevation)
                }, null, false);
            group.CurrentKeyword = isEnabled ? group.Get(UndefinedKeywordName) : null;
            return group;
        }
        /// <summary>
        /// Stores the flag read back by GetAutoAdvancedElevationKeyword.
        /// </summary>
        internal static void SaveAutoAdvancedElevation(ICommandSettings settings, bool state)
        {
            settings.SetBoolean(AutoAdvancedElevationKey, state); 
        }

        /// <summary>
        /// Returns NaN when no default elevation has been saved, which GetElevation treats as
        /// having no default.
        /// </summary>
        internal static double GetDefaultElevation(ICommandSettings settings)
        {
            return settings.GetDouble(DefaultElevationKey, double.NaN);
        }
        
        /// <summary>
        /// Stores the value read back by GetDefaultElevation.
        /// </summary>
        internal static void SaveDefaultElevation(ICommandSettings settings, double elevation)
        {
            settings.SetDouble(DefaultElevationKey, elevation);
        }


        #endregion 
    }
}
