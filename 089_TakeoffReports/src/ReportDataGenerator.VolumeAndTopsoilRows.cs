/*
 * Builds the report rows of a quantities dataset for takeoff reports, adding one row to one table
 * per call. Every helper returns without doing anything while quantitiesDataSet is null, so
 * callers can invoke them before a dataset exists. Most copy their arguments straight into a new
 * typed row and append it. A few derive values: per-material volumes from the material's bulkage
 * and shrinkage, the statistics note from whether strata exist, AOI areas from the design surface
 * or the selection, and material factors as percentage or three-decimal text. Rows land in each
 * table in the order the calls are made.
 */
using System;
using System.Linq;
using Brimeto.Vce.Gem.Civil;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Reports;
using Brimeto.Vce.Constants;
using Brimeto.Vce.Services;
using Brimeto.Vce.Exceptions;
using Brimeto.Vce.Utils.Collections.Generic;
using Brimeto.Vce.Domain.ComputedMaterials;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Core.TopoValueServices;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Utils;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator : IReportDataGenerator
    {
        protected void AddTopsoilMaterialsRow(EarthenMaterial Material, string Type, bool usePercent)
        {
            QuantitiesDataSet.TopsoilMaterialsRow tmr;
            if (quantitiesDataSet == null)
                return;
            // Turns the material into display text; a null material still yields a name from
            // GetMaterialInfo and factors based on Constants.None.
            GetDataFromEarthMaterial(Material, usePercent, out string MaterialName, out string shrinkFact, out string bulkFact, out string compactValue);

            tmr = quantitiesDataSet.TopsoilMaterials.NewTopsoilMaterialsRow();
            tmr.Type = Type;
            tmr.Name = MaterialName;
            tmr.Shrinkage = shrinkFact;
            tmr.Bulkage = bulkFact;
            tmr.Compaction = compactValue;
            quantitiesDataSet.TopsoilMaterials.Rows.Add(tmr);
        }

        /// <summary>
        /// The note column starts as the strata note and is replaced only when the project has no
        /// strata; haulingCompactionFactor matters only in that replacement.
        /// </summary>
        protected void AddStatisticsRow(string material, double bankExcess, double LooseWaste, bool showDash, double bankBorrowPit, double haulingCompactionFactor = 1)
        {
            string note6;
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.StatisticsRow sr = quantitiesDataSet.Statistics.NewStatisticsRow();
            sr.BankBorrowPit = bankBorrowPit;
            sr.IsDash = showDash;
            sr.BankExcess = bankExcess;
            sr.Material = material;
            sr.LooseWaste = LooseWaste;
            note6 = AssemblyContext.GetResourceString("Topsoil_Strata_Quantities_Note5");
            // With no strata, a positive bankExcess picks the excess note, and zero or negative
            // picks the default note.
            if (DoesStrataExist(project) == false) 
            {
                if (bankExcess > 0)
                    note6 = string.Format(AssemblyContext.GetResourceString("Statistics_Note6_Excess"), haulingCompactionFactor.ToString("P0"));
                else
                    note6 = AssemblyContext.GetResourceString("Statistics_Note6_Default");
            }

            sr.Note6 = note6;
            quantitiesDataSet.Statistics.Rows.Add(sr);
        }

        /// <summary>
        /// A plain copy of per-AOI totals; area defaults to 0 when the caller has none to give.
        /// </summary>
        protected void AddVolumesPerAOIRow(string aoi, double bankCut, double looseHaul, double bankFillContrib, double BankFill, double bankExcess, double looseWaste, bool isDash, double area = 0)
        {
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.VolumesPerAOIRow vpfr = quantitiesDataSet.VolumesPerAOI.NewVolumesPerAOIRow();
            vpfr.AOI = aoi;
            vpfr.BankCut = bankCut;
            vpfr.LooseHaulage = looseHaul;
            vpfr.BankFillContribution = bankFillContrib;
            vpfr.IsDash = isDash;
            vpfr.BankExcess = bankExcess;
            vpfr.LooseWaste = looseWaste;
            vpfr.Area = area;
            vpfr.BankFillRequired = BankFill;
            quantitiesDataSet.VolumesPerAOI.Rows.Add(vpfr);
        }

        /// <summary>
        /// Loose and bank-fill volumes are derived from the bank cut, for example 100 of cut with
        /// bulkage 1.25 and shrinkage 0.9 gives 125 loose and 90 bank fill.
        /// </summary>
        protected void AddVolumesPerMaterialRow(EarthenMaterial Material, double BankCut)
        {
            if (quantitiesDataSet == null)
                return;

            QuantitiesDataSet.VolumesPerMaterialRow vmr = quantitiesDataSet.VolumesPerMaterial.NewVolumesPerMaterialRow();

            vmr.BankCut = BankCut;
            vmr.Material = GetMaterialInfo(Material);
            if (Material != null)
            {
                vmr.LooseHaulage = BankCut * Material.Bulkage;
                vmr.BankFillContribution = BankCut * Material.Shrinkage;
            }
            else
            {
                vmr.LooseHaulage = BankCut;
                vmr.BankFillContribution = BankCut;
            }
            quantitiesDataSet.VolumesPerMaterial.Rows.Add(vmr);
        }

        /// <summary>
        /// Records one AOI and material combination; unlike AddVolumesPerMaterialRow, the caller
        /// supplies the derived volumes already computed.
        /// </summary>
        protected void AddVolumesRow(string AOI, string Material, double BankCut, double LooseHaul, double BankFillContrib)
        {
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.VolumesRow vr = quantitiesDataSet.Volumes.NewVolumesRow();
            vr.Material = Material;
            vr.BankCut = BankCut;
            vr.AOI = AOI;
            vr.LooseHaulage = LooseHaul;
            vr.BankFillContribution = BankFillContrib;
            quantitiesDataSet.Volumes.Rows.Add(vr);
        }

        protected void AddTopsoilVolumeStrippingRow(string name, string material, string richness, double bankAvailable, double loose, double bankContribution)
        {
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.TopsoilVolumeStrippingRow tvsr = quantitiesDataSet.TopsoilVolumeStripping.NewTopsoilVolumeStrippingRow();
            tvsr.Name = name;
            tvsr.Material = material;
            tvsr.Richness = richness;
            tvsr.BankAvailable = bankAvailable;
            tvsr.Loose = loose;
            tvsr.BankContribution = bankContribution;
            quantitiesDataSet.TopsoilVolumeStripping.Rows.Add(tvsr);
        }

        /// <summary>
        /// The arguments fill columns with different names: bankAvailable goes to BankRequired,
        /// loose to BankExcessDeficit and bankContribution to LooseWasteBorrow.
        /// </summary>
        protected void AddTopsoilVolumeReplacementRow(string name, string material, string richness, double bankAvailable, double loose, double bankContribution)
        {
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.TopsoilVolumeReplacementRow tvrr = quantitiesDataSet.TopsoilVolumeReplacement.NewTopsoilVolumeReplacementRow();
            tvrr.Name = name;
            tvrr.Material = material;
            tvrr.Richness = richness;
            tvrr.BankRequired = bankAvailable;
            tvrr.BankExcessDeficit = loose;
            tvrr.LooseWasteBorrow = bankContribution;
            quantitiesDataSet.TopsoilVolumeReplacement.Rows.Add(tvrr);
        }

        protected void AddSiteSubgradeRow(string AOI, string baseName, string siteImprovementName, int strataLine, string material,
            double bankCut, double fillSupplied, double fillRequired, double cutArea, double fillArea, double onGradeArea, double area)
        {
            if (quantitiesDataSet == null)
                return;
            // A row is skipped when all three volumes fall below 0.0001, so negative values are
            // skipped too; the area arguments play no part in this test.
            if (bankCut < 0.0001 && fillSupplied < 0.0001 && fillRequired < 0.0001)
                return;

            QuantitiesDataSet.IndividualRegionMassEarthworksRow sur = quantitiesDataSet.IndividualRegionMassEarthworks.NewIndividualRegionMassEarthworksRow();

            sur.Material = material;
            sur.BankCut = bankCut;
            sur.AOI = AOI;
            sur.FillRequired = fillRequired;
            sur.FillSupplied = fillSupplied;
            sur.BaseName = baseName;
            sur.SiteImprovement = siteImprovementName;
            sur.StrataLine = strataLine;
            sur.Area = area;
            sur.AreaCut = cutArea;
            sur.AreaFill = fillArea;
            sur.AreaOnGrade = onGradeArea;
            quantitiesDataSet.IndividualRegionMassEarthworks.Rows.Add(sur);
        }

        /// <summary>
        /// As in AddTopsoilVolumeReplacementRow, bankAvailable, loose and bankContribution fill
        /// BankRequired, BankExcessDeficit and LooseWasteBorrow.
        /// </summary>
        protected void AddTopsoilVolumeExcessRow(string name, string material, string richness, double bankAvailable, double loose, double bankContribution)
        {
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.TopsoilVolumeExcessRow tver = quantitiesDataSet.TopsoilVolumeExcess.NewTopsoilVolumeExcessRow();
            tver.Name = name;
            tver.Material = material;
            tver.Richness = richness;
            tver.BankRequired = bankAvailable;
            tver.BankExcessDeficit = loose;
            tver.LooseWasteBorrow = bankContribution;
            quantitiesDataSet.TopsoilVolumeExcess.Rows.Add(tver);
        }

        /// <summary>
        /// Stores one summary line per topsoil entry, with looseDensity kept as a flag beside the
        /// stripped, borrowed and wasted figures.
        /// </summary>
        protected void AddTopsoilVolumeSummaryRow(string name, bool looseDensity, string material, string richness, double stripped, double borrowed, double wasted)
        {
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.TopsoilVolumeSummaryRow tsr = quantitiesDataSet.TopsoilVolumeSummary.NewTopsoilVolumeSummaryRow();
            tsr.Name = name;
            tsr.LooseDensity = looseDensity;
            tsr.Material = material;
            tsr.Richness = richness;
            tsr.Stripped = stripped;
            tsr.Borrowed = borrowed;
            tsr.Wasted = wasted;
            quantitiesDataSet.TopsoilVolumeSummary.Rows.Add(tsr);
        }

        /// <summary>
        /// Adds an AOI row covering the whole design surface, named from a resource string, with
        /// BoundaryCount 0 since no boundary selection is involved.
        /// </summary>
        protected void AddEntireSiteAOIRow(uint designSurfaceSerial)
        {
            if (quantitiesDataSet == null)
                return;
            double surfaceArea = 0.0;
            // The serial is resolved through the project's concordance; a null result leaves the
            // area at 0, and any object that is not a Model3D makes the cast throw.
            Brimeto.Vce.Gem.Model3D ds = (Brimeto.Vce.Gem.Model3D)project.Concordance.Lookup(designSurfaceSerial);
            if (ds != null)
            {
                // Only the first area output is used; the second is discarded.
                SurfaceArea.ComputeArea(ds, out surfaceArea, out double _);
            }

            QuantitiesDataSet.AOIsRow ar = quantitiesDataSet.AOIs.NewAOIsRow();
            ar.Name = AssemblyContext.GetResourceString("Topsoil_Design_Surface_Extents");
            ar.Area = surfaceArea;
            ar.BoundaryCount = 0;
            quantitiesDataSet.AOIs.Rows.Add(ar);
        }

        /// <summary>
        /// The selection must be a StaticSelection, because its name and boundary count are read
        /// through casts that throw for any other selection type.
        /// </summary>
        private void AddAOIRow(UserSelection aoi)
        {
            if (quantitiesDataSet == null)
                return;
            double area = RegionAOI.GetAOIArea(project, aoi);
            QuantitiesDataSet.AOIsRow ar = quantitiesDataSet.AOIs.NewAOIsRow();
            ar.Name = ((StaticSelection)aoi).Name;
            ar.BoundaryCount = ((StaticSelection)aoi).Count;
            quantitiesDataSet.AOIs.Rows.Add(ar);
            // Area is assigned after the row has been added; the row object is the one held by the
            // table, so the value still reaches it.
            ar.Area = area;
        }

        /// <summary>
        /// Appends one free-text note to the topsoil notes table.
        /// </summary>
        private void AddTopsoilNoteRow(string note)
        {
            if (quantitiesDataSet == null)
                return;
            QuantitiesDataSet.TopsoilNotesRow tnr = quantitiesDataSet.TopsoilNotes.NewTopsoilNotesRow();
            tnr.Note = note;
            quantitiesDataSet.TopsoilNotes.Rows.Add(tnr);
        }

        /// <summary>
        /// Produces the name and the three factor strings for a material, as percentages or as raw
        /// factors, with Constants.None standing in for every factor when the material is null.
        /// </summary>
        private void GetDataFromEarthMaterial(EarthenMaterial material, bool usePercent, out string materialName, out string shrinkText, out string swellText, out string haulingText)
        {
            double shrinkFactor;
            double swellFactor;
            double hauling;
            materialName = GetMaterialInfo(material);
            if (material != null)
            {
                shrinkFactor = material.Shrinkage;
                swellFactor = material.Bulkage;
                hauling = material.Hauling;
            }
            else
            {
                shrinkFactor = Brimeto.Vce.Constants.Constants.None;
                swellFactor = Brimeto.Vce.Constants.Constants.None;
                hauling = Brimeto.Vce.Constants.Constants.None;
            }

            if (usePercent)
            {
                double shrinkPercent = ConvertShrinkFactor(true, shrinkFactor);
                double swellPercent = ConvertSwellFactor(true, swellFactor);
                // Hauling goes through the shrink conversion rather than the swell one.
                double haulingPercent = ConvertShrinkFactor(true, hauling);
                // The "#%" format multiplies by 100 and rounds, for example 0.25 gives "25%", and
                // a value that rounds to zero prints as "%" alone.
                shrinkText = string.Format("{0:#%}", shrinkPercent);
                swellText = string.Format("{0:#%}", swellPercent);
                haulingText = string.Format("{0:#%}", haulingPercent);
                return;
            }
            // Raw factors are printed to three decimals, for example 1.25 as "1.250".
            shrinkText = shrinkFactor.ToString("0.000");
            swellText = swellFactor.ToString("0.000");
            haulingText = hauling.ToString("0.000");
        }
    }
}
