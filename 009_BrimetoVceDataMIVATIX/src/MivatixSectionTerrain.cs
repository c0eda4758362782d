using System.Collections.Generic;
using System.Globalization;

namespace Brimeto.Vce.Data.MIVATIX
{

    /// <summary>
    /// Mivatix terrain model for a closest station.
    /// </summary>
    public class MivatixSectionTerrain
    {
        /// <summary>
        /// number format.
        /// </summary>
        private readonly NumberFormatInfo nf = new NumberFormatInfo() { CurrencyDecimalSeparator = "." };
        /// <summary>
        /// constructor to  mivatix terrain
        /// </summary>
        public MivatixSectionTerrain(double section)
        {
            this.Section = section;
        }

        /// <summary>
        /// get all the layers in mivatix toopo section.
        /// </summary>
        readonly List<MivatixLayerGeneral> layerments = new List<MivatixLayerGeneral>();

        /// <summary>
        /// gets the  array of  layers in the topo section.
        /// </summary>
        public MivatixLayerGeneral[] Layers
        {
            get { return layerments.ToArray(); }
        }

        /// <summary>
        /// adding a layer to the topo section.
        /// </summary>
        public void Add(MivatixLayerGeneral layer)
        {
            layerments.Add(layer);
        }

        private double section;

        /// <summary>
        /// gets a section station
        /// </summary> 
        public double Section
        {
            get { return section; }
            private set { section = value; }
        }

        /// <summary>
        /// concatenation of section
        /// </summary>
        public override string ToString()
        {
            return Section.ToString("F3", nf);
        }

        /// <summary>
        /// getting the surface points for the layer at its station.
        /// </summary>
        /// <param name="layerName">layer type</param>

        internal MivatixSurfacePoint[] GetSurfaceNeg(string layerName)
        {
            foreach (MivatixLayerGeneral layer in Layers)
            {
                if (layerName == layer.Name)
                    return layer.NegSurfaces;
            }
            return new MivatixSurfacePoint[0];
        }

        /// <summary>
        /// getting the surface points for the layer at its station.
        /// </summary>
        /// <param name="layerName">layer type</param>
        internal MivatixSurfacePoint[] GetSurfacePos(string layerName)
        {
            foreach (MivatixLayerGeneral layer in Layers)
            {
                if (layerName == layer.Name)
                    return layer.PosSurfaces;
            }

            return new MivatixSurfacePoint[0];
        }
    }
}
