/*
 * Holds one build-up record: a section value and six string labels fixed at construction, plus an
 * ordered list of layers. Add appends each layer as a depth and a name to two parallel lists, so
 * entries at the same index describe one layer.
 */
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Sdk.Core.Numerics;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Interfaces.ExportCoordinateDataProvider;
using Brimeto.Sdk.Alignment;

namespace Brimeto.Vce.Data.MIVATIX
{
    public class BuildUps
    {
		/// <summary>
		/// Layer depths in the order Add received them; index i matches layerName[i].
		/// </summary>
		public List<double> layerDepth = new List<double>();

        public List<string> layerName = new List<string>();

        private static NumberFormatInfo format = new NumberFormatInfo {
            NumberDecimalSeparator = ".",
            NumberGroupSeparator = "."
        };

        public double Section
        {
            get;
            private set;
        }

        public string InnerLeft
        {
            get;
            private set;
        }

        public string InnerRight
        {
            get;
            private set;
        }

        public string OuterLeft
        {
            get;
            private set;
        }

        public string OuterRight
        {
            get;
            private set;
        }

        public string EdgeLeft
        {
            get;
            private set;
        }

        public string EdgeRight
        {
            get;
            private set;
        }

        /// <summary>
        /// Only the constructor sets the section and the six labels, since their setters are
        /// private; values are stored as given, including null.
        /// </summary>
        public BuildUps(double section, string innerLeft, string innerRight, string outerLeft, string outerRight, string edgeLeft, string edgeRight)
		{
			Section = section;

			this.InnerLeft = innerLeft;

			this.InnerRight = innerRight;

			this.OuterLeft = outerLeft;

			this.OuterRight = outerRight;

            this.EdgeLeft = edgeLeft;

            this.EdgeRight = edgeRight;
        }

        /// <summary>
        /// Appends to both lists in one call so their counts stay equal; duplicate names or depths
        /// are kept as separate layers.
        /// </summary>
        public void Add(double layerVal, string lName)
        {
            layerDepth.Add((layerVal));

            layerName.Add(lName);
        }

    }
}
