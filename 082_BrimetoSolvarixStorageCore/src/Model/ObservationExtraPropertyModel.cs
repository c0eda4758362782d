/*
 * Holds observation settings as plain mutable properties: distance and angle weights, limits,
 * corrections, scale factors, and device ids and names. Default builds a fresh, fully populated
 * instance on every read. The static Equals compares two instances property by property and
 * returns false at the first difference. A bare constructor call leaves every number at 0, every
 * bool false and both device names null, so it does not equal Default.
 */
using System;

namespace Brimeto.Solvarix.Storage.Core.Model
{
    public class ObservationExtraPropertyModel : BasePropertyModel
    {
        /// <summary>
        /// None of these properties has an initializer, so a constructed instance reads 0 or false
        /// for each until set; Default supplies the populated starting values.
        /// </summary>
        public double PrismOffset { set; get; }
        public double Scale { set; get; }
        public bool UseErrors { set; get; }
        public double ConstDistWt { set; get; }
        public double SqrtDistWt { set; get; }
        public double LinearDistWt { set; get; }
        public double SqrDistWt { set; get; }
        public double AngWt { set; get; }
        public double CentWt { set; get; }
        /// <summary>
        /// Bool switches such as UseNeighbor and UseOrientLimit are stored independently of their
        /// numeric neighbours, such as NeighborExponent and OrientLimit. Nothing here ties them
        /// together, so a value can be set while its switch is off.
        /// </summary>
        public bool UseNeighbor { set; get; }
        public double NeighborExponent { set; get; }
        public bool UseOrientLimit { set; get; }
        public double OrientLimit { set; get; }
        public double Temp { set; get; }
        public double Pres { set; get; }
        public double MslHt { set; get; }
        public double Radius { set; get; }
        public bool Curvature { set; get; }
        /// <summary>
        /// An int code; Default sets it to 0 and Equals compares it with !=.
        /// </summary>
        public int WeatherModel { set; get; }
        public double CarrierWavelength { set; get; }
        public double RefractionIndex { set; get; }
        public double Vax { set; get; }
        public double Vqx { set; get; }
        public double Vlx { set; get; }
        public double Vaf { set; get; }
        public double Vqf { set; get; }
        public double Vlf { set; get; }
        public double LevelConst { set; get; }
        public double VerLimit { set; get; }
        public double TestVerLimit { set; get; }
        public double ColError { set; get; }
        public double IndexCorr { set; get; }
        public double EdmScale { set; get; }
        public bool StationCall { set; get; }
        public double AveObs { set; get; }
        public double CalibLimit { set; get; }
        public double GpsSetOutLimit { set; get; }
        public double OrientCheckVal { set; get; }
        public int CheckValOrder { set; get; }
        public bool OrientFirstFlag { set; get; }

        /// <summary>
        /// Device ids are shorts and names are strings. Default fills both names with the same
        /// pipe-separated text of three "unknown" parts, while a constructed instance leaves them
        /// null.
        /// </summary>
        public short DriverIdTs { set; get; }
        public short DeviceEdmTs { set; get; }
        public string DeviceNameTs { set; get; }
        public short DriverIdGnss { set; get; }
        public short DeviceAntennaIdGnss { set; get; }
        public string DeviceNameGnss { set; get; }


