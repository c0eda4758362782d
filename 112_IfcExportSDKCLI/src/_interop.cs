/*
 * Declares the integer-coded enums and the one logging delegate that this C# layer marshals to and
 * from unmanaged code. Every member has an explicit value, so each constant's name and number
 * travel together and declaration order never changes a value. Most type enums draw on one shared
 * numbering. In that numbering, USERDEFINED is 1664, NOTDEFINED is 1000 and IFCNOENUM is 0.
 * IfcProperty.enumMeasure and the IfcView enums use their own numbers, so equal integers from
 * different enums can mean unrelated things. There is no shared state and no required call order.
 */
using System;
using System.Runtime.InteropServices;

namespace IfcExportSDK.CLI
{
    /// <summary>
    /// No member is 0, so default(IfcDistributionSystemEnum), or a field that is never assigned,
    /// holds 0, and 0 matches no name here. NOTDEFINED is 1000, so it has to be assigned
    /// explicitly.
    /// </summary>
    public enum IfcDistributionSystemEnum
    {
        AIRCONDITIONING = 33,
        AUDIOVISUAL = 95,
        CHEMICAL = 239,
        CHILLEDWATER = 241,
        COMMUNICATION = 273,
        COMPRESSEDAIR = 282,
        CONDENSERWATER = 288,
        CONTROL = 309,
        CONVEYING = 315,
        DATA = 358,
        DISPOSAL = 415,
        DOMESTICCOLDWATER = 423,
        DOMESTICHOTWATER = 424,
        DRAINAGE = 451,
        EARTHING = 467,
        ELECTRICAL = 481,
        ELECTROACOUSTIC = 496,
        EXHAUST = 534,
        FIREPROTECTION = 581,
        FUEL = 640,
        GAS = 648,
        HAZARDOUS = 715,
        HEATING = 718,
        LIGHTING = 842,
        LIGHTNINGPROTECTION = 843,
        MUNICIPALSOLIDWASTE = 977,
        OIL = 1016,
        OPERATIONAL = 1027,
        POWERGENERATION = 1139,
        RAINWATER = 1232,
        REFRIGERATION = 1251,
        SECURITY = 1342,
        SEWAGE = 1352,
        SIGNAL = 1382,
        STORMWATER = 1482,
        /// <summary>
        /// TELEPHONE is 1538 here and also in MEP.IfcAudioVisualApplianceTypeEnum. Within the
        /// shared numbering, the same literal carries the same number in each shown enum that has
        /// it.
        /// </summary>
        TELEPHONE = 1538,
        TV = 1640,
        VACUUM = 1665,
        VENT = 1685,
        VENTILATION = 1686,
        WASTEWATER = 1715,
        WATERSUPPLY = 1729,
        /// <summary>
        /// USERDEFINED and NOTDEFINED come last in the list but sit numerically among the other
        /// members. Enum.GetValues sorts by value, so it lists them in a different order than the
        /// source does.
        /// </summary>
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// The members are plain codes, not bit flags. SOURCE | SINK is 1430 | 1391 = 1535, not
    /// SOURCEANDSINK (1431), so the combined case must be written with SOURCEANDSINK itself.
    /// </summary>
    public enum IfcFlowDirectionEnum
    {
        SOURCE = 1430,
        SINK = 1391,
        SOURCEANDSINK = 1431,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// RECTANGULAR is 1244 here and in MEP.IfcDuctSilencerTypeEnum, so a raw 1244 by itself does
    /// not tell these two enums apart.
    /// </summary>
    public enum IfcGridTypeEnum
    {
        RECTANGULAR = 1244,
        RADIAL = 1206,
        TRIANGULAR = 1615,
        IRREGULAR = 789,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// As in the other type enums, no member is 0, so an unassigned value is unnamed rather than
    /// NOTDEFINED.
    /// </summary>
    public enum IfcOpeningElementTypeEnum
    {
        OPENING = 1024,
        RECESS = 1239,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// The nested enums are members of this class. Derived classes inherit them, so
    /// IfcPropertyTableValue.enumMeasure names the same type as IfcProperty.enumMeasure.
    /// </summary>
    public class IfcProperty : ReferenceBinding
    {
        /// <summary>
        /// This is a three-state value. FALSE is 0, so default(IfcLogical) is FALSE rather than
        /// UNKNOWN. C# has no implicit conversion from bool to an enum, so a bool needs an explicit
        /// mapping such as b ? TRUE : FALSE.
        /// </summary>
        public enum IfcLogical
        {
            FALSE = 0,
            TRUE = 1,
            UNKNOWN = 2,
        }

