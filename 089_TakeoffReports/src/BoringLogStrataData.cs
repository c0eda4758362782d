namespace Takeoff.Reports
{
    /// <summary>Represents a single boring log strata data element.</summary>
    public class BoringLogStrataData
    {
        /// <summary>Gets or sets the name of the boring log strata.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the vertical depth of the boring log strata.</summary>
        public double Depth { get; set; }

        /// <summary>Gets or sets the elevation of the boring log strata.</summary>
        public double Elevation { get; set; }

        /// <summary>Gets or sets the thickness of the boring log strata.</summary>
        public double Thickness { get; set; }

        /// <summary>Gets or sets the earthen material for the boring log strata.</summary>
        public string Material { get; set; }
    }
}
