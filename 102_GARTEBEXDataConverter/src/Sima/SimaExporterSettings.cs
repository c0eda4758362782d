/*
 * Holds the settings for a SIMA exporter and exposes them to a property grid: a station interval,
 * an offset from the centre line, two changing-point flags, a middle-point switch and its
 * insertion interval. SetDefaultValues loads the stored values through OptionsManager, falling
 * back to the constants below on ArgumentException, and then hands the project and range limits to
 * every DistanceConverter attached to a property. SaveDefaultValues writes the same six values
 * back. DistanceConverter parses and formats distances in the project's linear units and rejects
 * out-of-range text with a localized ArgumentException. Call SetDefaultValues before editing,
 * because a converter without a project falls back to plain TypeConverter behaviour.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel; 
using System.Globalization;

using Brimeto.Sdk.Geometry;
using Brimeto.Properties;
using Brimeto.DiskIO;
using Brimeto.Units;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Command.Helpers;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Units;

namespace GARTEBEX.Data.Converter.Sima
{
    public partial class SimaExporterSettings : PropertyGridObject, IExporterSettings
    {
        #region Fields
        /// <summary>
        /// Target path, read and written only through FileName, which is hidden from the grid by
        /// Browsable(false).
        /// </summary>
        private string m_fileName;

        /// <summary>
        /// Backs HALStationInterval, whose setter keeps it within
        /// MIN_HAL_STATION_INTERVAL..MAX_HAL_STATION_INTERVAL.
        /// </summary>
        private double m_stationInterval;

        /// <summary>
        /// Backs CLOffset, whose setter keeps it within the offset limits.
        /// </summary>
        private double m_offsetFromCenterLine;

        private bool m_exportHALChangingPoint;

        private bool m_exportVALChangingPoint;

        private bool m_insertMiddlePoints;

        /// <summary>
        /// Backs PointInsertionInterval, whose setter keeps it within the interpolation limits.
        /// </summary>
        private double m_interpolationDistance;

        #region  Default Values

        /// <summary>
        /// The defaults serve three uses: descriptor defaults in the constructor, DefaultValue
        /// attributes, and the fallback in SetDefaultValues.
        /// </summary>
        private const double DEFAULT_HAL_STATION_INTERVAL = 20.0;

        /// <summary>
        /// Each MIN/MAX pair is used twice, by the property setter and by the DistanceConverter
        /// range set in SetDefaultValues, so a bound changed here changes both checks.
        /// </summary>
        private const double MIN_HAL_STATION_INTERVAL = 0.001;

        private const double MAX_HAL_STATION_INTERVAL = 1000000.0;

        private const double DEFAULT_OFFSET_FROM_CENTER_LINE = 20.0;

        private const double MIN_OFFSET_FROM_CENTER_LINE = 0.001;

        private const double MAX_OFFSET_FROM_CENTER_LINE = 1000000.0;

        private const bool DEFAULT_EXPORT_HAL_GRADE_POINTS = true;

        private const bool DEFAULT_EXPORT_VAL_GRADE_POINTS = true;

        private const bool DEFAULT_INSERT_MIDDLE_POINTS = false;

        private const double DEFAULT_INTERPOLATION_INTERVAL = 2.0;

        private const double MIN_INTERPOLATION_INTERVAL = 0.001;

        private const double MAX_INTERPOLATION_INTERVAL = 1000000.0;

        #endregion;

        #endregion;

        #region Constructors 

        /// <summary>
        /// Looks up each distance property's descriptor by name and sets its default value; the
        /// null checks skip a name for which no descriptor is returned.
        /// </summary>
        public SimaExporterSettings() : base()
        {
            PropertyGridDescriptor pd;

            pd = this["HALStationInterval"];

            if (pd != null)
            {
                pd.DefaultValue = DEFAULT_HAL_STATION_INTERVAL;
            }

            pd = this["CLOffset"];

            if (pd != null)
            {
                pd.DefaultValue = DEFAULT_OFFSET_FROM_CENTER_LINE;
            }

            pd = this["PointInsertionInterval"];

            if (pd != null)
            {
                pd.DefaultValue = DEFAULT_INTERPOLATION_INTERVAL;
            }


        }

        #endregion;

        #region Interface Implementation

        [Browsable(false)]
        public string FileName
        {
            get 
            { 
                return this.m_fileName; 
            }
            set 
            { 
                this.m_fileName = value; 
            }
        }

        /// <summary>
        /// Example: when every option read succeeds, the fields take the stored values. When any
        /// read throws ArgumentException, all six fields are reset to the constants, including
        /// values already read. Other exception types propagate, but only after the finally block
        /// has run.
        /// </summary>
        public void SetDefaultValues(IProject iProject)
        {
            try
            {
                // The first two values are read without a fallback argument; the other four pass
                // their default to GetObject and are cast to bool or double.
                this.m_stationInterval = OptionsManager.GetDouble(HALSTATIONINTERVAL_OPTION);
                this.m_offsetFromCenterLine = OptionsManager.GetDouble(CLOFFSET_OPTION);
                this.m_exportHALChangingPoint = (bool)OptionsManager.GetObject(EXPORTHALCHANGINGPOINT_OPTION, DEFAULT_EXPORT_HAL_GRADE_POINTS);
                this.m_exportVALChangingPoint = (bool)OptionsManager.GetObject(EXPORVALCHANGINGPOINT_OPTION, DEFAULT_EXPORT_VAL_GRADE_POINTS);
                this.m_insertMiddlePoints = (bool)OptionsManager.GetObject(MIDDLPOINT__INSERT_OPTION, DEFAULT_INSERT_MIDDLE_POINTS);
                this.m_interpolationDistance = (double)OptionsManager.GetObject(POINT_INSERT_INTERVAL_OPTION, DEFAULT_INTERPOLATION_INTERVAL);
            }
            catch (ArgumentException)
            {
                this.m_stationInterval = DEFAULT_HAL_STATION_INTERVAL;
                this.m_offsetFromCenterLine = DEFAULT_OFFSET_FROM_CENTER_LINE;
                this.m_exportHALChangingPoint = DEFAULT_EXPORT_HAL_GRADE_POINTS;
                this.m_exportVALChangingPoint = DEFAULT_EXPORT_VAL_GRADE_POINTS;
                this.m_insertMiddlePoints = DEFAULT_INSERT_MIDDLE_POINTS;
                this.m_interpolationDistance = DEFAULT_INTERPOLATION_INTERVAL;
            }
            finally
            {
                // Runs on success and on failure, so the converters are always configured.
                // Properties whose converter is not a DistanceConverter are skipped.
                foreach (System.ComponentModel.PropertyDescriptor pd in this.Properties)
                {
                    DistanceConverter dc = pd.Converter as DistanceConverter;
                    if (dc == null)
                        continue;
                    // Without a project the converter cannot parse or format in project units.
                    dc.Project = iProject;

                    // Matches by property name so that each distance converter gets the same
                    // limits as the setter of its property.
                    if (pd.Name == HALSTATIONINTERVALPROPERTY)
                    {
                        dc.MinValue = MIN_HAL_STATION_INTERVAL;
                        dc.MaxValue = MAX_HAL_STATION_INTERVAL;
                    }
                    else if (pd.Name == CLOFFSETPROPERTY)
                    {
                        dc.MinValue = MIN_OFFSET_FROM_CENTER_LINE;
                        dc.MaxValue = MAX_OFFSET_FROM_CENTER_LINE;
                    }
                    else if (pd.Name == POINTINSERTIONINTERVALPROPERTY)
                    {
                        dc.MinValue = MIN_INTERPOLATION_INTERVAL;
                        dc.MaxValue = MAX_INTERPOLATION_INTERVAL;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the six fields under the same option keys that SetDefaultValues reads. FileName
        /// is not stored.
        /// </summary>
        public void SaveDefaultValues()
        {
            OptionsManager.SetValue(HALSTATIONINTERVAL_OPTION, this.m_stationInterval);
            OptionsManager.SetValue(CLOFFSET_OPTION, this.m_offsetFromCenterLine);
            OptionsManager.SetValue(EXPORTHALCHANGINGPOINT_OPTION, this.m_exportHALChangingPoint);
            OptionsManager.SetValue(EXPORVALCHANGINGPOINT_OPTION, this.m_exportVALChangingPoint);
            OptionsManager.SetValue(MIDDLPOINT__INSERT_OPTION, this.m_insertMiddlePoints);
            OptionsManager.SetValue(POINT_INSERT_INTERVAL_OPTION, this.m_interpolationDistance);
        }
        #endregion;

        #region Properties

        /// <summary>
        /// Distance shown and parsed in project linear units through DistanceConverter.
        /// </summary>
        [TypeConverter(typeof(DistanceConverter))]
        [Category(CATEGORYMISCSCTION)]
        [PropertyRank(0)]  
        [DefaultValue(DEFAULT_HAL_STATION_INTERVAL)]
        public double HALStationInterval
        {
            get
            {
                return this.m_stationInterval;
            }
            set
            {
                // Out-of-range values are ignored silently and the old value is kept. Example:
                // setting 0 leaves the current interval, while 0.001 and 1000000 are accepted
                // because both bounds are inclusive.
                if (value > MAX_HAL_STATION_INTERVAL || value < MIN_HAL_STATION_INTERVAL)
                    return;

                this.m_stationInterval = value; 
            }
        }

        [TypeConverter(typeof(DistanceConverter))]
        [Category(CATEGORYMISCSCTION)]
        [PropertyRank(1)]  
        [DefaultValue(DEFAULT_OFFSET_FROM_CENTER_LINE)]
        public double CLOffset
        {
            get
            {
                return this.m_offsetFromCenterLine;
            }
            set
            {
                // Same inclusive, silently ignoring range check as HALStationInterval, against the
                // offset limits.
                if (value > MAX_OFFSET_FROM_CENTER_LINE || value < MIN_OFFSET_FROM_CENTER_LINE)
                    return;

                this.m_offsetFromCenterLine = value;
            }
        }

        /// <summary>
        /// Plain flag with no validation; its stored value round-trips through the options in
        /// SetDefaultValues and SaveDefaultValues.
        /// </summary>
        [Category(CATEGORYMISCSCTION)]
        [PropertyRank(2)]  
        [DefaultValue(DEFAULT_EXPORT_HAL_GRADE_POINTS)]
        public bool ExportHALChangingPoint
        {
            get
            {
                return this.m_exportHALChangingPoint;
            }
            set
            {
                this.m_exportHALChangingPoint = value;
            }
        }

        [Category(CATEGORYMISCSCTION)]
        [PropertyRank(3)]  
        [DefaultValue(DEFAULT_EXPORT_HAL_GRADE_POINTS)]
        public bool ExportVALChangingPoint
        {
            get
            {
                return this.m_exportVALChangingPoint;
            }
            set
            {
                this.m_exportVALChangingPoint = value;
            }
        }

        [Category(CATEGORYMISCSCTION)]
        [PropertyRank(4)]  
        [DefaultValue(DEFAULT_INSERT_MIDDLE_POINTS)]
        public bool InsertMiddlePoints
        {
            // Plain flag. PointInsertionInterval is stored independently of it.
            get
            {
                return this.m_insertMiddlePoints;
            }
            set
            {
                this.m_insertMiddlePoints = value;
            }
        }

        [TypeConverter(typeof(DistanceConverter))]
        [Category(CATEGORYMISCSCTION)]
        [PropertyRank(5)]  
        [DefaultValue(DEFAULT_INTERPOLATION_INTERVAL)]
        public double PointInsertionInterval
        {
            get
            {
                return this.m_interpolationDistance;
            }
            set
            {
                // Inclusive range check; an out-of-range value is dropped without error.
                if (value > MAX_INTERPOLATION_INTERVAL || value < MIN_INTERPOLATION_INTERVAL)
                    return;

                this.m_interpolationDistance = value;
            }
        }



        #endregion;
        
    }


    /// <summary>
    /// Converts between display text and a distance in the project's linear units, enforcing an
    /// inclusive MinValue..MaxValue range on parsed input.
    /// </summary>
    public class DistanceConverter : TypeConverter
    {
        private IProject m_project = null;
        /// <summary>
        /// double.MinValue and double.MaxValue serve as "no bound" markers; ConvertFrom checks for
        /// them to pick which limits appear in the error message.
        /// </summary>
        private double m_minDistance = double.MinValue;
        private double m_maxDistance = double.MaxValue;
        public DistanceConverter()
        {
        }

        public DistanceConverter(IProject project)
        {
            this.m_project = project;
        }

        /// <summary>
        /// Set by SetDefaultValues. While null, both conversions defer to the base TypeConverter.
        /// </summary>
        public IProject Project
        {
            get { return this.m_project; }
            set { this.m_project = value; }
        }

        public double MinValue
        {
            get
            {
                return m_minDistance;
            }
            set
            {
                m_minDistance = value;
            }
        }

        public double MaxValue
        {
            get
            {
                return m_maxDistance;
            }
            set
            {
                m_maxDistance = value;
            }
        }


        /// <summary>
        /// Accepts strings even with no project set; in that case ConvertFrom passes the value on
        /// to the base converter.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertFrom(context, sourceType);
            }
        }

        /// <summary>
        /// A null value throws NullReferenceException at GetType. A string is parsed only when a
        /// project with linear units is present, and a parsed value inside the inclusive range is
        /// returned as a double.
        /// </summary>
        public override object ConvertFrom(
            ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string strMinDistance;
            string strMaxDistance;

            if (value.GetType() == typeof(string) && this.m_project != null)
            {
                if (this.m_project.Units.Linear != null)
                {
                    Linear linear = (Linear)this.m_project.Units.Linear;


                    // Both linear-type arguments are Surface, and the out result is discarded.
                    double distance = linear.Parse((string)value,  LinearType.Surface, LinearType.Surface, out _);


                    if (distance >= this.m_minDistance && distance <= this.m_maxDistance)
                    {
                        return distance;
                    }

                    // Works on a copy, so changing NumberOfDecimals for the message leaves the
                    // project's own format unchanged.
                    LinearFormatProperties lfDisplayProperties =
                        ((LinearFormatProperties)this.m_project.Units.Linear.Properties).Copy();
                    LinearType lfDisplayType = default(LinearType);

                    if (this.m_minDistance == double.MinValue)
                    {
                        strMinDistance = String.Empty;
                    }
                    else
                    {
                        // Decimals come from the invariant text of the limit. Example: 0.001 gives
                        // "0.001", length 5 minus the dot index 1 equals 4; with a Surface display
                        // type 1 is subtracted, giving 3, the digits after the dot. Text without a
                        // dot, such as "1000000", gets 4 decimals.
                        if (this.m_minDistance.ToString(CultureInfo.InvariantCulture).IndexOf('.') > 0)
                        {
                            lfDisplayProperties.NumberOfDecimals = this.m_minDistance.ToString(CultureInfo.InvariantCulture).Length -
                                this.m_minDistance.ToString(CultureInfo.InvariantCulture).IndexOf('.');

                            lfDisplayType = ((Linear)this.m_project.Units.Linear).DisplayType;

                            if (lfDisplayType == LinearType.Surface)
                            {
                                lfDisplayProperties.NumberOfDecimals -= 1;
                            }
                        }
                        else
                        {
                            lfDisplayProperties.NumberOfDecimals = 4;
                        }

                        strMinDistance = ((Linear)this.m_project.Units.Linear).Format(this.m_minDistance, lfDisplayProperties);
                    }

                    if (this.m_maxDistance != double.MaxValue)
                    {
                        if (this.m_maxDistance.ToString(CultureInfo.InvariantCulture).IndexOf('.') > 0)
                        {
                            lfDisplayProperties.NumberOfDecimals = this.m_maxDistance.ToString(CultureInfo.InvariantCulture).Length -
                                this.m_maxDistance.ToString(CultureInfo.InvariantCulture).IndexOf('.');

                            if (lfDisplayType == LinearType.Surface)
                            {
                                lfDisplayProperties.NumberOfDecimals -= 1;
                            }
                        }
                        else
                        {
                            lfDisplayProperties.NumberOfDecimals = 4;
                        }

                        strMaxDistance = ((Linear)this.m_project.Units.Linear).Format(this.m_maxDistance, lfDisplayProperties);
                    }
                    else
                    {
                        strMaxDistance = String.Empty;
                    }

                    string format;

                    // Chooses the message by which bounds are set: only a minimum, only a maximum,
                    // or otherwise both limits as arguments.
                    if (this.m_maxDistance == double.MaxValue && this.m_minDistance != double.MinValue)
                    {
                        format = string.Format(CultureInfo.CurrentCulture, AssemblyContext.GetResourceString("ValueNotLessThan", true), strMinDistance);
                    }
                    else if (this.m_minDistance == double.MinValue && this.m_maxDistance != double.MaxValue)
                    {
                        format = string.Format(CultureInfo.CurrentCulture, AssemblyContext.GetResourceString("ValueNotGreaterThan", true), strMaxDistance);
                    }
                    else
                    {
                        format = string.Format(CultureInfo.CurrentCulture, AssemblyContext.GetResourceString("ValueNotLessThanOrGreaterThan", true), strMinDistance, strMaxDistance);
                    }

                    // Reached only for text that parsed but fell outside the range.
                    throw (new ArgumentException(format));
                }
            }
            // Reached for non-string input, no project or no linear units; the base TypeConverter
            // throws NotSupportedException for conversions it cannot perform.
            return base.ConvertFrom(context, culture, value);
        }



        /// <summary>
        /// Reports strings as a target without checking for a project; ConvertTo falls back to the
        /// base converter when none is set.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }
            else
            {
                return base.CanConvertTo(context, destinationType);
            }
        }

        /// <summary>
        /// Formats with the units' own default formatting, not the decimals computed for error
        /// messages. A null value throws at GetType, and a non-double value or a missing project
        /// goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context,
      CultureInfo culture, object value, Type destinationType)
        {
            if (value.GetType() == typeof(double) && this.m_project != null)
            {
                if (this.m_project.Units.Linear != null)
                {
                    return this.m_project.Units.Linear.Format((double)value);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Exception types with the standard three constructor shapes: none, a message, or a message
    /// and an inner exception. The constructors are internal, so only code in this assembly can
    /// create them.
    /// </summary>
    class InvalidSIMAFileException : ApplicationException
    {
        internal InvalidSIMAFileException() { }
        internal InvalidSIMAFileException(string message) : base(message) { }
        internal InvalidSIMAFileException(string message, Exception inner) : base(message, inner) { }
    }

    class InvalidRecordException : ApplicationException
    {
        internal InvalidRecordException() { }
        internal InvalidRecordException(string message) : base(message) { }
        internal InvalidRecordException(string message, Exception inner) : base(message, inner) { }
    }

    class InvalidFieldException : ApplicationException
    {
        internal InvalidFieldException() { }
        internal InvalidFieldException(string message) : base(message) { }
        internal InvalidFieldException(string message, Exception inner) : base(message, inner) { }
    }

    class InvalidFileVersionException : ApplicationException
    {
        internal InvalidFileVersionException() { }
        internal InvalidFileVersionException(string message) : base(message) { }
        internal InvalidFileVersionException(string message, Exception inner) : base(message, inner) { }
    }

    class InvalidCoordSystemException : ApplicationException
    {
        internal InvalidCoordSystemException() { }
        internal InvalidCoordSystemException(string message) : base(message) { }
        internal InvalidCoordSystemException(string message, Exception inner) : base(message, inner) { }
    }

    class InvalidFeatureException : ApplicationException
    {
        internal InvalidFeatureException() { }
        internal InvalidFeatureException(string message) : base(message) { }
        internal InvalidFeatureException(string message, Exception inner) : base(message, inner) { }
    }

    class UnsupportedProjectionInSCException : ApplicationException
    {
        internal UnsupportedProjectionInSCException() { }
        internal UnsupportedProjectionInSCException(string message) : base(message) { }
        internal UnsupportedProjectionInSCException(string message, Exception inner) : base(message, inner) { }
    }

    class UnsupportedVersionException : ApplicationException
    {
        internal UnsupportedVersionException() { }
        internal UnsupportedVersionException(string message) : base(message) { }
        internal UnsupportedVersionException(string message, Exception inner) : base(message, inner) { }
    }
}