        /// <summary>
        /// These numbers form their own range, separate from the shared numbering.
        /// (int)enumMeasure.MassMeasure is 1430, the same as IfcFlowDirectionEnum.SOURCE. Casting
        /// through int between this enum and another one therefore produces an unrelated member.
        /// </summary>
        public enum enumMeasure
        {
            /// <summary>
            /// NotDefined has no initializer. As the first member it gets 0, which makes it the
            /// default value, unlike the NOTDEFINED = 1000 used in the shared numbering.
            /// </summary>
            NotDefined,
            AbsorbedDoseMeasure = 1364,
            AccelerationMeasure = 1365,
            AmountOfSubstanceMeasure = 1366,
            AngularVelocityMeasure = 1367,
            ArcIndex = 1368,
            AreaDensityMeasure = 1369,
            AreaMeasure = 1370,
            Binary = 1371,
            Boolean = 1372,
            BoxAlignment = 1373,
            CardinalPointReference = 1374,
            ComplexNumber = 1375,
            CompoundPlaneAngleMeasure = 1376,
            ContextDependentMeasure = 1377,
            CountMeasure = 1378,
            CurvatureMeasure = 1379,
            Date = 1380,
            DateTime = 1381,
            DayInMonthNumber = 1382,
            DayInWeekNumber = 1383,
            DaylightSavingHour = 1384,
            DescriptiveMeasure = 1385,
            DimensionCount = 1386,
            DoseEquivalentMeasure = 1387,
            Duration = 1388,
            DynamicViscosityMeasure = 1389,
            ElectricCapacitanceMeasure = 1390,
            ElectricChargeMeasure = 1391,
            ElectricConductanceMeasure = 1392,
            ElectricCurrentMeasure = 1393,
            ElectricResistanceMeasure = 1394,
            ElectricVoltageMeasure = 1395,
            EnergyMeasure = 1396,
            FontStyle = 1397,
            FontVariant = 1398,
            FontWeight = 1399,
            ForceMeasure = 1400,
            FrequencyMeasure = 1401,
            GloballyUniqueId = 1402,
            HeatFluxDensityMeasure = 1403,
            HeatingValueMeasure = 1404,
            HourInDay = 1405,
            Identifier = 1406,
            IlluminanceMeasure = 1407,
            InductanceMeasure = 1408,
            Integer = 1409,
            IntegerCountRateMeasure = 1410,
            IonConcentrationMeasure = 1411,
            IsothermalMoistureCapacityMeasure = 1412,
            KinematicViscosityMeasure = 1413,
            Label = 1414,
            LanguageId = 1415,
            LengthMeasure = 1416,
            LinearForceMeasure = 1417,
            LinearMomentMeasure = 1418,
            LinearStiffnessMeasure = 1419,
            LinearVelocityMeasure = 1420,
            LineIndex = 1421,
            Logical = 1422,
            LuminousFluxMeasure = 1423,
            LuminousIntensityDistributionMeasure = 1424,
            LuminousIntensityMeasure = 1425,
            MagneticFluxDensityMeasure = 1426,
            MagneticFluxMeasure = 1427,
            MassDensityMeasure = 1428,
            MassFlowRateMeasure = 1429,
            MassMeasure = 1430,
            MassPerLengthMeasure = 1431,
            MinuteInHour = 1432,
            ModulusOfElasticityMeasure = 1433,
            ModulusOfLinearSubgradeReactionMeasure = 1434,
            ModulusOfRotationalSubgradeReactionMeasure = 1435,
            ModulusOfSubgradeReactionMeasure = 1436,
            MoistureDiffusivityMeasure = 1437,
            MolecularWeightMeasure = 1438,
            MomentOfInertiaMeasure = 1439,
            MonetaryMeasure = 1440,
            MonthInYearNumber = 1441,
            NonNegativeLengthMeasure = 1442,
            NormalisedRatioMeasure = 1443,
            NumericMeasure = 1444,
            ParameterValue = 1445,
            PHMeasure = 1446,
            PlanarForceMeasure = 1447,
            PlaneAngleMeasure = 1448,
            PositiveInteger = 1449,
            PositiveLengthMeasure = 1450,
            PositivePlaneAngleMeasure = 1451,
            PositiveRatioMeasure = 1452,
            PowerMeasure = 1453,
            PresentableText = 1454,
            PressureMeasure = 1455,
            PropertySetDefinitionSet = 1456,
            RadioActivityMeasure = 1457,
            RatioMeasure = 1458,
            Real = 1459,
            RotationalFrequencyMeasure = 1460,
            RotationalMassMeasure = 1461,
            RotationalStiffnessMeasure = 1462,
            SecondInMinute = 1463,
            SectionalAreaIntegralMeasure = 1464,
            SectionModulusMeasure = 1465,
            ShearModulusMeasure = 1466,
            SolidAngleMeasure = 1467,
            SoundPowerLevelMeasure = 1468,
            SoundPowerMeasure = 1469,
            SoundPressureLevelMeasure = 1470,
            SoundPressureMeasure = 1471,
            SpecificHeatCapacityMeasure = 1472,
            SpecularExponent = 1473,
            SpecularRoughness = 1474,
            StrippedOptional = 1475,
            TemperatureGradientMeasure = 1476,
            TemperatureRateOfChangeMeasure = 1477,
            Text = 1478,
            TextAlignment = 1479,
            TextDecoration = 1480,
            TextFontName = 1481,
            TextTransformation = 1482,
            ThermalAdmittanceMeasure = 1483,
            ThermalConductivityMeasure = 1484,
            ThermalExpansionCoefficientMeasure = 1485,
            ThermalResistanceMeasure = 1486,
            ThermalTransmittanceMeasure = 1487,
            ThermodynamicTemperatureMeasure = 1488,
            Time = 1489,
            TimeMeasure = 1490,
            TimeStamp = 1491,
            TorqueMeasure = 1492,
            URIReference = 1493,
            VaporPermeabilityMeasure = 1494,
            /// <summary>
            /// WarpingConstantMeasure (1497) and WarpingMomentMeasure (1498) are declared before
            /// VolumeMeasure (1495). Values come only from the initializers, and Enum.GetValues
            /// returns VolumeMeasure first.
            /// </summary>
            WarpingConstantMeasure = 1497,
            WarpingMomentMeasure = 1498,
            VolumeMeasure = 1495,
            VolumetricFlowRateMeasure = 1496,
            YearNumber = 1499,
        }
    }

