/*
 * Builds the project-level SDMS record. It writes the project file's last write time, the
 * upper-cased file name as both Name and FileName, text names for the angular, linear, temperature
 * and pressure units, and the coordinate system name from the project's CSD. Each unit choice is
 * also stored in _angularType, _linearType, _temperatureType or _pressureType, and the project in
 * _project. Each unit is a two-way choice: any display type other than the one tested falls into
 * the else branch.
 */
using System;
using static Brimeto.Vce.Core.Server;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Units;
using System.IO;

namespace Brimeto.Vce.Data.SDMS
{
    class ProjectRecord : Record
    {
        public ProjectRecord(Core.Components.Project project) : base(project.SerialNumber)
        {
            _project = project;

            // Get last write date
            string lastWriteDate = string.Empty;
            // LastWriteDate stays an empty string when the associated path is not an existing
            // file.
            string projPath = TheServer.AssociatedPathName(project);
            if (File.Exists(projPath))
            {
                DateTime writeTime = File.GetLastWriteTime(projPath);
                // Local time on a 24-hour clock, with no fractional seconds and no time zone.
                lastWriteDate = writeTime.ToString("yyyy-MM-ddTHH:mm:ss");
            }

            // SerialNumber field is in base

            Fields.Add(new StringField("Name", project.FileName.ToUpper()));
            Fields.Add(new StringField("ProjectType", "Standard"));
            Fields.Add(new StringField("NameField", "Name"));
            Fields.Add(new StringField("FileName", project.FileName.ToUpper()));
            // Every angular display type other than DMS is reported as decimal degrees.
            if ( project.Units.Angular.DisplayType == AngularType.DMS)
            {
                Fields.Add(new StringField("AngularUnits", "Degrees minutes seconds"));
                _angularType = AngularType.DMS;
            }
            else
            {
                Fields.Add(new StringField("AngularUnits", "Decimal degrees"));
                _angularType = AngularType.Decimals;
            }

            // Every linear display type other than metres is reported and stored as US
            // International Feet.
            if (project.Units.Linear.DisplayType == LinearType.Metres)
            {
                Fields.Add(new StringField("LinearUnits", "Metres"));
                _linearType = LinearType.Metres;
            }
            else
            {
                Fields.Add(new StringField("LinearUnits", "US International Feet"));
                _linearType = LinearType.UsIntl;
            }

            // Every temperature type other than Celsius is written as Fahrenheit.
            if (project.Units.Temperature.DisplayType == TemperatureType.Celsius)
            {
                Fields.Add(new StringField("TemperatureUnits", "US International Feet"));
                _temperatureType = TemperatureType.Celsius;
            }
            else
            {
                Fields.Add(new StringField("TemperatureUnits", "Fahrenheit"));
                _temperatureType = TemperatureType.Fahrenheit;
            }

            // Every pressure type other than millibar is written as mmHg.
            if (project.Units.Pressure.DisplayType == PressureType.Millibar)
            {
                Fields.Add(new StringField("PressureUnits", "Millibar"));
                _pressureType = PressureType.Millibar;
            }
            else
            {
                Fields.Add(new StringField("PressureUnits", "mmHg"));
                _pressureType = PressureType.MmHg;
            }

            // CSD
            CSDefinition csd = CSDContainer.ProvideCSDContainer(project).CSD;
            // Only CoordinateSystem is taken from the CSD; Level, Datum, Ellipsoid, MapProjection,
            // Geoid and Zone are always the literal "-1".
            Fields.Add(new StringField("Level", "-1"));
            Fields.Add(new StringField("CoordinateSystem", csd.CoordinateSystem));
            Fields.Add(new StringField("Datum", "-1"));
            Fields.Add(new StringField("Ellipsoid", "-1"));
            Fields.Add(new StringField("MapProjection", "-1"));
            Fields.Add(new StringField("Geoid", "-1"));
            Fields.Add(new StringField("Zone", "-1"));
            Fields.Add(new StringField("LastWriteDate", lastWriteDate));
        }
    }
}
