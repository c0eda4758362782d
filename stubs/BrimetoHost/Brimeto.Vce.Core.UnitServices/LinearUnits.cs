// Stand-in for Brimeto.Vce.Core.UnitServices.LinearUnits of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;

namespace Brimeto.Vce.Core.UnitServices
{
    /// <summary>Lengths: the project stores meters and shows them in its display unit.</summary>
    public class LinearUnits : IUnit<LinearType, double>, ILinear
    {
        public LinearType DisplayType { get; set; } = LinearType.Meter;
        public int Decimals { get; set; } = 3;
        public int NumberOfDecimals(Brimeto.Vce.Interfaces.Client.IProject project, LinearType type) => Decimals;

        /// <summary>Meters in one of the unit.</summary>
        public static double MetersPer(LinearType unit)
        {
            switch (unit)
            {
                case LinearType.Foot: return 0.3048;
                case LinearType.USFoot: return 1200.0 / 3937.0;
                case LinearType.Yard: return 0.9144;
                case LinearType.Inch: return 0.0254;
                case LinearType.Millimeter: return 0.001;
                case LinearType.Centimeter: return 0.01;
                case LinearType.Kilometer: return 1000;
                case LinearType.Mile: return 1609.344;
                case LinearType.Pixel: return 0.0254 / 96;
                default: return 1;
            }
        }

        private LinearType Resolve(LinearType t) => t == LinearType.Display || t == LinearType.None || t == LinearType.Default || t == LinearType.Undefined ? DisplayType : t;

        /// <summary>Converts a value in the display unit into the given unit.</summary>
        public double Convert(double value, LinearType to) => value * MetersPer(DisplayType) / MetersPer(Resolve(to));
        public double Convert(double value, LinearType from, LinearType to) => value * MetersPer(Resolve(from)) / MetersPer(Resolve(to));
        public double Convert(LinearType from, double value, LinearType to) => Convert(value, from, to);
        /// <summary>Meters into the display unit.</summary>
        public double FromMeters(double meters) => meters / MetersPer(DisplayType);
        public double ToMeters(double display) => display * MetersPer(DisplayType);
        public string Format(double meters) => FromMeters(meters).ToString("F" + Decimals) + " " + Abbreviation(DisplayType);
        public static string Abbreviation(LinearType t) => t == LinearType.Foot || t == LinearType.USFoot ? "ft" : t == LinearType.Yard ? "yd" : "m";
            public LinearFormatProperties Properties { get; } = new LinearFormatProperties();
        IFormatProperties IUnitBase.Properties => Properties;
        public event UnitChangeEventHandler LinearUnitChangeEvent;
        /// <summary>Raises the unit-change event for the listeners.</summary>
        public void OnUnitChanged() => LinearUnitChangeEvent?.Invoke(this);
        public string Format(double meters, FormatProperties properties) => UnitText.Fixed(FromMeters(meters), properties, Decimals) + " " + Abbreviation(DisplayType);
        /// <summary>Writes a value held in one unit out in another (the display unit for Default), with or without its suffix.</summary>
        public string Format(LinearType valueUnit, double value, LinearFormatProperties properties, LinearType outUnit)
        {
            var p = properties ?? Properties;
            var text = UnitText.Fixed(Convert(value, valueUnit, outUnit), p, Decimals);
            return p.AddSuffix ? text + " " + Abbreviation(Resolve(outUnit)) : text;
        }
        /// <summary>The display value; the alternate unit is not kept by the stand-in.</summary>
        public string FormatWithAlternate(double meters, LinearFormatProperties properties) => Format(LinearType.Meter, meters, properties, LinearType.Display);
        /// <summary>Meters from text in the display unit.</summary>
        public double Parse(string text) => ToMeters(UnitText.ParseNumber(text));
        /// <summary>Reads a length typed in the default unit (or with a unit suffix) and gives it in the result unit.</summary>
        public double Parse(string text, LinearType defaultUnit, LinearType resultUnit, out LinearType foundUnit, NumericParseProperties properties)
        {
            double v = UnitText.ParseNumber(text);
            string t = (text ?? string.Empty).Trim().ToLowerInvariant();
            foundUnit = t.EndsWith("ft") || t.EndsWith("'") ? LinearType.Foot : t.EndsWith("m") ? LinearType.Meter : defaultUnit;
            return Convert(v, foundUnit, resultUnit);
        }

        /// <summary>Which foot the project's feet are (international or US survey).</summary>
        public LinearType FootType { get; set; } = LinearType.Foot;

        /// <summary>Writes a value held in one unit out in another, with format properties given through their interface.</summary>
        public string Format(LinearType valueUnit, double value, Brimeto.Vce.Interfaces.Units.IFormatProperties properties, LinearType outUnit) =>
            Format(valueUnit, value, properties as LinearFormatProperties, outUnit);
}
}