    /// <summary>
    /// Adds one nested enum. Through IfcProperty it also exposes IfcLogical and enumMeasure as
    /// IfcPropertyTableValue.IfcLogical and IfcPropertyTableValue.enumMeasure.
    /// </summary>
    public class IfcPropertyTableValue : IfcProperty
    {
        /// <summary>
        /// These values follow the shared numbering, with NOTDEFINED at 1000. No member is 0, so an
        /// unassigned field matches no named interpolation.
        /// </summary>
        public enum IfcCurveInterpolationEnum
        {
            LINEAR = 846,
            LOG_LINEAR = 872,
            LOG_LOG = 873,
            NOTDEFINED = 1000,
        }
    }

    /// <summary>
    /// This enum has no NOTDEFINED member. IFCNOENUM = 0 is its default, so an unassigned role
    /// reads as IFCNOENUM.
    /// </summary>
    public enum IfcRoleEnum
    {
        SUPPLIER = 1509,
        MANUFACTURER = 903,
        CONTRACTOR = 308,
        SUBCONTRACTOR = 1496,
        ARCHITECT = 65,
        STRUCTURALENGINEER = 1492,
        COSTENGINEER = 323,
        CLIENT = 256,
        BUILDINGOWNER = 182,
        BUILDINGOPERATOR = 181,
        MECHANICALENGINEER = 917,
        ELECTRICALENGINEER = 482,
        PROJECTMANAGER = 1163,
        FACILITIESMANAGER = 549,
        CIVILENGINEER = 252,
        COMMISSIONINGENGINEER = 272,
        ENGINEER = 513,
        OWNER = 1040,
        CONSULTANT = 301,
        CONSTRUCTIONMANAGER = 300,
        FIELDCONSTRUCTIONMANAGER = 565,
        RESELLER = 1271,
        USERDEFINED = 1664,
        /// <summary>
        /// A value of 0 here equals default(IfcRoleEnum). Code therefore cannot distinguish "never
        /// set" from an explicit IFCNOENUM.
        /// </summary>
        IFCNOENUM = 0,
    }

    /// <summary>
    /// The values 1, 4 and 5 are not contiguous. A cast such as (IfcSchema)2 produces an unnamed
    /// value, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum IfcSchema
    {
        /// <summary>
        /// ToString and Enum.Parse use this exact spelling, so parsing the text "UNKNOWN" does not
        /// match this member.
        /// </summary>
        UNKNWOWN = 0,
        /// <summary>
        /// IFC4X3 is 1, which is numerically lower than IFC4 (4) and IFC2X3 (5). Ordering
        /// comparisons on this enum therefore do not follow the schema names.
        /// </summary>
        IFC4X3 = 1,
        IFC4 = 4,
        IFC2X3 = 5,
    }

