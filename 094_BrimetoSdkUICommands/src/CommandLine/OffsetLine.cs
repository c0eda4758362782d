using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Vce.Core;
using Brimeto.Vce.Drawing;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.PolySeg.Segment;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
	/// <summary>
	/// Implements the "Offset Line" command line command.
	/// </summary>
	public class OffsetLine : ICommandLineCommand, ILicense
	{
		#region Constants
		
		private const string KeyOffsetLast = "offsetLast";

		private const string KeyEntire = "entire";

		private const string KeySegment = "segment";

		private const string KeyLeft = "left";

		private const string KeyRight = "right";

		private const string SettingOffsetDistance = "CommandLineOffsetLine_Constant_OffsetDistance";

		private const string SettingRightSide = "CommandLineOffsetLine_Constant_RightSide";

		private const string SettingOffsetMode = "CommandLineOffsetLine_Constant_Offsetmode";

		private const string SettingVerticalOffset = "CommandLineOffsetLine_Constant_VerticalOffset";

		private const string SettingPlatformPrefix = "CommandLineOffsetLine_Constant_Platform_";

		#endregion Constants

		#region Static Items

		private static Dictionary<string, IKeyword> _classifiedKeywords = new Dictionary<string, IKeyword>
			{
				{
					KeyOffsetLast, new Keyword(KeyOffsetLast, "L", StringTable.CommandLine_OffsetLine_KeywordCaption_OffsetLast)
				},
				{
					KeyEntire, new Keyword(KeyEntire, "E", StringTable.CommandLine_OffsetLine_KeywordCaption_EntireObject)
				},
				{
					KeySegment, new Keyword(KeySegment, "S", StringTable.CommandLine_OffsetLine_KeywordCaption_Segment)
				},
				{
					KeyLeft, new Keyword(KeyLeft, "L", StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Left)
				},
				{
					KeyRight, new Keyword(KeyRight, "R", StringTable.CommandLineWindowViewModel_GetSideOrDefaultSideOrKeyword_Right)
				}
			};

		/// <summary>
		/// Returns the license features that are required for using this command line command.
		/// </summary>
		public static Feature[] LicenseFeatures = { Feature.Productivity, Feature.CoordinateTransformations };

		#endregion Static Items

		#region Private Fields

		private Action _commandCancelledAction;

		#endregion Private Fields

		#region ICommandLineCommand Members

		/// <summary>
		/// Name for the command to be displayed in the command GUI.
		/// </summary>
		public string CommandName => StringTable.CommandLine_OffsetLine_CommandName;

		/// <summary>
		/// Command's caption for the status bar.
		/// </summary>
		public string Caption => StringTable.CommandLine_OffsetLine_Caption;

		/// <summary>
		/// Name of the image that's associated with this command
		/// </summary>
		public string ImageName => "OffsetAcross";

		/// <summary>
		/// Topic name of the help information for this command.
		/// </summary>
		public string HelpTopic => "Offset_command";

		/// <summary>
		/// Unique key identifier of the command.
		/// </summary>
		public string Key => "{6C30C682-438C-4320-98A7-7A847621FD4A}";

		/// <summary>
		/// An Action object that will be called when a command is cancelled.
		/// </summary>
		public Action CommandCancelledAction { get { return _commandCancelledAction; } set { _commandCancelledAction = value; } }

		/// <summary>
		/// License Codes
		/// </summary>
		public Feature[] LicenseCodes { get { return LicenseFeatures; } }

		/// <summary>
		/// A boolean flag to indicate the license status of the command.
		/// </summary>
		/// <returns>returns whether the command is licensed.</returns>
		public bool IsLicenseValid()
		{
			return true;
		}

		/// <summary>
		/// Executes the command.
		/// </summary>
		/// <param name="platform">Platform object poviding interaction services.</param>
		/// <param name="observer">Observer object to be registered for platform action.</param>
		/// <returns>Empty result.</returns>
		public async Task<object> Execute(ICommandLineCommandPlatform platform, IPlatformActionObserver observer)
		{
			observer.BeginObserving();
			var done = false;
			var inputData = new OffsetAcrossInput();
			bool canceledByCandidateDelete = false;
			EventHandler<EntityEventArgs> entityDeleteHandler = (object sender, EntityEventArgs e) =>
				{
					if (e.EntitySerialNumber == inputData.SerialNumberOfSelectedLine)
						inputData.SerialNumberOfSelectedLine = 0;
					else if (e.EntitySerialNumber == (inputData.CandidateLineToOffset?.SerialNumber ?? 0))
					{
						inputData.CandidateLineToOffset = null;
						canceledByCandidateDelete = true;
					}
					platform.CancelCurrentInput();
				};

			bool offsetAcrossEntities = inputData.LineToOffset is Ellipse;

			observer.OnEntityDeleted += entityDeleteHandler;
			try
			{
				while (!done)
				{
					bool isInputComplete = false;

					PlatformSettingsController settingsController = new PlatformSettingsController(platform);

					try
					{
						settingsController.SetSettings();
						while (!isInputComplete)
						{
							// get linestring
							if (!await SelectionHelper.SelectEntity(
								platform, StringTable.CommandLine_OffsetLine_Prompt_SelectLine,
								offsetAcrossEntities, true, MouseCursors.OffsetLine, false,
								entity => CheckLinestring(entity, CommandHelper.GetEntityContainer(platform, entity), null) && (inputData.CandidateLineToOffset = entity) != null)
							)
							{
								return CommandStatus.RestartCommand;
							}
							EvaluateLine(platform.ClientSupport.InputSettings.AssumedProject, inputData, inputData.CandidateLineToOffset, Point3D.Undefined, platform.WriteToConsole);

							// select offset distance
							if (!await GetOffsetDistance(platform, inputData))
								return CommandStatus.RestartCommand;

							// get side to offset
							if (!await GetSideToOffset(platform, inputData))
								return CommandStatus.RestartCommand;

							// Offset the Linestring
							if (CreateOffsetLine(platform, observer, inputData, settingsController) == null)
								return CommandStatus.Cancelled;

							isInputComplete = true;
						}
					}
					finally
					{
						settingsController.SaveLastSettings();
					}
				}
			}
			finally
			{
				// Remove observer from the list
				observer.EndObserving();
				observer.OnEntityDeleted -= entityDeleteHandler;
			}

			return CommandStatus.Succeeded;
		}
		#endregion ICommandLineCommand Members

		private static bool IsContainedInView(ISnapIn entity, IMemberManagement container)
		{
			if (container == null || entity == null)
				return false;

			if (!(container is ISnapIn containerEntity))
				return false;

			if (containerEntity.SerialNumber == entity.SerialNumber)
				return true;

			ISnapInHelpers.GetMemberManagement(entity, out IMemberManagement parent);
			return IsContainedInView(parent as ISnapIn, container);
		}

		private static bool CheckLinestring(ISnapIn linestring, IMemberManagement container, Action<string> writeError)
		{
			if (linestring is Ellipse)
			{
				writeError?.Invoke(StringTable.CommandLine_Common_Error_EntityNotLinestring);
				return false;
			}

			if (!IsContainedInView(linestring, container))
			{
				writeError?.Invoke(StringTable.CommandLine_OffsetLine_Error_EntityNotContainedInView);
				return false;
			}

			if ((linestring as IPolyseg)?.ComputePolySeg() is PolySeg polySeg)
			{
				if (!(Math.Abs(polySeg.Length()) <= Eps.Coincident))
				{
					return true;
				}
			}

			writeError?.Invoke(StringTable.CommandLine_Common_Error_LinestringTooShort);
			return false;
		}
		
		private static void EvaluateLine(IProject project, OffsetAcrossInput inputData, ISnapIn line, Point3D pickedPointOnLine, Action<string> writeMessage)
		{
			inputData.LineToOffset = line;

			if (!inputData.SkipDetailInput)
			{
				// show the elevation or the min and max elevations of the line
				if (!CommandHelper.IsSheetViewEntity(inputData.LineToOffset))
				{
					CommandHelper.GetMinMaxElevations(inputData.LineToOffset, out double minElevation, out double maxElevation);
					if (!double.IsNaN(maxElevation) && minElevation == maxElevation)
					{
						writeMessage(string.Format(
							StringTable.CommandLine_Common_Message_NotifyElevation, CommandHelper.FormatElevation(project, maxElevation)));
					}
					else if (!double.IsNaN(minElevation) && !double.IsNaN(maxElevation) && minElevation != maxElevation)
					{
						writeMessage(string.Format(
							StringTable.CommandLine_Common_Message_NotifyMinMaxElevations, CommandHelper.FormatElevation(project, minElevation), CommandHelper.FormatElevation(project, maxElevation)));
					}
				}
			}

			// update starting and ending stations if a new line is selected
			if (inputData.SerialNumberOfSelectedLine != inputData.LineToOffset.SerialNumber)
			{
				inputData.SerialNumberOfSelectedLine = inputData.LineToOffset.SerialNumber;

				PolySeg polySeg = (inputData.LineToOffset as IPolyseg)?.ComputePolySeg();

				inputData.EndingStation = polySeg.LastNode.Station;
				inputData.StartingStation = polySeg.FirstNode.Station;

				// use the stations of the segment where the picked point resides
				if (!pickedPointOnLine.IsUndefined &&
					polySeg.FindPointFromPoint(pickedPointOnLine, out Point3D pointOnLine, out double station) &&
					polySeg.FindStation(station, out Segment segment))
				{
					inputData.StartingStation = segment.BeginStation;
					inputData.EndingStation = segment.EndStation;
				}
			}
		}

		private static ISnapIn CreateOffsetLine(
			ICommandLineCommandPlatform platform,
			IObserver<Action> observer,
			OffsetAcrossInput inputData,
			PlatformSettingsController settingsController)
		{
			double proximityTolerance = OffsetLineCalculator.TargetPointProximityTolerance;
			double vertProximityTolerance = OffsetLineCalculator.TargetPointProximityTolerance;
			var project = platform.ClientSupport.InputSettings.AssumedProject;
			if (project != null)
			{
				IModel3DCompSettings compSettings = Model3DCompSettings.ProvideSettingsObject(project);
				proximityTolerance = compSettings != null ? compSettings.HorzProximityTolerance : proximityTolerance;
				vertProximityTolerance = compSettings != null ? compSettings.VertProximityTolerance : vertProximityTolerance;
			}

			var offsetPolyseg =
				OffsetLineCalculator.ComputeOffsetPolyseg(inputData.LineToOffset, inputData.OffsetDistance,
					inputData.SideToOffset, inputData.OffsetSegment, inputData.StartingStation, inputData.EndingStation, proximityTolerance);
			if (offsetPolyseg == null)
			{
				platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_NoOffsetPolysegGenerated);
				return null;
			}

			var container = CommandHelper.GetEntityContainer(platform, inputData.LineToOffset);
			if (container == null)
				throw new Exception("Cannot find the entity container.");

			ISnapIn offsetLinestring = null;
			observer.OnNext(() =>
			{
				offsetLinestring = OffsetLineCalculator.CreateOffsetLinestring(
					container, inputData.LineToOffset, false, null, true, platform.SelectedLayerSerialNumber,
					true, platform.SelectedColor,
					true, platform.SelectedLinestyleSerialNumber,
					offsetPolyseg, inputData.VerticalOffset, inputData.OffsetSegment,
					inputData.StartingStation, inputData.EndingStation, vertProximityTolerance);

				platform.ClientSupport.CommandSettings.SetDouble("Offset", inputData.OffsetDistance);
				platform.ClientSupport.CommandSettings.SetBoolean("Right Side", inputData.SideToOffset == Side.Right);
				platform.ClientSupport.CommandSettings.SetString("Offset Mode",
					inputData.OffsetSegment
						? KeySegment
						: KeyEntire);
				platform.ClientSupport.CommandSettings.SetDouble("Vertical Offset", inputData.VerticalOffset);
				settingsController.SaveLastSettings();
			});

			return offsetLinestring;
		}

		/// <summary>
		/// Uses the delegate and datamodel to prompt the user for an offset distance.
		/// </summary>
		/// <param name="platform">Platform that has the implemented methods</param>
		/// <param name="inputData">The datamodel</param>
		/// <returns>True if finished with the prompt. False if incomplete and need to restart the command.</returns>
		private async Task<bool> GetOffsetDistance(
			ICommandLineCommandPlatform platform,
			OffsetAcrossInput inputData)
		{
			string prompt = StringTable.CommandLine_OffsetLine_Prompt_EnterOffsetDistance;

			void Initializer(IOffsetEditControl c)
			{
				c.StationProvider = inputData.LineToOffset as IStationComputation;
				c.DisplayUnit = inputData.LineToOffset.GetCoordinateSystemDefinition().GetLinearTypeForCoordinateSystem();
				c.LockedCoordinateSystem = inputData.LineToOffset.GetCoordinateSystemDefinition();

				c.ValidateMouseInputFunc += (Func<IViewSupportsCursor, bool>)(ClickWindow =>
				{
					var ucs = ClickWindow.UCSToWorld;
					var elementToCheck = inputData.LineToOffset as IHaveUcs;
					if (elementToCheck != null && elementToCheck.GetUcsTiltTo(ucs) != TiltTypes.NotTilted)
						return false;

					return true;
				});
			}

			bool Validator(IOffsetEditControl c)
			{
				if (double.IsNaN(c.Offset))
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_OffsetDistanceNotValid);
					return false;
				}

				switch (c.InputMethod)
				{
					case InputMethod.Typed:
					case InputMethod.Interactive:
						// clickWindow is required.
						if (inputData.TargetView == null)
							inputData.TargetView = ((IAllowCoordinateMouseInput)c).ClickWindow;

						// First point the user clicks sets the side to offset

						if (c.Offset < 0.0)
						{
							inputData.SideToOffset = Side.Left;
							c.SetOffset(Math.Abs(c.Offset), c.InputProject);
						}
						else
						{
							inputData.SideToOffset = Side.Right;
						}

						inputData.SkipSideInput = true;
						break;
					case InputMethod.Default:
						inputData.SkipSideInput = false;
						break;
				}

				return true;
			}

			IPlatformResponse<double, IOffsetEditControl> response = null;
			while (platform.CommandRunning && response == null)
			{
				if (double.IsNaN(inputData.OffsetDistance))
				{
					response = await platform.GetOffsetOrKeyword(prompt,
						new KeywordGroup[] { inputData.OffsetModeKeywords }, null, Initializer, Validator);
				}
				else
				{
					response = await platform.GetOffsetOrDefaultOffsetOrKeyword(prompt,
						new KeywordGroup[] { inputData.OffsetModeKeywords }, inputData.OffsetDistance, Initializer, Validator);
				}

				if (response.Status == PlatformResponseStatus.Keyword)
				{
					if (!inputData.ChangeCurrentOffsetMode(response.Keyword.Value))
					{
						platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
					}

					response = null;
				}
			}

			switch (response.Status)
			{
				case PlatformResponseStatus.Restart:
					return false;
				case PlatformResponseStatus.Value:
					inputData.OffsetDistance = response.Value;
					break;
				default:
					throw new Exception($"Response status not handled: {response.Status}");
			}

			return true;
		}

		/// <summary>
		/// Uses the delegate and datamodel to prompt the user for an vertical offset distance.
		/// </summary>
		/// <param name="platform">Platform that has the implemented methods</param>
		/// <param name="inputData">The datamodel</param>
		/// <returns>True if finished with the prompt. False if incomplete and need to restart the command.</returns>
		private async Task<bool> GetVerticalOffsetDistance(
			ICommandLineCommandPlatform platform,
			OffsetAcrossInput inputData)
		{
			string prompt = StringTable.CommandLine_OffsetLine_Prompt_EnterVerticalOffset;

			void Initializer(IElevationEditControl c)
			{
				// Get proper Coordinate System
				var coord = inputData.LineToOffset.GetCoordinateSystemDefinition();
				c.LockedCoordinateSystem = coord;
				c.CursorStyle = CursorStyle.Elevation;

				// anchor the cursor at the offset distance once it is known
				if (!double.IsNaN(inputData.OffsetDistance) && inputData.TargetView != null)
					c.AnchorPoint = new MousePosition(inputData.TargetView,
						new Point3D(Math.Abs(inputData.OffsetDistance), 0.0, 0.0));
			}

			bool Validator(IElevationEditControl c)
			{
				if (double.IsNaN(c.Elevation))
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_VerticalOffsetNotValid);
					return false;
				}

				return true;
			}

			IPlatformResponse<double, IElevationEditControl> response = null;
			while (platform.CommandRunning && response == null)
			{
				if (!double.IsNaN(inputData.VerticalOffset))
				{
					response = await platform.GetElevationOrDefaultElevation(
						prompt, inputData.VerticalOffset, Initializer, Validator);
				}
				else
				{
					response = await platform.GetElevation(
						prompt, Initializer, Validator);
				}

				if (response.Status == PlatformResponseStatus.Keyword)
				{
					if (!inputData.ChangeCurrentOffsetMode(response.Keyword.Value))
					{
						platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
					}

					response = null;
				}
			}

			switch (response.Status)
			{
				case PlatformResponseStatus.Restart:
					return false;
				case PlatformResponseStatus.Value:
					inputData.VerticalOffset = response.Value;
					break;
				default:
					throw new Exception($"Response status not handled: {response.Status}");
			}

			return true;
		}

		/// <summary>
		///  Uses the delegate and datamodel to prompt the user for the side to offset.
		/// </summary>
		/// <param name="platform">Platform that has the implemented methods</param>
		/// <param name="inputData">The datamodel</param>
		/// <returns>True if finished with the prompt. False if incomplete and need to restart the command.</returns>
		private async Task<bool> GetSideToOffset(
			ICommandLineCommandPlatform platform,
			OffsetAcrossInput inputData)
		{
			string prompt = StringTable.CommandLine_OffsetLine_Prompt_SpecifySideToOffset;

			IPlatformResponse<Side, ILeftRightEditControl> response = null;
			while (platform.CommandRunning && response == null)
			{
				response = await platform.GetSideOrDefaultSideOrKeyword(
					prompt, inputData.LineToOffset as IStationComputation,
					new KeywordGroup[] { inputData.SideKeywords }, inputData.SideToOffset,
					null, null);

				if (response.Status == PlatformResponseStatus.Keyword)
				{
					if (inputData.ChangeCurrentSide(response.Keyword.Value))
					{
						return true;
					}

					platform.WriteToConsole(StringTable.CommandLine_Common_Error_InvalidKeyword);
					response = null;
				}
			}

			switch (response.Status)
			{
				case PlatformResponseStatus.Restart:
					return false;
				case PlatformResponseStatus.Value:
					inputData.SideToOffset = response.Value;
					break;
				default:
					throw new Exception($"Response status not handled: {response.Status}");
			}

			return true;
		}

		/// <summary>
		/// Uses the delegate and datamodel to prompt the user for an station.
		/// </summary>
		/// <param name="platform">Platform that has the implemented methods</param>
		/// <param name="inputData">The datamodel</param>
		/// <returns>True if finished with the prompt. False if incomplete and need to restart the command.</returns>
		private async Task<bool> GetStartingStation(
			ICommandLineCommandPlatform platform,
			OffsetAcrossInput inputData)
		{
			string prompt = StringTable.CommandLine_OffsetLine_Prompt_EnterStartingStation;

			void Initializer(IStationEditControl c)
			{
				c.StationProvider = inputData.LineToOffset as IStationComputation;
			}

			bool Validator(IStationEditControl c)
			{
				if (double.IsNaN(c.Distance))
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_StartingStationNotValid);
					return false;
				}
				PolySeg polySeg = (inputData.LineToOffset as IPolyseg)?.ComputePolySeg();
				if (c.Distance < polySeg.FirstNode.Station)
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_InvalidBeginSegment);
					return false;
				}
				if (c.Distance > polySeg.LastNode.Station)
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_InvalidBeginSegment);
					return false;
				}

				return true;
			}

			var response = await platform.GetStationOrDefaultStation(prompt,
				inputData.LineToOffset as IStationComputation, inputData.StartingStation, Initializer,
				Validator);

			switch (response.Status)
			{
				case PlatformResponseStatus.Restart:
					return false;
				case PlatformResponseStatus.Value:
					inputData.StartingStation = response.Value;
					break;
				default:
					throw new Exception($"Response status not handled: {response.Status}");
			}

			return true;
		}

		/// <summary>
		/// Uses the delegate and datamodel to prompt the user for an station.
		/// </summary>
		/// <param name="platform">Platform that has the implemented methods</param>
		/// <param name="inputData">The datamodel</param>
		/// <returns>True if finished with the prompt. False if incomplete and need to restart the command.</returns>
		private async Task<bool> GetEndingStation(
			ICommandLineCommandPlatform platform,
			OffsetAcrossInput inputData)
		{
			string prompt = StringTable.CommandLine_OffsetLine_Prompt_EnterEndingStation;

			void Initializer(IStationEditControl c)
			{
				c.StationProvider = inputData.LineToOffset as IStationComputation;
			}

			bool Validator(IStationEditControl c)
			{
				if (double.IsNaN(c.Distance))
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_EndingStationNotValid);
					return false;
				}
				if (Math.Abs(inputData.StartingStation - c.Distance) < Eps.Station)
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_BeginEndStations);
					return false;
				}
				PolySeg polySeg = (inputData.LineToOffset as IPolyseg)?.ComputePolySeg();
				if (c.Distance > polySeg.LastNode.Station)
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_InvalidEndSegment);
					return false;
				}
				if (c.Distance < polySeg.FirstNode.Station)
				{
					platform.WriteToConsole(StringTable.CommandLine_OffsetLine_Error_InvalidEndSegment);
					return false;
				}
				return true;
			}

			var response = await platform.GetStationOrDefaultStation(prompt,
					inputData.LineToOffset as IStationComputation, inputData.EndingStation, Initializer,
					Validator);

			switch (response.Status)
			{
				case PlatformResponseStatus.Restart:
					return false;
				case PlatformResponseStatus.Value:
					inputData.EndingStation = response.Value;
					break;
				default:
					throw new Exception($"Response status not handled: {response.Status}");
			}

			return true;
		}

		#region OffsetAcrossInput
		
		// Combines the user inputs into a structure for simplicity
		private class OffsetAcrossInput
		{
			private KeywordGroup _offsetLastKeywords;
			private KeywordGroup _offsetModeKeywords = new KeywordGroup(_classifiedKeywords[KeyEntire], _classifiedKeywords[KeySegment]) { CurrentKeyword = _classifiedKeywords[KeyEntire] };
			private KeywordGroup _sideKeywords = new KeywordGroup(_classifiedKeywords[KeyLeft], _classifiedKeywords[KeyRight]) { CurrentKeyword = _classifiedKeywords[KeyRight] };
			private double _offsetDistance = double.NaN;
			private double _verticalOffset;
			private double _startingStation = double.NaN;
			private double _endingStation = double.NaN;

			public KeywordGroup OffsetLastKeywords
			{
				get { return _offsetLastKeywords; }
				set { _offsetLastKeywords = value; }
			}

			public KeywordGroup OffsetModeKeywords
			{
				get { return _offsetModeKeywords; }
				set { _offsetModeKeywords = value; }
			}

			public KeywordGroup SideKeywords
			{
				get { return _sideKeywords; }

				set { _sideKeywords = value; }
			}

			/// <summary>Changes the current offset mode to the keyword passed in.</summary>
			/// <param name="offsetMode">The keyword representing the offset mode</param>
			/// <returns>If changed, true.  False if there's no corresponding offset mode (invalid keyword passed in)</returns>
			public bool ChangeCurrentOffsetMode(string offsetMode)
			{
				if ((offsetMode == KeyEntire) || (offsetMode == KeySegment))
				{
					OffsetModeKeywords.CurrentKeyword = OffsetModeKeywords.Get(offsetMode);
					return true;
				}
				return false;
			}

			/// <summary>Changes the current offset side to the keyword passed in.</summary>
			/// <param name="Side">The keyword representing the side to offset</param>
			/// <returns>If changed, true.  False if there's no corresponding offset side (invalid keyword passed in)</returns>
			public bool ChangeCurrentSide(string Side)
			{
				if ((Side == KeyLeft) || (Side == KeyRight))
				{
					SideKeywords.CurrentKeyword = SideKeywords.Get(Side);
					return true;
				}
				return false;
			}

			public bool OffsetSegment
			{
				get { return OffsetModeKeywords.CurrentKeyword.Equals(_classifiedKeywords[KeySegment]); }
			}

			public IViewSupportsCursor TargetView { get; set; }

			public ISnapIn CandidateLineToOffset { get; set; }

			public ISnapIn LineToOffset { get; set; }

			public uint SerialNumberOfSelectedLine { get; set; }

			public bool SkipDetailInput { get; set; }

			public double OffsetDistance { get => _offsetDistance; set => _offsetDistance = value; }

			public bool SkipSideInput { get; set; }

			public Side SideToOffset
			{
				get
				{
					return SideKeywords.CurrentKeyword.Equals(_classifiedKeywords[KeyLeft]) ? Side.Left : Side.Right;
				}
				set
				{
					ChangeCurrentSide(value == Side.Left ? KeyLeft : KeyRight);
				}
			}

			public double VerticalOffset { get => _verticalOffset; set => _verticalOffset = value; }

			public double StartingStation { get => _startingStation; set => _startingStation = value; }

			public double EndingStation { get => _endingStation; set => _endingStation = value; }

			public void InitializeForNextLine()
			{
				CandidateLineToOffset = null;
				LineToOffset = null;
				SkipDetailInput = false;
				SkipSideInput = false;
			}
		}
		#endregion OffsetAcrossInput

	}
}
