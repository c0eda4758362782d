/*
 * Serves as the base record: an entity serial number, a list of fields and a list of related
 * records. Write outputs each field followed by a space, then writes the related records one after
 * another. The Format helpers convert values into fixed output units through the project stored in
 * the static _project field, which all records share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Units;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.SDMS
{
    class Record
    {
        // These are so commmon, so make it static -- only need to set them once
        protected static Project _project;
        protected UInt32 _entitySerial;
        public List<FieldBase> Fields { get; set; }
        protected List<Record> _relatedRecords;
        /// <summary>
        /// Returns a new array on each call, so adding to or removing from it does not change
        /// _relatedRecords.
        /// </summary>
        public Record[] RelatedRecords
        {
            get { return _relatedRecords.ToArray(); }
        }
        public UInt32 EntitySerialNumber { get { return _entitySerial; } }
        /// <summary>
        /// These output units are fixed for all records, whatever display units the project uses.
        /// </summary>
        protected static LinearType _linearType = LinearType.Meter;
        protected static TemperatureType _temperatureType = TemperatureType.Celcius;
        protected static PressureType _pressureType = PressureType.Mbar;
        protected static AngularType _angularType = AngularType.DDD_MM_SS;

        protected int _decimals = 5;

        public Record(UInt32 uiSerialNumber)
        {
            _entitySerial = uiSerialNumber;
            _relatedRecords = new List<Record>();
            Fields = new List<FieldBase>();
        }

        /// <summary>
        /// There is no line break between fields or records; any record separators must come from
        /// the fields themselves.
        /// </summary>
        public void Write(StreamWriter sw)
        {
            foreach (FieldBase fld in this.Fields)
            {
                fld.Write(sw);
                sw.Write(" "); // 1 space after each field
            }
            // Now print the subrecords for each record. 
            foreach (Record rec in RelatedRecords)
            {
                rec.Write(sw); 
            }
        }

        /// <summary>
        /// The value is converted to the fixed linear type and given as many decimals as the
        /// project's linear display unit has. For example, with NumberOfDecimals = 3 the format is
        /// "F3", and 12.5 becomes "12.500". Invariant culture keeps the decimal separator a '.'.
        /// </summary>
        public string FormatLinear(double dValue)
        {
            double dResult = _project.Units.Linear.Convert(dValue, _linearType);
            ILinearUnit ld = ((Linear)_project.Units.Linear).Find(_project.Units.Linear.DisplayType);
            string strFormat = "F" + ((LinearUnit)ld).NumberOfDecimals;
            return string.Format(CultureInfo.InvariantCulture, "{0:" + strFormat + "}", dResult);
        }

        public string FormatAngular(double dValue)
        {
            double dResult = _project.Units.Angular.Convert(dValue, _angularType);
            ((Angular)_project.Units.Angular).Find(_project.Units.Angular.DisplayType);
            // Angular output always uses four decimals, whatever the display unit defines.
            string strFormat = "F4";
            return string.Format(CultureInfo.InvariantCulture, "{0:" + strFormat + "}", dResult);

        }

        public string FormatTemperature(double dValue)
        {
            // Temperature and pressure follow the same pattern as FormatLinear: convert to the
            // fixed type, then take the decimals from the project's display unit.
            double dResult = _project.Units.Temperature.Convert(dValue, _temperatureType);
            ITemperatureUnit ld = ((Temperature)_project.Units.Temperature).Find(_project.Units.Temperature.DisplayType);
            string strFormat = "F" + ((TemperatureUnit)ld).NumberOfDecimals;
            return string.Format(CultureInfo.InvariantCulture, "{0:" + strFormat + "}", dResult);
        }

        public string FormatPressure(double dValue)
        {
            double dResult = _project.Units.Pressure.Convert(dValue, _pressureType);
            IPressureUnit ld = ((Pressure)_project.Units.Pressure).Find(_project.Units.Pressure.DisplayType);
            string strFormat = "F" + ((PressureUnit)ld).NumberOfDecimals;
            return string.Format(CultureInfo.InvariantCulture, "{0:" + strFormat + "}", dResult);
        }
    }

 
}
