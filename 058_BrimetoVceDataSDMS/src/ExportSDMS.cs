using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.DiskIO;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Measurements;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.License;
using Brimeto.Vce.Units.Data;
using Brimeto.Vce.Units.Properties;
using Brimeto.Vce.UnitsManager;

namespace Brimeto.Vce.Data.SDMS
{
    [ExportAtttribute]
    [Guid("D86C3C03-8CC6-4AB8-98D9-E0D2BEBC2BDD")]
    public class ExportSDMS : IExporter, ILicense
    {
        #region Private members

        private IExporterSettings m_settings = new SDMSExportSettings();
        #endregion

        public enum SDMSSortingOptions
        {
            No,
            PointName,
            SurveyOrder
        }

        private class SortingConverter : EnumConverter
        {
            private List<string> values = new List<string>();

            public SortingConverter(Type type)
                : base(type)
            {
                this.values.Add(Brimeto.Vce.Data.SDMS.Resources.SDMSSortingOptions_NoSorting);
                this.values.Add(Brimeto.Vce.Data.SDMS.Resources.SDMSSortingOptions_PointName);
                this.values.Add(Brimeto.Vce.Data.SDMS.Resources.SDMSSortingOptions_SurveyOrder);
            }

            #region TypeConverter methods

            public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
            {
                return true;
            }
            public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
            {
                return new StandardValuesCollection(values);
            }
            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                // Null value convertion
                if (value == null)
                {
                    return null;
                }

                if (value is string)
                {
                    var name = (string)value;
                    if (name == values[0])
                    {
                        return SDMSSortingOptions.No;
                    }
                    if (name == values[1])
                    {
                        return SDMSSortingOptions.PointName;
                    }
                    if (name == values[2])
                    {
                        return SDMSSortingOptions.SurveyOrder;
                    }

                    throw new InvalidOperationException("Conversion Failed");
                }

                return base.ConvertFrom(context, culture, value);
            }
            public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                {
                    // Convert the sorting option to its string equivalent
                    if (value is SDMSSortingOptions)
                    {
                        return this.values[(int)value];
                    }

                    return value.ToString();
                }

                // Call the base converter for any unhandled conversions
                return base.ConvertTo(context, culture, value, destinationType);
            }
            #endregion
        }

        public class SDMSExportSettings : Brimeto.Properties.PropertyGridObject, IExporterSettings
        {
            #region Private Data Members
            private SDMSSortingOptions _sorting = SDMSSortingOptions.SurveyOrder;
            private string _fileName;
            #endregion

            #region Public Properties

            /// <summary>
            /// FileName
            /// </summary>
            [Browsable(false)]
            public string FileName
            {
                get { return _fileName; }
                set { _fileName = value; }
            }

            [TypeConverter(typeof(SortingConverter)), Category("Generic"), DefaultValue(SDMSSortingOptions.SurveyOrder)]
            public Brimeto.Vce.Data.SDMS.ExportSDMS.SDMSSortingOptions Sorting
            {
                get { return _sorting; }
                set { _sorting = value; }
            }
            #endregion

            public void SetDefaultValues(IProject iProject)
            {
                _sorting = (SDMSSortingOptions) OptionsManager.GetInt("SDMSSortingOptions", (int)SDMSSortingOptions.SurveyOrder);
            }

            public void SaveDefaultValues()
            {
                OptionsManager.SetValue("SDMSSortingOptions", (int)Sorting);
            }
        }

        /// <summary>
        /// The drawing settings
        /// </summary>
        public IExporterSettings Settings
        {
            get { return m_settings; }
            set { m_settings = value; }
        }

        #region IExporter Members

        /// <summary>
        /// Returns description of exporter.
        /// </summary>
        public String Description
        {
            get
            {
                return Brimeto.Vce.Data.SDMS.Resources.ExporterDescription;
            }
        }

        /// <summary>
        /// Returns validation code.
        /// </summary>
        /// <param name="iProject">Reference to an IProject object.</param>
        /// <param name="inputData">Data input to export.</param>
        /// <param name="errorList">List of errors found. This variable is set to a non 
        /// null value when export is not possible.
        /// could not be exported. The dictionary contains a list of file names and
        /// the error message. For example "example.txt" -> "ErrorMessage".
        /// This value should be null if an export is possible.</param>
        /// <param name="confirmMessage">This message is custom text that will be prompted
        /// in the confirm dialog.</param>
        /// <returns>ValidationResult - Valid if ready to export, Invalid if not</returns>
        public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
        {
            confirmMessage = null;
            errorList = null;

            foreach (ISnapIn item in inputData.Selection)
            {
                if (item is Point)
                {
                    return ValidationResult.Valid;
                }
            }

            errorList = new SortedList();
            errorList.Add(@"", Resources.NothingToExport);
            return ValidationResult.Invalid;
        }

        /// <summary>
        /// This method makes a call to FileWriter to create an SDMS file
        /// </summary>
        /// <param name="iProject">Reference to an IProject object.</param>
        /// <param name="inputData">Data input to export.</param>
        /// <param name="fileName">File that has to be exported.</param>
        
        public void Export(IProject iProject, IExportInputData inputData, string fileName)
        {
            FileWriter.WriteFile((Project)iProject, inputData, ((SDMSExportSettings)Settings).Sorting, fileName);
        }

        /// <summary>
        /// The default file extension for this exporter.
        /// </summary>
        public string DefaultFileExtension
        {
            get { return @".SDM"; }
        }

        /// <summary>
        /// The file type exported with this exporter.
        /// </summary>
        public FileType ExportType
        {
            get { return FileType.Data; }
        }

        /// <summary>
        /// Returns the group in which the exporter should appear, when offered to the user.
        /// </summary>
        public ExporterGroup Group
        {
            get { return ExporterGroup.General; }
        }

        /// <summary>
        /// Progress event
        /// </summary>
        public event ProgressEventHandler Progress;

        #endregion

        #region ILicense Members

        public Feature[] LicenseCodes
        {
            get
            {
                return new Feature[] { Feature.Core, Feature.Export_SDMS };
            }
        }

        public bool IsLicenseValid()
        {
            return ((ILicenseServer)Brimeto.Vce.Core.Server.TheServer).CanUseFeature(LicenseCodes);
        }

        #endregion

        public string ProblemDescription
        {
            get 
            {
                return null;
            }
        }
    }
}
