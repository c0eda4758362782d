// Stand-in for Brimeto.Vce.Interfaces.Units.LinearType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Units
{
    /// <summary>Length units.</summary>
    public enum LinearType
    {
        None = 0,
        Meter,
        Foot,
        USFoot,
        Yard,
        Inch,
        Millimeter,
        Centimeter,
        Kilometer,
        Mile,
        Display,
        Metres = Meter,
        UsIntl = Foot,
        Meters = Meter,
        METERS = Meter,
        US_FEET = USFoot,
        Default = 100,
        Undefined = 101,
        Distance = 102,
        StationLinear = 103,
        BEARING = 104,
        Generic = 105,
        DistHorz = 106,
        Grid = 107,
        Ground = 108,
        Horizontal,
        HorizontalAlignmentAndStation,
        ThicknessFt,
        ThicknessIn,
        International,
        InternationalFoot,
        InternationalYard,
        Feet,
        Survey_Feet,
        U_S_Feet,
        Yards = Yard,
        USSurveyFoot = USFoot,
        Inches = Inch,
        decimalInches = Inch,
        decimalMeters = Meter,
        millimeters = Millimeter,
        USSurvey = USFoot,
        US = USFoot,
        Pixel = 200,
        DefaultDisplay = Display,
        Surface = 201,
        InternationalCentimeter = Centimeter,
        InternationalInch = Inch,
        UsSurvey = USFoot,
        MillimetresW = Millimeter,
        /// <summary>Heights and height differences, in the display unit.</summary>
        Z = Display,
        Millimetres = Millimeter,
        USFeet = U_S_Feet,
        /// <summary>A value held in the display unit, and the display unit written as a fraction or as a decimal (the stand-in
        /// writes both with the format's decimals).</summary>
        Automatic = Display,
        Fractional = Display,
        Decimal = Display,
        MetreBased = Meter
    }
}
