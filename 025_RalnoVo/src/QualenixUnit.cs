/*
 * Binds a Teigha drawing database to an OpenGL graphics device that draws into a given WinForms
 * panel, and turns the form's paint, resize and mouse events into view pan, orbit and zoom
 * operations. A host form calls SetUp, which loads either an empty database or a temporary copy of
 * a DWG/DXF file, and then forwards its events here. ReleaseRender frees the device and database
 * and deletes the temporary copy. MouseDown sets the drag state ClickStartSelPoint, LeftClick and
 * WheelClick, MouseMove reads it and MouseUp clears it. Zoom to extents works on the database's
 * active viewport, while panning and wheel zoom work on the device's active view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Teigha.DatabaseServices;
using Teigha.GraphicsInterface;
using Teigha.GraphicsSystem;
using Teigha.Geometry;
using Teigha.Runtime;
using System.Xml.Linq;
using System.Drawing;

namespace RalnoVo
{
    class QualenixUnit
    {
        private Form Window;                            //表示先ウィンドウ
        private Panel ViewPanel;                        //表示領域

        /// <summary>
        /// The field starts as an empty database so the object is usable before SetUp; OpenDatabase
        /// replaces it.
        /// </summary>
        private Database _db = new Database(true, true);
        private LayoutHelperDevice _device;             //レンダリングライブラリ
        private string _dwgFile;                        //図面ファイルパス
        private string _tmpFile;                        //一時ファイルのパス

        /// <summary>
        /// Last mouse position of a drag, in panel pixels. Each MouseMove takes its delta from this
        /// point and then overwrites it, so movements add up step by step.
        /// </summary>
        private Teigha.Geometry.Point2d ClickStartSelPoint;
        private bool LeftClick;
        private bool WheelClick;

        //-----------------------------------
        // コンストラクタ
        //-----------------------------------
        public QualenixUnit(Form window, Panel viewPanel)
        {
            this.Window = window;
            this.ViewPanel = viewPanel;
        }

        /// <summary>
        /// レンダリング用の前処理を行います
        /// </summary>
        /// <remarks>
        /// レンダリングライブラリを初期化します。
        /// 表示用のパネルが表示される前に初期化を行った場合は、
        /// 表示拡大率などの処理が中途半端になります。
        /// </remarks>
        public void SetUp()
        {
            // An empty path marks "no drawing", so Comparator("") matches after this overload.
            _dwgFile = "";

            OpenDatabase();
            InitRender();
            Window.Invalidate();
        }
        /// <summary>
        /// The panel should already be shown and sized, because InitRender reads its size and
        /// handle.
        /// </summary>
        public void SetUp(string dwgFile)
        {
            _dwgFile = dwgFile;

            string ext = Path.GetExtension(_dwgFile);
            // Path.GetExtension keeps the dot, so text after the last dot is taken. For example,
            // "plan.DWG" gives ".DWG" and then "DWG", which IsDwg accepts without regard to case.
            if(ext.IsNotEmpty()) ext = ext.Substring(ext.LastIndexOf(".") + 1);

            // For any other extension no database is opened here, and rendering uses whatever _db
            // holds at that point.
            if (ext.IsDwg())
            {
                // The drawing is read from a temporary copy, so the original file is not held
                // open; ReleaseRender deletes the copy.
                _tmpFile = FileUtil.CreateTempFileName(_dwgFile);
                File.Copy(_dwgFile, _tmpFile, true);
                OpenDatabase(_tmpFile);
            }

            InitRender();
            zoom_extents_handler();
        }

        /// <summary>
        /// Plain ordinal equality, so two paths that differ only in case or separator style do not
        /// match.
        /// </summary>
        public bool Comparator(string dwgFile)
        {
            return _dwgFile == dwgFile;
        }

        /// <summary>
        /// Only properties the device already exposes are written; an unknown name is skipped
        /// without error.
        /// </summary>
        public void SetProperty(Teigha.Runtime.Dictionary props, string prop, RxVariant val)
        {
            if (props.Contains(prop))
                props.AtPut(prop, val);
        }

        /// <summary>
        /// Returns null when the device has no property with that name.
        /// </summary>
        public object GetProperty(Teigha.Runtime.Dictionary props, string prop)
        {
            object val = null;
            if (props.Contains(prop))
                val = props[prop];
            return val;
        }

        /// <summary>
        /// レンダリング用パネルを初期化します。
        /// </summary>
        /// <remarks>
        /// </remarks>
        public void InitRender()
        {
            // The module, the device wrapper and the property dictionary are disposed when these
            // using blocks end; only the LayoutHelperDevice built from them is kept in _device.
            using (Teigha.GraphicsSystem.GsModule winOpenGL = SystemObjects.DynamicLinker.LoadModule("WinOpenGL.txv", false, true) as GsModule)
            {
                using (Teigha.GraphicsSystem.Device dev = winOpenGL.CreateDevice())
                {
                    using (Teigha.Runtime.Dictionary props = dev.Properties)
                    {
                        SetProperty(props, "WindowHWND", new RxVariant(ViewPanel.Handle.ToInt32()));
                        SetProperty(props, "DoubleBufferEnabled", new RxVariant(true));
                        SetProperty(props, "EnableSoftwareHLR", new RxVariant(true));
                        SetProperty(props, "DiscardBackFaces", new RxVariant(true));
                        SetProperty(props, "UseSceneGraph", new RxVariant(true));
                        SetProperty(props, "VBOLevel", new RxVariant(3));
                        object ctx = GetProperty(props, "WGLContext");
                    }

                    // The device is built over the current _db, so OpenDatabase must run before
                    // InitRender, and a database loaded later needs a fresh InitRender.
                    ContextForDbDatabase ctxDB = new ContextForDbDatabase(_db);
                    ctxDB.UseGsModel = true;
                    _device = LayoutHelperDevice.SetupActiveLayoutViews(dev, ctxDB);

                    _device.BackgroundColor = Color.Black;
                    _device.SetLogicalPalette(Teigha.GraphicsSystem.Device.DarkPalette);
                }
            }

            // The device output is sized to the panel's current pixel size; MainWindow_Resize
            // repeats this when the panel changes.
            var rect = new Rectangle(0, 0, ViewPanel.Width, ViewPanel.Height);

            _device.OnSize(rect);

            // Zoom(1) keeps the scale; Dolly then moves the view 10 units along its x axis.
            _device.ActiveView.Zoom(1);
            _device.ActiveView.Dolly(10, 0, 0);
        }

        /// <summary>
        /// Resets to the drawing extents, zooms in three times, then pans by the difference between
        /// (x, y) and the view position truncated to integers. For example, a position of (40.7,
        /// 12.2) and a target of (100, 50) give a pan of (60, 38).
        /// </summary>
        public void SetPosition(int x, int y)
        {
            if (_device == null)
                return;
            zoom_extents_handler();

            using (Teigha.GraphicsSystem.View view = _device.ActiveView)
            {
                view.Zoom(3.0);
                var screenPos = view.Position;

                int changeX = (int)screenPos.X;
                int changeY = (int)screenPos.Y;

                changeX = x - changeX;
                changeY = y - changeY;

                var screenMove = new Vector3d(changeX, changeY, 0);
                view.Dolly(screenMove);
                Window.Invalidate();
            }
        }

        /// <summary>
        /// レンダリング用のオブジェクトを解放する
        /// </summary>
        public void ReleaseRender()
        {
            //ダイヤログが開かれた段階でnullを代入します
            _dwgFile = null;

            // The device is released before the database it was set up with.
            _device?.Dispose();
            _device = null;
            _db?.Dispose();

            try
            {
                //一時ファイルが残っている場合は削除します
                if (_tmpFile.IsNotEmpty() && File.Exists(_tmpFile))
                    File.Delete(_tmpFile);

                _tmpFile = null;
            }
            catch (System.Exception e)
            {
                // If deletion fails, the error goes only to the console and _tmpFile keeps its
                // path.
                Console.WriteLine("一時ファイルの削除に失敗しました：" + e.Message);
            }
        }

        /// <summary>
        /// Drawing を開く
        /// </summary>
        /// <param name="dwgFile">図面ファイルへのパス</param>
        public void OpenDatabase(string dwgFile = null)
        {
            // A null or empty path produces a new blank database instead of reading a file.
            if (string.IsNullOrEmpty(dwgFile))
            {
                _db = new Database(true, true);
                return;
            }
            try
            {
                // The database is created without default contents because ReadDwgFile fills it.
                _db = new Database(false, true);
                // OpenForReadAndAllShare lets other programs open the same file while it is being
                // read.
                _db.ReadDwgFile(dwgFile, FileOpenMode.OpenForReadAndAllShare, false, "");
                // TileMode true selects model space, so GetActiveViewportId returns the current
                // viewport table record.
                _db.TileMode = true;
                QualenixUtil.ReplaceEncodedTexts(_db);
            }
            catch
            {
                // Any read or decoding failure falls back to a blank database without reporting an
                // error.
                _db = new Database(true, true);
            }
        }

        //-----------------------------------
        //
        //   制御用\レンダリング系メソッド
        //
        //-----------------------------------
        #region// 制御用\レンダリング系メソッド

        public void MainWindow_Paint()
        {
            if (_device != null && !_device.IsDisposed)
                _device.Update();
        }

        public void MainWindow_Resize()
        {
            if (_device != null)
            {
                var rect = new Rectangle(0, 0, ViewPanel.Width, ViewPanel.Height);
                // Keeps the device output matched to the panel's new size; the next paint redraws
                // it.
                _device.OnSize(rect);
            }
        }

        public void MainWindow_FormClosing()
        {
            ReleaseRender();
        }

        public void ViewPanel_MouseMove(object sender, MouseEventArgs e)
        {   
            if (_device == null) return;

            // A middle-button drag with Shift held orbits, and any other left or middle drag pans.
            // The orbit's horizontal value is start minus current x, and its vertical value is
            // current minus start y.
            if (WheelClick && (Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                using (Teigha.GraphicsSystem.View view = _device.ActiveView)
                {
                    Orbit(view, ClickStartSelPoint.X - e.X, e.Y - ClickStartSelPoint.Y);
                    ClickStartSelPoint = new Point2d(e.X, e.Y);
                    Window.Invalidate();
                }
            }
            else if (LeftClick || WheelClick)
            {
                using (Teigha.GraphicsSystem.View view = _device.ActiveView)
                {
                    Dolly(view, (int)(e.X - ClickStartSelPoint.X), (int)(e.Y - ClickStartSelPoint.Y));
                    ClickStartSelPoint = new Point2d(e.X, e.Y);
                    Window.Invalidate();
                }
            }
        }

        public void ViewPanel_MouseUp(object sender, MouseEventArgs e)
        {
            LeftClick = false;
            WheelClick = false;
        }

        public void ViewPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // Control.MouseButtons reports every button currently held, so both flags can be set
            // when both buttons are down.
            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                LeftClick = true;
            }

            if ((Control.MouseButtons & MouseButtons.Middle) == MouseButtons.Middle)
            {
                WheelClick = true;
            }

            // The start point is recorded for any button, including right, but only the two flags
            // start a drag.
            ClickStartSelPoint = new Point2d(e.X, e.Y);
            Window.Invalidate();
        }

        public void ViewPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // WheelZoom checks for a missing device itself, so no check is needed here.
            WheelZoom(e.X, e.Y, e.Delta);
        }

        public void ViewPanel_DoubleClick(object sender, EventArgs e)
        {
            if (_device == null ) return;

            // The as-cast and the ?. checks leave the condition false when the event data is not a
            // MouseEventArgs, and then nothing happens.
            MouseEventArgs mouse = e as MouseEventArgs;
            if (mouse?.Button == MouseButtons.Middle || mouse?.Button == MouseButtons.Left)
            {
                zoom_extents_handler();
            }
        }

        #endregion


        /// <summary>
        /// Negates the pixel delta, then converts it from device pixels into view units through the
        /// inverse of ScreenMatrix times ProjectionMatrix, so a pan follows the mouse at any zoom
        /// level.
        /// </summary>
        public void Dolly(Teigha.GraphicsSystem.View view, int x, int y)
        {
            Vector3d delta = new Vector3d(-x, -y, 0);
            delta = delta.TransformBy((view.ScreenMatrix * view.ProjectionMatrix).Inverse());
            view.Dolly(delta);
        }

        /// <summary>
        /// Pixel counts are divided by -100 to get the orbit amounts, so a 50-pixel drag gives 0.5.
        /// Vertical movement goes to the first argument and horizontal movement to the second.
        /// </summary>
        public void Orbit(Teigha.GraphicsSystem.View view, double x, double y)
        {
            view.Orbit(y / -100.0, x / -100.0);
        }

        /// <summary>
        /// Zooms about the cursor. It pans by the offset between the cursor and the view position
        /// on screen, zooms, and then pans back by the same pixel offset.
        /// </summary>
        public void WheelZoom(int x, int y, double delta)
        {
            if (_device == null) return;

            using (Teigha.GraphicsSystem.View view = _device.ActiveView)
            {
                var ptScreen = view.Position;
                ptScreen = ptScreen.TransformBy(view.WorldToDeviceMatrix);

                int ptX = (int)ptScreen.X;
                int ptY = (int)ptScreen.Y;
                // For example, a view position at pixel (200, 150) and a cursor at (260, 150) give
                // an offset of (60, 0), so the view is panned by -60 and then by +60 around the
                // zoom.
                ptX = x - ptX;
                ptY = y - ptY;

                Dolly(view, -ptX, -ptY);

                // One wheel step up zooms by about 1.111 and one step down by 0.9; their product
                // is close to 1, so an up step followed by a down step nearly restores the scale.
                if (0 < delta)
                    view.Zoom(1.111111111);
                else
                    view.Zoom(0.9);

                Dolly(view, ptX, ptY);
                Window.Invalidate();
            }
        }

        /// <summary>
        /// Works on the database's active viewport instead of the device view. It computes extents
        /// on that viewport's graphics view and then writes the view back with SetView so the
        /// viewport keeps it. It returns without redrawing when the viewport has no graphics view.
        /// </summary>
        public void zoom_extents_handler()
        {
            //ODAの処理が気になるが、現状の読み込む図面はこの方法で取ることは可能。
            using (DBObject vpobj = QualenixUtil.GetActiveViewportId(_db).GetObject(OpenMode.ForWrite))
            {
                AbstractViewportData vpe = new AbstractViewportData(vpobj);
                Teigha.GraphicsSystem.View pView = vpe.GsView ;
                if (pView == null)
                    return;

                zoom_extents(pView, vpobj);
                vpe.SetView(pView);
                vpe.Dispose();

                vpobj.Dispose();//必須では無いが、dispose必要なオブジェクトなので、dispose呼工。
                Window.Invalidate();
            }
        }

        /// <summary>
        /// Extents are tried in order: the view's own extents, then the layout extents, then a
        /// fixed paper-size box. Each later source is used only when the earlier one fails.
        /// </summary>
        public void zoom_extents(Teigha.GraphicsSystem.View pView, DBObject pVpObj)
        {
            using (AbstractViewPE VpViewPe = new AbstractViewPE(pView))
            {
                BoundBlock3d ViewBBox = new BoundBlock3d();
                bool bRet = VpViewPe.GetViewExtents(ViewBBox);
                // Paper Space Viewport with Number 1 is special Overall Viewport
                // And its extents ignores visibility set on all other layout Viewports
                if(pVpObj is Teigha.DatabaseServices.Viewport && (pVpObj as Teigha.DatabaseServices.Viewport).Number == 1) 
                {
                    // A box counts as unusable when its minimum is not strictly below its maximum
                    // in both X and Y, as with an empty box or a single point.
                    if( !bRet || ! (ViewBBox.GetMinimumPoint().X < ViewBBox.GetMaximumPoint().X &&
                        ViewBBox.GetMinimumPoint().Y < ViewBBox.GetMaximumPoint().Y))
                        bRet = get_layout_extents(_db, pView, ref ViewBBox);
                } else if (!bRet)
                    bRet = get_layout_extents(_db, pView, ref ViewBBox);
                if(!bRet) // If everything failed, use limits and initial view
                {
                    // if layout extents were not set, use paper size and bottomocrner as origin
                    if(_db.Measurement == MeasurementValue.Metric)
                        ViewBBox.Set(Point3d.Origin, new Point3d(297, 210, 0));
                    else
                        ViewBBox.Set(Point3d.Origin, new Point3d(11.0, 8.5, 0));
                    // The box is moved into the view's coordinates with the viewing matrix, as
                    // get_layout_extents also does, before ZoomExtents uses it.
                    ViewBBox.TransformBy(pView.ViewingMatrix);
                }
                VpViewPe.ZoomExtents(ViewBBox); // Use QUALENIX Extension Module interface to avoid exception
            }
        }

        /// <summary>
        /// Always reads the paper-space layout, whatever TileMode is. When the layout has no
        /// viewports, its own Extents are used. The box is set from the result, and true is
        /// returned only when the minimum and maximum points differ, so degenerate extents send
        /// zoom_extents to its paper-size fallback.
        /// </summary>
        public bool get_layout_extents(Database db, Teigha.GraphicsSystem.View pView, ref BoundBlock3d bbox)
        {
            // Retrieve layout entity from TooLayout
            Layout lay;
            Extents3d extents;
            lay = ((BlockTableRecord)((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.PaperSpace].GetObject(OpenMode.ForRead)).LayoutId.GetObject(OpenMode.ForRead) as Layout;
            extents = new Extents3d();

            if (lay.GetViewports().Count > 0)
            {
                bool cont = true;
                foreach(ObjectId vpObjId in lay.GetViewports())
                {
                    if(cont) {cont = false;continue;} // First viewport is the overall viewport not needed for this
                    Teigha.DatabaseServices.Viewport vpo = (Teigha.DatabaseServices.Viewport)vpObjId.GetObject(OpenMode.ForRead);
                }
                extents.TransformBy(pView.ViewingMatrix);
                bbox.Set(extents.MinPoint, extents.MaxPoint);
            }
            else
                extents = lay.Extents;
            bbox.Set(extents.MinPoint, extents.MaxPoint);
            return extents.MinPoint != extents.MaxPoint;

        }
    }
}