        /// <summary>
        /// Returns a new object on every access, so a caller can change the result without
        /// affecting later reads of Default; two reads are never the same reference. It differs
        /// from a bare constructor in Scale 1, EdmScale 1, NeighborExponent 1, OrientLimit 0.3,
        /// Temp 15, Pres 1013, Radius 6.37e6 (6,370,000), LevelConst 30, StationCall true and the
        /// two device names.
        /// </summary>
        public static ObservationExtraPropertyModel Default
        {
            get
            {
                // The object initializer sets every property explicitly, so Default does not rely
                // on constructor defaults.
                return new ObservationExtraPropertyModel()
                {
                    PrismOffset = 0,
                    Scale = 1,
                    UseErrors = false,
                    ConstDistWt = 0,
                    SqrtDistWt = 0,
                    LinearDistWt = 0,
                    SqrDistWt = 0,
                    AngWt = 0,
                    CentWt = 0,
                    UseNeighbor = false,
                    NeighborExponent = 1,
                    UseOrientLimit = false,
                    OrientLimit = 0.3,
                    Temp = 15,
                    Pres = 1013,
                    MslHt = 0,
                    Radius = 6.37e6,
                    Curvature = false,
                    WeatherModel = 0,
                    CarrierWavelength = 0,
                    RefractionIndex = 0,
                    Vax = 0,
                    Vqx = 0,
                    Vlx = 0,
                    Vaf = 0,
                    Vqf = 0,
                    Vlf = 0,
                    LevelConst = 30,
                    VerLimit = 0,
                    TestVerLimit = 0,
                    ColError = 0,
                    IndexCorr = 0,
                    EdmScale = 1,
                    StationCall = true,
                    AveObs = 0,
                    CalibLimit = 0,
                    GpsSetOutLimit = 0,
                    OrientCheckVal = 0,
                    CheckValOrder = 0,
                    OrientFirstFlag = false,
                    DriverIdTs = 0,
                    DeviceEdmTs = 0,
                    DeviceNameTs = "unknown|unknown|unknown",
                    DriverIdGnss = 0,
                    DeviceAntennaIdGnss = 0,
                    DeviceNameGnss = "unknown|unknown|unknown"

                };
            }


        }