    /// <summary>
    /// This is a small enum in the shared numbering. AWNING is 99 and JALOUSIE is 794, with the
    /// usual USERDEFINED and NOTDEFINED codes.
    /// </summary>
    public enum IfcShadingDeviceTypeEnum
    {
        AWNING = 99,
        JALOUSIE = 794,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// These are plain codes, not flags. READWRITE | LOCKED is 1236 | 871 = 2039, not
    /// READWRITELOCKED (1237), so a combined state must use its own member.
    /// </summary>
    public enum IfcStateEnum
    {
        READWRITE = 1236,
        READONLY = 1234,
        LOCKED = 871,
        READWRITELOCKED = 1237,
        READONLYLOCKED = 1235,
        /// <summary>
        /// IFCNOENUM = 0 is the default value, so an unassigned state field reads as IFCNOENUM
        /// rather than any access mode.
        /// </summary>
        IFCNOENUM = 0,
    }

    /// <summary>
    /// BOTH is its own code (164), not POSITIVE | NEGATIVE. IFCNOENUM = 0 is what an unassigned
    /// value reads as.
    /// </summary>
    public enum IfcSurfaceSideEnum
    {
        POSITIVE = 1134,
        NEGATIVE = 988,
        BOTH = 164,
        IFCNOENUM = 0,
    }

    /// <summary>
    /// The U1 return marshals the bool as a single byte, where zero means false, instead of the
    /// default four-byte BOOL. The message arrives as a null-terminated UTF-16 string and is
    /// marshalled in only. A delegate instance passed to unmanaged code must stay referenced from
    /// managed code for as long as that code may call it, because the garbage collector does not
    /// see unmanaged references.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    public delegate bool LogCallBack(LogCategory category, [In, MarshalAs(UnmanagedType.LPWStr)] String message);

    /// <summary>
    /// The underlying type is int, so the category crosses the boundary as a 32-bit value. A number
    /// outside 0 to 4 still converts to LogCategory, just without a name.
    /// </summary>
    public enum LogCategory
    {
        Info = 0,
        Warning = 1,
        Error = 2,
        Panic = 3,
        InvalidIfcEntity = 4,
    }

    /// <summary>
    /// None is 0 and is therefore the default value of a LogLevel field.
    /// </summary>
    public enum LogLevel
    {
        None = 0,
        Basic = 1,
        Detailed = 2,
    }

    /// <summary>
    /// NotDefined is 2, not 0, so default(RepresentationContextType) is Model.
    /// </summary>
    public enum RepresentationContextType
    {
        Model = 0,
        Plan = 1,
        NotDefined = 2,
    }
}

namespace IfcExportSDK.CLI.IfcUnit
{
    /// <summary>
    /// NONAME = 0 is the default value. PASCAL_ keeps its trailing underscore in ToString and
    /// Enum.Parse, so the text "PASCAL" does not parse to it.
    /// </summary>
    public enum Name
    {
        AMPERE = 48,
        BECQUEREL = 129,
        CANDELA = 210,
        COULOMB = 325,
        CUBIC_METRE = 338,
        DEGREE_CELSIUS = 371,
        FARAD = 554,
        GRAM = 675,
        GRAY = 679,
        HENRY = 725,
        HERTZ = 727,
        JOULE = 800,
        KELVIN = 803,
        LUMEN = 887,
        LUX = 891,
        METRE = 928,
        MOLE = 955,
        NEWTON = 992,
        OHM = 1015,
        PASCAL_ = 1067,
        RADIAN = 1207,
        SECOND = 1333,
        SIEMENS = 1380,
        SIEVERT = 1381,
        SQUARE_METRE = 1454,
        STERADIAN = 1474,
        TESLA = 1554,
        VOLT = 1701,
        WATT = 1732,
        WEBER = 1740,
        NONAME = 0,
    }

    /// <summary>
    /// The values are codes, not scale factors or exponents. EXA is 532 and MILLI is 934, so
    /// comparing two Prefix values with &lt; or &gt; says nothing about which is larger. NOPREFIX =
    /// 0 is the default.
    /// </summary>
    public enum Prefix
    {
        EXA = 532,
        PETA = 1082,
        TERA = 1550,
        GIGA = 667,
        MEGA = 920,
        KILO = 806,
        HECTO = 723,
        DECA = 366,
        DECI = 367,
        CENTI = 223,
        MILLI = 934,
        MICRO = 929,
        NANO = 983,
        PICO = 1094,
        FEMTO = 559,
        ATTO = 92,
        NOPREFIX = 0,
    }

