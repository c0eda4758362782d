/*
 * Wraps an infinite construction line (Xline) on the "Separate" layer as a horizontal or vertical
 * page divider. CreateSeparator builds the Xline, positions it with the static SetPosition and
 * adds it to the database. It then saves and reloads the wrapper, so BasePoint and SecondPoint are
 * filled from the stored entity. Horizontal lines get base point (0, y) and vertical lines get (x,
 * 0), with the second point one unit along the line. SeparatedArea relies on this to tell the two
 * kinds apart. The instance SetPosition moves an existing line in place.
 */
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;
using Itjp.Ijcad.GraphicsInterface;
using EVNETO.Common.Symbol;
using EVNETO.Common.Utility;
using EVNETO.Common.EVNETOApp;
using ITJVector3d = Itjp.Ijcad.Geometry.Vector3d;
using ITJPoint3d = Itjp.Ijcad.Geometry.Point3d;
using ITJColor = Itjp.Ijcad.Colors.Color;
using ITJColorMethod = Itjp.Ijcad.Colors.ColorMethod;
using ITJTolerance = Itjp.Ijcad.Geometry.Tolerance;

namespace EVNETO.PageObject
{
    public class Separator : Symbol
    {
        public static Symbol CreateSeparator(Transaction tran, Database db, ITJPoint3d pt, bool isHorizontal)
        {
            var xline = new Xline();
            SetPosition(xline, pt, isHorizontal);
            DwgInfoUtils.AddDatabaseEntity(tran, db, xline);

            var block = new Separator(xline.ObjectId) { Layer = "Separate" };
            block.AppSave(tran, db);
            block.AppLoad(tran, db);
            return block;
        }

        /// <summary>
        /// Only one coordinate of pt is used. For pt = (5, 7), a horizontal line gets (0, 7)–(1, 7)
        /// and a vertical line gets (5, 0)–(5, 1).
        /// </summary>
        public static void SetPosition(Xline xline, ITJPoint3d pt, bool isHorizontal)
        {
            if (isHorizontal)
            {
                xline.BasePoint = new ITJPoint3d(0, pt.Y, 0);
                xline.SecondPoint = new ITJPoint3d(1, pt.Y, 0);
            }
            else
            {
                xline.BasePoint = new ITJPoint3d(pt.X, 0, 0);
                xline.SecondPoint = new ITJPoint3d(pt.X, 1, 0);
            }
        }

        public Separator() : base()
        {
        }

        public Separator(ObjectId objId) : base(objId)
        {
        }
        public Separator(string handle) : base(handle) { }

        public ITJPoint3d BasePoint { get; private set; }
        public ITJPoint3d SecondPoint { get; private set; }

        /// <summary>
        /// The result uses the points last read by AppLoad. A horizontal line's vector (1, 0) gives
        /// true and a vertical line's (0, 1) gives false. Before any load, both points are the
        /// origin, the vector is zero, and the result is true.
        /// </summary>
        public bool IsHorizontal
        {
            get
            {
                var vec = (SecondPoint - BasePoint);
                return MathUtility.IsEqualRealVector(vec.Y, 0);
            }
        }

        public override bool AppSave(Transaction tran, Database db)
        {
            // AppLoad accepts only this tag or an empty one, so changing it here also needs a
            // matching case there.
            CurrentVersion = "2016020401";
            return base.AppSave(tran, db);
        }

        public override bool AppLoad(Transaction tran, Database db)
        {
            var dbObj = GetDBObject(tran, db, OpenMode.ForRead);
            // The shared extended-data load must succeed first. Only then does the stored version
            // decide whether the object is read as an Xline.
            if (!InternalAppLoad(dbObj, GetType().Name))
            {
                return false;
            }

            var version = GetVersion(dbObj);
            Xline xline;
            switch (version)
            {
                case "2016020401":
                // An empty version is handled the same as the current tag. Any other value is
                // logged and rejected.
                case "":
                    {
                        xline = dbObj as Xline;
                        if (xline == null)
                        {
                            return false;
                        };
                    }
                    break;
                default:
                    {
                        SystemManager.Instance.LOGGER.ErrorFormat("バージョンが不正です。[{0}]", version);
                        return false;
                    }
            }

            this.BasePoint = xline.BasePoint;
            this.SecondPoint = xline.SecondPoint;

            return true;
        }

        /// <summary>
        /// The object is opened for read and upgraded to write only after it is confirmed to be an
        /// Xline. It is then downgraded back to read. BasePoint and SecondPoint keep their old
        /// values until AppLoad runs again.
        /// </summary>
        public bool SetPosition(Transaction tran, Database db, ITJPoint3d pt, bool isHorizontal)
        {
            var inDBObject = GetDBObject(tran, db, OpenMode.ForRead);
            var xline = inDBObject as Xline;
            if (xline == null)
            {
                return false;
            }

            xline.UpgradeOpen();
            {
                SetPosition(xline, pt, isHorizontal);
            }
            xline.DowngradeOpen();
            return true;
        }
    }
}
