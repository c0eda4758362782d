// Stand-in for Brimeto.Vce.Units.Station of the host application's SDK: stations along a line, written and read as 1+234.567.
using System;
using Brimeto.Vce.Core.UnitServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>Stations along a line: formatted and parsed in the project's units.</summary>
    public class Station : IUnit<LinearType, double>
    {
        private readonly LinearUnits linear;
        public Station(LinearUnits linear) { this.linear = linear; }
        public LinearType DisplayType { get => linear.DisplayType; set => linear.DisplayType = value; }
        public StationFormatProperties Properties { get; } = new StationFormatProperties();
        IFormatProperties IUnitBase.Properties => Properties;

        public string Format(double station) => Format(station, Properties);
        public string Format(double station, FormatProperties properties)
        {
            double v = linear.FromMeters(station);
            double hundreds = Math.Floor(Math.Abs(v) / 1000);
            double rest = Math.Abs(v) - hundreds * 1000;
            return (v < 0 ? "-" : "") + hundreds + "+" + UnitText.Fixed(rest, properties ?? Properties, linear.Decimals).PadLeft(3 + 1 + ((properties ?? Properties).NumberOfDecimals), '0');
        }
        public string Format(double station, IStationComputation alignment) => Format(station, Properties);
        public string Format(double station, StationFormatProperties properties, IStationComputation alignment) => Format(station, properties);

        /// <summary>Meters from 1+234.5 (or a plain number) in the display unit.</summary>
        public double Parse(string text)
        {
            text = (text ?? string.Empty).Trim();
            int plus = text.IndexOf('+');
            if (plus < 0) return linear.ToMeters(UnitText.ParseNumber(text));
            double major = UnitText.ParseNumber(text.Substring(0, plus)), minor = UnitText.ParseNumber(text.Substring(plus + 1));
            double v = Math.Abs(major) * 1000 + minor;
            return linear.ToMeters(text.StartsWith("-") ? -v : v);
        }
        public double Parse(string text, IStationComputation alignment, LinearType unit) => Parse(text);
    }
}