    /// <summary>
    /// Where both System and this namespace are imported, an unqualified Type is ambiguous with
    /// System.Type. Writing IfcUnit.Type avoids that ambiguity.
    /// </summary>
    public enum Type
    {
        ABSORBEDDOSEUNIT = 4,
        AMOUNTOFSUBSTANCEUNIT = 47,
        AREAUNIT = 68,
        DOSEEQUIVALENTUNIT = 426,
        ELECTRICCAPACITANCEUNIT = 484,
        ELECTRICCHARGEUNIT = 485,
        ELECTRICCONDUCTANCEUNIT = 486,
        ELECTRICCURRENTUNIT = 488,
        ELECTRICRESISTANCEUNIT = 494,
        ELECTRICVOLTAGEUNIT = 495,
        ENERGYUNIT = 512,
        FORCEUNIT = 619,
        FREQUENCYUNIT = 634,
        ILLUMINANCEUNIT = 751,
        INDUCTANCEUNIT = 764,
        LENGTHUNIT = 826,
        LUMINOUSFLUXUNIT = 888,
        LUMINOUSINTENSITYUNIT = 890,
        MAGNETICFLUXDENSITYUNIT = 893,
        MAGNETICFLUXUNIT = 894,
        MASSUNIT = 912,
        PLANEANGLEUNIT = 1117,
        POWERUNIT = 1141,
        PRESSUREUNIT = 1151,
        RADIOACTIVITYUNIT = 1213,
        SOLIDANGLEUNIT = 1422,
        THERMODYNAMICTEMPERATUREUNIT = 1565,
        TIMEUNIT = 1581,
        VOLUMEUNIT = 1708,
        /// <summary>
        /// USERDEFINED uses the same 1664 as the type enums elsewhere in this file. NOTYPE = 0
        /// takes the default slot that other enums leave empty.
        /// </summary>
        USERDEFINED = 1664,
        NOTYPE = 0,
    }
}

namespace IfcExportSDK.CLI.IfcView
{
    /// <summary>
    /// The three view enums use disjoint ranges: 0 to 4 here, 10 to 16 for IFC4 and 20 for IFC4X3.
    /// Because of this, a raw integer view code maps to at most one of them.
    /// </summary>
    public enum IFC2X3
    {
        /// <summary>
        /// Undefined is 0 here, but it is 10 in IFC4 and 20 in IFC4X3. Checking "undefined"
        /// therefore means comparing against the member of the matching enum, not against a single
        /// number.
        /// </summary>
        Undefined = 0,
        CoordinationView1 = 1,
        CoordinationView2 = 2,
        SurfaceGeometryView = 3,
        SteelFabricationView = 4,
    }

    public enum IFC4
    {
        Undefined = 10,
        ReferenceView = 11,
        ReferenceViewArchitectural = 12,
        ReferenceViewBuildingService = 13,
        ReferenceViewStructural = 14,
        DesignTransferView = 15,
        Precast_V1 = 16,
    }

