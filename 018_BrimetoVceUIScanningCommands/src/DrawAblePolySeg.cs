/*
 * Draws a PolySeg as one overlay polyline in a bag, and draws nothing in the limit slicer view.
 * The PolySeg is linearized with the second, vertical PolySeg, at a spacing taken from the view's
 * model units per pixel and from the project's maximum segment length. The resulting points are
 * wrapped in a primitive provider and added to the bag.
 */
using System.Drawing;
using Brimeto.Vce.Core;
using Brimeto.Vce.Draw;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.GE.Primitives.Depth;
using Brimeto.Vce.Interfaces.GE.PrimitiveProviders;
using Brimeto.Vce.Interfaces.GE;
using Brimeto.Vce.GE.Base;
using Brimeto.Vce.GE.Base.PrimitiveProviders;
using Brimeto.Vce.GE.Base.Primitives;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class DrawAblePolySeg : DrawAble
    {
        private PolySeg polySeg;
        private PolySeg verticalPolySeg;

        public DrawAblePolySeg(PolySeg polySeg, PolySeg verticalPolySeg, Color color, int markerThickness)
            : base(color, markerThickness)
        {
            this.polySeg = polySeg;
            this.verticalPolySeg = verticalPolySeg;
        }

        public override void AddToBag(IBagControl bag)
        {
            if (Brimeto.Vce.Core.Helper.IsLimitSlicerView(bag)) return;
            var project = BrimetoOffice.TheOffice.CurrentProject;
            // When there is no current project, the settings object is requested with null.
            IModel3DCompSettings modelSettings = Model3DCompSettings.ProvideSettingsObject(project == null ? null : project.VceCoreProject);
            // Ten pixels in model units: for example, 0.02 units per pixel gives 0.2.
            double prjUnitsPerPixel = (double)(bag.ModelUnitsPerPixel() * 10);
            // The same pixel-based value is passed as both of the first two arguments.
            PolySeg linearized = polySeg.Linearize(prjUnitsPerPixel, prjUnitsPerPixel, modelSettings.MaximumSegmentLength,
                verticalPolySeg, false, 0);

            PolySegBag newBag = new PolySegBag();
            PrimitivePolyline line = new PrimitivePolyline
            {
                PrimitiveLayer = PrimitiveLayer.Overlay,
                Points = linearized.ToPoint3DArray(),
                Color = Color,
                Thickness = m_LineThickness,
                Style = 2
            };

            newBag.line = line;
            // The lambda reads newBag.line each time it runs, so it returns whatever line the
            // holder has then.
            bag.AddPrimitiveProvider(new Node<IPrimitiveProvider>(new PrimitiveProvider(
                () => new PrimitivePolyline[] { newBag.line })));
        }

        /// <summary>
        /// Holds the polyline in a field that the provider lambda captures by reference.
        /// </summary>
        private class PolySegBag
        {
            public PrimitivePolyline line;
        }
    }
}
