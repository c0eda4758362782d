/*
 * Prompts on the command line for the values of an arc that continues a linestring tangentially,
 * then returns a callback that writes the result into the new element. GetSetValueMethod picks a
 * mode from a tangent-type keyword group. The three tangent modes pass the prompting to the
 * wrapped XYZ location. The bearing, radius and delta-angle modes prompt for their own value, then
 * an arc length, then (for radius and delta) a side, and then an elevation. Each setter callback
 * rebuilds the arc from the end tangent of the linestring's last segment, sets the element's
 * position and arc properties, and saves the inputs to the command settings. Those saved values
 * become the defaults the next time the prompts run.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations;
using Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Side = Brimeto.Vce.Geometry.Side;

namespace Brimeto.Sdk.UI.Commands.LinestringHelpers.Segments
{
	/// <summary>
	/// Arc segment helper that either delegates to an XYZ location (tangent modes) or computes the
	/// end point itself from a bearing, radius or delta angle plus an arc length.
	/// </summary>
	public class TangentArc : SegmentBase
	{
		#region Private Constants	
		/// <summary>
		/// Keyword values for the side prompt; the chosen value is also what is stored under
		/// CONSTANT_TangentArcSide.
		/// </summary>
		private const string KEYWORD_Left																 = "left";
		private const string KEYWORD_Right															 = "right";
		
		/// <summary>
		/// Tangent modes handled by the wrapped location; these strings are compared with ==
		/// against the current keyword value and are stored as the saved tangent type.
		/// </summary>
		private const string KEYWORD_BeingTangent											 = "BeginTangent";
		private const string KEYWORD_EndTangent												 = "EndTangent";
		private const string KEYWORD_TangentTangent										 = "TangentTangent";
		
		/// <summary>
		/// Modes where this class computes the arc end point itself; any one of them switches
		/// SegmentType to IArcSegment.
		/// </summary>
		private const string KEYWORD_BearingAndLength									 = "BearingAndLength";
		private const string KEYWORD_RadiusAndLength									 = "RadiusAndLength";
		private const string KEYWORD_DeltaAngleAndLength							 = "DeltaAngleAndLength";
		
		/// <summary>
		/// Command settings keys; the getters read them with NaN or a keyword as the fallback, so a
		/// missing key means "no default".
		/// </summary>
		private const string CONSTANT_TangentArcTangentType						 = "TangentArc_Constant_TangentType";
		private const string CONSTANT_TangentArcBearing               = "TangentArc_Constant_Bearing";
		private const string CONSTANT_TangentArcRadius                = "TangentArc_Constant_Radius";
		private const string CONSTANT_TangentArcDeltaAngle            = "TangentArc_Constant_DeltaAngle";
		private const string CONSTANT_TangentArcArcLength             = "TangentArc_Constant_ArcLength";
		private const string CONSTANT_TangentArcSide                  = "TangentArc_Constant_Side";
		#endregion
		
		/// <summary>
		/// Location helper that does the point prompting in the tangent modes; GetSetValueMethod
		/// hands it the tangent keyword group before each call.
		/// </summary>
		private Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.XYZLocation _location;
		
		#region Public Properties
		/// <summary>
		/// Reports whichever interface GetSetValueMethod last assigned: ITangentArcSegment for
		/// tangent modes, IArcSegment for the bearing, radius and delta modes.
		/// </summary>
		public override System.Type SegmentType { get => segmentType; }
		#endregion
		
		/// <summary>
		/// Starts as ITangentArcSegment until a mode is dispatched.
		/// </summary>
		private System.Type segmentType = typeof(ITangentArcSegment);
		
		public override bool NeedInput
		{
			// Always true: every mode prompts before a segment can be set.
			get => true;
		}
		
		/// <summary>
		/// The location is kept and reused on every pass of the prompt loop, so its state carries
		/// across mode switches.
		/// </summary>
		public TangentArc(Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.XYZLocation location)
		{
			_location					 = location;
		}
		
		/// <summary>
		/// Loops until a mode produces a setter. A mode helper returns no setter both on cancel and
		/// when the user typed a mode keyword. The loop tells these apart by checking whether the
		/// tangent-type keyword changed during the pass: unchanged means cancel and returns (false,
		/// null); changed means the loop runs again with the new mode.
		/// </summary>
		public override async Task<(bool isComplete, Action<IElement> setValue)> GetSetValueMethod(ICommandLineCommandPlatform platform, InputHelper inputHelper)
		{
			KeywordGroup							tangentType							 = null;
			
			Action<IElement>					setLocationValue				 = null;
			bool											segmentAdded						 = false;
			string										previousTangentType			 = null;
			
			// Null when there is no linestring or its poly-segment has no first segment; this
			// decides which keyword set is offered.
			var firstSegment               = inputHelper.Linestring?.ComputePolySeg()?.FirstSegment;
			
			// With an existing segment all six modes are available; without one only the three
			// tangent modes are, since the bearing, radius and delta modes need a last segment's
			// end tangent.
			tangentType					= (firstSegment != null) ? getAllTangentTypePromptKeywords(platform.ClientSupport.CommandSettings)
			                                             : getTangentTypePromptKeywords(platform.ClientSupport.CommandSettings);
			
			while (platform.CommandRunning)
			{
				setLocationValue								 = null;
				// Snapshot of the mode before prompting; compared after the prompt to detect a
				// keyword switch.
				previousTangentType							 = tangentType.CurrentKeyword.Value;
				string currentTangentType				 = tangentType.CurrentKeyword.Value;
				
				// Keyword values not matched by any branch leave segmentAdded and setLocationValue
				// unchanged from this pass's start, so the check below ends the loop.
				if (currentTangentType == KEYWORD_BeingTangent || currentTangentType == KEYWORD_EndTangent || currentTangentType == KEYWORD_TangentTangent)
				{
					this.segmentType							 = typeof(ITangentArcSegment);
					// Lets the location prompt offer the tangent-type keywords, so the user can
					// switch modes from the point prompt.
					_location.AdditionalKeyword		 = tangentType;
					
					(bool SegmentAdded, Action<IElement> setLocationValue) setValue = await _location.GetSetValueMethod(platform, inputHelper);
					
					segmentAdded									 = setValue.SegmentAdded;
					
					if (segmentAdded)
					{
						Action<IElement> locationSetter = setValue.setLocationValue;
						// Reads tangentType's current keyword when the setter runs, not when it is
						// built; it then sets the tangent type before the location setter is
						// called.
						setLocationValue						 = (a) => this.SetTangent_Arc_Tangent(a, platform, tangentType.CurrentKeyword.Value, locationSetter);
					}
				}
				else if (currentTangentType == KEYWORD_BearingAndLength)
				{
					// Each computed mode sets the interface before prompting so SegmentType
					// matches the element the returned setter expects.
					this.segmentType							 = typeof(IArcSegment);
					(segmentAdded, setLocationValue) = await this.SetTangentArcBearingAndLength(platform, inputHelper, tangentType);
				}
				else if (currentTangentType == KEYWORD_RadiusAndLength)
				{
					this.segmentType							 = typeof(IArcSegment);
					(segmentAdded, setLocationValue) = await this.SetTangentArcRadiusAndLength(platform, inputHelper, tangentType);
				}
				else if (currentTangentType == KEYWORD_DeltaAngleAndLength)
				{
					this.segmentType							 = typeof(IArcSegment);
					(segmentAdded, setLocationValue) = await this.SetTangentArcDeltaAngleAndLength(platform, inputHelper, tangentType);
				}
				
				// Example: the user is in RadiusAndLength and types BearingAndLength at the radius
				// prompt. GetRadius returns NaN and no segment is added, but the keyword now
				// differs from the snapshot, so the loop goes round again in bearing mode.
				if (!segmentAdded && tangentType.CurrentKeyword.Equals(previousTangentType))
					return (false, null);
				
				// A setter means all prompts completed; the caller applies it to the element.
				if (setLocationValue != null)
					return (true, setLocationValue);
			}
			
			// Reached only when the command stops running mid-loop.
			return(false,null);
		}
		
		/// <summary>
		/// Prompts for a bearing, then an arc length, then an elevation when one is needed. A NaN
		/// from any prompt, or an elevation that was not entered, returns (false, null) so the
		/// outer loop can re-dispatch or stop.
		/// </summary>
		private async Task<(bool SegmentAdded, Action<IElement> setLocationValue)> SetTangentArcBearingAndLength(
			ICommandLineCommandPlatform									 platform,
			InputHelper													 inputHelper,
			KeywordGroup												 tangentTypeKeywords)
		{
			Action<IElement>						setLocationValue				 = null;
			
			// NaN here means cancel or a mode keyword; the caller distinguishes the two.
			var bearing                          = await this.GetBearing(platform, inputHelper, tangentTypeKeywords);
			if (double.IsNaN(bearing))
				return (false, null);

			KeywordGroup								        autoElevation		             =  Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetAutoAdvancedElevationKeyword(platform.ClientSupport.CommandSettings);
			bool												        isSheetView			           =  Brimeto.Sdk.UI.Commands.CommandLine.CommandHelper.IsSheetViewEntity(inputHelper.Linestring);
			// True only for a non-identity UCS; in that case the elevation comes from the UCS
			// rather than a prompt.
			bool												        isPlanarCS			         = (inputHelper.UCS == null) ? false : (inputHelper.UCS.IsIdentity == false) ? true : false;
			// The auto-elevation keywords are offered only when an elevation will be used; NaN
			// means no upper limit on the length.
			var arcLength                        = await this.GetArcLength(platform, inputHelper.LinestringInfo, (isSheetView || isPlanarCS) ? null : autoElevation, double.NaN);
			if (double.IsNaN(arcLength))
				return (false, null);
			
			// The elevation is chosen after the length prompt because GetArcLength can toggle
			// autoElevation's current keyword. In a sheet view it stays NaN. In a planar UCS it is
			// the UCS offset. With auto-elevation on it is the saved default. Otherwise the user
			// is prompted, and declining that prompt aborts the segment.
			var elevation												 = double.NaN;
			
			// Some acrobacy to support elevations
			if (isSheetView)     elevation					   = double.NaN;
			else if (isPlanarCS) elevation					   = Brimeto.Vce.ForeignCad.UCSHelper.PlanarOffset(inputHelper.UCS);
			else if (autoElevation.CurrentKeyword != null) elevation = Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetDefaultElevation(platform.ClientSupport.CommandSettings);
			else
			{
				var result = await Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetElevation(platform, null, double.NaN);
				var elevationEntered = result.Item1;
				elevation = result.Item2;
				if (elevationEntered == false)
					return (false, null);
			}
			
			// Marks cases where no elevation was asked for, so the save step skips the elevation
			// settings.
			bool elevationSkipped = isSheetView || isPlanarCS;
			// Values are captured now; the geometry against the linestring's last segment is
			// computed only when the setter runs.
			setLocationValue										 = (a) => this.SetTangent_Arc_Bearing_Radius(a, platform, inputHelper.LinestringInfo, bearing, arcLength, autoElevation.CurrentKeyword != null, elevation, elevationSkipped);
			
			return (true, setLocationValue);
		}
		
		private async Task<(bool SegmentAdded, Action<IElement> setLocationValue)> SetTangentArcRadiusAndLength(
			ICommandLineCommandPlatform									 platform,
			InputHelper													 inputHelper,
			KeywordGroup												 tangentTypeKeywords)
		{
			Action<IElement>						setLocationValue				 = null;
			
			var radius                           = await this.GetRadius(platform, inputHelper, tangentTypeKeywords);
			if (double.IsNaN(radius))
				return (false, null);
			
			KeywordGroup								autoElevation		             =  Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetAutoAdvancedElevationKeyword(platform.ClientSupport.CommandSettings);
			bool												isSheetView			           =  Brimeto.Sdk.UI.Commands.CommandLine.CommandHelper.IsSheetViewEntity(inputHelper.Linestring);
			bool												isPlanarCS			         = (inputHelper.UCS == null) ? false : (inputHelper.UCS.IsIdentity == false) ? true : false;
			// An arc cannot be longer than its full circle. Example: radius 10 gives 2·π·10 ≈
			// 62.83, and GetArcLength rejects anything above that.
			double											maxLength						 = radius * (System.Math.PI) * 2.0;
			var arcLength                        = await this.GetArcLength(platform, inputHelper.LinestringInfo, (isSheetView || isPlanarCS) ? null : autoElevation, maxLength);
			if (double.IsNaN(arcLength))
				return (false, null);
			
			// Side.None signals cancel at the side prompt and aborts the segment.
			var side                             = await this.GetSide(platform, inputHelper.LinestringInfo, (isSheetView || isPlanarCS) ? null : autoElevation);
			if (side == Side.None)
				return (false, null);
			
			var elevation												 = double.NaN;
			
			// Some acrobacy to support elevations
			if (isSheetView)     elevation					   = double.NaN;
			else if (isPlanarCS) elevation					   = Brimeto.Vce.ForeignCad.UCSHelper.PlanarOffset(inputHelper.UCS);
			else if (autoElevation.CurrentKeyword != null) elevation = Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetDefaultElevation(platform.ClientSupport.CommandSettings);
			else
			{
				var result = await Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetElevation(platform, null, double.NaN);
				var elevationEntered = result.Item1;
				elevation = result.Item2;
				if (elevationEntered == false)
					return (false, null);
			}
			
			// Same elevation handling as the bearing mode; the radius, length and side are
			// captured for the setter.
			bool elevationSkipped = isSheetView || isPlanarCS;
			setLocationValue										 = (a) => this.SetTangent_Arc_Radius_ArcLength(a, platform, inputHelper.LinestringInfo, radius, arcLength, side, autoElevation.CurrentKeyword != null, elevation, elevationSkipped);
			
			return (true, setLocationValue);
		}
		
		private async Task<(bool SegmentAdded, Action<IElement> setLocationValue)> SetTangentArcDeltaAngleAndLength(
			ICommandLineCommandPlatform									 platform,
			InputHelper													 inputHelper,
			KeywordGroup												 tangentTypeKeywords)
		{
			Action<IElement>						setLocationValue				 = null;
			
			// Any nonzero angle is accepted at the prompt; a negative angle is wrapped later by
			// SetTangent_Arc_DeltaAngle_ArcLength.
			var deltaAngle                       = await this.GetDeltaAngle(platform, inputHelper, tangentTypeKeywords);
			if (double.IsNaN(deltaAngle))
				return (false, null);
			
			KeywordGroup								autoElevation		             =  Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetAutoAdvancedElevationKeyword(platform.ClientSupport.CommandSettings);
			bool												isSheetView			           =  Brimeto.Sdk.UI.Commands.CommandLine.CommandHelper.IsSheetViewEntity(inputHelper.Linestring);
			bool												isPlanarCS			         = (inputHelper.UCS == null) ? false : (inputHelper.UCS.IsIdentity == false) ? true : false;
			var arcLength                        = await this.GetArcLength(platform, inputHelper.LinestringInfo, (isSheetView || isPlanarCS) ? null : autoElevation, double.NaN);
			if (double.IsNaN(arcLength))
				return (false, null);
			
			// Unlike the radius mode, no maximum length applies, because the radius here follows
			// from the length and the angle.
			var side                             = await this.GetSide(platform, inputHelper.LinestringInfo, (isSheetView || isPlanarCS) ? null : autoElevation);
			if (side == Side.None)
				return (false, null);
			
			var elevation												 = double.NaN;
			
			// Some acrobacy to support elevations
			if (isSheetView)     elevation					   = double.NaN;
			else if (isPlanarCS) elevation					   = Brimeto.Vce.ForeignCad.UCSHelper.PlanarOffset(inputHelper.UCS);
			else if (autoElevation.CurrentKeyword != null) elevation = Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetDefaultElevation(platform.ClientSupport.CommandSettings);
			else
			{
				var result = await Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.GetElevation(platform, null, double.NaN);
				var elevationEntered = result.Item1;
				elevation = result.Item2;
				if (elevationEntered == false)
					return (false, null);
			}
			
			bool elevationSkipped = isSheetView || isPlanarCS;
			setLocationValue										 = (a) => this.SetTangent_Arc_DeltaAngle_ArcLength(a, platform, inputHelper.LinestringInfo, deltaAngle, arcLength, side, autoElevation.CurrentKeyword != null, elevation, elevationSkipped);
			
			return (true, setLocationValue);
		}
		
		/// <summary>
		/// Returns the bearing entered, or NaN when a keyword was entered or the prompt was
		/// cancelled.
		/// </summary>
		private async Task<double> GetBearing(
			ICommandLineCommandPlatform									 platform,
			InputHelper													 inputHelper,
			KeywordGroup												 tangentTypeKeywords)
		{
			// NaN when no bearing has been saved, which selects the prompt variant without a
			// default.
			var														 bearingPreference		    = getSavedBearingPreference(platform.ClientSupport.CommandSettings);
			IKeyword												[] keywords							 = tangentTypeKeywords.Keywords;
			var														 keywordGroups				 = new ClassifiedKeywordGroups(null, null);
			
			// The group and each of its keyword values are registered so ProcessResponse can
			// recognise a mode switch typed at this prompt.
			keywordGroups.Add(tangentTypeKeywords);
			
			for (int i = 0; i < keywords.Length; ++i)
			{
				var												 keyword							 = keywords[i];
				
				keywordGroups.Add(keyword.Value);
			}
			
			// Close is offered only when the linestring can be closed; its first keyword value is
			// registered alongside the group.
			if (inputHelper.CanClose) {
				keywordGroups.Add(inputHelper.CloseKeyword);
				keywordGroups.Add(inputHelper.CloseKeyword.Keywords[0].Value);
			}
			
			// Builds the prompt's keyword list from the registered groups together with the
			// segment-type and current-type keyword groups.
			KeywordGroup[]			 kws									 = keywordGroups.GetKeywords(new KeywordGroup[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });
			
			// Sets up mouse input in the linestring's UCS and coordinate system. The end of the
			// linestring becomes the anchor only when it is defined and a target view exists.
			Action<IBearingEditControl>
	                     setBearing					 = (a) =>
		{
			((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Input    = true;
			((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Output   = true;
			((IAllowCoordinateMouseInput)a).LockedUCS                         = inputHelper.UCS;
			((IMouseInputProperties)a).LockedCoordinateSystem                 = inputHelper.CoordinateSystem;
			((IAllowCoordinateMouseInput)a).CursorStyle                       = CursorStyle.Crosshair;
			if ((inputHelper.EndOfLinestring.IsUndefined == false) && (inputHelper.TargetView != null))
			{
				((IAllowAnchorPointInput)a).AnchorPoint                        = new Brimeto.Sdk.UI.MousePosition(inputHelper.TargetView, inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
			}
		};
			// Rejects bearings that cannot form a tangent arc: a NaN direction, one matching the
			// last segment's end tangent, or one opposite to it.
			Func<IBearingEditControl, bool>
								    isValidResponse			   = (a) =>
		{
			if (double.IsNaN(a.Direction))
			{
				platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
				return false;
			}

			// Takes the last segment of the last element; its tangent at parameter 1.0 (the end)
			// is the arc's start tangent.
			PolySeg polySeg = inputHelper.Linestring.GetElementLastSegmentAt(inputHelper.Linestring.ElementCount - 1);
			double difAngle = 0.0;

			if (polySeg.LastSegment != null)
			{
				if (polySeg.LastSegment.Slope(1.0, out Brimeto.Vce.Geometry.Vector3D tangentVector) == true)
				{
					// When there is no last segment or its slope can't be taken, difAngle stays 0
					// and the input is rejected below.
					difAngle = a.Direction - tangentVector.Angle;

					// Normalises the difference into the range -π to π so that, for example, a
					// bearing 350° past the tangent counts as 10° to the other side.
					if (difAngle > System.Math.PI)
						difAngle -= 2.0 * System.Math.PI;
					else if (difAngle < -System.Math.PI)
						difAngle += 2.0 * System.Math.PI;
				}
			}

			// Rounding to 5 decimals treats near-equal directions as equal; a zero deflection
			// would make the radius in SetTangent_Arc_Bearing_Radius infinite.
			if (System.Math.Round(difAngle, 5) == 0.0 || System.Math.Round(difAngle, 5) == System.Math.Round(System.Math.PI, 5))
			{
				platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
				return false;
			}

			return true;
		};

			IPlatformResponse<double,IBearingEditControl>
			                         response							 = null;
			
			// Re-prompts while ProcessResponse reports a keyword it handled itself, such as a
			// setting toggle.
			while (platform.CommandRunning)
			{
				response											 = double.IsNaN(bearingPreference) ? await platform.GetBearingOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterBearing, kws, null, setBearing, isValidResponse)
				                                                                   : await platform.GetBearingOrDefaultBearingOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterBearing, kws, bearingPreference, setBearing, isValidResponse);
				// ProcessResponse interprets the response against the registered keyword groups
				// and yields the value plus two flags.
				var														(chosenValue, autoProcessKeyword, keywordEntered) = inputHelper.ProcessResponse(platform, response, keywordGroups);
				
				// A mode or close keyword ends this prompt with NaN; the caller then sees the
				// changed mode keyword.
				if (keywordEntered)
					return double.NaN;
				
				// Neither flag set means a real value (or cancel, as decided inside
				// ProcessResponse) and is returned.
				if (!autoProcessKeyword)
					return chosenValue;
			}
			
			return double.NaN;
		}
		
	/// <summary>
	/// Same prompt loop as GetBearing, but the radius must be a positive, non-NaN distance; it
	/// returns NaN on a keyword or when the command stops.
	/// </summary>
	private async Task<double> GetRadius(
		ICommandLineCommandPlatform									 platform,
		InputHelper													 inputHelper,
		KeywordGroup												 tangentTypeKeywords)
		{
			var														 radiusPreference			    = getSavedRadiusPreference(platform.ClientSupport.CommandSettings);
			IKeyword												[] keywords							 = tangentTypeKeywords.Keywords;
			var														 keywordGroups				 = new ClassifiedKeywordGroups(null, null);
			
			keywordGroups.Add(tangentTypeKeywords);
			
			for (int i = 0; i < keywords.Length; ++i)
			{
				var												 keyword							 = keywords[i];
			
				keywordGroups.Add(keyword.Value);
			}
			
			if (inputHelper.CanClose) {
				keywordGroups.Add(inputHelper.CloseKeyword);
				keywordGroups.Add(inputHelper.CloseKeyword.Keywords[0].Value);
			}
			
			KeywordGroup[]			 kws									 = keywordGroups.GetKeywords(new KeywordGroup[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });
			
			Action<IDistanceEditControl>
		                     setDistance					 = (a) =>
		{
			((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Input    = true;
			((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Output   = true;
			((IAllowCoordinateMouseInput)a).LockedUCS                         = inputHelper.UCS;
			((IMouseInputProperties)a).LockedCoordinateSystem                 = inputHelper.CoordinateSystem;
			((IAllowCoordinateMouseInput)a).CursorStyle                       = CursorStyle.Crosshair;
			if ((inputHelper.EndOfLinestring.IsUndefined == false) && (inputHelper.TargetView != null))
			{
				((IAllowAnchorPointInput)a).AnchorPoint                        = new Brimeto.Sdk.UI.MousePosition(inputHelper.TargetView, inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
			}
		};
			// Zero and negative radii are refused with an error message and the prompt repeats.
			Func<IDistanceEditControl, bool>
								    isValidResponse			   = (a) => { if ((double.IsNaN(a.Distance) == false) && (a.Distance > 0))
                                                                      return true;
                                                                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                                                                    return false;
                                                                  };

			IPlatformResponse<double,IDistanceEditControl>
			                         response							 = null;
			
			while (platform.CommandRunning)
			{
				response											 = double.IsNaN(radiusPreference) ? await platform.GetDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterRadius, kws, null, setDistance, isValidResponse)
				                                                                  : await platform.GetDistanceOrDefaultDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterRadius, kws, radiusPreference, setDistance, isValidResponse);
				var														(chosenValue, autoProcessKeyword, keywordEntered) = inputHelper.ProcessResponse(platform, response, keywordGroups);
				
				if (keywordEntered)
					return double.NaN;
				
				if (!autoProcessKeyword)
					return chosenValue;
			}
			
			return double.NaN;
		}
		
		/// <summary>
		/// Same prompt loop as GetBearing for a delta angle; angles that round to zero at 5
		/// decimals are refused.
		/// </summary>
		private async Task<double> GetDeltaAngle(
			ICommandLineCommandPlatform									 platform,
			InputHelper													 inputHelper,
			KeywordGroup												 tangentTypeKeywords)
		{
			var														 deltaPreference		    = getSavedDeltaAnglePreference(platform.ClientSupport.CommandSettings);
			IKeyword												[] keywords							 = tangentTypeKeywords.Keywords;
			
			var														 keywordGroups				 = new ClassifiedKeywordGroups(null, null);
			
			keywordGroups.Add(tangentTypeKeywords);
			
			for (int i = 0; i < keywords.Length; ++i)
			{
				var												 keyword							 = keywords[i];
			
				keywordGroups.Add(keyword.Value);
			}

			if (inputHelper.CanClose) {
				keywordGroups.Add(inputHelper.CloseKeyword);
				keywordGroups.Add(inputHelper.CloseKeyword.Keywords[0].Value);
			}
			
			KeywordGroup[]			 kws									 = keywordGroups.GetKeywords(new KeywordGroup[] { inputHelper.SegmentType, inputHelper.CurrentTypeKeyword });
			
			Action<IAngularEditControl>
		                     setAngle						 = (a) => {
                                                          ((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Input    = true;
                                                          ((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Output   = true;
                                                          ((IAllowCoordinateMouseInput)a).LockedUCS                         = inputHelper.UCS;
                                                          ((IMouseInputProperties)a).LockedCoordinateSystem                 = inputHelper.CoordinateSystem;
                                                          ((IAllowCoordinateMouseInput)a).CursorStyle                       = CursorStyle.Crosshair;
                                                          if ((inputHelper.EndOfLinestring.IsUndefined == false) && (inputHelper.TargetView != null))
                                                          {
                                                            ((IAllowAnchorPointInput)a).AnchorPoint                        = new Brimeto.Sdk.UI.MousePosition(inputHelper.TargetView, inputHelper.EndOfLinestring, inputHelper.CoordinateSystem);
                                                            // Measures the angle from the last segment's end
                                                            // tangent, so a delta of zero lies along the
                                                            // incoming direction.
                                                            var                paf                                           = inputHelper.Linestring.GetElementLastSegmentAt(inputHelper.Linestring.ElementCount - 1);
                                                            if (paf.LastSegment != null)
                                                            {
                                                              if (paf.LastSegment.Slope(1.0, out Brimeto.Vce.Geometry.Vector3D zeroAngleVector) == true)
                                                              {
                                                                if (inputHelper.UCS != null)
                                                                {
                                                                  if (double.IsNaN(zeroAngleVector.Z))
                                                                    zeroAngleVector.Z  = 0;
                                                                }
                                                                // A NaN Z is set to 0 only when a UCS is present;
                                                                // otherwise the tangent vector is used as returned.
                                                                a.ZeroDirection        = zeroAngleVector;
                                                              }
                                                            }
                                                          }
                                                        };
			// A zero delta would make the radius in SetTangent_Arc_DeltaAngle_ArcLength infinite,
			// so it is refused here.
			Func<IAngularEditControl, bool>
								    isValidResponse			   = (a) => { if ((System.Math.Round(a.Angle, 5) != 0) && (double.IsNaN(a.Angle) == false))
                                                                      return true;
                                                                    platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                                                                    return false;
                                                                 };
			
			IPlatformResponse<double,IAngularEditControl>
			                         response							 = null;
			
			while (platform.CommandRunning)
			{
				response											 = double.IsNaN(deltaPreference) ? await platform.GetAngleOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterDeltaAngle, kws, null, setAngle, isValidResponse)
				                                                                 : await platform.GetAngleOrDefaultAngleOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_EnterDeltaAngle, kws, deltaPreference, setAngle, isValidResponse);
				var														(chosenValue, autoProcessKeyword, keywordEntered) = inputHelper.ProcessResponse(platform, response, keywordGroups);
				
				if (keywordEntered)
					return double.NaN;
				
				if (!autoProcessKeyword)
					return chosenValue;
			}
			
			return double.NaN;
		}
		
		/// <summary>
		/// Prompts for the arc length, optionally with a saved default and the auto-elevation
		/// keywords. Returns the length, or NaN on cancel or when the command stops. maxLength of
		/// NaN means no limit.
		/// </summary>
		private async Task<double> GetArcLength(
			ICommandLineCommandPlatform									 platform,
			LinestringInformation										 linestringInfo,
			KeywordGroup												 autoAdvancedElevation,
			double														 maxLength)
		{
			Action<IDistanceEditControl>				 setDistance;
			Func<IDistanceEditControl, bool>		 isValidResponse;
			
			setDistance											 = (a) =>
			{
				((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Input	 = true;
				((IAllowCoordinateMouseInput)a).ProjectionPlaneTransform_Output = true;
				((IMouseInputProperties)a).LockedCoordinateSystem               = linestringInfo.CoordinateSystem;
				((IAllowCoordinateMouseInput)a).LockedUCS                       = linestringInfo.UCS;
				((IAllowCoordinateMouseInput)a).CursorStyle                     = CursorStyle.Crosshair;
				if ((linestringInfo.EndOfLinestring.IsUndefined == false) && (linestringInfo.TargetView != null))
				{
					((IAllowAnchorPointInput)a).AnchorPoint							 = new Brimeto.Sdk.UI.MousePosition(linestringInfo.TargetView, linestringInfo.EndOfLinestring, linestringInfo.CoordinateSystem);
				}
			};
			// NaN and non-positive lengths get the generic error; a length above a given maximum
			// gets a message quoting the maximum, formatted in the project's linear units.
			isValidResponse									 = (a) =>
																				{ if ((double.IsNaN(a.Distance) == false))
                                                            {
                                                              if (a.Distance <= 0)
                                                              {
                                                                platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                                                                return false;
                                                              }
                                                              else if (((double.IsNaN(maxLength) == false) && (a.Distance > maxLength)))
                                                              {
                                                                string                 maxLengthString            = Brimeto.Sdk.UI.Commands.CommandLine.CommandHelper.FormatLinear(platform.ClientSupport.InputSettings.AssumedProject, maxLength);
                                                                platform.WriteToConsole(string.Format(StringTable.CommandLine_LinestringHelpers_TangentArc_Error_TooLongLength, maxLengthString));
                                                                return false;
                                                              }
                                                              else
                                                                return true;
                                                            }
                                                            platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidInput);
                                                            return false;

                                                          };
			// NaN when no arc length has been saved; the saved value is shared by all three
			// computed modes.
			var														 arcLengthPreference		= getSavedArcLengthPreference(platform.ClientSupport.CommandSettings);
			IPlatformResponse<double,IDistanceEditControl>
			                         response							 = null;
			
			while (platform.CommandRunning)
			{
				// A null group means a sheet view or planar UCS: the plain distance prompts are
				// used, with no keywords.
				if (autoAdvancedElevation == null)
				{
					if (double.IsNaN(arcLengthPreference))
						response									 = await platform.GetDistance(StringTable.CommandLine_LinestringHelpers_Prompt_ArcLength, setDistance, isValidResponse);
					else
						response									 = await platform.GetDistanceOrDefaultDistance(StringTable.CommandLine_LinestringHelpers_Prompt_ArcLength, arcLengthPreference, setDistance, isValidResponse);
				}
				else
				{
					if (double.IsNaN(arcLengthPreference))
						response									 = await platform.GetDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_ArcLength, autoAdvancedElevation.ToArray(), null, setDistance, isValidResponse);
					else
						response									 = await platform.GetDistanceOrDefaultDistanceOrKeyword(StringTable.CommandLine_LinestringHelpers_Prompt_ArcLength, autoAdvancedElevation.ToArray(), arcLengthPreference, setDistance, isValidResponse);
				}
				
				// A keyword here never ends the prompt; it only toggles the auto-elevation
				// setting, then the length is asked again.
				if (response.Status != PlatformResponseStatus.Success)
				{
					if (response.Status == PlatformResponseStatus.Cancelled)
						return double.NaN;
					else if (response.Status == PlatformResponseStatus.Keyword)
					{
						// Only accept auto-advanced elevation settings, no other keywords accepted on this prompt
						if (!autoAdvancedElevation.SwapCurrentKeyword(response.Keyword.Value))
						{
							// Any keyword that the auto-elevation group does not accept is
							// reported and the prompt repeats.
							platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
						}
					} else
						throw new Exception("We should never reach that code");
				} else
					return response.Value;
				
			}
			
			return double.NaN;
		}
		
		/// <summary>
		/// Prompts for the arc side, defaulting to the saved side. Side.None means cancel or that
		/// the command stopped.
		/// </summary>
		private async Task<Side> GetSide(
			ICommandLineCommandPlatform									platform,
			LinestringInformation										linestringInfo,
			KeywordGroup												autoAdvancedElevation)
		{
			var														 sideKeywords = getSideKeywords(platform.ClientSupport.CommandSettings);
			// The default follows the saved side keyword, which falls back to left when nothing is
			// stored.
			Side													 defaultSide  = sideKeywords.CurrentKeyword.Equals(KEYWORD_Left) ? Side.Left : Side.Right;
			// The auto-elevation keywords sit next to Left/Right only when an elevation will be
			// used.
			IKeywordGroup[]										 kws									 = (autoAdvancedElevation == null) ? sideKeywords.ToArray() : new KeywordGroup[] { sideKeywords, autoAdvancedElevation };
			IPlatformResponse<Side,ILeftRightEditControl>
			                         response							 = null;
			
			while (platform.CommandRunning)
			{
				// A click or Enter returns the side directly through a Success response.
				response											 = await platform.GetSideOrDefaultSideOrKeyword(StringTable.CommandLine_Common_Prompt_ArcSide, linestringInfo.Linestring, kws, defaultSide, null, null);
				
				if (response.Status != PlatformResponseStatus.Success)
				{
					if (response.Status == PlatformResponseStatus.Cancelled)
						return Side.None;
					else if (response.Status == PlatformResponseStatus.Keyword)
					{
						// Typing Left or Right as a keyword returns that side at once.
						if (sideKeywords.SetCurrentKeyword(response.Keyword.Value))
						{
							
							if (sideKeywords.CurrentKeyword.Equals(KEYWORD_Left))
							{
								return Side.Left;
							}
							else
							{
								return Side.Right;
							}
						}
						else if (autoAdvancedElevation == null || !autoAdvancedElevation.SwapCurrentKeyword(response.Keyword.Value))
						{
							// Reached when the keyword is neither a side nor accepted by the
							// auto-elevation group; the prompt repeats.
							platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
						}
					}
					else
						throw new Exception("We should never reach that code");
				}
				else
					return response.Value;
				
			}
			
			// Only reached when the command stops running.
			return Side.None;
		}
		
		/// <summary>
		/// Setter for the three tangent modes: sets the tangent type, lets the location setter
		/// place the point, then remembers the mode.
		/// </summary>
		private void SetTangent_Arc_Tangent(
			IElement									element,
			ICommandLineCommandPlatform					platform,
			string										tangentType,
			Action<IElement>							setLocationValue)
		{
			
			// Throws when the element is not a tangent arc element, since the tangent type could
			// not be set on it.
			if (!(element is ITangentArcElement e))
            {
                throw new Exception("Element is not a ITangentArcElement");
            }
			
            // Any unrecognised mode string falls back to AtBegin, as the final else shows.
            if (tangentType == KEYWORD_BeingTangent)
            {
				((ITangentArcSegment)e).TangentType        = ArcTangentType.AtBegin;
            }
            else if (tangentType == KEYWORD_EndTangent)
            {
				((ITangentArcSegment)e).TangentType        = ArcTangentType.AtEnd;
            }
            else if (tangentType == KEYWORD_TangentTangent)
            {
				((ITangentArcSegment)e).TangentType        = ArcTangentType.AtBeginEnd;
            }
            else
            {
				((ITangentArcSegment)e).TangentType        = ArcTangentType.AtBegin;
            }
			
			// The location's setter runs after the tangent type is set.
			setLocationValue(e);

            // Saved last, so the mode is remembered only after the element has been updated.
            saveTangentType(platform.ClientSupport.CommandSettings, tangentType);
		}
		
		/// <summary>
		/// Bearing-mode setter. It treats the bearing as the chord direction from the last
		/// segment's end, derives the radius and side from its deflection against the end tangent,
		/// and places the element at the arc's end point.
		/// </summary>
		private void SetTangent_Arc_Bearing_Radius(
			IElement									  element,
			ICommandLineCommandPlatform					  platform,
			LinestringInformation						  linestringInfo,
			double										  bearing,
			double										  arcLength,
			bool										  autoAdvanced,
			double										  elevation,
			bool										  elevationSkipped)
		{
			IArcSegment							arc;
			
			if (!(element is IArcSegment a)) { throw new Exception("Element is not a IArcSegment"); }
			
			if (!(element is IXYZLocation l)) { throw new Exception("Element is not a IArcSegment"); }
			
			arc									                                              = a;
			
            // Assumes the linestring has a last segment; GetBearing's check refused any bearing
            // when it did not.
            PolySeg                               polySeg                           = linestringInfo.Linestring.GetElementLastSegmentAt(linestringInfo.Linestring.ElementCount - 1);
			polySeg.LastSegment.Slope(1.0, out Brimeto.Vce.Geometry.Vector3D uBearing);
			// Normalised to -π..π as in GetBearing, so its sign gives the turning side and its
			// size the half-angle.
			var                                   difAngle                          = bearing - uBearing.Angle;
			
			if ( difAngle > System.Math.PI )
				difAngle -= 2.0 * System.Math.PI;
			else if ( difAngle < -System.Math.PI )
				difAngle += 2.0 * System.Math.PI;
			
			Brimeto.Vce.Geometry.Side                           side;
			
			// A negative deflection is Side.Left for the Arc constructor; the element's LeftRight
			// below uses the opposite Direction value.
			if ( difAngle < 0 )
				side                              = Brimeto.Vce.Geometry.Side.Left;
			else
				side                              = Brimeto.Vce.Geometry.Side.Right;
			
			
			// A tangent arc turns through twice the angle between its chord and its start tangent.
			// Example: deflection 0.25 rad and length 50 give a central angle of 0.5 rad and a
			// radius of 50 / 0.5 = 100.
			var                                   radius                            = arcLength / (2.0 * System.Math.Abs(difAngle));
			
			// Built only to get the end point of an arc starting at the last segment's end along
			// its tangent.
			Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc2                           = new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(polySeg.LastSegment.EndPoint, uBearing, radius, arcLength, side);
			
			// With any UCS, the elevation is replaced by the Z of the last segment's end, and that
			// value is also what gets saved.
			if (linestringInfo.UCS != null)
			{
				elevation       = polySeg.LastSegment.EndPoint.Z;
			}
            // XY comes from the computed arc end; Z is the chosen elevation, which may be NaN in a
            // sheet view.
            l.Position											                                           = new Brimeto.Vce.Geometry.Point3D(arc2.EndPoint.X, arc2.EndPoint.Y, elevation);
			
			// Direction values are mapped inversely to Side: Side.Left corresponds to
			// Direction.Right.
			arc.LeftRight							                                           = (difAngle < 0) ? Brimeto.Vce.Alignment.Parameters.Direction.Right : Brimeto.Vce.Alignment.Parameters.Direction.Left;
			arc.Radius											                                           = radius;
			// An arc shorter than half its circumference (π·r) is Small. Example: radius 100 gives
			// π·r ≈ 314.16, so length 50 is Small.
			if (radius * System.Math.PI > arcLength)
				arc.LargeSmall								                                       = ArcLargeSmall.Small;
			else
				arc.LargeSmall								                                       = ArcLargeSmall.Large;
			
			// Only elements that support several input methods record which one was used.
			IMultiInputArcSegment multiInputArcSegment								               = element as IMultiInputArcSegment;

            if (multiInputArcSegment != null)
                multiInputArcSegment.InputMethod                                           = ArcInputMethod.BearingRadius;

			// Stores BearingAndLength as the tangent type, so the next run starts in this mode,
			// along with the bearing, length and elevation settings.
			saveBearingAndLength(platform.ClientSupport.CommandSettings, bearing, arcLength, autoAdvanced, elevation, elevationSkipped);
		}
		
		/// <summary>
		/// Radius-mode setter: the arc properties come straight from the inputs, and the end point
		/// comes from an arc built on the last segment's end tangent.
		/// </summary>
		private void SetTangent_Arc_Radius_ArcLength(
			IElement									element,
			ICommandLineCommandPlatform					platform,
			LinestringInformation						linestringInfo,
			double										radius,
			double										arcLength,
			Side										side,
			bool										autoAdvanced,
			double										elevation,
			bool										elevationSkipped)
		{
			IArcSegment							arc;
			
			
			if (!(element is IArcSegment a)) { throw new Exception("Element is not a IArcSegment"); }
			
			if (!(element is IXYZLocation l)) { throw new Exception("Element is not a IArcSegment"); }
			
			arc									                                              = a;
			
			// Same inverse mapping as the bearing setter: Side.Right becomes Direction.Left.
			arc.LeftRight							                                           = (side == Brimeto.Vce.Geometry.Side.Right) ? Brimeto.Vce.Alignment.Parameters.Direction.Left : Brimeto.Vce.Alignment.Parameters.Direction.Right;
			arc.Radius											                                           = radius;
			
			// Example: radius 10 gives π·r ≈ 31.42, so a length of 40 is Large.
			if (radius * System.Math.PI > arcLength)
				arc.LargeSmall								                                       = ArcLargeSmall.Small;
			else
				arc.LargeSmall								                                       = ArcLargeSmall.Large;
			
			// The start point and tangent come from the end of the linestring's last segment.
			PolySeg                               polySeg                           = linestringInfo.Linestring.GetElementLastSegmentAt(linestringInfo.Linestring.ElementCount - 1);
			polySeg.LastSegment.Slope(1.0, out Brimeto.Vce.Geometry.Vector3D uBearing);
			Brimeto.Vce.Geometry.PolySeg.Segment.Arc                            arc2                              = new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(polySeg.LastSegment.EndPoint, uBearing, radius, arcLength, side);

			if (linestringInfo.UCS != null)
			{
				elevation       = polySeg.LastSegment.EndPoint.Z;
			}
			l.Position											                                           = new Brimeto.Vce.Geometry.Point3D(arc2.EndPoint.X, arc2.EndPoint.Y, elevation);

            // Records the input method when the element supports several.
            IMultiInputArcSegment multiInputArcSegment                                 = element as IMultiInputArcSegment;
            if (multiInputArcSegment != null)
                multiInputArcSegment.InputMethod                                       = ArcInputMethod.ChordAndLength;
			
			// Saves the mode, radius, side, length and elevation so they become the next defaults.
			saveRadiusAndLength(platform.ClientSupport.CommandSettings, radius, arcLength, side, autoAdvanced, elevation, elevationSkipped);
		}
		
		/// <summary>
		/// Delta-mode setter: derives the radius from the length and the angle, then sets the end
		/// point and arc properties as the radius setter does.
		/// </summary>
		private void SetTangent_Arc_DeltaAngle_ArcLength(
			IElement									element,
			ICommandLineCommandPlatform					platform,
			LinestringInformation						linestringInfo,
			double										deltaAngle,
			double										arcLength,
			Side										side,
			bool										autoAdvanced,
			double										elevation,
			bool										elevationSkipped)
		{
			IArcSegment							arc;
			
			
			if (!(element is IArcSegment a)) { throw new Exception("Element is not a IArcSegment"); }
			
			if (!(element is IXYZLocation l)) { throw new Exception("Element is not a IArcSegment"); }
			
			arc									                                              = a;
			
			PolySeg                               polySeg                           = linestringInfo.Linestring.GetElementLastSegmentAt(linestringInfo.Linestring.ElementCount - 1);
			polySeg.LastSegment.Slope(1.0, out Brimeto.Vce.Geometry.Vector3D uBearing);

			// A negative delta is taken as its positive equivalent. Example: -π/2 becomes 3π/2 ≈
			// 4.712.
			if (deltaAngle < 0)
				deltaAngle += 2.0 * System.Math.PI;
			
			// Radius equals length over angle in radians. Example: length 100 and 3π/2 give about
			// 21.22, and since π·21.22 ≈ 66.7 < 100 the arc is Large.
			var                                   radius                            = arcLength / deltaAngle;
			
			Brimeto.Vce.Geometry.PolySeg.Segment.Arc arc2                           = new Brimeto.Vce.Geometry.PolySeg.Segment.Arc(polySeg.LastSegment.EndPoint, uBearing, radius, arcLength, side);
			
			if (linestringInfo.UCS != null)
			{
				elevation       = polySeg.LastSegment.EndPoint.Z;
			}
			l.Position											                                           = new Brimeto.Vce.Geometry.Point3D(arc2.EndPoint.X, arc2.EndPoint.Y, elevation);
			// Same inverse Side-to-Direction mapping as the other computed setters.
			arc.LeftRight							                                           = (side == Brimeto.Vce.Geometry.Side.Right) ? Brimeto.Vce.Alignment.Parameters.Direction.Left : Brimeto.Vce.Alignment.Parameters.Direction.Right;
			arc.Radius											                                           = radius;
			
			if (radius * System.Math.PI > arcLength)
				arc.LargeSmall								                                       = ArcLargeSmall.Small;
			else
				arc.LargeSmall								                                       = ArcLargeSmall.Large;
			
			IMultiInputArcSegment multiInputArcSegment								               = element as IMultiInputArcSegment;
            if (multiInputArcSegment != null)
                multiInputArcSegment.InputMethod                                           = ArcInputMethod.AngleAndLength;

            // The wrapped, non-negative angle is what gets saved as the next default.
            saveDeltaAngleAndLength(platform.ClientSupport.CommandSettings, deltaAngle, arcLength, side, autoAdvanced, elevation, elevationSkipped);
		}
		
		/// <summary>
		/// The four getters return NaN when nothing is saved, which makes each prompt fall back to
		/// its variant without a default value.
		/// </summary>
		private static double getSavedBearingPreference(Brimeto.Vce.Interfaces.ICommandSettings settings)
		{
			return settings.GetDouble(CONSTANT_TangentArcBearing, double.NaN);
		}
		
		private static double getSavedRadiusPreference(Brimeto.Vce.Interfaces.ICommandSettings settings)
		{
			return settings.GetDouble(CONSTANT_TangentArcRadius, double.NaN);
		}
		
		private static double getSavedDeltaAnglePreference(Brimeto.Vce.Interfaces.ICommandSettings settings)
		{
			return settings.GetDouble(CONSTANT_TangentArcDeltaAngle, double.NaN);
		}
		
		private static double getSavedArcLengthPreference(Brimeto.Vce.Interfaces.ICommandSettings settings)
		{
			return settings.GetDouble(CONSTANT_TangentArcArcLength, double.NaN);
		}

		/// <summary>
		/// Builds the short keyword group used when the linestring has no segment yet, preselecting
		/// the saved mode.
		/// </summary>
		private static KeywordGroup getTangentTypePromptKeywords(Brimeto.Vce.Interfaces.ICommandSettings settings)
		{
			Keyword[]												keywords							 = { new Keyword(KEYWORD_BeingTangent, KEYWORD_BeingTangent, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginTangent),
				                                                                     new Keyword(KEYWORD_EndTangent, KEYWORD_BeingTangent, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_EndTangent),
				                                                                     new Keyword(KEYWORD_TangentTangent, KEYWORD_BeingTangent, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_TangentTangent) };
			
			KeywordGroup											 tangentType					 = new KeywordGroup(keywords, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_TangentType, true);
			// Defaults to BeginTangent when no mode has been saved.
			string													 tangentTypePreference = settings.GetString(CONSTANT_TangentArcTangentType, KEYWORD_BeingTangent);
			
			
			// A saved computed mode such as BearingAndLength is not in this group, so BeginTangent
			// is selected instead.
			if ( false == tangentType.SetCurrentKeyword(tangentTypePreference) )
				tangentType.SetCurrentKeyword(KEYWORD_BeingTangent);
			
			return tangentType;
		}

		/// <summary>
		/// Builds the full six-mode group. The saved mode is applied without a fallback check,
		/// since every mode that is saved is part of this group.
		/// </summary>
		private static KeywordGroup getAllTangentTypePromptKeywords(Brimeto.Vce.Interfaces.ICommandSettings settings)
		{
			Keyword[]												keywords							 = new Keyword[]
				{ new Keyword(KEYWORD_BeingTangent, KEYWORD_BeingTangent, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginTangent),
					new Keyword(KEYWORD_BearingAndLength, KEYWORD_BearingAndLength, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginBearing),
					new Keyword(KEYWORD_RadiusAndLength, KEYWORD_RadiusAndLength, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginRadius),
					new Keyword(KEYWORD_DeltaAngleAndLength, KEYWORD_DeltaAngleAndLength, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_BeginDelta),
					new Keyword(KEYWORD_EndTangent, KEYWORD_EndTangent, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_EndTangent),
					new Keyword(KEYWORD_TangentTangent, KEYWORD_TangentTangent, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_TangentTangent) };
			
			KeywordGroup											 tangentType					 = new KeywordGroup(keywords, StringTable.CommandLine_LinestringHelpers_TangentArc_KeywordCaption_TangentType, true);
			string													 tangentTypePreference = settings.GetString(CONSTANT_TangentArcTangentType, KEYWORD_BeingTangent);
			
			tangentType.SetCurrentKeyword(tangentTypePreference);
			
			return tangentType;
		}
		
		/// <summary>
		/// Side keyword group; left is the default when no side is saved.
		/// </summary>
		private static KeywordGroup getSideKeywords(Brimeto.Vce.Interfaces.ICommandSettings settings)
		{
			Keyword[]												keywords							 = { new Keyword(KEYWORD_Left, KEYWORD_Left, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left),
				                                                                     new Keyword(KEYWORD_Right, KEYWORD_Right, StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Right) };
			
			KeywordGroup											 sideKeywords					 = new KeywordGroup(keywords, StringTable.CommandLine_LinestringHelpers_Arc_KeywordCaption_ArcSide, false);
			string													 sidePreference				 = settings.GetString(CONSTANT_TangentArcSide, KEYWORD_Left);
			
			sideKeywords.SetCurrentKeyword(sidePreference);
			
			return sideKeywords;
		}

		/// <summary>
		/// Called by the tangent setter; the computed modes write this key inside their own save
		/// methods.
		/// </summary>
		private static void saveTangentType(Brimeto.Vce.Interfaces.ICommandSettings settings, string tangentDescription)
		{
            settings.SetString(CONSTANT_TangentArcTangentType, tangentDescription);
		}
		
		/// <summary>
		/// Saving the mode string makes the next run open in bearing mode.
		/// </summary>
		private static void saveBearingAndLength(Brimeto.Vce.Interfaces.ICommandSettings settings, double bearing, double arcLength, bool autoAdvanced, double elevation, bool elevationSkipped)
		{
            settings.SetString(CONSTANT_TangentArcTangentType, KEYWORD_BearingAndLength);
            settings.SetDouble(CONSTANT_TangentArcBearing, bearing);

			saveElevationToSettings(settings, arcLength, autoAdvanced, elevation, elevationSkipped);
		}
		
		/// <summary>
		/// The side is stored as the Left/Right keyword string that getSideKeywords reads back.
		/// </summary>
		private static void saveRadiusAndLength(Brimeto.Vce.Interfaces.ICommandSettings settings, double radius, double arcLength, Side side, bool autoAdvanced, double elevation, bool elevationSkipped)
		{
            settings.SetString(CONSTANT_TangentArcTangentType, KEYWORD_RadiusAndLength);
            settings.SetDouble(CONSTANT_TangentArcRadius, radius);
            settings.SetString(CONSTANT_TangentArcSide, (side == Side.Right) ? KEYWORD_Right : KEYWORD_Left);

			saveElevationToSettings(settings, arcLength, autoAdvanced, elevation, elevationSkipped);
		}
		
		private static void saveDeltaAngleAndLength(Brimeto.Vce.Interfaces.ICommandSettings settings, double deltaAngle, double arcLength, Side side, bool autoAdvanced, double elevation, bool elevationSkipped)
		{
            settings.SetString(CONSTANT_TangentArcTangentType, KEYWORD_DeltaAngleAndLength);
            settings.SetDouble(CONSTANT_TangentArcDeltaAngle, deltaAngle);
            settings.SetString(CONSTANT_TangentArcSide, (side == Side.Right) ? KEYWORD_Right : KEYWORD_Left);

			saveElevationToSettings(settings, arcLength, autoAdvanced, elevation, elevationSkipped);
		}
		
		/// <summary>
		/// Shared by the three computed modes. The arc length is always stored. The elevation
		/// settings are left untouched when the elevation was skipped (sheet view or planar UCS).
		/// </summary>
		private static void saveElevationToSettings(Brimeto.Vce.Interfaces.ICommandSettings settings, double arcLength, bool autoAdvanced, double elevation, bool elevationSkipped)
		{
			settings.SetDouble(CONSTANT_TangentArcArcLength, arcLength);
			
			if (elevationSkipped == true)
				return;
			
			Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.SaveAutoAdvancedElevation(settings, autoAdvanced);
			
			// The default elevation is written only in manual mode; with auto-elevation on, the
			// value used came from the default anyway.
			if (autoAdvanced == false)
				Brimeto.Sdk.UI.Commands.LinestringHelpers.Locations.LocationBase.SaveDefaultElevation(settings, elevation);
		}
	}
}