    /// <summary>
    /// This enum has only one member, so any other integer cast to it produces an unnamed value.
    /// </summary>
    public enum IFC4X3
    {
        Undefined = 20,
    }
}

namespace IfcExportSDK.CLI.MEP
{
    /// <summary>
    /// Every enum in this namespace has USERDEFINED = 1664 and NOTDEFINED = 1000, and none has a
    /// zero member. As a result, default(T) is unnamed in each of them.
    /// </summary>
    public enum IfcActuatorTypeEnum
    {
        ELECTRICACTUATOR = 480,
        HANDOPERATEDACTUATOR = 707,
        HYDRAULICACTUATOR = 743,
        PNEUMATICACTUATOR = 1125,
        THERMOSTATICACTUATOR = 1570,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcAirTerminalBoxTypeEnum
    {
        CONSTANTFLOW = 297,
        VARIABLEFLOWPRESSUREDEPENDANT = 1672,
        VARIABLEFLOWPRESSUREINDEPENDANT = 1673,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcAirTerminalTypeEnum
    {
        DIFFUSER = 388,
        GRILLE = 686,
        LOUVRE = 882,
        REGISTER = 1255,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcAirToAirHeatRecoveryTypeEnum
    {
        FIXEDPLATECOUNTERFLOWEXCHANGER = 591,
        FIXEDPLATECROSSFLOWEXCHANGER = 592,
        FIXEDPLATEPARALLELFLOWEXCHANGER = 593,
        ROTARYWHEEL = 1309,
        RUNAROUNDCOILLOOP = 1319,
        HEATPIPE = 720,
        TWINTOWERENTHALPYRECOVERYLOOPS = 1643,
        THERMOSIPHONSEALEDTUBEHEATEXCHANGERS = 1568,
        THERMOSIPHONCOILTYPEHEATEXCHANGERS = 1567,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcAlarmTypeEnum
    {
        BELL = 133,
        BREAKGLASSBUTTON = 172,
        LIGHT = 839,
        MANUALPULLBOX = 901,
        SIREN = 1393,
        WHISTLE = 1746,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcAudioVisualApplianceTypeEnum
    {
        AMPLIFIER = 49,
        CAMERA = 208,
        DISPLAY = 414,
        MICROPHONE = 930,
        PLAYER = 1121,
        PROJECTOR = 1164,
        RECEIVER = 1238,
        SPEAKER = 1437,
        SWITCHER = 1526,
        TELEPHONE = 1538,
        TUNER = 1633,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcBoilerTypeEnum
    {
        WATER = 1716,
        STEAM = 1467,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// Only the two generic codes exist here. Any value other than 1664 or 1000 has no name in this
    /// enum.
    /// </summary>
    public enum IfcBurnerTypeEnum
    {
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// BEND, CONNECTOR, ENTRY, EXIT, JUNCTION and TRANSITION carry the same numbers here as in the
    /// duct and pipe fitting enums. For example, BEND is 138 in all three.
    /// </summary>
    public enum IfcCableCarrierFittingTypeEnum
    {
        BEND = 138,
        CROSS = 335,
        REDUCER = 1246,
        TEE = 1536,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCableCarrierSegmentTypeEnum
    {
        CABLELADDERSEGMENT = 200,
        CABLETRAYSEGMENT = 202,
        CABLETRUNKINGSEGMENT = 203,
        CONDUITSEGMENT = 291,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCableFittingTypeEnum
    {
        CONNECTOR = 294,
        ENTRY = 516,
        EXIT = 536,
        JUNCTION = 802,
        TRANSITION = 1602,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCableSegmentTypeEnum
    {
        BUSBARSEGMENT = 188,
        CABLESEGMENT = 201,
        CONDUCTORSEGMENT = 290,
        CORESEGMENT = 319,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// AIRCOOLED (35) and WATERCOOLED (1717) match the same-named members of IfcCondenserTypeEnum.
    /// </summary>
    public enum IfcChillerTypeEnum
    {
        AIRCOOLED = 35,
        WATERCOOLED = 1717,
        HEATRECOVERY = 721,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCoilTypeEnum
    {
        DXCOOLINGCOIL = 460,
        ELECTRICHEATINGCOIL = 490,
        GASHEATINGCOIL = 655,
        HYDRONICCOIL = 745,
        STEAMHEATINGCOIL = 1468,
        WATERCOOLINGCOIL = 1723,
        WATERHEATINGCOIL = 1727,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCommunicationsApplianceTypeEnum
    {
        ANTENNA = 56,
        COMPUTER = 286,
        FAX = 556,
        GATEWAY = 661,
        MODEM = 944,
        NETWORKAPPLIANCE = 989,
        NETWORKBRIDGE = 990,
        NETWORKHUB = 991,
        PRINTER = 1157,
        REPEATER = 1268,
        ROUTER = 1315,
        SCANNER = 1326,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// This list mixes several kinds of category, but each member is a separate code and not a
    /// flag. Only one value is held at a time.
    /// </summary>
    public enum IfcCompressorTypeEnum
    {
        DYNAMIC = 461,
        RECIPROCATING = 1241,
        ROTARY = 1307,
        SCROLL = 1332,
        TROCHOIDAL = 1624,
        SINGLESTAGE = 1390,
        BOOSTER = 162,
        OPENTYPE = 1025,
        HERMETIC = 726,
        SEMIHERMETIC = 1348,
        WELDEDSHELLHERMETIC = 1743,
        ROLLINGPISTON = 1299,
        ROTARYVANE = 1308,
        SINGLESCREW = 1389,
        TWINSCREW = 1642,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCondenserTypeEnum
    {
        AIRCOOLED = 35,
        EVAPORATIVECOOLED = 527,
        WATERCOOLED = 1717,
        WATERCOOLEDBRAZEDPLATE = 1718,
        WATERCOOLEDSHELLCOIL = 1719,
        WATERCOOLEDSHELLTUBE = 1720,
        WATERCOOLEDTUBEINTUBE = 1721,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcControllerTypeEnum
    {
        FLOATING = 604,
        PROGRAMMABLE = 1160,
        PROPORTIONAL = 1166,
        MULTIPOSITION = 976,
        TWOPOSITION = 1650,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCooledBeamTypeEnum
    {
        ACTIVE = 10,
        PASSIVE = 1069,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcCoolingTowerTypeEnum
    {
        NATURALDRAFT = 984,
        MECHANICALINDUCEDDRAFT = 919,
        MECHANICALFORCEDDRAFT = 918,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcDamperTypeEnum
    {
        BACKDRAFTDAMPER = 105,
        BALANCINGDAMPER = 107,
        BLASTDAMPER = 152,
        CONTROLDAMPER = 310,
        FIREDAMPER = 578,
        FIRESMOKEDAMPER = 584,
        FUMEHOODEXHAUST = 642,
        GRAVITYDAMPER = 677,
        GRAVITYRELIEFDAMPER = 678,
        RELIEFDAMPER = 1261,
        SMOKEDAMPER = 1411,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcDistributionChamberElementTypeEnum
    {
        FORMEDDUCT = 621,
        INSPECTIONCHAMBER = 771,
        INSPECTIONPIT = 772,
        MANHOLE = 899,
        METERCHAMBER = 927,
        SUMP = 1504,
        TRENCH = 1614,
        VALVECHAMBER = 1668,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcDuctFittingTypeEnum
    {
        BEND = 138,
        CONNECTOR = 294,
        ENTRY = 516,
        EXIT = 536,
        JUNCTION = 802,
        OBSTRUCTION = 1010,
        TRANSITION = 1602,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcDuctSegmentTypeEnum
    {
        RIGIDSEGMENT = 1289,
        FLEXIBLESEGMENT = 603,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcDuctSilencerTypeEnum
    {
        FLATOVAL = 601,
        RECTANGULAR = 1244,
        ROUND = 1313,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// FREESTANDINGWATERHEATER (630) is declared before FREESTANDINGWATERCOOLER (629). The values
    /// come from the initializers, not from the declaration order.
    /// </summary>
    public enum IfcElectricApplianceTypeEnum
    {
        DISHWASHER = 410,
        ELECTRICCOOKER = 487,
        FREESTANDINGELECTRICHEATER = 627,
        FREESTANDINGFAN = 628,
        FREESTANDINGWATERHEATER = 630,
        FREESTANDINGWATERCOOLER = 629,
        FREEZER = 631,
        FRIDGE_FREEZER = 637,
        HANDDRYER = 706,
        KITCHENMACHINE = 809,
        MICROWAVE = 931,
        PHOTOCOPIER = 1089,
        REFRIGERATOR = 1252,
        TUMBLEDRYER = 1632,
        VENDINGMACHINE = 1684,
        WASHINGMACHINE = 1712,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcElectricDistributionBoardTypeEnum
    {
        CONSUMERUNIT = 303,
        DISTRIBUTIONBOARD = 416,
        MOTORCONTROLCENTRE = 966,
        SWITCHBOARD = 1524,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcElectricFlowStorageDeviceTypeEnum
    {
        BATTERY = 124,
        CAPACITORBANK = 213,
        HARMONICFILTER = 711,
        INDUCTORBANK = 767,
        UPS = 1661,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcElectricGeneratorTypeEnum
    {
        CHP = 244,
        ENGINEGENERATOR = 514,
        STANDALONE = 1455,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcElectricMotorTypeEnum
    {
        DC = 363,
        INDUCTION = 765,
        RELUCTANCESYNCHRONOUS = 1262,
        SYNCHRONOUS = 1528,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcElectricTimeControlTypeEnum
    {
        TIMECLOCK = 1578,
        TIMEDELAY = 1579,
        RELAY = 1260,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcEngineTypeEnum
    {
        EXTERNALCOMBUSTION = 544,
        INTERNALCOMBUSTION = 781,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcEvaporativeCoolerTypeEnum
    {
        DIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER = 396,
        DIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER = 397,
        DIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER = 398,
        DIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER = 395,
        DIRECTEVAPORATIVEAIRWASHER = 394,
        INDIRECTEVAPORATIVEPACKAGEAIRCOOLER = 761,
        INDIRECTEVAPORATIVEWETCOIL = 762,
        INDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER = 760,
        INDIRECTDIRECTCOMBINATION = 759,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcEvaporatorTypeEnum
    {
        DIRECTEXPANSION = 399,
        DIRECTEXPANSIONSHELLANDTUBE = 401,
        DIRECTEXPANSIONTUBEINTUBE = 402,
        DIRECTEXPANSIONBRAZEDPLATE = 400,
        FLOODEDSHELLANDTUBE = 606,
        SHELLANDCOIL = 1363,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcFanTypeEnum
    {
        CENTRIFUGALFORWARDCURVED = 228,
        CENTRIFUGALRADIAL = 229,
        CENTRIFUGALBACKWARDINCLINEDCURVED = 227,
        CENTRIFUGALAIRFOIL = 226,
        TUBEAXIAL = 1630,
        VANEAXIAL = 1669,
        PROPELLORAXIAL = 1165,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcFilterTypeEnum
    {
        AIRPARTICLEFILTER = 38,
        COMPRESSEDAIRFILTER = 283,
        ODORFILTER = 1013,
        OILFILTER = 1017,
        STRAINER = 1486,
        WATERFILTER = 1725,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcFireSuppressionTerminalTypeEnum
    {
        BREECHINGINLET = 175,
        FIREHYDRANT = 579,
        HOSEREEL = 738,
        SPRINKLER = 1452,
        SPRINKLERDEFLECTOR = 1453,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// VOLTMETER_PEAK and VOLTMETER_RMS keep their underscores in ToString and Enum.Parse.
    /// </summary>
    public enum IfcFlowInstrumentTypeEnum
    {
        PRESSUREGAUGE = 1147,
        THERMOMETER = 1566,
        AMMETER = 46,
        FREQUENCYMETER = 633,
        POWERFACTORMETER = 1138,
        PHASEANGLEMETER = 1086,
        VOLTMETER_PEAK = 1705,
        VOLTMETER_RMS = 1706,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcFlowMeterTypeEnum
    {
        ENERGYMETER = 511,
        GASMETER = 656,
        OILMETER = 1019,
        WATERMETER = 1728,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcHeatExchangerTypeEnum
    {
        PLATE = 1120,
        SHELLANDTUBE = 1364,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcHumidifierTypeEnum
    {
        STEAMINJECTION = 1469,
        ADIABATICAIRWASHER = 16,
        ADIABATICPAN = 19,
        ADIABATICWETTEDELEMENT = 22,
        ADIABATICATOMIZING = 17,
        ADIABATICULTRASONIC = 21,
        ADIABATICRIGIDMEDIA = 20,
        ADIABATICCOMPRESSEDAIRNOZZLE = 18,
        ASSISTEDELECTRIC = 80,
        ASSISTEDNATURALGAS = 81,
        ASSISTEDPROPANE = 82,
        ASSISTEDBUTANE = 79,
        ASSISTEDSTEAM = 83,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// OIL is 1016 here and in IfcDistributionSystemEnum.
    /// </summary>
    public enum IfcInterceptorTypeEnum
    {
        CYCLONIC = 350,
        GREASE = 680,
        OIL = 1016,
        PETROL = 1083,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// DATA is 358, the same as IfcDistributionSystemEnum.DATA.
    /// </summary>
    public enum IfcJunctionBoxTypeEnum
    {
        DATA = 358,
        POWER = 1137,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcLampTypeEnum
    {
        COMPACTFLUORESCENT = 276,
        FLUORESCENT = 613,
        HALOGEN = 705,
        HIGHPRESSUREMERCURY = 729,
        HIGHPRESSURESODIUM = 730,
        LED = 823,
        METALHALIDE = 926,
        OLED = 1021,
        TUNGSTENFILAMENT = 1634,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcLightFixtureTypeEnum
    {
        POINTSOURCE = 1128,
        DIRECTIONSOURCE = 405,
        SECURITYLIGHTING = 1343,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcMedicalDeviceTypeEnum
    {
        AIRSTATION = 40,
        FEEDAIRUNIT = 557,
        OXYGENGENERATOR = 1041,
        OXYGENPLANT = 1042,
        VACUUMSTATION = 1667,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcMotorConnectionTypeEnum
    {
        BELTDRIVE = 137,
        COUPLING = 328,
        DIRECTDRIVE = 393,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    public enum IfcOutletTypeEnum
    {
        AUDIOVISUALOUTLET = 96,
        COMMUNICATIONSOUTLET = 274,
        POWEROUTLET = 1140,
        DATAOUTLET = 359,
        TELEPHONEOUTLET = 1539,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// This enum holds the same members and numbers as IfcDuctFittingTypeEnum. The values still
    /// belong to separate types, so moving one across requires a cast.
    /// </summary>
    public enum IfcPipeFittingTypeEnum
    {
        BEND = 138,
        CONNECTOR = 294,
        ENTRY = 516,
        EXIT = 536,
        JUNCTION = 802,
        OBSTRUCTION = 1010,
        TRANSITION = 1602,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }

    /// <summary>
    /// FLEXIBLESEGMENT (603) and RIGIDSEGMENT (1289) match IfcDuctSegmentTypeEnum. CULVERT, GUTTER
    /// and SPOOL exist only in this enum.
    /// </summary>
    public enum IfcPipeSegmentTypeEnum
    {
        CULVERT = 340,
        FLEXIBLESEGMENT = 603,
        RIGIDSEGMENT = 1289,
        GUTTER = 699,
        SPOOL = 1450,
        USERDEFINED = 1664,
        NOTDEFINED = 1000,
    }
}
