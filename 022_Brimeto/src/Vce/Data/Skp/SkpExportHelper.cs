/*
 * Checks whether a SketchUp export selection can be exported, and supplies the lookups and unit,
 * version and angle conversions the exporter uses. ValidateData runs first. It fills a sorted
 * message list keyed by exporter constants and returns Valid or Invalid. The other static helpers
 * are independent of each other. The instance keeps only the field definitions found at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Skp.SkpLib;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.Result;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.Data.Skp
{
	/// <summary>
	/// A helper class for SketchUp Exporter functions.
	/// </summary>
	internal partial class SkpExportHelper
	{
		/// <summary>
		/// Field definitions shared by the coordinate Point type, keyed by InvariantId and filled
		/// once by the constructor.
		/// </summary>
		private Dictionary<Guid, FieldDefinition> m_fieldDefinitions;

		internal SkpExportHelper()
		{
			// Determine a list of common fields
			m_fieldDefinitions = GetFieldDefinitions(typeof(Brimeto.Vce.Coordinates.Point));
		}

		/// <summary>
		/// Validates selection, checks if its empty
		/// </summary>
		/// <param name="iProject">Current Project</param>
		/// <param name="exportInput">List of Input Data</param>
		/// <param name="messageDictionary">Validation messages</param>
		/// <param name="workingDirectory"></param>
		/// <returns></returns>
		internal static ValidationResult ValidateData(IProject iProject, IExportInputData exportInput, out System.Collections.IDictionary messageDictionary, out string workingDirectory)
		{
			// A SortedList, so any messages come back ordered by their key constant.
			messageDictionary = new System.Collections.Generic.SortedList<string, string>();
			workingDirectory = string.Empty;

			//Nothing Selected
			if (exportInput.Selection.Count == 0)
			{
				messageDictionary.Add(ExporterConstants.INVALIDSELECTION, (StringTable.NothingSelected));
				return ValidationResult.Invalid;
			}

			// The origin comes from the extended input, which must be present and carry Data
			// before any further checks.
			IExportInputDataExt _exportExtended = exportInput as IExportInputDataExt;
			if (_exportExtended == null || _exportExtended.Data == null)
			{
				messageDictionary.Add(ExporterConstants.NOORIGIN, (StringTable.ExporterValidateOrigin));
				return ValidationResult.Invalid;
			}

			// Data must be an object array with a Point3D at index 1; any other shape makes these
			// casts throw instead of returning Invalid.
			object[] _parameters = (object[])_exportExtended.Data;
			Point3D _point_3d = (Point3D)_parameters[1];
			bool _status = _point_3d.IsUndefined;

			if (_status)
			{
				messageDictionary.Add(ExporterConstants.NOORIGIN, (StringTable.ExporterValidateOrigin));
				return ValidationResult.Invalid;
			}

			// Points, block references and polysegs that belong to the world view each make the
			// export valid. Polysegs outside the world view do not count here.
			if (exportInput.Selection.OfType<IPoint>().Count() > 0 ||
				exportInput.Selection.OfType<IPolyseg>().Where(p => ISnapInHelpers.IsWorldViewMember((ISnapIn)p)).Count() > 0 ||
				exportInput.Selection.OfType<BlockReference>().Count() > 0)
			{
				// A valid result returns an empty message list and an empty working directory.
				messageDictionary.Clear();
				workingDirectory = string.Empty;
				return ValidationResult.Valid;
			}

			//Now check for model3d and images
			if (exportInput.Selection.OfType<IModel3D>().Count() > 0 ||
				exportInput.Selection.OfType<RDImageStation>().Count() > 0 ||
				exportInput.Selection.OfType<RDReferencedImage>().Count() > 0)
			{
				messageDictionary.Clear();
				workingDirectory = string.Empty;
				return ValidationResult.Valid;
			}

			// The selection has items, but none of them is of a kind the exporter handles.
			messageDictionary.Add(ExporterConstants.NOEXPORTABILITY, (StringTable.NoExportability));
			return ValidationResult.Invalid;
		}


		// Helper functions
		/// <summary>
		/// Lookup the point name.
		/// If a point is nameless, then look to an equated project member,
		/// then as a final fall back, return "?" instead.
		/// </summary>
		/// <param name="pPointLocation"></param>
		/// <returns></returns>
		internal static string LookupPointName(IPointLocation pPointLocation)
		{
			// IPoint is tested first, so an object that is both a point and a project member
			// yields its PointID and not its Description.
			if (pPointLocation is IPoint)
			{
				return ((IPoint)pPointLocation).PointID;
			}
			if (pPointLocation is IProjectMember)
			{
				return ((IProjectMember)pPointLocation).Description;
			}
			return "?";
		}

		/// <summary>
		/// Helper function that gets the common definitions for both geo and spatial points.
		/// </summary>
		/// <param name="type"></param>
		internal static Dictionary<Guid, FieldDefinition> GetFieldDefinitions(Type type)
		{
			// Dictionary.Add throws if two of the intersected fields share an InvariantId.
			Dictionary<Guid, FieldDefinition> _fieldDefinitions = new Dictionary<Guid, FieldDefinition>();
			foreach (FieldDefinition _fieldDefinition in SelectableEntityTypes.IntersectionOfFields(
				type
			))
			{
				_fieldDefinitions.Add(
					_fieldDefinition.InvariantId,
					_fieldDefinition
				);
			}
			return _fieldDefinitions;
		}

		internal static LinearType getLinearDistanceType(LinearType pDistanceUnits)
		{
			// Passes each of the six supported units through unchanged, so any other LinearType is
			// rejected with an exporter failure.
			switch (pDistanceUnits)
			{
				case LinearType.InternationalCentimeter:
					return LinearType.InternationalCentimeter;
				case LinearType.International:
					return LinearType.International;
				case LinearType.UsSurvey:
					return LinearType.UsSurvey;
				case LinearType.Meter:
					return LinearType.Meter;
				case LinearType.InternationalInch:
					return LinearType.InternationalInch;
				case LinearType.InternationalFoot:
					return LinearType.InternationalFoot;
			}
			throw new ExporterFailureException("Unknown distance");
		}

		internal static int SkpVersionConverter(string pVersion)
		{
			// Maps the text tags "ver_1.0" to "ver_6.0" onto the matching SkpGeoScenario
			// constants. Any other text, null included, falls to default and throws.
			switch (pVersion)
			{
				case "ver_1.0":
					{
						return Vce.Data.Skp.SkpLib.SketchUp.SkpGeoScenario.SKP_VER_10;
					}
				case "ver_2.0":
					{
						return Vce.Data.Skp.SkpLib.SketchUp.SkpGeoScenario.SKP_VER_20;
					}
				case "ver_3.0":
					{
						return Vce.Data.Skp.SkpLib.SketchUp.SkpGeoScenario.SKP_VER_30;
					}
				case "ver_4.0":
					{
						return Vce.Data.Skp.SkpLib.SketchUp.SkpGeoScenario.SKP_VER_40;
					}
				case "ver_5.0":
					{
						return Vce.Data.Skp.SkpLib.SketchUp.SkpGeoScenario.SKP_VER_50;
					}
				case "ver_6.0":
					{
						return Vce.Data.Skp.SkpLib.SketchUp.SkpGeoScenario.SKP_VER_60;
					}
				default:
					{
						throw new ExporterFailureException("SketchUp version declaration wrong");
					}
			}
		}

		/// <summary>
		/// Converts metric values into imperial equivalents
		/// </summary>
		/// <param name="pDoubleToConvert"></param>
		/// <param name="pProject"></param>
		/// <returns></returns>
		internal static double ConvertFromMeter(double pDoubleToConvert, Project pProject)
		{
			// Uses the project's linear unit converter with Meter as the source unit and
			// International as the target unit.
			return ((INumericBase<LinearType, double>)pProject.Units.Linear).Convert(LinearType.Meter, pDoubleToConvert, LinearType.International);
		}

		internal static double ConvertFromInch(double pDoubleToConvert, Project pProject)
		{
			// The same call with the two units swapped, so it reverses ConvertFromMeter.
			return ((INumericBase<LinearType, double>)pProject.Units.Linear).Convert(LinearType.International, pDoubleToConvert, LinearType.Meter);
		}

		public static double RadianstoDecimalDegrees(double angle)
		{
			// Multiplies by 180/π and rounds to six decimals. For example, π/2 gives 90, and 1
			// radian gives 57.29578.
			return Math.Round((angle * 180) / (Math.PI), 6);
		}


	}
}
