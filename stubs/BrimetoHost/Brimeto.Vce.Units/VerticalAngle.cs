// Stand-in for Brimeto.Vce.Units.VerticalAngle of the host application's SDK: vertical angles as zenith, elevation or grade.
using System;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Units
{
    public class VerticalAngle : IUnit<VerticalAngleType, double>
    {
        private readonly Angular angular = new Angular();
        public VerticalAngleType DisplayType { get; set; } = VerticalAngleType.Zenith;
        public VerticalAngleFormatProperties Properties { get; } = new VerticalAngleFormatProperties { NumberOfDecimals = 4 };
        IFormatProperties IUnitBase.Properties => Properties;
        public event UnitChangeEventHandler UnitChangeEvent;
        public void OnUnitChanged() => UnitChangeEvent?.Invoke(this);

        /// <summary>The kind itself, or the display kind when none is given.</summary>
        public VerticalAngleType Validate(VerticalAngleType type) => type == VerticalAngleType.Unspecified ? DisplayType : type;

        /// <summary>Converts between kinds: zenith and elevation in radians, nadir from straight down, grades as percent or rise over run.</summary>
        public double Convert(VerticalAngleType from, double value, VerticalAngleType to)
        {
            double elevation;
            switch (from)
            {
                case VerticalAngleType.Zenith: elevation = Math.PI / 2 - value; break;
                case VerticalAngleType.Nadir: elevation = value - Math.PI / 2; break;
                case VerticalAngleType.Percentage:
                case VerticalAngleType.Grade:
                case VerticalAngleType.Percent:
                case VerticalAngleType.PercentGradeRise: elevation = Math.Atan(value / 100.0); break;
                case VerticalAngleType.RiseOverSlope:
                case VerticalAngleType.Ratio:
                case VerticalAngleType.VerticalAngleSlope: elevation = Math.Atan(value); break;
                case VerticalAngleType.Degree:
                case VerticalAngleType.Degrees: elevation = value * Math.PI / 180; break;
                default: elevation = value; break;
            }
            switch (to)
            {
                case VerticalAngleType.Zenith: return Math.PI / 2 - elevation;
                case VerticalAngleType.Nadir: return elevation + Math.PI / 2;
                case VerticalAngleType.Percentage:
                case VerticalAngleType.Grade:
                case VerticalAngleType.Percent:
                case VerticalAngleType.PercentGradeRise: return Math.Tan(elevation) * 100.0;
                case VerticalAngleType.RiseOverSlope:
                case VerticalAngleType.Ratio:
                case VerticalAngleType.VerticalAngleSlope: return Math.Tan(elevation);
                case VerticalAngleType.Degree:
                case VerticalAngleType.Degrees: return elevation * 180 / Math.PI;
                default: return elevation;
            }
        }

        public string Format(double zenith) => Format(VerticalAngleType.Zenith, zenith, null, AngularType.Default);
        public string Format(double zenith, FormatProperties properties) => Format(VerticalAngleType.Zenith, zenith, properties as VerticalAngleFormatProperties, AngularType.Default);

        /// <summary>Writes a vertical angle of the given kind out in the display kind: grades with a percent sign, angles in the output unit.</summary>
        public string Format(VerticalAngleType type, double value, VerticalAngleFormatProperties properties, AngularType outUnit)
        {
            var p = properties ?? Properties;
            var shown = Convert(type, value, DisplayType);
            if (DisplayType == VerticalAngleType.Percentage || DisplayType == VerticalAngleType.PercentGradeRise)
                return UnitText.Fixed(shown, p, 2) + "%";
            if (DisplayType == VerticalAngleType.RiseOverSlope)
                return UnitText.Fixed(shown, p, 4);
            return angular.Format(AngularType.Rad, shown, p, outUnit);
        }

        /// <summary>Writes a vertical angle of the given kind out as the output kind: grades with a percent sign, slopes as rise over run, degrees with a degree sign.</summary>
        public string Format(VerticalAngleType type, double value, VerticalAngleFormatProperties properties, VerticalAngleType outType)
        {
            var p = properties ?? Properties;
            var shown = Convert(type, value, outType);
            switch (outType)
            {
                case VerticalAngleType.Percentage:
                case VerticalAngleType.Grade:
                case VerticalAngleType.Percent:
                case VerticalAngleType.PercentGradeRise: return UnitText.Fixed(shown, p, 2) + "%";
                case VerticalAngleType.RiseOverSlope:
                case VerticalAngleType.Ratio:
                case VerticalAngleType.VerticalAngleSlope: return UnitText.Fixed(shown, p, 4);
                case VerticalAngleType.Degrees: return UnitText.Fixed(shown, p, 4) + "\u00B0";
                default: return angular.Format(AngularType.Rad, shown, p, AngularType.Default);
            }
        }

        public double Parse(string text) => Convert(DisplayType, ParseIn(text, DisplayType, AngularType.Default), VerticalAngleType.Zenith);

        /// <summary>Reads a vertical angle (a trailing % marks a grade) and gives it as the result kind in the result unit.</summary>
        public VerticalAngleParsedInformation Parse(string text, VerticalAngleType defaultType, AngularType defaultUnit, double reference,
            VerticalAngleType resultType, AngularType resultUnit, NumericParseProperties properties)
        {
            var typed = (text ?? string.Empty).Trim().EndsWith("%") ? VerticalAngleType.Percentage : VerticalAngleType.Unspecified;
            var kind = typed == VerticalAngleType.Unspecified ? Validate(defaultType) : typed;
            double v = Convert(kind, ParseIn(text, kind, defaultUnit), resultType);
            if (resultType != VerticalAngleType.Percentage && resultType != VerticalAngleType.PercentGradeRise && resultType != VerticalAngleType.RiseOverSlope)
                v /= UnitText.RadiansPer(resultUnit);
            return new VerticalAngleParsedInformation(v, typed);
        }

        private double ParseIn(string text, VerticalAngleType kind, AngularType unit)
        {
            if (kind == VerticalAngleType.Percentage || kind == VerticalAngleType.PercentGradeRise || kind == VerticalAngleType.RiseOverSlope)
                return UnitText.ParseNumber(text);
            return UnitText.ParseDegrees(text, UnitText.HasDmsMarks(text)) * UnitText.RadiansPer(unit == AngularType.Default ? angular.DisplayType : unit);
        }

        /// <summary>The display settings of one vertical-angle kind.</summary>
        public VerticalAngleUnit Find(VerticalAngleType type) => new VerticalAngleUnit(Validate(type), Properties.NumberOfDecimals);

        /// <summary>Writes a vertical angle of the given kind in the display kind; a flat unit value is a slope's tangent (rise over run).</summary>
        public string Format(VerticalAngleType type, double value)
            => type == VerticalAngleType.FlatUnit
                ? Format(VerticalAngleType.Elevation, Math.Atan(value), null, AngularType.Default)
                : Format(type, value, null, AngularType.Default);
    }
}
