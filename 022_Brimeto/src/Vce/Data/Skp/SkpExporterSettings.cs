/*
 * Holds the SketchUp export options shown in a property grid and persists them through
 * OptionsManager. The three browsable properties (Version, Prefix and SaveCoordinates) forward to
 * hidden Skp* properties, so the grid and the stored options share one backing field each.
 * SetDefaultValues loads the stored options into the fields and SaveDefaultValues writes them
 * back. The nested converters control how units and versions appear in the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Brimeto.DiskIO;
using Brimeto.FileSystem.FilePicker;
using Brimeto.Properties;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.Import.SketchUp;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Skp.SkpLib;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.Helpers;
using Brimeto.Vce.Interfaces.Units;


namespace Brimeto.Vce.Data.Skp
{
	/// <summary>
	/// Export options to use in Export SketchUp dialog.
	/// </summary>  
	public class SkpExporterSettings : PropertyGridObject, IExporterSettings
	{
		#region IExporterSettings Members

		private string m_fileName;
		[Browsable(false)]
		public string FileName
		{
			get { return m_fileName; }
			set { m_fileName = value; }
		}

		private string m_fileFormat;
		[Browsable(false)]
		public string FileFormat
		{
			get { return m_fileFormat; }
			set { m_fileFormat = value; }
		}

		/// <summary>
		/// SketchUpVersionConverter limits this property to the versions listed in its dictionary.
		/// </summary>
		[Browsable(true)]
		[TypeConverter(typeof(SketchUpVersionConverter))]
		public ModelVersion Version
		{
			get { return SkpVersions; }
			set { SkpVersions = value; }
		}

		[Browsable(true)]
		public string Prefix
		{
			get { return SkpPrefix; }
			set { SkpPrefix = value; }
		}

		[Browsable(true)]
		public bool SaveCoordinates
		{
			get { return SkpSaveCoordinates; }
			set { SkpSaveCoordinates = value; }
		}

		public void SetDefaultValues(IProject iProject)
		{
			FileName = string.Empty;
			// If no prefix is stored, the fallback is the current SkpPrefix value, which is null
			// on a new instance.
			SkpPrefix = OptionsManager.GetString(SkpExportCandidates.SkpPrefix, SkpPrefix);
			// Falls back to Version18, which the version converter shows with the "latest" text
			// from StringTable.
			SkpVersions = (ModelVersion)OptionsManager.GetInt(SkpExportCandidates.SkpVersion, (int)ModelVersion.Version18);
			FileFormat = "SketchUp 3D Model (*.skp)|*.skp";
			// Goes through SaveCoordinates into SkpSaveCoordinates and is true when nothing is
			// stored.
			SaveCoordinates = OptionsManager.GetBool(SkpExportCandidates.SkpSaveCoordinates, true);
			// Distance units are reset to International here and are not read back from the stored
			// options.
			DistanceUnits = LinearType.International;
		}

		public void SaveDefaultValues()
		{
			OptionsManager.SetValue(SkpExportCandidates.SkpLastFileName, FileName);
			OptionsManager.SetValue(SkpExportCandidates.SkpPrefix, SkpPrefix);
			OptionsManager.SetValue(SkpExportCandidates.SkpFileFormat, FileFormat);
			OptionsManager.SetValue(SkpExportCandidates.SkpVersion, (int)SkpVersions);
			// Persists DistanceUnits even though SetDefaultValues does not load it.
			OptionsManager.SetValue(SkpExportCandidates.skpLinearDistance, DistanceUnits);
			OptionsManager.SetValue(SkpExportCandidates.SkpSaveCoordinates, SaveCoordinates);
		}

		#endregion

		private LinearType m_linearType;
		/// <summary>
		/// Gets or sets the preferred linear distance units used in the SketchUp
		/// </summary>
		[Browsable(false)]
		[PropertyRank(1)]
		[TypeConverter(typeof(LinearTypeConverter))]
		public LinearType DistanceUnits
		{
			get { return m_linearType; }
			set { m_linearType = value; }
		}

		private ModelVersion m_siteModelVersion;
		/// <summary>
		/// Gets or sets the version of the SketchUp file
		/// </summary>
		[Browsable(false)]
		[PropertyRank(0)]
		public ModelVersion SkpVersions
		{
			get { return m_siteModelVersion; }
			set { m_siteModelVersion = value; }
		}

		private string m_skpPrefix;
		/// <summary>
		/// Gets or sets the text to append to exported file
		/// </summary>
		[Browsable(false)]
		[PropertyRank(2)]
		public string SkpPrefix
		{
			get { return m_skpPrefix; }
			set { m_skpPrefix = value; }
		}

		private bool m_saveCoordinates;
		/// <summary>
		/// Gets or sets the flag whether to write out the tags and its meta-data which contain the 
		/// geoid, coordinate and orientations of Transform Points, Dimension Lines, 
		/// Coordinate Overlays. 
		/// </summary>
		[Browsable(false)]
		[PropertyRank(3)]
		public bool SkpSaveCoordinates
		{
			get { return m_saveCoordinates; }
			set { m_saveCoordinates = value; }
		}

		#region Nested Classes

		internal class LinearTypeConverter : Brimeto.Properties.EnumConverter
		{
			public LinearTypeConverter()
				: base(typeof(LinearType))
			{
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				// Tells the grid to offer the enum values as a list to choose from.
				return true;//We need a list of Units
			}
		}


		internal class SketchUpVersionConverter : Brimeto.Properties.EnumConverter
		{

			/// <summary>
			/// Maps each offered version to its display text. Only Version20 and Version18 are
			/// listed.
			/// </summary>
			readonly Dictionary<ModelVersion, string> versionDictionary = new Dictionary<ModelVersion, string>();

			public SketchUpVersionConverter()
				: base(typeof(ModelVersion))
			{
				versionDictionary.Add(ModelVersion.Version20, "SketchUp 2017");
				versionDictionary.Add(ModelVersion.Version18, StringTable.SkpExportLatest);
			}

			public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
			{
				return true;
			}

			public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
			{
				// Exclusive values make the grid show a fixed drop-down with no free-text entry.
				return true;//So we have only a list of versions
			}

			public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// Builds the collection once from the dictionary keys and reuses it on later
				// calls.
				if (m_Collection == null)
				{
					m_Collection = new StandardValuesCollection(versionDictionary.Keys);
				}
				return m_Collection;
			}

			public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
			{
				if (value == null)
				{
					return null;
				}
				if ((value is string))
				{
					foreach (KeyValuePair<ModelVersion, string> _kvp in versionDictionary)
					{
						// Matches the display text exactly under the current culture. For example,
						// "SketchUp 2017" returns Version20.
						if (string.Compare(_kvp.Value, value.ToString(), StringComparison.CurrentCulture) == 0)
							return _kvp.Key;
					}
					// Text that matches no entry throws, so every displayed string must also be
					// present in the dictionary.
					throw new InvalidOperationException("Coding Error: Mapping between Versions and Text should be complete");
				}
				return base.ConvertFrom(context, culture, value);
			}

			public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
			{
				if (destinationType == typeof(string))
				{
					if (value is ModelVersion)
					{
						ModelVersion _version = (ModelVersion)value;
						// The dictionary indexer throws for a ModelVersion that has no entry, such
						// as any version other than the two listed.
						return versionDictionary[_version];
					}
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}
		}

		#endregion

	}
}
