// Stand-in for Brimeto.Vce.Units.Station of the host application's SDK: stations along a line, written and read as 1+234.567.
using System;
using Brimeto.Vce.Core.UnitServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    /// <summary>Stations along a line: formatted and parsed in the project's units.</summary>
    public class Station : IUnit<LinearType, double>, IStation
    {
        private readonly LinearUnits linear;
        public Station() : this(new LinearUnits()) { }
        public Station(LinearUnits linear) { this.linear = linear; }
        public LinearType DisplayType { get => linear.DisplayType; set => linear.DisplayType = value; }
        public StationFormatProperties Properties { get; } = new StationFormatProperties();
        IFormatProperties IUnitBase.Properties => Properties;

        public string Format(double station) => Format(station, (FormatProperties)null);

        /// <summary>A station as kilometres and metres of the display unit, e.g. 1234.5 as "1+234.500".</summary>
        public string Format(double station, FormatProperties properties)
        {
            double value = linear.FromMeters(station);
            int decimals = (properties ?? Properties).NumberOfDecimals;
            var sign = value < 0 ? "-" : "";
            var abs = Math.Round(Math.Abs(value), decimals);
            var km = Math.Floor(abs / 1000.0);
            return sign + km.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + "+"
                + (abs - km * 1000.0).ToString("000." + new string('0', decimals), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A station along the given alignment (the stand-in's alignments have no station equations).</summary>
        public string Format(double value, Brimeto.Vce.Alignment.ProfileView alignment) => Format(value);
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

        /// <summary>Raised when the unit stations are shown in changes (the project's linear unit).</summary>
        public event UnitChangeEventHandler UnitChangeEvent
        {
            add { linear.LinearUnitChangeEvent += value; }
            remove { linear.LinearUnitChangeEvent -= value; }
        }

        /// <summary>A handler of the station unit's change, under the name the corridor template panel gives it: it hands the
        /// method on as the unit's change handler.</summary>
        public sealed class OnUnitChangeEventHandler
        {
            private readonly UnitChangeEventHandler handler;

            public OnUnitChangeEventHandler(UnitChangeEventHandler handler) { this.handler = handler; }

            public static implicit operator UnitChangeEventHandler(OnUnitChangeEventHandler h) => h?.handler;
        }
    }
}
