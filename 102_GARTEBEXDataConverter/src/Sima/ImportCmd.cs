/*
 * Registers an importer that accepts any file FileReader recognizes, hands the reading to
 * FileReader and passes its progress on as events. CanImport records the description FileReader
 * returns and then fills the shared settings object's alignment list, but only on the first call
 * per ImportCmd instance. The list keeps profile views whose horizontal alignment has segments,
 * and the stored serial number is kept if it is still listed, else the first listed one is chosen.
 * ImportSettings is one static property-grid object whose setters mostly persist through
 * OptionsManager and refresh which rows are read-only. The nested converters supply drop-down
 * choices and map alignment serial numbers to names.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Runtime.InteropServices;

using Brimeto.DiskIO;
using Brimeto.Properties;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

using GARTEBEX.Data.Converter;

namespace GARTEBEX.Data.Converter.Sima
{
		[Import]
        [Guid("66B1B12B-F890-4C53-B3FD-63185F91F12A")]
		public class ImportCmd : IImporter
		{
			/// <summary>
			/// Set on every CanImport call; null means FileReader did not recognize the last file
			/// checked.
			/// </summary>
			private string ImportTypeDescription;
			private ProgressEventArgs pea = new ProgressEventArgs();
			/// <summary>
			/// Starts at -1 so the first percentage reported, including 0, always raises an event.
			/// </summary>
			private int ProgressPercentageLastTime = -1;
			/// <summary>
			/// Once set, MakeAlignmentList does nothing, so later CanImport calls on another
			/// project keep the first project's alignment list.
			/// </summary>
			private bool IsAlignmentCollectionInited = false;

			#region IImporter Members
			public ImportCmd()
			{
			}

			public event ProgressEventHandler Progress;

            public string ResultSummary
            {
                //Summary Import results string to display on the Results form.
                get { return null; }
            }

            //This will be the object that will be shown in the Import Input for the
            //users to specify advanced settings for the import.
            public object Settings
            {
				get
				{
					// Returns the static singleton, so every ImportCmd instance and the grid share
					// one settings object; the setter ignores assignments.
					return ImportSettings.Settings;
				}
				set
				{
				}
			}

			//This is what will be listed on the Vault Client UI. The Get Data Now
			//command will display a list of importers.
			public string Description
			{
				get
				{
					return AssemblyContext.GetResourceString(StrongTypeStringTable.Description, true);
				}
			}

			//A value specifying the priority of this importer. The importer with the
			//higher rank will take precedence. Use 0 as a normal import filter.
			//Vault will use this rank to sort the the importers.
			public uint Rank
			{
				get
				{
					return 70;
				}
			}

            //CanImport function determines if the source data could be imported by
            //this importer.
            public bool CanImport(string sFileName, IProject iProject)
			{
				ImportTypeDescription = FileReader.CanImport(sFileName);
		        // Runs whether or not the file was recognized, before the result is returned.
		        MakeAlignmentList(iProject);
				return ImportTypeDescription != null;
			}
		
			/// <summary>
			/// The list is cleared and refilled, the stored serial number is checked against the
			/// new list, and the flag is set last so the work happens once.
			/// </summary>
			public void MakeAlignmentList(IProject iProject)
			{
				if (!IsAlignmentCollectionInited)
				{
					bool bFound = false;

					ImportSettings.Settings.AlignmentCollection.Clear();

					// Only ProfileView members are listed, and only when their horizontal
					// alignment is non-null with at least one segment.
					foreach(ISnapIn member in iProject.GetMemberContainer(MandatoryContainers.ALIGNMENTCONTAINERBASE))
					{
						ProfileView pv = member as ProfileView;
						if (!(pv == null))
						{
							if (!(pv.HorizontalAlignment == null))
							{
								if (pv.HorizontalAlignment.Segments.Count > 0) 
								{
									ImportSettings.Settings.AlignmentCollection.Add(pv);
								}
							}
						}
					}
					// A serial number of 0 counts as no selection, so the search is skipped and
					// the first-entry fallback below always runs.
					if (ImportSettings.Settings.AlignmentSerialNumber != 0)
					{
						foreach(ProfileView pv in ImportSettings.Settings.AlignmentCollection)
						{
							if (!(pv == null))
							{
								if (pv.SerialNumber == ImportSettings.Settings.AlignmentSerialNumber)
								{
									bFound = true;
								}
							}
						}
					}

					// Example: stored serial 5 with listed serials 3 and 8 gives 3, the first
					// entry; with an empty list the value stays 0.
					if (!bFound)
					{
						ImportSettings.Settings.AlignmentSerialNumber = 0;
						foreach(ProfileView pv in ImportSettings.Settings.AlignmentCollection)
						{
							if (!(pv == null))
							{
								ImportSettings.Settings.AlignmentSerialNumber = pv.SerialNumber;
								break;
							}
						}
					}

					IsAlignmentCollectionInited = true;
				}
			}
		
			public string ImportTypeDescriptionFoundDuringCanImport
			{
				get
				{
					return ImportTypeDescription;
				}
			}

            //Import is the main method of the Importer. This is where the axtual import code
            //is implemented. An import may require locally staged data, so 
            //this method is passed a project object. So the actual result of this import will be
            //project entities owned by the passed-in project definition or entities owned 
            //by the raw data.
            public IImportedFile Import(String fileName, IProject iProject, IImportInformation importInformation, Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
			{
				// The cast requires iProject to be the concrete Project type and throws
				// InvalidCastException otherwise; FileReader reports progress through SetProgress
				// and returns the imported file.
				IImportedFile cf = new FileReader((Brimeto.Vce.Core.Components.Project)iProject, fileName)
				{
					Progress = new FileReader.SetProgress(this.SetProgress),
					ImportInformation = importInformation
				}.Import(fileName);

				// Set to true after every import that returns without throwing.
				needRecomputeProject = true;

				return cf;
			}

			/// <summary>
			/// Returns true when the path, after ModifyDataFilePath normalization and lower-casing,
			/// matches the file of any raw data block already stored in the project.
			/// </summary>
			private bool IsNtSxfFile(string name, IProject iProject)
			{
				string NtSxfFileName = SearchPath.ModifyDataFilePath(name, true);

				foreach (RawDataBlock rawData in RawDataContainer.ProvideRawDataContainer(iProject))
				{
					string StoredNtSxfFileName = SearchPath.ModifyDataFilePath(rawData.FileProperties.FullName, true);
					if (NtSxfFileName.ToLower() == StoredNtSxfFileName.ToLower())
						return true;
				}

				return false;
			}

			//This method sets the current progress percentage and then fires the
			//progress event to notify the client application of the change.
			private void SetProgress(int ProgressPercentage)
			{
				// Repeated percentages are dropped; reports of 10, 10, 11 raise two events, and
				// the same ProgressEventArgs object is reused for each one.
				if (ProgressPercentageLastTime == ProgressPercentage) return;

				pea.ProgressPercentage = ProgressPercentage;
				if (Progress != null) this.Progress(this, pea);
				ProgressPercentageLastTime = ProgressPercentage;
			}

			#endregion
			/// <summary>
			/// Built only through Settings; the private constructor loads each option from
			/// OptionsManager and then sets read-only states for the grid rows.
			/// </summary>
			public class ImportSettings : PropertyGridObject
			{
				private bool fPointSameName;
				private SameName PointSameNameSameName;
				private NoName PointSameNameNoName;
				private bool fImportAlignment;
				private bool fImportSideStake;
				private bool fImportCrossSection;
				private ConnectionMethod fCrossSectionAlignment;
				private UInt32 fAlignmentSerialNumber;
				/// <summary>
				/// Filled by MakeAlignmentList with ProfileView objects and read by
				/// AlignmentConverter to build the alignment drop-down.
				/// </summary>
				public System.Collections.ArrayList AlignmentCollection;
                private bool fImportScannerCircle;
                private string fCircleLayerName;
                /// <summary>
                /// Created on first access to Settings and kept for the life of the process.
                /// </summary>
                private static ImportSettings m_sImportSettings = null;
				public static ImportSettings Settings
				{
					get
					{
						if (m_sImportSettings == null)
							m_sImportSettings = new ImportSettings();
						return m_sImportSettings;
					}
				}

				private ImportSettings()
				{
					AlignmentCollection = new System.Collections.ArrayList();

					// Each option is read from OptionsManager with a fallback value passed in, and
					// the result is cast to the field's type; fAlignmentSerialNumber is not loaded
					// and starts at 0.
					PointSameNameSameName = (SameName)OptionsManager.GetObject(StrongTypeStringTable.PointSameNameSameName, SameName.SAMENUMBER);
					fImportAlignment =(bool)OptionsManager.GetObject(StrongTypeStringTable.ImportAlignment, true);
					fPointSameName =(bool)OptionsManager.GetObject(StrongTypeStringTable.PointSameNamevalue, true);
					PointSameNameNoName = (NoName)OptionsManager.GetObject(StrongTypeStringTable.PointSameNameNoNamevalue, NoName.BLANKID);
					fCrossSectionAlignment = (ConnectionMethod)OptionsManager.GetObject(StrongTypeStringTable.CrossSectionAlignment, ConnectionMethod.TEMPLATEPOINTS);
					fImportSideStake =(bool)OptionsManager.GetObject(StrongTypeStringTable.ImportSideStake, true);
					fImportCrossSection =(bool)OptionsManager.GetObject(StrongTypeStringTable.ImportCrossSection, true);
                    fImportScannerCircle = (bool)OptionsManager.GetObject(StrongTypeStringTable.SimaImport_Option_ImportClotho, true);
                    // The fallback for the layer name is the option key string itself.
                    fCircleLayerName = (string)OptionsManager.GetObject(StrongTypeStringTable.SimaImport_Option_ScannerCircleLayerName, StrongTypeStringTable.SimaImport_Option_ScannerCircleLayerName);
			

					// Applies read-only states from the values just loaded.
					SetIsReadOnly();
				}

				[DefaultValue(true)]
				[PropertyRank(0)]
				public bool ImportPoint
				{
					get
					{
						return fPointSameName;
					}
					set
					{
						fPointSameName = value;

						// The flag behind ImportPoint is stored under the PointSameNamevalue key;
						// SetIsReadOnly then locks or unlocks the rename rows.
						OptionsManager.SetValue(StrongTypeStringTable.PointSameNamevalue, fPointSameName);
						SetIsReadOnly();
					}
				}

				[PropertyRank(1)]
				[TypeConverter(typeof(SameNameConverter))]
				public SameName PointSameName
				{
					get
					{
						return PointSameNameSameName;
					}
					set
					{
						PointSameNameSameName = value;

						OptionsManager.SetValue(StrongTypeStringTable.PointSameNameSameName, PointSameNameSameName);
						SetIsReadOnly();
					}
				}

				[PropertyRank(2)]
				[TypeConverter(typeof(NoNameConverter))]
				public NoName PointNoName
				{
					get
					{
						return PointSameNameNoName;
					}
					set
					{
						PointSameNameNoName = value;

						// Here the read-only refresh runs before the value is saved; SetIsReadOnly
						// reads only in-memory fields, so this order gives the same result.
						SetIsReadOnly();
						OptionsManager.SetValue(StrongTypeStringTable.PointSameNameNoNamevalue, PointSameNameNoName);
					}
				}

				[DefaultValue(true)]
				[PropertyRank(3)]
				public bool ImportAlignment
				{
					get
					{
						return fImportAlignment;
					}
					set
					{
						fImportAlignment = value;

						OptionsManager.SetValue(StrongTypeStringTable.ImportAlignment, fImportAlignment);
						SetIsReadOnly();
					}
				}

				[DefaultValue(true)]
				[PropertyRank(4)]
				public bool ImportSideWidthStake
				{
					get
					{
						return fImportSideStake;
					}
					set
					{
						fImportSideStake = value;

						SetIsReadOnly();
						OptionsManager.SetValue(StrongTypeStringTable.ImportSideStake, fImportSideStake);
					}
				}

				[DefaultValue(true)]
				[PropertyRank(5)]
				public bool ImportCrossSection
				{
					get
					{
						return fImportCrossSection;
					}
					set
					{
						fImportCrossSection = value;

						SetIsReadOnly();
						OptionsManager.SetValue(StrongTypeStringTable.ImportCrossSection, fImportCrossSection);
					}
				}

				[PropertyRank(6)]
				[TypeConverter(typeof(ConnectionMethodConverter))]
				public ConnectionMethod CrossSectionAlignment
				{
					get
					{
						return fCrossSectionAlignment;
					}
					set
					{
						fCrossSectionAlignment = (ConnectionMethod)value;

						OptionsManager.SetValue(StrongTypeStringTable.CrossSectionAlignment, fCrossSectionAlignment);
						SetIsReadOnly();
					}
				}

				[PropertyRank(7)]
				[TypeConverter(typeof(AlignmentConverter))]
				public UInt32 AlignmentSerialNumber
				{
					get
					{
						return fAlignmentSerialNumber;
					}
					set
					{
						// Unlike the other setters this one does not write to OptionsManager, so
						// the chosen alignment lasts only as long as the singleton.
						fAlignmentSerialNumber = Convert.ToUInt32(value);
					
						SetIsReadOnly();
					}
				}

				[DefaultValue(true)]
				[PropertyRank(8)]
				public bool ImportScannerCircle
				{
					get
					{
						return fImportScannerCircle;
					}
					set
					{
						fImportScannerCircle = value;

						OptionsManager.SetValue(StrongTypeStringTable.SimaImport_Option_ImportClotho, fImportScannerCircle);
						SetIsReadOnly();
					}
				}

				[PropertyRank(9)]
				public String CircleLayerName
                {
					get
					{
						return fCircleLayerName;
					}
					set
					{
						fCircleLayerName = value;

						OptionsManager.SetValue(StrongTypeStringTable.SimaImport_Option_ScannerCircleLayerName, fCircleLayerName);
						SetIsReadOnly();
					}
				}

				/// <summary>
				/// Walks every grid property descriptor and matches it by name. Rename rows lock
				/// when ImportPoint is false, the cross-section tag row when ImportCrossSection is
				/// false, and the ImportClotho row when ImportScannerCircle is false. Unmatched
				/// rows are left as they are; `!X == true` is the same as `!X`.
				/// </summary>
				private void SetIsReadOnly()
				{
					IEnumerator myEnum = Properties.GetEnumerator();
					while (myEnum.MoveNext())
					{
						PropertyDescriptor myProperty = (PropertyDescriptor)myEnum.Current;
						switch (myProperty.Name)
						{
							case StrongTypeStringTable.RenameTag:
							case StrongTypeStringTable.RenameValue:
								{
									((PropertyGridDescriptor)myProperty).SetIsReadOnly(!ImportPoint == true);
									break;
								}
							case StrongTypeStringTable.ImportCrossSectionTag:
								{
									((PropertyGridDescriptor)myProperty).SetIsReadOnly(!ImportCrossSection == true);
									break;
								}
							case StrongTypeStringTable.ImportCrossSectionValue:
								{
									((PropertyGridDescriptor)myProperty).SetIsReadOnly(!ImportCrossSection == true || CrossSectionAlignment != ConnectionMethod.AUTOMATIC);
									break;
								}
                            
                            case StrongTypeStringTable.SimaImport_Option_ImportClotho:
								{
									((PropertyGridDescriptor)myProperty).SetIsReadOnly(!ImportScannerCircle == true);
									break;
								}
						}
					}
				}
			}

			/// <summary>
			/// Limits the drop-down to exactly BLANKID and SAMENUMBER, in that order; the two
			/// converters below do the same for their own pairs.
			/// </summary>
			internal class SameNameConverter : Brimeto.Properties.EnumConverter
			{
				public SameNameConverter() : base(typeof(SameName))
				{
				}

				public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
				{
					return true;
				}

				public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
				{
					SameName[] types = new SameName[2];
					types[0] = SameName.BLANKID;
					types[1] = SameName.SAMENUMBER;
					return new System.ComponentModel.TypeConverter.StandardValuesCollection(types);
				}
			}

			internal class NoNameConverter : Brimeto.Properties.EnumConverter
			{
				public NoNameConverter() : base(typeof(NoName))
				{
				}

				public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
				{
					return true;
				}

				public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
				{
					NoName[] types = new NoName[2];
					types[0] = NoName.BLANKID;
					types[1] = NoName.RANDOMBLANKPLACEHOLDER;
					return new System.ComponentModel.TypeConverter.StandardValuesCollection(types);
				}
			}

			internal class ConnectionMethodConverter : Brimeto.Properties.EnumConverter
			{
				public ConnectionMethodConverter() : base(typeof(ConnectionMethod))
				{
				}

				public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
				{
					return true;
				}

				public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
				{
					ConnectionMethod[] types = new ConnectionMethod[2];
					types[0] = ConnectionMethod.TEMPLATEPOINTS;
					types[1] = ConnectionMethod.AUTOMATIC;
					return new System.ComponentModel.TypeConverter.StandardValuesCollection(types);
				}
			}

			/// <summary>
			/// Shows alignment serial numbers as names: the standard values are serials, and
			/// ConvertTo and ConvertFrom map between serial and name using a cache of serial–name
			/// pairs.
			/// </summary>
			internal class AlignmentConverter : System.ComponentModel.EnumConverter
			{
				private ArrayList alignments = new System.Collections.ArrayList();

				public AlignmentConverter(Type type) : base(type)
				{
				}

				public override bool GetStandardValuesSupported(ITypeDescriptorContext context) 
				{
					return true;
				}

				/// <summary>
				/// The cache is rebuilt only when its count differs from the collection's, so a
				/// list replaced by another of equal size keeps the old pairs; after a rebuild the
				/// pairs are sorted by name.
				/// </summary>
				private void ResetAlignmentHashTable(System.Collections.ArrayList AlignmentCollection)
				{
					if (alignments.Count == AlignmentCollection.Count) return;

					alignments.Clear();

					foreach(ProfileView pv in AlignmentCollection)
					{
						alignments.Add(new DictionaryEntry(pv.SerialNumber, pv.Name));
					}
			
					alignments.Sort(new AlignmentComparer());
			
				}

				public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
				{
					// Assumes the grid is editing the ImportSettings object; any other instance
					// makes this cast throw.
					ImportSettings importSettings = (ImportSettings)context.Instance;

					if (importSettings.AlignmentCollection != null) ResetAlignmentHashTable(importSettings.AlignmentCollection);
				
					// Serials come out in cache order, which after a rebuild is sorted by name.
					uint[] keys = new uint[alignments.Count];
					for (int i = 0; i < alignments.Count; i++)
					{
						keys[i] = (uint)((DictionaryEntry)alignments[i]).Key;
					}
					return new System.ComponentModel.TypeConverter.StandardValuesCollection(keys);
				}


				/// <summary>
				/// A string is matched exactly (case-sensitive) against cached names, and with
				/// duplicate names the first match's serial wins; other strings and non-strings go
				/// to the base EnumConverter.
				/// </summary>
				public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
				{
					if (value == null)
					{
						return null;
					}

					if (value is String)
					{
						foreach (DictionaryEntry de in alignments)
						{
							if (String.Compare(de.Value.ToString(), (string)value)==0)
							{
								return (uint)de.Key;
							}
						}
					}
					return base.ConvertFrom(context, culture, value);
				}


				/// <summary>
				/// For string output, a string value is returned only if it equals a cached name,
				/// and any other value is cast to uint and looked up by serial; no match gives an
				/// empty string.
				/// </summary>
				public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
				{
					if (value == null)
					{
						return null;
					}
					if (destinationType == typeof(String))
					{
						foreach (DictionaryEntry de in alignments)
						{
							if (value is String)
							{
								if ((string)de.Value == (string)value)
								{
									return (string)de.Value;
								}
							}
							else
							{
								if ((uint)de.Key == (uint)value)
								{
									return (string)de.Value;
								}
							}
						}
						return string.Empty;
					}
					return base.ConvertTo(context, culture, value, destinationType);
				}

			}

			/// <summary>
			/// DictionaryEntry is a struct, so Equals compares key and value; identical entries
			/// give 0 and all others are ordered by Helpers.CompareId on their names.
			/// </summary>
			public class AlignmentComparer : IComparer
			{
				public int Compare(object x, object y)
				{
					if (x.Equals(y))
						return 0;
					else
						return Brimeto.Vce.Interfaces.Point.Helpers.CompareId((string)((DictionaryEntry)x).Value, (string)((DictionaryEntry)y).Value);
				}
			}
		}

} // GARTEBEX.Data.Converter.Sima
