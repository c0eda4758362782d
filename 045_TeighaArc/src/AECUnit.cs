/*
 * Wraps a native unit object and defines, as two enums, the kinds of quantity and the individual
 * units. The class itself only manages lifetime. The default constructor creates a native AECUnit
 * and owns it, the IntPtr constructor adopts an existing pointer with the ownership it is given,
 * and Dispose or the finalizer deletes an owned native object once. Both enums number their
 * members implicitly from zero, and each ends with a kLast member equal to the count of members
 * before it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECUnit : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
  /// call using it is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose clears it before deleting, so
  /// the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private readonly object locker = new object ();

  /// <summary>
  /// Adopts cPtr without checking it. With cMemoryOwn false, Dispose never deletes the native
  /// object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECUnit(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECUnit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reaches the same cleanup as Dispose, so an owning wrapper that was never disposed still
  /// deletes its native object, on the finalizer thread.
  /// </summary>
  ~AECUnit() {
    Dispose(false);
  }

  /// <summary>
  /// After cleanup the finalizer has nothing left to do, so it is suppressed.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock on this serializes explicit and finalizer cleanup. Once the handle is zero the body
  /// is skipped, so later calls have no effect. The disposing flag is not read.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECUnit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Wraps the pointer from new_AECUnit with ownership. The pending-exception check comes after the
  /// wrapper is built, so if it throws, that pointer is left for the finalizer to delete.
  /// </summary>
  public AECUnit() : this(CyneNix.new_AECUnit(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Kinds of quantity, valued by position from 0 (kUnitTypeUnitless). kLastBuiltinType is 31, the
  /// number of real kinds, and is a bound rather than a kind. Inserting a member shifts every later
  /// value.
  /// </summary>
  public enum BuiltinType {
    kUnitTypeUnitless,
    kUnitTypeWeight,
    kUnitTypeLength,
    kUnitTypeTime,
    kUnitTypeTemperature,
    kUnitTypeElectricalCurrent,
    kUnitTypeSubstance,
    kUnitTypeLuminousIntensity,
    kUnitTypeAngle,
    kUnitTypeSolidAngle,
    kUnitTypeElectricalFrequency,
    kUnitTypeForce,
    kUnitTypeEnergy,
    kUnitTypePressure,
    kUnitTypePower,
    kUnitTypeElectricalPotential,
    kUnitTypeIlluminance,
    kUnitTypeArea,
    kUnitTypeVolume,
    kUnitTypeDensity,
    kUnitTypeFriction,
    kUnitTypeLinearForce,
    kUnitTypeLinearWeight,
    kUnitTypePowerDensity,
    kUnitTypeVelocity,
    kUnitTypeFlow,
    kUnitTypeMoments,
    kUnitTypeMomentOfForce,
    kUnitTypeStress,
    kUnitTypeAreaForce,
    kUnitTypeAcceleration,
    kLastBuiltinType
  }

  /// <summary>
  /// Units valued by position: kDimensionless 0, kKilogram 1, kMeter 2. Units of one kind are
  /// spread over several groups (volume units appear in six places), so a unit's kind cannot be
  /// read from a value range. Adding just before kLastBuiltinUnits keeps earlier values unchanged,
  /// while inserting anywhere else shifts every later one.
  /// </summary>
  public enum BuiltinUnits {
//  Unitless
    kDimensionless,
//  Weight Unit
    kKilogram,

//  Length Units
    kMeter,										
    /// <summary>
    /// One member per line from here on, so kSecond is 3 and kLux is 16.
    /// </summary>
    kSecond,
    kKelvin,
    kAmpere,
    kMole,
    kCandela,
    kRadian,
    kSteradian,
    kNewton,
    kLumen,
    kJoule,
    kPascals,
    kWatt,
    kVolt,
    kLux,
    kAngstrom,
    kAstronomicalUnit,
    kGigameter,
    kKilometer,
    kHectometer,
    kDekameter,
    kDecimeter,
    kCentimeter,
    kMillimeter,
    kMicron,
    kMillimicron,
    kLightYear,
    kParsec,
    kFoot,
    kInch,
    kCaliber,
    kYards,
    kFathoms,
    kCable,
    kBolt,
    kChain,
    kChainEngineers,
    kLink,
    kCubit,
    kFurlong,
    kHand,
    kMileNauticalUK,
    kMile,
    kLeagueNautical,
    kLeagueStatute,
    kMil,
    kPace,
    kPalm,
    kRod,
    kRope,
    kSkein,
    kSpan,
    kSurveyFoot,

//  Area Units
    kSquareMeters,									
    /// <summary>
    /// kSquareMeters is 55, which makes kSquareFoot 56 and kTownship 94.
    /// </summary>
    kSquareFoot,
    kAcre,
    kAre,
    kBarn,
    kCentare,
    kHectare,
    kSquareAngstrom,
    kSquareAstronomicalUnit,
    kSquareBolt,
    kSquareCable,
    kSquareCaliber,
    kSquareCentimeter,
    kSquareCubit,
    kSquareDecimeter,
    kSquareFathom,
    kSquareFurlong,
    kSquareGigameter,
    kSquareHand,
    kSquareInch,
    kSquareKilometer,
    kSquareLeagueNautical,
    kSquareLeagueStatute,
    kSquareLightYear,
    kSquareLink,
    kSquareMicron,
    kSquareMillimeter,
    kSquareMileNauticalUK,
    kSquareMileStatute,
    kSquareMillimicron,
    kSquarePace,
    kSquarePalm,
    kSquareParsec,
    kSquarePerch,
    kSquareRope,
    kSquareSkein,
    kSquareSpan,
    kSquareSurveyFoot,
    kSquareYard,
    kSquareChain,
    kTownship,

//  Volume Units
    kCubicMeter,									
    /// <summary>
    /// kCubicMeter is 95, so kLiter is 96 and kCubicYard 152.
    /// </summary>
    kLiter,
    kBarrel,
    kBoardFoot,
    kBushel,
    kCentiliter,
    kCord,
    kCubicCentimeter,
    kDecistere,
    kDekaliter,
    kDekastere,
    kDram,
    kDryPint,
    kDryQuart,
    kFirkin,
    kDryGallon,
    kGill,
    kHogshead,
    kKiloliter,
    kMinim,
    kFluidOunce,
    kPeck,
    kFluidPint,
    kFluidQuart,
    kRegisterTon,
    kTun,
    kCubicAngstrom,
    kCubicAstronomicalUnit,
    kCubicBolt,
    kCubicCable,
    kCubicCaliber,
    kCubicChain,
    kCubicCubit,
    kCubicFathom,
    kCubicFoot,
    kCubicFurlong,
    kCubicGigameter,
    kCubicHand,
    kCubicHectometer,
    kCubicInch,
    kCubicLeagueNautical,
    kCubicLeagueStatute,
    kCubicLightYear,
    kCubicLink,
    kCubicMil,
    kCubicMileNauticalUK,
    kCubicMileStatute,
    kCubicMillimeter,
    kCubicMillimicron,
    kCubicPace,
    kCubicPalm,
    kCubicParsec,
    kCubicPerch,
    kCubicRope,
    kCubicSkein,
    kCubicSpan,
    kCubicSurveyFoot,
    kCubicYard,

//  Weight Units
    kDalton,									
    /// <summary>
    /// kDalton is 153, so kGrain is 154 and kTonne 165.
    /// </summary>
    kGrain,
    kGram,
    kHundredweight,
    kLongTon,
    kOunce,
    kOunceTroy,
    kPennyweight,
    kPound,
    kSlug,
    kStone,
    kTon,
    kTonne,

//  Time Units
    kMinute,
    kHour,
    kDay,
    kWeek,
    kFortnight,
    kSiderealYear,
    kTropicalYear,
    kDecade,
    kCentury,
    kMillenium,

//  Additional Volume Units
  kCubicDecimeter,

//  Additional Area Units
  kSquareMil,

//  Angular Units
    kAngleDegree,
    /// <summary>
    /// kAngleDegree is 178, so kAngleMinute is 179.
    /// </summary>
    kAngleMinute,
    kGrad,
    kAngleSecond,

//  Density Units
    kKilogramPerCubicMeter,
    kPoundPerCubicFoot,
    kPoundPerCubicInch,

//  Electric Current Units
    kKiloampere,
    kMilliampere,

//  Electric Voltage Units
    kKilovolt,
    kMillivolt,

//  Energy Units
    kKilowatt,
    kIntlBritishThermalUnit,
    kIntlCalorie,
    kIntlKilocalorie,
    kilowattHour,
    kUSTherm,
    kNewtonMeter,
    kDecanewtonMeter,
    kKilonewtonMeter,
    kMeganewtonMeter,
    kFootKilopound,
    kKilogramForceMeter,
    kKilogramForceFoot,
    kTonForceFoot,
    kTonneForceMeter,
    kFootPoundForce,

//  Force Units
    kDecanewton,
    kKilonewton,
    kMeganewton,
    kKilopound,
    kKilogramForce,
    kHertz,
    kCyclePerSecond,

//  Pressure Units
    kPascalPerMeter,
    kInchesOfWaterPer100FeetAt60F,

//  Illuminance Units
    kFootcandle,

//  Luminance Units
    kFootlambert,
    kCandelaPerSquareMeter,

//  Linear Force Units
    kNewtonPerMeter,
    kDecanewtonPerMeter,
    kKilonewtonPerMeter,
    kMeganewtonPerMeter,
    kKilopoundPerFoot,
    kKilogramForcePerMeter,
    kTonneForcePerMeter,
    kPoundForcePerFoot,

//  Linear Weight Units
    kKilogramPerMeter,
    kPoundPerFoot,

//  Power Units
    kVoltAmpere,
    kKilovoltAmpere,
    kHorsePower,
    kKilogramForceMeterPerSecond,
    kFootPoundForcePerSecond,
    kIntlCaloriePerSecond,
    kIntlKilocaloriePerSecond,
    kIntlBritishThermalUnitPerSecond,
    kIntlBritishThermalUnitPerHour,

//  Power Density Units
    kWattPerSquareMeter,
    kWattPerSquareFoot,

//  Pressure Units
    kInchOfWaterAt60F,
    kKilopascal,
    kMegapascal,
    kPoundPerSquareInch,
    kPoundPerSquareFoot,
    kMillimeterOfMercuryAt0C,
    kInchOfMercuryAt0C,
    kStandardAtmosphere,

//  Pressure/Stress Units
    kNewtonPerSquareMillimeter,
    kNewtonPerSquareMeter,
    kDecanewtonPerSquareMillimeter,
    kDecanewtonPerSquareMeter,
    kKilonewtonPerSquareMeter,
    kMeganewtonPerSquareMeter,
    kKilopoundPerSquareInch,
    kKilopoundPerSquareFoot,
    kKilogramForcePerSquareMillimeter,
    kKilogramForcePerSquareCentimeter,
    kKilogramForcePerSquareMeter,
    kTonneForcePerSquareCentimeter,
    kTonneForcePerSquareMeter,
    kTonForcePerSquareFoot,
    kBar,

//  Temperature Units
    kFahrenheit,
    /// <summary>
    /// kFahrenheit, kCelsius and kRankine are 261, 262 and 263.
    /// </summary>
    kCelsius,
    kRankine,

//  Vecolicty Units
    kMeterPerSecond,
    kFootPerMinute,
    kCentimeterPerMinute,

//  Flow Units
    kCubicMeterPerSecond,
    kCubicMeterPerHour,
    kCubicFootPerMinute,
    kLiterPerSecond,
    kUsGallonPerMinute,
    kUsGallonPerHour,

//  Time Units
    kMillisecond,

//  Force Units
    kPoundForce,

//  Power Units
    kIntlMillionBritishThermalUnitPerHour,
    kIntlThousandBritishThermalUnitPerHour,

//  Light Units
    kCandelaPerSquareFoot,

//  Angular Velocity Units
    kRevolutionPerMinute,

//  Pressure Units
    kInchesOfMercuryPer100FeetAt0C,
    kMillimetersOfMercuryPer100FeetAt0C,

//  Power Density Units
    kKilowattPerSquareMeter,
    kKilowattPerSquareFoot,

//  Velocity Units
    kMeterPerMinute,
    kFootPerSecond,

//  Flow Units
    kCubicFootPerSecond,
    kLiterPerMinute,
    kUsGallonPerSecond,
    kSurveyFootPerSecond,
    kCubicSurveyFootPerSecond,

//  Volume Units
    kImpGallon,

//  Acceleration-Linear Units
    kFootPerSecondSquared,
    kMeterPerSecondSquared,
    kSurveyFootPerSecondSquared,

//  Angular Units
    kAngularMilNato,
    kAngularMilSweden,
    kAngularMilUssr,

//  Flow Units
    kAcreFootPerDay,
    kAcreFootPerHour,
    kAcreFootPerMinute,
    kAcreInchPerHour,
    kAcreInchPerMinute,
    kCubicFootPerDay,
    kCubicFootPerHour,
    kCubicInchPerMinute,
    kCubicMeterPerDay,
    kCubicMeterPerMinute,
    kCubicYardPerMinute,
    kImpGallonPerDay,
    kImpGallonPerHour,
    kImpGallonPerMinute,
    kImpGallonPerSecond,
    kImpMillionGallonPerDay,
    kLiterPerDay,
    kLiterPerHour,
    kMillionLiterPerDay,
    kUsGallonPerDay,
    kUsMillionGallonPerDay,

//  Speed Units
    kMileNauticalInt,
    kFootPerHour,
    kInchPerHour,
    kInchPerMinute,
    kInchPerSecond,
    kKilometerPerHour,
    kKilometerPerMinute,
    kKilometerPerSecond,
    kKnot,
    kKnotUK,
    kMeterPerHour,
    kMilePerHour,
    kMilePerMinute,
    kMilePerSecond,

//  Volume Units
    kLiquidGallon,

//  Length Units
    kSurveyInch,
    kSurveyYard,
    kSurveyRod,
    kMileStatute,

//  Area Units
    kSquareSurveyYard,
    kSurveyAcre,
    kSquareMile,

//  Volume Units
    kCubicSurveyYard,
    kCubicMile,

//  speed Units
    kSurveyMilePerHour,

//  Volume Units
    kCubicKilometer,

//  Density Units
    kGramPerCubicCentimeter,

    /// <summary>
    /// Equals 345, the count of real units, because numbering starts at 0. It marks the end and is
    /// not a unit.
    /// </summary>
    kLastBuiltinUnits
  }

}

}
