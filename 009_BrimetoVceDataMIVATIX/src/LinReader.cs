/*
 * Reads a MIVATIX line file and turns each line it holds into a profile view with horizontal
 * geometry and a vertical profile. The constructor gives this reader to LoaderLinModel.Fill, and
 * the input lines reach listInputLines through AddLine. ImportData must therefore run after
 * construction, and it walks those lines in order. Exceptions are not thrown to the caller: they
 * become entries in the error list, which callers read through ErrorMessages along with
 * WarningMessages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;


namespace Brimeto.Vce.Data.MIVATIX
{
	internal class LinReader
	{
		public LinReader(string filePath, LinImporter linImporter)
		{
			try
			{
				FileInfo fileInfo = new FileInfo(filePath);
				// Strips the extension text from the file name, for example "road.lin" becomes
				// "road". The result names every horizontal alignment this reader creates.
				this.fileNameWithoutExtension = fileInfo.Name.Replace(fileInfo.Extension, "");
				LoaderLinModel loaderLinModel = new LoaderLinModel();
				// The reader itself is passed to the loader, so the loader can add lines, file
				// names and messages while filling.
				loaderLinModel.Fill(filePath, this);
				// From here on, the reader's message lists are the loader's own list objects, so
				// later Add*Message calls write into them.
				this.warningMessages = loaderLinModel.warningmessages;
				this.errorMessages = loaderLinModel.errormessages;
			}
			catch (global::System.Exception ex)
			{
				// Any failure while loading is kept as an error message, so a caller always gets a
				// reader and must check ErrorMessages.
				this.AddErrorMessage(ex.Message);
			}
		}

		public void ImportData(IProject project, RawDataBlock rawDataBlock, LinImporter linImporter, IImportInformation importInformation)
		{
			try
			{
				// Builds a comma-separated list of quoted file names, for example a and b give
				// "a", "b". With no names the string stays empty.
				string str = "";
				for (int i = 0; i < this.reportedfilenames.Count; i++)
				{
					if (i < this.reportedfilenames.Count - 1)
					{
						str = str + "\"" + this.reportedfilenames[i] + "\", ";
					}
					else
					{
						str = str + "\"" + this.reportedfilenames[i] + "\"";
					}
				}
				if (importInformation != null)
				{
					importInformation.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.LinImporterMsg2 + str, 0U);
				}
				// Each input line gets its own new profile view, and every view is named after the
				// same file.
				foreach (MivatixInputLine mivatixInputLine in this.listInputLines)
				{
					ProfileView profileView = project.GetMemberContainer(MandatoryContainers.Profiles).Add(typeof(ProfileView).GUID) as ProfileView;
					// Serial numbers of created objects are recorded in the raw data block, which
					// links the block to what it produced.
					rawDataBlock.RelatedObjects.Add(profileView.SerialNumber);
					profileView.HorizontalAlignment.Name = this.fileNameWithoutExtension;
					LinReader.AddHorizontalGeometry(project, mivatixInputLine, profileView, this.fileNameWithoutExtension);
					LinReader.AddMainProfile(rawDataBlock, mivatixInputLine, profileView);
					if (importInformation != null)
					{
						importInformation.AddMessage(LogReportMessageType.Info, StrongTypedStringTable.LinImporterMsg1 + profileView.HorizontalAlignment.Name, profileView.SerialNumber);
					}
					// Progress advances by 5 for each imported line.
					linImporter.OnSetProgress(5);
				}
			}
			catch (global::System.Exception ex)
			{
				// An exception stops the remaining lines. Views already created stay in the
				// project.
				this.AddErrorMessage(ex.Message);
			}
		}

		public void AddFilenames(string fileName)
		{
			this.reportedfilenames.Add(fileName);
		}

		internal void AddWarningMessage(string text)
		{
			this.warningMessages.Add(text);
		}

		internal void AddErrorMessage(string text)
		{
			this.errorMessages.Add(text);
		}

		internal string[] WarningMessages
		{
			get
			{
				// ToArray hands out a copy, so callers cannot change the internal list; the same
				// holds for the two properties below.
				return this.warningMessages.ToArray();
			}
		}

		internal string[] ErrorMessages
		{
			get
			{
				return this.errorMessages.ToArray();
			}
		}

		internal MivatixInputLine[] Lines
		{
			get
			{
				return this.listInputLines.ToArray();
			}
		}

		private static void AddHorizontalGeometry(IProject project, MivatixInputLine mivatixInputLine, ProfileView profileView, string horizontalAlignmentName)
		{
			// These points are rebuilt for each element from its Stp and Slp coordinates, with the
			// elevation forced to 0.
			Point3D startPoint = default(Point3D);
			Point3D endPoint = default(Point3D);
			MivatixHorizontalAlignment previousAlignment = null;
			for (int i = 0; i < mivatixInputLine.HorizontalAlignments.Length; i++)
			{
				MivatixHorizontalAlignment mivatixHorizontalAlignment = mivatixInputLine.HorizontalAlignments[i];
				startPoint = new Point3D(mivatixHorizontalAlignment.Stp.X, mivatixHorizontalAlignment.Stp.Y, 0.0);
				endPoint = new Point3D(mivatixHorizontalAlignment.Slp.X, mivatixHorizontalAlignment.Slp.Y, 0.0);
				if (i > 0)
				{
					previousAlignment = mivatixInputLine.HorizontalAlignments[i - 1];
				}
				// Only the first element fixes where the alignment starts and its starting
				// station.
				if (i == 0)
				{
					profileView.HorizontalAlignment.ReferenceLocation = startPoint;
					profileView.HorizontalAlignment.ReferenceStation = mivatixHorizontalAlignment.Dfrom;
				}
				Vector3D vector = new Vector3D(ref startPoint, ref endPoint);
				HorizontalAlignment horizontalAlignment = profileView.HorizontalAlignment;
				double azimuth = vector.Azimuth;
				Distance distance = new Distance(vector.Length2D);
				// The layer is set again on every element and depends only on the line's
				// centre-line flag and the name.
				if (mivatixInputLine.IsIsCenterLine)
				{
					horizontalAlignment.Layer = MIVATIXUtilities.DetermineLayer("", horizontalAlignment.Name + "/Alignment", (Project)project);
				}
				else
				{
					horizontalAlignment.Layer = MIVATIXUtilities.DetermineLayer("", horizontalAlignmentName + "/Geometry", (Project)project);
				}
				// Both radii near zero mean a straight element, appended by azimuth and planar
				// length.
				if (Math.Abs(mivatixHorizontalAlignment.RadiusFrom) < 1E-05 && Math.Abs(mivatixHorizontalAlignment.RadiusTo) < 1E-05)
				{
					horizontalAlignment.AppendLine(Bearing.FromNorthAzimuth(azimuth), distance);
				}
				else if (mivatixHorizontalAlignment.RadiusFrom != 0.0 && Math.Abs(mivatixHorizontalAlignment.ClotoidParam) < 1E-05)
				{
					// A circular arc has a nonzero start radius and no clothoid parameter. A long
					// arc is broken at split points, and each piece is appended as an arc of the
					// same radius over its own chord, advancing startPoint each time.
					LongArcSplitter longArcSplitter = new LongArcSplitter(mivatixHorizontalAlignment.Dfrom, mivatixHorizontalAlignment.DTo, mivatixHorizontalAlignment.Stp, mivatixHorizontalAlignment.Slp, mivatixHorizontalAlignment.RadiusFrom);
					if (longArcSplitter.IsLongArc)
					{
						Point3D[] splitPoints = longArcSplitter.SplitCurvePoints();
						for (int j = 0; j < splitPoints.Length; j++)
						{
							Point3D splitPoint = splitPoints[j];
							Point3D arcEndPoint = new Point3D(splitPoint.X, splitPoint.Y);
							vector = new Vector3D(ref startPoint, ref arcEndPoint);
							distance = new Distance(vector.Length2D);
							LinReader.AppendArcToHorizontalAlignment(mivatixHorizontalAlignment.RadiusFrom, startPoint, arcEndPoint, distance, horizontalAlignment);
							startPoint = arcEndPoint;
						}
						vector = new Vector3D(ref startPoint, ref endPoint);
						distance = new Distance(vector.Length2D);
						LinReader.AppendArcToHorizontalAlignment(mivatixHorizontalAlignment.RadiusFrom, startPoint, endPoint, distance, horizontalAlignment);
					}
					else
					{
						LinReader.AppendArcToHorizontalAlignment(mivatixHorizontalAlignment.RadiusFrom, startPoint, endPoint, distance, horizontalAlignment);
					}
				}
				else if (mivatixHorizontalAlignment.IsClothoid)
				{
					// Between two consecutive spirals, an arc with zero chord is inserted.
					// Math.Asin(0) gives a zero delta, so it adds curvature but no length. Its
					// radius is the previous spiral's end radius, or this spiral's start radius if
					// that end radius is 0.
					if (i > 0 && previousAlignment.IsClothoid && previousAlignment.RadiusTo != 0.0)
					{
						LinReader.AppendArcToHorizontalAlignment(previousAlignment.RadiusTo, startPoint, startPoint, (Distance)0.0, horizontalAlignment);
					}
					else if (i > 0 && previousAlignment.IsClothoid && mivatixHorizontalAlignment.RadiusFrom != 0.0)
					{
						LinReader.AppendArcToHorizontalAlignment(mivatixHorizontalAlignment.RadiusFrom, startPoint, startPoint, (Distance)0.0, horizontalAlignment);
					}
					LinReader.AppendSpiralToHorizontalAlignment(mivatixHorizontalAlignment, startPoint, endPoint, horizontalAlignment);
				}
				else
				{
					// An element that fits none of the cases aborts the whole import through
					// ImportData's catch.
					throw new global::System.Exception("Unsupported horizontal alignment element.");
				}
			}
		}

		private static void AddMainProfile(RawDataBlock rawDataBlock, MivatixInputLine mivatixInputLine, ProfileView profileView)
		{
			VerticalAlignment verticalAlignment = (VerticalAlignment)profileView.Add(typeof(VerticalAlignment));
			rawDataBlock.RelatedObjects.Add(verticalAlignment.SerialNumber);
			string name = profileView.HorizontalAlignment.Name + "/Profile";
			verticalAlignment.Name = name;
			// Tracks the last accepted station, so stations must not go backwards. For example,
			// stations 0, 100, 90 and 200 keep 0, 100 and 200 and skip 90.
			double lastSection = 0.0;
			for (int j = 0; j < mivatixInputLine.VerticalAlignments.Length; j++)
			{
				MivatixVerticalAlignment mivatixVerticalAlignment = mivatixInputLine.VerticalAlignments[j];
				if (j == 0)
				{
					// The first point only sets the profile's beginning station and elevation and
					// adds no vertical intersection point.
					verticalAlignment.BeginningStation = mivatixVerticalAlignment.Section;
					verticalAlignment.BeginningElevation = (Elevation)mivatixVerticalAlignment.Elevation;
					lastSection = mivatixVerticalAlignment.Section;
				}
				else if (mivatixVerticalAlignment.Section >= lastSection)
				{
					if (mivatixVerticalAlignment.Radius != 0.0)
					{
						// A nonzero radius gives an intersection point with a vertical curve, and
						// zero gives a plain break point.
						verticalAlignment.AppendPIVPT(new HorizontalDistance(mivatixVerticalAlignment.Section), new Elevation(mivatixVerticalAlignment.Elevation), new Distance(mivatixVerticalAlignment.Radius));
					}
					else
					{
						verticalAlignment.AppendVPI(new HorizontalDistance(mivatixVerticalAlignment.Section), new Elevation(mivatixVerticalAlignment.Elevation));
					}
					lastSection = mivatixVerticalAlignment.Section;
				}
			}
		}

		/// <summary>
		/// Converts a chord into arc parameters. With chord c and radius R, halfDelta = asin(c /
		/// 2R) and the central angle is twice that. For example, R = 100 and c = 100 give halfDelta
		/// = π/6 and delta = π/3. A chord longer than 2|R| makes Math.Asin return NaN.
		/// </summary>
		private static void AppendArcToHorizontalAlignment(double radius, Point3D p0, Point3D p1, Distance horizontalLength, HorizontalAlignment horizontalAlignment)
		{
			double absRadius = Math.Abs(radius);
			double halfDelta = Math.Asin(horizontalLength.Value / 2.0 / absRadius);
			ArcDelta arcDelta = new ArcDelta(halfDelta * 2.0);
			ArcRadius arcRadius = new ArcRadius(absRadius);
			Bearing bearing = Bearing.FromNorthAzimuth(Line2D.Direction(p0, p1));
			Direction direction;
			// The sign of the radius picks the turning side: positive turns right and negative
			// turns left. The chord bearing is rotated by halfDelta in the matching direction
			// before the arc is appended.
			if (radius > 0.0)
			{
				bearing = new Bearing(bearing.CartesianAngle + halfDelta);
				direction = Direction.Right;
			}
			else
			{
				bearing = new Bearing(bearing.CartesianAngle - halfDelta);
				direction = Direction.Left;
			}
			horizontalAlignment.AppendArc(bearing, arcRadius, arcDelta, direction);
		}

		private static void AppendSpiralToHorizontalAlignment(MivatixHorizontalAlignment mivatixHorizontalAlignment, Point3D p0, Point3D p1, HorizontalAlignment horizontalAlignment)
		{
			double radiusFrom = mivatixHorizontalAlignment.RadiusFrom;
			double radiusTo = mivatixHorizontalAlignment.RadiusTo;
			double startRadius = Math.Abs(mivatixHorizontalAlignment.RadiusFrom);
			double endRadius = Math.Abs(mivatixHorizontalAlignment.RadiusTo);
			double clotoidParam = mivatixHorizontalAlignment.ClotoidParam;
			double startStation = mivatixHorizontalAlignment.Dfrom;
			// The spiral length is the station difference DTo minus Dfrom. For example, stations
			// 120 to 180 give 60.
			double length = mivatixHorizontalAlignment.DTo - startStation;
			Direction direction = AlignmentCalculator.GetDirection(radiusFrom, radiusTo);
			double startAzimuth;
			double endAzimuth;
			// Only the start azimuth is used; the spiral is defined from there by its length and
			// radii.
			AlignmentCalculator.ClothoidStartEndBearing(p0, p1, radiusFrom, radiusTo, clotoidParam, out startAzimuth, out endAzimuth);
			Bearing start = Bearing.FromNorthAzimuth(startAzimuth);
			// A radius below 1E-05 is replaced with 25.0, so both radii passed to AppendSpiral are
			// nonzero.
			if (Math.Abs(startRadius) < 1E-05)
			{
				startRadius = 25.0;
			}
			if (Math.Abs(endRadius) < 1E-05)
			{
				endRadius = 25.0;
			}
			horizontalAlignment.AppendSpiral(start, (Distance)length, (ArcRadius)startRadius, (ArcRadius)endRadius, direction);
		}

		public void AddLine(MivatixInputLine mivatixLine)
		{
			this.listInputLines.Add(mivatixLine);
		}

		/// <summary>
		/// Static, so this list is shared by every LinReader instance.
		/// </summary>
		private static List<uint> addedObjectIds = new List<uint>();

		/// <summary>
		/// Filled through AddLine, normally during the constructor's Fill call, and read in order
		/// by ImportData.
		/// </summary>
		private readonly List<MivatixInputLine> listInputLines = new List<MivatixInputLine>();

		private string fileNameWithoutExtension = "";

		private List<string> warningMessages = new List<string>();

		private List<string> errorMessages = new List<string>();

		/// <summary>
		/// Collected through AddFilenames and listed in the first information message of
		/// ImportData.
		/// </summary>
		private List<string> reportedfilenames = new List<string>();
	}
}
