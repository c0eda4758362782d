// Stand-in for Brimeto.Vce.Units.Azimuth of the host application's SDK: directions held in radians, shown as angles from north.
using System;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class Azimuth : IUnit<AzimuthType, double>
    {
        private readonly Angular angular = new Angular();
        public AzimuthType DisplayType { get; set; } = AzimuthType.North;
        public AzimuthFormatProperties Properties { get; } = new AzimuthFormatProperties { NumberOfDecimals = 4, SingleRevolutionMode = SingleRevolutionMode.True };
        IFormatProperties IUnitBase.Properties => Properties;
        public event UnitChangeEventHandler UnitChangeEvent;
        public void OnUnitChanged() => UnitChangeEvent?.Invoke(this);

        public string Format(double radians) => angular.Format(AngularType.Rad, radians, Properties, AngularType.Default);
        public string Format(double radians, FormatProperties properties) => angular.Format(AngularType.Rad, radians, properties as AngularFormatProperties ?? Properties, AngularType.Default);

        /// <summary>Writes a direction held in the value unit out in the output unit; south azimuths turn it half a revolution.</summary>
        public string Format(AzimuthType relativity, AngularType valueUnit, double value, AzimuthFormatProperties properties, AzimuthType formatRelativity, AngularType outUnit)
        {
            double rad = value * UnitText.RadiansPer(valueUnit);
            if (formatRelativity == AzimuthType.South) rad += Math.PI;
            return angular.Format(AngularType.Rad, rad, properties ?? Properties, outUnit);
        }

        public double Parse(string text) => angular.Parse(text);

        /// <summary>Reads a direction typed in the default unit and gives it in the result unit; text that is no direction is a UnitsException.</summary>
        public AzimuthParsedInformation Parse(string text, AzimuthType inputRelativity, AngularType defaultUnit, AzimuthType resultRelativity, AngularType resultUnit, NumericParseProperties properties)
        {
            AngularType found = defaultUnit;
            double rad;
            try
            {
                rad = angular.Parse(text, defaultUnit, AngularType.Angle, ref found, properties);
            }
            catch (FormatException e)
            {
                // Text that is no direction is a units error, as the units' other readers report it.
                throw new UnitsException(e.Message);
            }
            if (inputRelativity == AzimuthType.South) rad += Math.PI;
            return new AzimuthParsedInformation(rad / UnitText.RadiansPer(resultUnit), inputRelativity);
        }
    }
}
