// Types of ReportDataGenerator: the volumes gathered per
// material (under both names its files give them), the topsoil volume per material, and the helpers its files name in other forms
// than the ones they hold.
using System.Collections;
using System.Collections.Generic;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Geometry.Region;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        /// <summary>A site region of the report (one region the site improvement layers close, its child regions as holes): its
        /// regions builder and name.</summary>
        private class SiteRegion
        {
            private readonly Project project;

            public SiteRegion(Project project) => this.project = project;

            public string Name { get; set; }
            public RegionBuilder RegionBuilder { get; private set; }

            /// <summary>Builds the regions of one region (its outline, its children's outlines as holes); false when they close no
            /// area.</summary>
            public bool BuildRegionBuilder(Region region)
            {
                if (region?.Outline == null || !region.Outline.IsClosed)
                    return false;
                var builder = new RegionBuilder { LinearErrorTolerance = RegionBuilder.DefaultErrorTolerance, MinimumAllowableArea = RegionBuilder.DefaultMinimumAllowableArea };
                builder.Add(region.Outline);
                foreach (Region child in region.ChildRegions())
                    builder.Add(child.Outline);
                builder.Build();
                if (builder.Regions().Count == 0)
                    return false;
                RegionBuilder = builder;
                return true;
            }
        }
        private class QuantityFactory { }
        private class PointCache { }
        private class SiteRegionVolume { }

        /// <summary>The bank volume cut of one material.</summary>
        private class Volumes
        {
            public EarthenMaterial Material;
            public double Volume;
        }

        private class VolumesDataDictionaryItem : Volumes
        {
            public VolumesDataDictionaryItem(EarthenMaterial material, double volume)
            {
                Material = material;
                Volume = volume;
            }
        }

        /// <summary>The volumes cut per material (by title), how many materials were excavated in the last area, the hauling factor
        /// used where several were, and the sums of the bank excess and the loose waste.</summary>
        private class VolumesDataDictionary
        {
            public readonly Hashtable VolumesPerMaterialDict = new Hashtable();
            public int MaxExcavatedMaterialCount;
            public double GenerializedHaulingFactor = 1.0;
            public double BankExcessSum;
            public double LooseWasteSum;
        }

        private class VolumesPerMaterialData : VolumesDataDictionary { }

        /// <summary>The topsoil volume of one material placed by the site improvements (area times topsoil thickness).</summary>
        private class VolumesDataDictionaryWritebackItem
        {
            public VolumesDataDictionaryWritebackItem(uint serialNumber, EarthenMaterial material)
            {
                SerialNumber = serialNumber;
                Material = material;
            }

            public uint SerialNumber { get; }
            public EarthenMaterial Material { get; }
            public double Volume { get; private set; }

            /// <summary>Adds the topsoil an area of the landscape takes.</summary>
            public void Update(double area, TopsoilLandscape topsoil) => Volume += area * (topsoil.TopThickness + topsoil.ExtraThickness);

            /// <summary>The loose volume of a bank volume of the material.</summary>
            public double GetLooseWaste(double bankVolume) => Material != null && Material.Bulkage > 0 ? bankVolume * Material.Bulkage : bankVolume;

            /// <summary>The material's grade as topsoil, as the report writes it.</summary>
            public string RichnessGradeName => AssemblyContext.GetResourceString(
                Material != null && (TopsoilRichnessType)Material.MaterialProperty == TopsoilRichnessType.Good
                    ? ReportStrings.Resource.RichnessGoodTitle : ReportStrings.Resource.RichnessPoorTitle, true);
        }

        /// <summary>The loose (bulked) and compacted (shrunk) volumes of a bank volume of the material.</summary>
        private static void GetTotalLooseandWasteVolumes(double volume, EarthenMaterial material, out double looseVolume, out double compactedVolume)
            => ApplyBulkAndShrink(volume, material, out looseVolume, out compactedVolume);

        /// <summary>A value split into what is below zero (as a positive amount) and what is above.</summary>
        private static void GetTotalLooseandWasteVolumes(double value, out double negativeAmount, out double positiveAmount)
            => SplitBySign(value, out negativeAmount, out positiveAmount);

        /// <summary>The title a material's rows are written under (its name, or the no-material text).</summary>
        private static string DetermineTitle(EarthenMaterial material) => GetMaterialName(material);
        private static string GetMaterialInfo(EarthenMaterial material) => GetMaterialName(material);

        /// <summary>Enters an area's loose waste in the topsoil statistics of the stripping material (when one is set).</summary>
        private void UpdateHaulingWaste(string title, double looseWaste, EarthenMaterial topsoilMaterial)
        {
            if (topsoilMaterial != null && looseWaste > 0)
                AddTopsoilStatistics(topsoilMaterial.Name, 0.0, looseWaste);
        }
    }
}
