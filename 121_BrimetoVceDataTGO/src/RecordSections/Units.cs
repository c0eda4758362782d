/*
 * Maps two text fields from an array to a units keyword line. Formate reads the From element as
 * the main units name, upper-cases it and picks one of four prefix keywords. It then calls a
 * helper that reads the To element and chooses a suffix keyword, and the US foot branch uses its
 * own helper with a different set of accepted values. The constructor forwards its arguments to
 * RecordSectionBase, and SectionName returns a keyword from the Strings resources.
 */
using System;
using System.Data.OleDb;
using System.Globalization;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.ComputationEngine;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    internal class Units : RecordSectionBase
    {
        public Units(FileReader fileReader, OleDbDataReader recordSet, RawData.RawDataBlock rawDataBlock)
            : base(fileReader, recordSet, rawDataBlock)
        {
        }

        protected override string SectionName
        {
            get
            {
                return g.Project.VCE.Resources.Strings.StKeywordUnits;
            }
        }

        /// <summary>
        /// The result is the prefix keyword joined directly to the helper's suffix, with no
        /// delimiter. Null or empty From text throws ArgumentException. A non-empty value that
        /// matches none of the four resource strings returns string.Empty without reading the To
        /// element.
        /// </summary>
        protected override string Formate(object[] results)
        {
            RecordSectionBase.CheckMissingValue(ref results);

            var units = Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexFrom], CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(units))
            {
                throw new ArgumentException(g.Project.VCE.Resources.Strings.StDbEmptyUnits);
            }

            // Only the From text is upper-cased, using the invariant culture. The == tests are
            // ordinal and case-sensitive, so a match needs the resource value to equal the
            // upper-cased text exactly. The checks run in order, and the first match returns.
            var upperUnits = units.ToUpperInvariant();
            if (upperUnits == g.Project.VCE.Resources.Strings.StOnlyDistanceMetersString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordDistanceUnits + GetDistanceUnitsString(results);
            }

            if (upperUnits == g.Project.VCE.Resources.Strings.StOnlyDistanceFeet)
            {
                return g.Project.VCE.Resources.Strings.StKeywordFeetDistanceUnits + GetDistanceUnitsString(results);
            }

            if (upperUnits == g.Project.VCE.Resources.Strings.StOnlyDistanceInternationalFoot)
            {
                return g.Project.VCE.Resources.Strings.StKeywordInternationalFootDistanceUnits +
                       GetDistanceUnitsString(results);
            }

            // The US foot branch calls GetDistanceUnitsStringForUSFoot instead, which accepts a
            // different set of To values.
            if (upperUnits == g.Project.VCE.Resources.Strings.StOnlyDistanceUSFoot)
            {
                return g.Project.VCE.Resources.Strings.StKeywordUSFootDistanceUnits +
                       GetDistanceUnitsStringForUSFoot(results);
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads the To element and returns the keyword for one of four accepted values. These are
        /// compared ordinally and without upper-casing, so the To text must match case for case.
        /// Null or empty text throws ArgumentException with the StDbEmptyDistanceUnits message, and
        /// so does a non-empty value that matches none of the four.
        /// </summary>
        private static string GetDistanceUnitsString(object[] results)
        {
            var distanceUnits = Convert.ToString(results[
                ProcessingConstants.KMtrPackedPointDataAdapterIndexTo], CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(distanceUnits))
            {
                throw new ArgumentException(g.Project.VCE.Resources.Strings.StDbEmptyDistanceUnits);
            }

            if (distanceUnits == g.Project.VCE.Resources.Strings.StOnlyMeterString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordDistanceUnitsMeter;
            }

            if (distanceUnits == g.Project.VCE.Resources.Strings.StOnlyFeetString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordUnitsFeet;
            }

            if (distanceUnits == g.Project.VCE.Resources.Strings.StOnlyInternationalFootString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordUnitsIntlFoot;
            }

            if (distanceUnits == g.Project.VCE.Resources.Strings.StOnlyUSSurveyFootString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordUnitsUsSurveyFoot;
            }

            throw new ArgumentException(g.Project.VCE.Resources.Strings.StDbEmptyDistanceUnits);
        }

        /// <summary>
        /// Accepts three To values: the US survey foot, chain and US foot strings, compared
        /// case-sensitively. Null, empty or any other value throws ArgumentException with
        /// StDbEmptyUSFootDistanceUnits. The meter, feet and international foot values that
        /// GetDistanceUnitsString accepts are not in this list, so they throw here.
        /// </summary>
        private static string GetDistanceUnitsStringForUSFoot(object[] results)
        {
            var distanceUnits = Convert.ToString(results[
                ProcessingConstants.KMtrPackedPointDataAdapterIndexTo], CultureInfo.InvariantCulture);

            if (string.IsNullOrEmpty(distanceUnits))
            {
                throw new ArgumentException(g.Project.VCE.Resources.Strings.StDbEmptyUSFootDistanceUnits);
            }

            if (distanceUnits == g.Project.VCE.Resources.Strings.StOnlyUSSurveyFootString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordUnitsMilesAndFeetUSVersion;
            }

            if (distanceUnits == g.Project.VCE.Resources.Strings.StOnlyChainString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordUnitsChainsAndLinksUS;
            }

            if (distanceUnits == g.Project.VCE.Resources.Strings.StOnlyUSFootString)
            {
                return g.Project.VCE.Resources.Strings.StKeywordUnitsUSFoot;
            }

            throw new ArgumentException(g.Project.VCE.Resources.Strings.StDbEmptyUSFootDistanceUnits);
        }
    }
}
