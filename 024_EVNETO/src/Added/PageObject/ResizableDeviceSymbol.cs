using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;

namespace EVNETO.PageObject
{
    /// <summary>
    /// A device drawn to a size chosen on the drawing (duct, rail): its outline box, height and
    /// the mounting holes along it (first hole at HoleX/HoleY from the corner, HoleInterval apart,
    /// HoleDiameter across), kept in its extended data. The holes are circles on the hole layer.
    /// </summary>
    public class ResizableDeviceSymbol : DeviceSymbol
    {
        public ResizableDeviceSymbol(string handle, long pageNodeId) : base(handle, pageNodeId)
        {
        }

        public ResizableDeviceSymbol(ObjectId objId, long pageNodeId) : base(objId, pageNodeId)
        {
        }

        public double Height { get; set; }
        public double HoleX { get; set; }
        public double HoleY { get; set; }
        public double HoleDiameter { get; set; }
        public double HoleInterval { get; set; }

        /// <summary>The outline box as last measured (null before AdjustHeight or a load).</summary>
        public Extents3d? Extents { get; private set; }

        /// <summary>Forgets the measured outline, so it is measured again.</summary>
        public void ResetSizeParameters()
        {
            Extents = null;
        }

        protected override void SetXData(PageSymbolXDataIO xData)
        {
            base.SetXData(xData);
            Height = xData.GetDeviceHeight();
            HoleX = xData.GetHoleX();
            HoleY = xData.GetHoleY();
            HoleDiameter = xData.GetHoleDiameter();
            HoleInterval = xData.GetHoleInterval();
        }

        public override PageSymbolXDataIO GetXData()
        {
            var xData = base.GetXData();
            xData.SetDeviceHeight(Height);
            xData.SetHoleX(HoleX);
            xData.SetHoleY(HoleY);
            xData.SetHoleDiameter(HoleDiameter);
            xData.SetHoleInterval(HoleInterval);
            return xData;
        }

        public override bool AppLoad(Transaction tran, Database db)
        {
            if (!base.AppLoad(tran, db))
            {
                return false;
            }
            Extents = GetBounds(tran, db);
            return true;
        }

        /// <summary>Height and length of the outline (Y and X extents).</summary>
        public bool GetSize(Transaction tran, Database db, out double height, out double length)
        {
            var ext = GetBounds(tran, db);
            if (!ext.HasValue)
            {
                height = length = 0;
                return false;
            }
            height = ext.Value.MaxPoint.Y - ext.Value.MinPoint.Y;
            length = ext.Value.MaxPoint.X - ext.Value.MinPoint.X;
            return true;
        }

        /// <summary>Measures the outline again and takes its height.</summary>
        public void AdjustHeight(Transaction tran, Database db)
        {
            Extents = GetBounds(tran, db);
            double height, length;
            if (GetSize(tran, db, out height, out length))
            {
                Height = height;
            }
        }

        /// <summary>
        /// Draws the mounting holes along the outline (placed by the matrix) on the hole layer.
        /// Nothing is drawn without a diameter or an interval.
        /// </summary>
        public void DrawHoles(Transaction tran, Database db, Matrix3d mat)
        {
            var ext = Extents ?? GetBounds(tran, db);
            if (!ext.HasValue || HoleDiameter <= 0 || HoleInterval <= 0)
            {
                return;
            }
            DwgInfoUtils.CreateLayer(tran, db, EVNETO.Common.EVNETOApp.AppConstants.Symbol.MountingHoleLayer);
            double y = ext.Value.MinPoint.Y + HoleY;
            for (double x = ext.Value.MinPoint.X + HoleX; x <= ext.Value.MaxPoint.X - HoleX + 1e-9; x += HoleInterval)
            {
                var circle = new Circle(new Point3d(x, y, 0).TransformBy(mat), Vector3d.ZAxis, HoleDiameter / 2)
                {
                    Layer = EVNETO.Common.EVNETOApp.AppConstants.Symbol.MountingHoleLayer,
                };
                DwgInfoUtils.AddDatabaseEntity(tran, db, circle);
            }
        }
    }
}