        /// <summary>
        /// Checks the 46 properties in a fixed order, returns false at the first mismatch, and
        /// returns true only when all match. Both arguments must be non-null: a null makes the
        /// first property access throw NullReferenceException. The class overrides neither instance
        /// Equals nor GetHashCode, so == and hashed collections still use reference identity.
        /// Example: comparing a new instance with Default passes AngWt through Curvature, which are
        /// 0 or false in both, then fails at EdmScale (0 versus 1).
        /// </summary>
        public static bool Equals(ObservationExtraPropertyModel observationExtraPropertyModel1, ObservationExtraPropertyModel observationExtraPropertyModel2)
        {

            // Doubles are compared with double.Equals, which is exact with no tolerance, so 0.1 +
            // 0.2 and 0.3 count as different. Unlike ==, it treats two NaN values as equal.
            if (!observationExtraPropertyModel1.AngWt.Equals(observationExtraPropertyModel2.AngWt))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.AveObs.Equals(observationExtraPropertyModel2.AveObs))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.CalibLimit.Equals(observationExtraPropertyModel2.CalibLimit))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.CentWt.Equals(observationExtraPropertyModel2.CentWt))
            {
                return false;
            }

            // CheckValOrder is an int, so int.Equals here behaves the same as ==.
            if (!observationExtraPropertyModel1.CheckValOrder.Equals(observationExtraPropertyModel2.CheckValOrder))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.ColError.Equals(observationExtraPropertyModel2.ColError))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.ConstDistWt.Equals(observationExtraPropertyModel2.ConstDistWt))
            {
                return false;
            }

            // Bools are compared with != directly, which gives the same result as Equals.
            if (observationExtraPropertyModel1.Curvature != observationExtraPropertyModel2.Curvature)
            {
                return false;
            }

            if (!observationExtraPropertyModel1.EdmScale.Equals(observationExtraPropertyModel2.EdmScale))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.GpsSetOutLimit.Equals(observationExtraPropertyModel2.GpsSetOutLimit))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.IndexCorr.Equals(observationExtraPropertyModel2.IndexCorr))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.LevelConst.Equals(observationExtraPropertyModel2.LevelConst))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.LinearDistWt.Equals(observationExtraPropertyModel2.LinearDistWt))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.MslHt.Equals(observationExtraPropertyModel2.MslHt))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.NeighborExponent.Equals(observationExtraPropertyModel2.NeighborExponent))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.OrientCheckVal.Equals(observationExtraPropertyModel2.OrientCheckVal))
            {
                return false;
            }

            if (observationExtraPropertyModel1.OrientFirstFlag != observationExtraPropertyModel2.OrientFirstFlag)
            {
                return false;
            }

            if (!observationExtraPropertyModel1.OrientLimit.Equals(observationExtraPropertyModel2.OrientLimit))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Pres.Equals(observationExtraPropertyModel2.Pres))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.PrismOffset.Equals(observationExtraPropertyModel2.PrismOffset))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Radius.Equals(observationExtraPropertyModel2.Radius))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Scale.Equals(observationExtraPropertyModel2.Scale))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.SqrDistWt.Equals(observationExtraPropertyModel2.SqrDistWt))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.SqrtDistWt.Equals(observationExtraPropertyModel2.SqrtDistWt))
            {
                return false;
            }

            if (observationExtraPropertyModel1.StationCall != observationExtraPropertyModel2.StationCall)
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Temp.Equals(observationExtraPropertyModel2.Temp))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.TestVerLimit.Equals(observationExtraPropertyModel2.TestVerLimit))
            {
                return false;
            }

            if (observationExtraPropertyModel1.UseErrors != observationExtraPropertyModel2.UseErrors)
            {
                return false;
            }

            if (observationExtraPropertyModel1.UseNeighbor != observationExtraPropertyModel2.UseNeighbor)
            {
                return false;
            }

            if (observationExtraPropertyModel1.UseOrientLimit != observationExtraPropertyModel2.UseOrientLimit)
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Vaf.Equals(observationExtraPropertyModel2.Vaf))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Vax.Equals(observationExtraPropertyModel2.Vax))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.VerLimit.Equals(observationExtraPropertyModel2.VerLimit))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Vlf.Equals(observationExtraPropertyModel2.Vlf))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Vlx.Equals(observationExtraPropertyModel2.Vlx))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Vqf.Equals(observationExtraPropertyModel2.Vqf))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.Vqx.Equals(observationExtraPropertyModel2.Vqx))
            {
                return false;
            }

            if (observationExtraPropertyModel1.WeatherModel != observationExtraPropertyModel2.WeatherModel)
            {
                return false;
            }

            // CarrierWavelength and RefractionIndex use the same exact double comparison as the
            // earlier doubles.
            if (!observationExtraPropertyModel1.CarrierWavelength.Equals(observationExtraPropertyModel2.CarrierWavelength))
            {
                return false;
            }

            if (!observationExtraPropertyModel1.RefractionIndex.Equals(observationExtraPropertyModel2.RefractionIndex))
            {
                return false;
            }

            // The short device ids are compared by value with !=.
            if (observationExtraPropertyModel1.DriverIdTs != observationExtraPropertyModel2.DriverIdTs)
            {
                return false;
            }

            if (observationExtraPropertyModel1.DeviceEdmTs != observationExtraPropertyModel2.DeviceEdmTs)
            {
                return false;
            }

            // String != is ordinal and case-sensitive, so "Unknown|unknown|unknown" differs from
            // Default's lowercase text. Two nulls count as equal, but null against any string does
            // not.
            if (observationExtraPropertyModel1.DeviceNameTs != observationExtraPropertyModel2.DeviceNameTs)
            {
                return false;
            }

            if (observationExtraPropertyModel1.DriverIdGnss != observationExtraPropertyModel2.DriverIdGnss)
            {
                return false;
            }

            if (observationExtraPropertyModel1.DeviceAntennaIdGnss != observationExtraPropertyModel2.DeviceAntennaIdGnss)
            {
                return false;
            }

            // Compared last, using the same ordinal string rule as DeviceNameTs.
            if (observationExtraPropertyModel1.DeviceNameGnss != observationExtraPropertyModel2.DeviceNameGnss)
            {
                return false;
            }

            // Reached only when all 46 checks have passed.
            return true;
        }
    }
}
