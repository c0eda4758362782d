/*
 * Edits the strata of one BoringLog in a dialog that lists the project's strata surfaces from
 * TakeoffSettings in a grid. For each surface the user enters a depth below the top, an elevation,
 * or the thickness of the material layer above it. On Load the grid is built and bound to
 * boringLogTable, filled from the log's stored SurfaceElevations, and one of the three value
 * columns is made editable according to the radio buttons. Every finished cell edit goes through
 * BoringLogDlgOnAfterExitEditMode, which rederives the other two quantities down the column. OK
 * writes the values back to the BoringLog and sets canClose, which FormClosing checks before it
 * lets the dialog close; window geometry, column widths and the chosen mode are saved on every
 * closing attempt.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Takeoff.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Gem;
using static Brimeto.Vce.Gem.BoreHole;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.Controls;
using ElevationEditData = Brimeto.Sdk.UI.ElevationEditController.ElevationEditData;
using DisposingUltraGrid = Brimeto.Vce.UI.Controls.DisposingUltraGrid;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
    public partial class BoringLogSettings : Form
    {
        /// <summary>
        /// canClose starts true so the dialog can be closed with Cancel or the window frame before
        /// OK is ever pressed; the window icon is made from the command's small image.
        /// </summary>
        public BoringLogSettings(Brimeto.Vce.UI.Interfaces.ICommand cmd, BoringLog dh)
        {
            this.canClose = true;
            this.InitializeComponent();
            this.boringLog = dh;
            this.Icon = Icon.FromHandle(RasterBitmapExtensions.ToBitmap(cmd.ImageSmall, false).GetHicon());
        }

        /// <summary>
        /// Core project of the office's current project; every settings, material and unit lookup
        /// in the dialog goes through it.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project CurrentProject
        {
            get
            {
                return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            }
        }

        /// <summary>
        /// Returns the log's surface elevations, which BoringLogDlgOnCloseButton replaces with a
        /// new array when OK is pressed.
        /// </summary>
        public DepthSurfaceElevations[] DSE
        {
            get
            {
                return this.boringLog.SurfaceElevations;
            }
        }

        /// <summary>
        /// Order matters: SetupGrid creates and binds boringLogTable before AppendRow sets its
        /// column defaults and FillDepthGrid adds rows. The radio buttons are restored before
        /// BoringLogDlgHandleScrollValue reads them to choose the editable column. surfaceContainer
        /// is set first because FillDepthGrid looks surfaces up in it.
        /// </summary>
        private void BoringLogDlgOnLoad(object sender, EventArgs e)
        {
            this.surfaceContainer = this.CurrentProject.GetMemberContainer(MandatoryContainers.Surface);
            this.BoringLogDlgSetupGrid();
            this.BoringLogDlgAppendRow();
            this.BoringLogDlgAddDepthSurfaceColumns();
            this.BoringLogDlgFillDepthGrid();
            this.BoringLogDlgHandleScrollValue();
            this.nameLabel.Text = this.boringLog.Name;
            this.SetWindowSize();
        }

        /// <summary>
        /// Restores the geometry saved by BoringLogDlgSaveOptions; the read defaults (size 0,
        /// position -1) stand for nothing saved yet. Size is applied only when both sides exceed 10
        /// pixels, and position only when FormLayoutHelper.PointIsVisible accepts it; otherwise the
        /// designer values stay.
        /// </summary>
        public void SetWindowSize()
        {
            int width = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::DepthWindowWidth", 0);
            int height = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::DepthWindowHeight", 0);
            int x = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::DepthWindowX", -1);
            int y = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::DepthWindowY", -1);
            if (width > 10 && height > 10)
            {
                base.Size = new Size(width, height);
            }
            Point topLocation = new Point(x, y);
            if (FormLayoutHelper.PointIsVisible(topLocation))
            {
                base.Location = topLocation;
            }
        }

        /// <summary>
        /// Restores the mode saved as 0 (depth), 1 (elevation) or 2 (thickness). Any other stored
        /// value leaves all three buttons unchecked, and BoringLogDlgHandleScrollValue then
        /// disables all three value columns. Setting Checked also raises the buttons'
        /// CheckedChanged handlers.
        /// </summary>
        private void BoringLogDlgAddDepthSurfaceColumns()
        {
            int depthType = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::DepthTypeCheckBox", 0);
            bool depthChecked = depthType == 0;
            bool elevationChecked = depthType == 1;
            bool thicknessChecked = depthType == 2;
            this.depthRadioButton.Checked = depthChecked;
            this.elevationRadioButton.Checked = elevationChecked;
            this.thicknessRadioButton.Checked = thicknessChecked;
        }

        /// <summary>
        /// Stores the mode with the same 0/1/2 encoding that BoringLogDlgAddDepthSurfaceColumns
        /// reads, with depth as the fallback 0. It then stores the window geometry and each grid
        /// column's width under the keys BoringLogDlgSetupGrid reads them back from.
        /// </summary>
        private void BoringLogDlgSaveOptions()
        {
            int value = 0;
            if (this.elevationRadioButton.Checked)
            {
                value = 1;
            }
            else
            {
                if (this.thicknessRadioButton.Checked)
                {
                    value = 2;
                }
            }
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::DepthTypeCheckBox", value);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::DepthWindowWidth", base.Size.Width);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::DepthWindowHeight", base.Size.Height);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::DepthWindowX", base.Location.X);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::DepthWindowY", base.Location.Y);
            UltraGridBand ultraGridBand = this.dataGrid.DisplayLayout.Bands[0];
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::ColonyCheckBox", ultraGridBand.Columns["Location"].Width);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::ColonyColonyCheckBox", ultraGridBand.Columns["Removable"].Width);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::MinifyBorderStyle", ultraGridBand.Columns["ElevationRecords"].Width);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::ZipOutRepair", ultraGridBand.Columns["PONumber"].Width);
            Brimeto.DiskIO.OptionsManager.SetValue("BoringLog::WifiName", ultraGridBand.Columns["Colony"].Width);
        }

        /// <summary>
        /// Runs on the grid's InitializeLayout; cells that carry a column error set by
        /// BoringLogDlgApplyErrorInformation show this embedded icon at their right edge.
        /// </summary>
        private void BoringLogDlgFormatGrid(object sender, InitializeLayoutEventArgs e)
        {
            Bitmap image = new Bitmap(this.GetType().Assembly.GetManifestResourceStream("BoringLog::Tick Mark - 13x13.ico"));
            e.Layout.Override.DataErrorCellAppearance.Image = image;
            e.Layout.Override.DataErrorCellAppearance.ImageHAlign = HAlign.Right;
        }

        /// <summary>
        /// Each cell gets a new object because later code changes these objects in place through
        /// their Elevation and Distance setters; with a shared instance, one edit would show up in
        /// every cell holding it.
        /// </summary>
        private ElevationEditData BoringLogDlgNewElevationData()
        {
            return new ElevationEditData(0.0);
        }

        private DistanceEditData BoringLogDlgNewDistanceData()
        {
            return new DistanceEditData();
        }

        /// <summary>
        /// Rebuilds the table as alternating rows. Row 0 is the reference surface at the log's top
        /// elevation and row 1 the default cut material; then each strata surface adds a surface
        /// row at an even index and its material row at an odd index, so n surfaces give 2n+2 rows.
        /// Surface rows carry the elevation and, in Colony, the depth. Material rows carry in
        /// PONumber the thickness of the layer that ends at the next surface row. With no strata
        /// surfaces the table stays empty and no cells are hidden.
        /// </summary>
        private void BoringLogDlgFillDepthGrid()
        {
            TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CurrentProject);
            TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = takeoffSettings.StrataSurfaces;
            this.boringLogTable.Rows.Clear();
            if (strataSurfaces.Length == 0)
            {
                return;
            }
            // Stored entries are matched to strata surfaces by position, not by surface serial. A
            // surface beyond the stored array gets thickness 0, so it sits at the depth and
            // elevation of the surface above it.
            DepthSurfaceElevations[] surfaceElevations = null;
            if (this.boringLog != null)
            {
                surfaceElevations = this.boringLog.SurfaceElevations;
            }
            double depth = 0.0;
            double topElevation = this.boringLog.Elevation;
            double elevation = topElevation;
            DataRow materialRow = null;
            for (int i = 0; i < strataSurfaces.Length; i++)
            {
                // Each strata surface must resolve in surfaceContainer to a DepthSurface, or the
                // cast throws InvalidCastException.
                DepthSurface depthSurface = (DepthSurface)this.surfaceContainer[strataSurfaces[i].Surface];
                // The reference and default material rows are created once, before the first
                // surface. They use the first strata surface's reference surface, and the name is
                // left empty if that surface is not found as an IModel3D.
                if (i == 0)
                {
                    IModel3D referenceModel = this.surfaceContainer.Lookup(depthSurface.ReferenceSurfaceSerialNumber) as IModel3D;
                    DataRow referenceRow = this.boringLogTable.NewRow();
                    referenceRow["Location"] = referenceModel != null ? referenceModel.Name : string.Empty;
                    referenceRow["Removable"] = string.Empty;
                    referenceRow["ElevationRecords"] = this.BoringLogDlgNewElevationData();
                    referenceRow["Colony"] = this.BoringLogDlgNewDistanceData();
                    referenceRow["PONumber"] = this.BoringLogDlgNewDistanceData();
                    ((ElevationEditData)referenceRow["ElevationRecords"]).Elevation = topElevation;
                    this.boringLogTable.Rows.Add(referenceRow);
                    DataRow defaultMaterialRow = this.boringLogTable.NewRow();
                    defaultMaterialRow["Location"] = string.Empty;
                    defaultMaterialRow["Removable"] = this.BoringLogDlgGetMaterialName(takeoffSettings.DefaultMaterialCut);
                    defaultMaterialRow["ElevationRecords"] = this.BoringLogDlgNewElevationData();
                    defaultMaterialRow["Colony"] = this.BoringLogDlgNewDistanceData();
                    defaultMaterialRow["PONumber"] = this.BoringLogDlgNewDistanceData();
                    this.boringLogTable.Rows.Add(defaultMaterialRow);
                    materialRow = defaultMaterialRow;
                }
                DataRow surfaceRow = this.boringLogTable.NewRow();
                surfaceRow["Location"] = ((Model3D)depthSurface).Name;
                surfaceRow["Removable"] = string.Empty;
                surfaceRow["ElevationRecords"] = this.BoringLogDlgNewElevationData();
                surfaceRow["Colony"] = this.BoringLogDlgNewDistanceData();
                surfaceRow["PONumber"] = this.BoringLogDlgNewDistanceData();
                DataRow nextMaterialRow = this.boringLogTable.NewRow();
                nextMaterialRow["Location"] = string.Empty;
                nextMaterialRow["Removable"] = this.BoringLogDlgGetMaterialName(strataSurfaces[i].Material);
                nextMaterialRow["ElevationRecords"] = this.BoringLogDlgNewElevationData();
                nextMaterialRow["Colony"] = this.BoringLogDlgNewDistanceData();
                nextMaterialRow["PONumber"] = this.BoringLogDlgNewDistanceData();
                double thickness = 0.0;
                double surfaceDepth = depth + thickness;
                double surfaceElevation = elevation - thickness;
                // Depth entries are measured from the top elevation, thickness entries from the
                // previous surface. Example with top elevation 100: a Depth entry of 5 gives depth
                // 5, thickness 5 and elevation 95, and a following Thickness entry of 3 gives
                // depth 8 and elevation 92.
                if (surfaceElevations != null && i < surfaceElevations.Length)
                {
                    if (surfaceElevations[i].DepthType == BoreHoleElevationType.Depth)
                    {
                        surfaceDepth = surfaceElevations[i].Elevation;
                        thickness = surfaceDepth - depth;
                        surfaceElevation = topElevation - surfaceDepth;
                    }
                    else
                    {
                        thickness = surfaceElevations[i].Elevation;
                        surfaceDepth = depth + thickness;
                        surfaceElevation = elevation - thickness;
                    }
                }
                ((DistanceEditData)materialRow["PONumber"]).Distance = thickness;
                ((ElevationEditData)surfaceRow["ElevationRecords"]).Elevation = surfaceElevation;
                ((DistanceEditData)surfaceRow["Colony"]).Distance = surfaceDepth;
                // The thickness went to materialRow, the material row added just before this
                // surface row, which is the layer between the previous surface and this one;
                // nextMaterialRow becomes that holder for the next pass.
                depth = surfaceDepth;
                elevation = surfaceElevation;
                this.boringLogTable.Rows.Add(surfaceRow);
                this.boringLogTable.Rows.Add(nextMaterialRow);
                materialRow = nextMaterialRow;
            }
            // Hides cells that have no meaning: the reference row has no depth, the last material
            // row has no surface below it, surface rows at even indexes have no thickness, and
            // material rows at odd indexes have neither elevation nor depth. The bound grid's rows
            // match the table rows by index here.
            this.dataGrid.Rows[0].Cells["Colony"].Hidden = true;
            this.dataGrid.Rows[this.dataGrid.Rows.Count - 1].Cells["PONumber"].Hidden = true;
            int rowIndex = 0;
            while (rowIndex < this.dataGrid.Rows.Count)
            {
                int remainder;
                Math.DivRem(rowIndex, 2, out remainder);
                if (remainder == 0)
                {
                    this.dataGrid.Rows[rowIndex].Cells["PONumber"].Hidden = true;
                }
                else
                {
                    this.dataGrid.Rows[rowIndex].Cells["ElevationRecords"].Hidden = true;
                    this.dataGrid.Rows[rowIndex].Cells["Colony"].Hidden = true;
                }
                rowIndex++;
            }
        }

        /// <summary>
        /// Serial 0 means no material and shows the resource text instead of a lookup. Any other
        /// serial is looked up in the project's construction material collection, and
        /// MapLayers.GetMaterialName gives the displayed name.
        /// </summary>
        private string BoringLogDlgGetMaterialName(uint materialSerial)
        {
            if (materialSerial == 0U)
            {
                return AssemblyContext.GetResourceString("BoringLog::Material Layer", true);
            }
            IMaterial material = ((EntityContainerBase)TakeoffSettings.ProvideConstructionMaterialCollection(this.CurrentProject))[materialSerial] as MaterialBase;
            return MapLayers.GetMaterialName(material);
        }

        /// <summary>
        /// Sets default values for rows the table creates itself. FillDepthGrid assigns every
        /// column of the rows it adds, so these defaults only matter for other rows. Returns
        /// without effect if called before BoringLogDlgSetupGrid has created the table.
        /// </summary>
        private void BoringLogDlgAppendRow()
        {
            if (this.boringLogTable == null)
            {
                return;
            }
            this.boringLogTable.Columns["Location"].DefaultValue = "";
            this.boringLogTable.Columns["Removable"].DefaultValue = "";
            this.boringLogTable.Columns["ElevationRecords"].DefaultValue = new ElevationEditData(0.0);
            this.boringLogTable.Columns["PONumber"].DefaultValue = new DistanceEditData(0.0);
            this.boringLogTable.Columns["Colony"].DefaultValue = new DistanceEditData(0.0);
        }

        /// <summary>
        /// Removable holds the material description and is marked read-only. The three object-typed
        /// columns hold the ElevationEditData and DistanceEditData objects that the embedded
        /// editors show and edit.
        /// </summary>
        private DataTable BoringLogDataTableCreate()
        {
            DataTable dataTable = new DataTable("BoringLogTable");
            DataColumn dataColumn = new DataColumn("Location", typeof(string));
            dataColumn.ReadOnly = false;
            dataColumn.DefaultValue = DBNull.Value;
            dataTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Removable", typeof(string));
            dataColumn.ReadOnly = true;
            dataColumn.DefaultValue = DBNull.Value;
            dataTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn("ElevationRecords", typeof(object));
            dataColumn.ReadOnly = false;
            dataColumn.DefaultValue = DBNull.Value;
            dataTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn("PONumber", typeof(object));
            dataColumn.ReadOnly = false;
            dataColumn.DefaultValue = DBNull.Value;
            dataTable.Columns.Add(dataColumn);
            dataColumn = new DataColumn("Colony", typeof(object));
            dataColumn.ReadOnly = false;
            dataColumn.DefaultValue = DBNull.Value;
            dataTable.Columns.Add(dataColumn);
            return dataTable;
        }

        /// <summary>
        /// Binds a new boringLogTable to the grid and sets up its five columns. Location and
        /// Removable are display-only, ElevationRecords gets an ElevationEdit editor, and PONumber
        /// and Colony get DistanceEdit editors; BoringLogDlgHandleScrollValue later decides which
        /// of the three can be edited. Widths come from the options saved by
        /// BoringLogDlgSaveOptions and default to 90.
        /// </summary>
        private void BoringLogDlgSetupGrid()
        {
            this.dataGrid.Text = "";
            this.dataGrid.DisplayLayout.RowScrollRegions[0].SizingMode = SizingMode.Fixed;
            this.dataGrid.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.SupportDataErrorInfo = SupportDataErrorInfo.CellsOnly;
            UltraGridBand ultraGridBand = this.dataGrid.DisplayLayout.Bands[0];
            this.boringLogTable = this.BoringLogDataTableCreate();
            this.dataGrid.DataSource = this.boringLogTable;
            UltraGridColumn nameColumn = ultraGridBand.Columns["Location"];
            nameColumn.SortIndicator = SortIndicator.None;
            nameColumn.MinWidth = 10;
            nameColumn.Width = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::ColonyCheckBox", 90);
            nameColumn.CellAppearance.TextHAlign = HAlign.Left;
            nameColumn.Header.Caption = AssemblyContext.GetResourceString("BoringLog::Bore Hole", true);
            nameColumn.Header.VisiblePosition = 1;
            nameColumn.Header.Appearance.TextHAlign = HAlign.Center;
            nameColumn.CellActivation = Activation.Disabled;
            nameColumn.TabStop = false;
            nameColumn.AllowRowSummaries = AllowRowSummaries.False;
            nameColumn.AllowRowFiltering = DefaultableBoolean.False;
            UltraGridColumn materialColumn = ultraGridBand.Columns["Removable"];
            materialColumn.MinWidth = 10;
            materialColumn.Width = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::ColonyColonyCheckBox", 90);
            materialColumn.CellAppearance.TextHAlign = HAlign.Left;
            materialColumn.Header.Caption = AssemblyContext.GetResourceString("BoringLog::Description", true);
            materialColumn.Header.VisiblePosition = 2;
            materialColumn.Header.Appearance.TextHAlign = HAlign.Center;
            materialColumn.CellActivation = Activation.Disabled;
            materialColumn.TabStop = false;
            materialColumn.AllowRowSummaries = AllowRowSummaries.False;
            materialColumn.AllowRowFiltering = DefaultableBoolean.False;
            materialColumn.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Edit;
            materialColumn.CellAppearance.TextHAlign = HAlign.Left;
            UltraGridColumn elevationColumn = ultraGridBand.Columns["ElevationRecords"];
            elevationColumn.MinWidth = 10;
            elevationColumn.Width = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::MinifyBorderStyle", 90);
            elevationColumn.Header.Appearance.TextHAlign = HAlign.Center;
            elevationColumn.Header.Caption = AssemblyContext.GetResourceString("BoringLog::Elevation", true);
            elevationColumn.Header.VisiblePosition = 3;
            elevationColumn.SortIndicator = SortIndicator.Disabled;
            elevationColumn.CellAppearance.TextHAlign = HAlign.Right;
            // The hosted control is reached through the EmbeddableEditor, so its cursor, starting
            // value and tab behaviour are set once for the whole column.
            elevationColumn.Editor = new EmbeddableEditor(typeof(ElevationEdit));
            ((EmbeddableEditor)elevationColumn.Editor).HostingObject = this;
            ElevationEdit elevationEdit = (ElevationEdit)((EmbeddableEditor)elevationColumn.Editor).HostedControl;
            elevationEdit.CursorStyle = CursorStyle.Empty;
            elevationEdit.SetElevation(0.0, this.CurrentProject);
            elevationEdit.AutoTabInGrid = true;
            UltraGridColumn thicknessColumn = ultraGridBand.Columns["PONumber"];
            thicknessColumn.MinWidth = 10;
            thicknessColumn.Width = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::ZipOutRepair", 90);
            thicknessColumn.Header.Appearance.TextHAlign = HAlign.Center;
            thicknessColumn.Header.Caption = AssemblyContext.GetResourceString("BoringLog::Offset", true);
            thicknessColumn.Header.VisiblePosition = 3;
            thicknessColumn.SortIndicator = SortIndicator.Disabled;
            thicknessColumn.CellAppearance.TextHAlign = HAlign.Right;
            thicknessColumn.Editor = new EmbeddableEditor(typeof(DistanceEdit));
            ((EmbeddableEditor)thicknessColumn.Editor).HostingObject = this;
            DistanceEdit distanceEdit = (DistanceEdit)((EmbeddableEditor)thicknessColumn.Editor).HostedControl;
            distanceEdit.CursorStyle = CursorStyle.Empty;
            distanceEdit.SetDistance(0.0, this.CurrentProject);
            distanceEdit.AutoTabInGrid = true;
            UltraGridColumn depthColumn = ultraGridBand.Columns["Colony"];
            depthColumn.MinWidth = 10;
            depthColumn.Width = Brimeto.DiskIO.OptionsManager.GetInt("BoringLog::WifiName", 90);
            depthColumn.Header.Appearance.TextHAlign = HAlign.Center;
            depthColumn.Header.VisiblePosition = 6;
            depthColumn.SortIndicator = SortIndicator.Disabled;
            depthColumn.CellAppearance.TextHAlign = HAlign.Right;
            depthColumn.Editor = new EmbeddableEditor(typeof(DistanceEdit));
            ((EmbeddableEditor)depthColumn.Editor).HostingObject = this;
            DistanceEdit depthEdit = (DistanceEdit)((EmbeddableEditor)depthColumn.Editor).HostedControl;
            depthEdit.CursorStyle = CursorStyle.Empty;
            depthEdit.SetDistance(0.0, this.CurrentProject);
            depthEdit.AutoTabInGrid = true;
            // Only the Colony header carries a unit: the project's large thickness units are
            // formatted into the resource pattern.
            string units = ThicknessUtilities.GetLargeThicknessUnits(this.CurrentProject);
            string resourceString = AssemblyContext.GetResourceString("BoringLog::Depth({0})", true);
            depthColumn.Header.Caption = string.Format(resourceString, units);
            // The caption is hidden again after GridHelper.SetDefaults, so this setting is the
            // last one applied.
            GridHelper.SetDefaults(this.dataGrid);
            this.dataGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
        }

        /// <summary>
        /// Handles the OK click. The button's DialogResult starts a close, and canClose tells
        /// ElevationSettingsDlgOnClosing whether to cancel it; a failed row validation or a
        /// negative or NaN value leaves canClose false.
        /// </summary>
        private void BoringLogDlgOnCloseButton(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in this.dataGrid.Rows)
            {
                if (!this.BoringLogDlgValidateRow(row))
                {
                    this.canClose = false;
                    return;
                }
            }
            // A filled table always has at least four rows, so fewer than two means there were no
            // strata surfaces and OK refuses to close.
            if (this.boringLogTable.Rows.Count < 2)
            {
                this.canClose = false;
                return;
            }
            TakeoffSettings.StrataSurfaceInfo[] strataSurfaces = TakeoffSettings.ProvideObject(this.CurrentProject).StrataSurfaces;
            // Rows 0 and 1 are the reference and default material rows, and each surface adds two
            // more, so 8 rows give 3 surfaces. With no surfaces the log gets an empty array and
            // its top elevation is not written.
            int surfaceCount = (this.boringLogTable.Rows.Count - 2) / 2;
            this.boringLog.SurfaceElevations = new DepthSurfaceElevations[surfaceCount];
            if (surfaceCount <= 0)
            {
                this.canClose = true;
                return;
            }
            DataRow referenceRow = this.boringLogTable.Rows[0];
            this.boringLog.Elevation = (double)((ElevationEditData)referenceRow["ElevationRecords"]).Data;
            // For surface i, the material row is 2i+1 and holds the thickness of the layer above
            // the surface; the surface row is 2i+2 and holds its depth.
            int materialRowIndex = 1;
            for (int i = 0; i < surfaceCount; i++)
            {
                DataRow materialRow = this.boringLogTable.Rows[materialRowIndex];
                DataRow surfaceRow = this.boringLogTable.Rows[materialRowIndex + 1];
                double thickness = (double)((DistanceEditData)materialRow["PONumber"]).Data;
                double depth = (double)((DistanceEditData)surfaceRow["Colony"]).Data;
                if (this.BoringLogDlgIsInvalidDistance(thickness) || this.BoringLogDlgIsInvalidDistance(depth))
                {
                    this.canClose = false;
                    return;
                }
                // Stops once either the new array or the project's strata list runs out, so no
                // entry is written past either of them; array slots after that point stay unset.
                if (i >= this.boringLog.SurfaceElevations.Length || i >= strataSurfaces.Length)
                {
                    break;
                }
                // A positive depth is stored as a Depth entry, and a depth of 0 stores the
                // thickness instead; FillDepthGrid reads both kinds back.
                if (depth > 0.0)
                {
                    this.boringLog.SurfaceElevations[i] = new DepthSurfaceElevations(strataSurfaces[i].Surface, depth, BoreHoleElevationType.Depth);
                }
                else
                {
                    this.boringLog.SurfaceElevations[i] = new DepthSurfaceElevations(strataSurfaces[i].Surface, thickness, BoreHoleElevationType.Thickness);
                }
                materialRowIndex += 2;
            }
            this.canClose = true;
        }

        /// <summary>
        /// Recomputes the depth and elevation of every surface row below the edited row from the
        /// thicknesses in the material rows, keeping the surface above the edit fixed. A material
        /// (odd) row starts from the surface row just above it. A surface (even) row starts two
        /// rows up, so its own values are rebuilt from the thickness just written. Negative indexes
        /// clamp to reference row 0 and material row 1.
        /// </summary>
        private void BoringLogDlgAdjustDepthSurface(int iRow)
        {
            if (iRow >= this.boringLogTable.Rows.Count)
            {
                return;
            }
            int surfaceRowIndex = iRow;
            int materialRowIndex = iRow;
            int remainder;
            Math.DivRem(iRow, 2, out remainder);
            if (remainder == 1)
            {
                surfaceRowIndex--;
            }
            else
            {
                materialRowIndex--;
                surfaceRowIndex -= 2;
            }
            if (surfaceRowIndex < 0)
            {
                surfaceRowIndex = 0;
            }
            if (materialRowIndex < 0)
            {
                materialRowIndex = 1;
            }
            // Row 0's depth cell is hidden and treated as 0, so only later surface rows supply a
            // starting depth.
            double depth = 0.0;
            if (surfaceRowIndex > 0)
            {
                depth = (double)((DistanceEditData)this.boringLogTable.Rows[surfaceRowIndex]["Colony"]).Data;
            }
            double elevation = 0.0;
            if (surfaceRowIndex >= 0)
            {
                elevation = (double)((ElevationEditData)this.boringLogTable.Rows[surfaceRowIndex]["ElevationRecords"]).Data;
            }
            // Example with 6 rows after editing row 3: the loop starts at surface row 2 with depth
            // 5 and elevation 95. A thickness of 3 in row 3 gives row 4 depth 8 and elevation 92,
            // and the loop then stops because row 4, at index Count - 2, is the last surface row.
            for (int rowIndex = surfaceRowIndex; rowIndex < this.boringLogTable.Rows.Count - 2; rowIndex += 2)
            {
                double thickness = (double)((DistanceEditData)this.boringLogTable.Rows[materialRowIndex]["PONumber"]).Data;
                DataRow nextSurfaceRow = this.boringLogTable.Rows[surfaceRowIndex + 2];
                double nextDepth = depth + thickness;
                ((DistanceEditData)nextSurfaceRow["Colony"]).Distance = nextDepth;
                depth = nextDepth;
                double nextElevation = elevation - thickness;
                ((ElevationEditData)nextSurfaceRow["ElevationRecords"]).Elevation = nextElevation;
                elevation = nextElevation;
                surfaceRowIndex += 2;
                materialRowIndex += 2;
            }
        }

        /// <summary>
        /// Runs after any cell leaves edit mode; with only the reference and default material rows
        /// there is nothing to recompute. Each branch first turns the entered value into a
        /// thickness on a material row, then lets BoringLogDlgAdjustDepthSurface rebuild the
        /// surfaces below. The grid is refreshed because the edit-data objects were changed in
        /// place rather than through the table.
        /// </summary>
        private void BoringLogDlgOnAfterExitEditMode(object sender, EventArgs e)
        {
            if (this.dataGrid.Rows.Count <= 2)
            {
                return;
            }
            UltraGridCell activeCell = this.dataGrid.ActiveCell;
            UltraGridRow activeRow = activeCell.Row;
            if (activeCell.Column.Key == "PONumber")
            {
                this.BoringLogDlgAdjustDepthSurface(activeRow.Index);
                this.dataGrid.Refresh();
                return;
            }
            if (activeCell.Column.Key == "Colony")
            {
                // The thickness of the layer above a surface is its depth minus the previous
                // surface's depth. For row 2 the previous surface is the reference row, whose
                // depth is 0. Example: row 4 at depth 10 below row 2 at depth 6 gives row 3 a
                // thickness of 4.
                int rowIndex = activeRow.Index;
                double previousDepth = 0.0;
                if (rowIndex > 2)
                {
                    previousDepth = (double)((DistanceEditData)this.boringLogTable.Rows[rowIndex - 2]["Colony"]).Data;
                }
                double thickness = ((DistanceEditData)this.boringLogTable.Rows[rowIndex]["Colony"]).Distance - previousDepth;
                ((DistanceEditData)this.boringLogTable.Rows[rowIndex - 1]["PONumber"]).Distance = thickness;
                this.BoringLogDlgAdjustDepthSurface(rowIndex);
                this.dataGrid.Refresh();
                return;
            }
            if (activeCell.Column.Key == "ElevationRecords")
            {
                // For the reference row, the layer runs from row 0 to row 2 with material row 1;
                // otherwise it runs from the surface two rows up to the edited row. A negative
                // difference is clamped to 0, so an elevation entered above the previous surface
                // is rebuilt to equal that surface's elevation. Editing the top elevation changes
                // the first layer's thickness while row 2 keeps its elevation. Example: row 2 at
                // 100 and row 4 entered as 96 give row 3 a thickness of 4.
                int rowIndex = activeRow.Index;
                int upperRowIndex = rowIndex < 2 ? rowIndex : rowIndex - 2;
                double upperElevation = ((ElevationEditData)this.boringLogTable.Rows[upperRowIndex]["ElevationRecords"]).Elevation;
                int lowerRowIndex = rowIndex < 2 ? rowIndex + 2 : rowIndex;
                double lowerElevation = ((ElevationEditData)this.boringLogTable.Rows[lowerRowIndex]["ElevationRecords"]).Elevation;
                double thickness = upperElevation - lowerElevation;
                if (thickness < 0.0)
                {
                    thickness = 0.0;
                }
                int materialRowIndex = rowIndex < 2 ? rowIndex + 1 : rowIndex - 1;
                ((DistanceEditData)this.boringLogTable.Rows[materialRowIndex]["PONumber"]).Distance = thickness;
                this.BoringLogDlgAdjustDepthSurface(rowIndex);
                this.dataGrid.Refresh();
            }
        }

        /// <summary>
        /// Decides whether the cell holds a usable number. It returns false when the value is not
        /// edit data, its data is NaN, reading it throws a units or argument error, or the shown
        /// text is empty or equals the value's AlternativeText.
        /// </summary>
        private bool BoringLogDlgIsCellDataEditable(UltraGridCell cell)
        {
            try
            {
                object data = ((EmbeddableControlEditDataBase)cell.Value).Data;
                if (data is double && double.IsNaN((double)data))
                {
                    return false;
                }
            }
            catch (InvalidCastException)
            {
                return false;
            }
            catch (UnitsException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            if (cell.Text == ((IEmbeddableControlBehaviorData)cell.Value).AlternativeText || cell.Text == string.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// NaN is tested first because Math.Sign throws ArithmeticException for NaN; zero counts as
        /// valid.
        /// </summary>
        private bool BoringLogDlgIsInvalidDistance(double distance)
        {
            if (double.IsNaN(distance))
            {
                return true;
            }
            if (Math.Sign(distance) < 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Errors are attached only to cells of the column that is currently editable, and cleared
        /// in the others. The error icon therefore only appears where the user can correct the
        /// value.
        /// </summary>
        private void BoringLogDlgApplyErrorInformation(UltraGridCell cell, string errorText)
        {
            DataRowView dataRowView = (DataRowView)cell.Row.ListObject;
            if (cell.Column.Band.Columns[cell.Column.Key].CellActivation == Activation.AllowEdit)
            {
                dataRowView.Row.SetColumnError(cell.Column.Key, errorText);
                return;
            }
            dataRowView.Row.SetColumnError(cell.Column.Key, string.Empty);
        }

        /// <summary>
        /// Checks only the Colony and PONumber cells. The reference row's Colony cell and the last
        /// row's PONumber cell are hidden, so they are cleared and skipped. A checked cell fails
        /// when it is not numeric or is negative, and the matching message is attached through
        /// BoringLogDlgApplyErrorInformation.
        /// </summary>
        private bool BoringLogDlgValidateRow(UltraGridRow row)
        {
            bool result = true;
            if (row == null)
            {
                return result;
            }
            foreach (UltraGridCell cell in row.Cells)
            {
                string key = cell.Column.Key;
                if (key == "Colony")
                {
                    if (row.Index == 0)
                    {
                        result = true;
                        this.BoringLogDlgApplyErrorInformation(cell, string.Empty);
                        continue;
                    }
                }
                else if (key == "PONumber")
                {
                    if (row.Index == this.dataGrid.Rows.Count - 1)
                    {
                        result = true;
                        this.BoringLogDlgApplyErrorInformation(cell, string.Empty);
                        continue;
                    }
                }
                else
                {
                    continue;
                }
                if (!this.BoringLogDlgIsCellDataEditable(cell))
                {
                    result = false;
                    this.BoringLogDlgApplyErrorInformation(cell, AssemblyContext.GetResourceString("BoringLog::Position must be numeric", true));
                }
                else if (this.BoringLogDlgIsInvalidDistance(((DistanceEditData)cell.Value).Distance))
                {
                    result = false;
                    this.BoringLogDlgApplyErrorInformation(cell, AssemblyContext.GetResourceString("BoringLog::The value must be non-negative.", true));
                }
                else
                {
                    this.BoringLogDlgApplyErrorInformation(cell, string.Empty);
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps the user on the current row until its depth and thickness cells pass validation.
        /// </summary>
        private void BoringLogDlgOnBeforeRowDeactivate(object sender, CancelEventArgs e)
        {
            if (!this.BoringLogDlgValidateRow(this.dataGrid.ActiveRow))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Options are saved before the check, so geometry and mode are kept even when the close is
        /// cancelled. canClose is reset to true afterwards, so a close refused after a failed OK
        /// does not also block a later Cancel.
        /// </summary>
        private void ElevationSettingsDlgOnClosing(object sender, FormClosingEventArgs e)
        {
            this.BoringLogDlgSaveOptions();
            if (!this.canClose)
            {
                e.Cancel = true;
            }
            this.canClose = true;
        }

        /// <summary>
        /// While a grid cell is active, every dialog key goes to BoringLogDlgHandleArrowKeyPress.
        /// This stops Enter from pressing the AcceptButton and Tab from leaving the grid, and that
        /// method falls back to the base handling for other keys.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (this.dataGrid.ActiveCell != null)
            {
                return this.BoringLogDlgHandleArrowKeyPress(keyData, this.dataGrid);
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Enter toggles the active cell's edit mode. Tab, Down and Up in edit mode commit the edit
        /// and move to the cell below or above. The exception is Tab on the cell at column index 2,
        /// row index 2, which deactivates the cell and moves focus to the next control on the form.
        /// Unmatched keys, and Tab, Up or Down outside edit mode, get the base dialog handling.
        /// </summary>
        private bool BoringLogDlgHandleArrowKeyPress(Keys keyData, UltraGrid grid)
        {
            if (grid != null && grid.ActiveCell != null)
            {
                if (keyData == Keys.Enter && grid.ActiveCell.IsInEditMode)
                {
                    grid.Focus();
                    grid.PerformAction(UltraGridAction.ExitEditMode);
                    return true;
                }
                if (keyData == Keys.Enter && !grid.ActiveCell.IsInEditMode)
                {
                    grid.Focus();
                    grid.PerformAction(UltraGridAction.EnterEditMode);
                    return true;
                }
                if (keyData == Keys.Tab && grid.ActiveCell.IsInEditMode)
                {
                    grid.Focus();
                    grid.PerformAction(UltraGridAction.ExitEditMode);
                    if (grid.ActiveCell.Column.Index != 2 || grid.ActiveCell.Row.Index != 2)
                    {
                        grid.PerformAction(UltraGridAction.BelowCell);
                    }
                    else
                    {
                        grid.PerformAction(UltraGridAction.DeactivateCell);
                        this.SelectNextControl(grid, true, true, true, true);
                    }
                    return true;
                }
                if (keyData == Keys.Down && grid.ActiveCell.IsInEditMode)
                {
                    grid.Focus();
                    grid.PerformAction(UltraGridAction.ExitEditMode);
                    grid.PerformAction(UltraGridAction.BelowCell);
                    return true;
                }
                if (keyData == Keys.Up && grid.ActiveCell.IsInEditMode)
                {
                    grid.Focus();
                    grid.PerformAction(UltraGridAction.ExitEditMode);
                    grid.PerformAction(UltraGridAction.AboveCell);
                    return true;
                }
                return base.ProcessDialogKey(keyData);
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Makes only the column that matches the checked radio button editable and tabbable: depth
        /// mode enables Colony, elevation mode ElevationRecords and thickness mode PONumber. The
        /// other value columns are disabled, which also decides where
        /// BoringLogDlgApplyErrorInformation shows errors.
        /// </summary>
        private void BoringLogDlgHandleScrollValue()
        {
            Activation depthActivation = this.depthRadioButton.Checked ? Activation.AllowEdit : Activation.Disabled;
            Activation elevationActivation = this.elevationRadioButton.Checked ? Activation.AllowEdit : Activation.Disabled;
            Activation thicknessActivation = this.thicknessRadioButton.Checked ? Activation.AllowEdit : Activation.Disabled;
            UltraGridBand ultraGridBand = this.dataGrid.DisplayLayout.Bands[0];
            ultraGridBand.Columns["Colony"].CellActivation = depthActivation;
            ultraGridBand.Columns["Colony"].TabStop = depthActivation == Activation.AllowEdit;
            ultraGridBand.Columns["ElevationRecords"].CellActivation = elevationActivation;
            ultraGridBand.Columns["ElevationRecords"].TabStop = elevationActivation == Activation.AllowEdit;
            ultraGridBand.Columns["PONumber"].CellActivation = thicknessActivation;
            ultraGridBand.Columns["PONumber"].TabStop = thicknessActivation == Activation.AllowEdit;
        }

        /// <summary>
        /// Each radio button's CheckedChanged handler reapplies the column activation. A change of
        /// selection raises it for both the button that gains the check and the one that loses it.
        /// </summary>
        private void BoringLogDlgOnDepthChecked(object sender, EventArgs e)
        {
            this.BoringLogDlgHandleScrollValue();
        }

        private void DepthCheckboxAction(object sender, EventArgs e)
        {
            this.BoringLogDlgHandleScrollValue();
        }

        private void BoringLogDlgOnThicknessChecked(object sender, EventArgs e)
        {
            this.BoringLogDlgHandleScrollValue();
        }

        /// <summary>
        /// Disposes the designer's component container when there is one, then the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls, and wires the OK click, the grid's InitializeLayout,
        /// AfterExitEditMode and BeforeRowDeactivate events, each radio button's CheckedChanged,
        /// and the form's FormClosing and Load handlers that drive the rest of the dialog. OK and
        /// Cancel carry DialogResult values, so either one starts a close that FormClosing may
        /// cancel.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BoringLogSettings));
            this.cancelButton = new Button();
            this.okButton = new Button();
            this.dataGrid = new DisposingUltraGrid();
            this.contextMenu = new ContextMenu();
            this.cutMenuItem = new MenuItem();
            this.pasteMenuItem = new MenuItem();
            this.splitMenuItem = new MenuItem();
            this.hintLabel = new Label();
            this.nameLabel = new Label();
            this.depthTypeGroupBox = new GroupBox();
            this.depthRadioButton = new RadioButton();
            this.thicknessRadioButton = new RadioButton();
            this.elevationRadioButton = new RadioButton();
            ((ISupportInitialize)this.dataGrid).BeginInit();
            this.depthTypeGroupBox.SuspendLayout();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.cancelButton, "CancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "CancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.okButton, "OKButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "OKButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.BoringLogDlgOnCloseButton);
            componentResourceManager.ApplyResources(this.dataGrid, "DataGrid");
            this.dataGrid.ContextMenu = this.contextMenu;
            this.dataGrid.DisplayLayout.BorderStyle = UIElementBorderStyle.RaisedSoft;
            this.dataGrid.DisplayLayout.CaptionVisible = DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.GroupByBox.BorderStyle = UIElementBorderStyle.RaisedSoft;
            this.dataGrid.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.dataGrid.DisplayLayout.Override.AllowColMoving = AllowColMoving.NotAllowed;
            this.dataGrid.DisplayLayout.Override.AllowColSwapping = AllowColSwapping.NotAllowed;
            this.dataGrid.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
            this.dataGrid.DisplayLayout.Override.BorderStyleCell = UIElementBorderStyle.Solid;
            this.dataGrid.DisplayLayout.Override.BorderStyleRow = UIElementBorderStyle.Solid;
            this.dataGrid.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.dataGrid.DisplayLayout.Override.CellPadding = 0;
            this.dataGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.dataGrid.Name = "DataGrid";
            this.dataGrid.InitializeLayout += new InitializeLayoutEventHandler(this.BoringLogDlgFormatGrid);
            this.dataGrid.AfterExitEditMode += new EventHandler(this.BoringLogDlgOnAfterExitEditMode);
            this.dataGrid.BeforeRowDeactivate += new CancelEventHandler(this.BoringLogDlgOnBeforeRowDeactivate);
            this.contextMenu.MenuItems.AddRange(new MenuItem[]
            {
                this.cutMenuItem,
                this.pasteMenuItem,
                this.splitMenuItem
            });
            this.cutMenuItem.Index = 0;
            componentResourceManager.ApplyResources(this.cutMenuItem, "CutMenuItem");
            this.pasteMenuItem.Index = 1;
            componentResourceManager.ApplyResources(this.pasteMenuItem, "PasteMenuItem");
            this.splitMenuItem.Index = 2;
            componentResourceManager.ApplyResources(this.splitMenuItem, "DepthSurfaceTaskSplit");
            componentResourceManager.ApplyResources(this.hintLabel, "$this.Text");
            this.hintLabel.Name = "$this.Text";
            componentResourceManager.ApplyResources(this.nameLabel, "DepthSurfaceTask");
            this.nameLabel.Name = "DepthSurfaceTask";
            componentResourceManager.ApplyResources(this.depthTypeGroupBox, "DepthTypeCheckBox");
            this.depthTypeGroupBox.Controls.Add(this.depthRadioButton);
            this.depthTypeGroupBox.Controls.Add(this.thicknessRadioButton);
            this.depthTypeGroupBox.Controls.Add(this.elevationRadioButton);
            this.depthTypeGroupBox.Name = "DepthTypeCheckBox";
            this.depthTypeGroupBox.TabStop = false;
            componentResourceManager.ApplyResources(this.depthRadioButton, "DepthRadioButton");
            this.depthRadioButton.Name = "DepthRadioButton";
            this.depthRadioButton.TabStop = true;
            this.depthRadioButton.UseVisualStyleBackColor = true;
            this.depthRadioButton.CheckedChanged += new EventHandler(this.BoringLogDlgOnDepthChecked);
            componentResourceManager.ApplyResources(this.thicknessRadioButton, "ThicknessRadioButton");
            this.thicknessRadioButton.Name = "ThicknessRadioButton";
            this.thicknessRadioButton.TabStop = true;
            this.thicknessRadioButton.UseVisualStyleBackColor = true;
            this.thicknessRadioButton.CheckedChanged += new EventHandler(this.BoringLogDlgOnThicknessChecked);
            componentResourceManager.ApplyResources(this.elevationRadioButton, "ElevationRadioButton");
            this.elevationRadioButton.Name = "ElevationRadioButton";
            this.elevationRadioButton.TabStop = true;
            this.elevationRadioButton.UseVisualStyleBackColor = true;
            this.elevationRadioButton.CheckedChanged += new EventHandler(this.DepthCheckboxAction);
            this.AcceptButton = this.okButton;
            componentResourceManager.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.depthTypeGroupBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "BoringLogSettingsDlg";
            this.ShowInTaskbar = false;
            this.FormClosing += new FormClosingEventHandler(this.ElevationSettingsDlgOnClosing);
            base.Load += new EventHandler(this.BoringLogDlgOnLoad);
            ((ISupportInitialize)this.dataGrid).EndInit();
            this.depthTypeGroupBox.ResumeLayout(false);
            this.depthTypeGroupBox.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Set by BoringLogDlgOnCloseButton and read by ElevationSettingsDlgOnClosing; true lets
        /// the next close go ahead.
        /// </summary>
        private bool canClose;

        /// <summary>
        /// Bound to dataGrid. Its rows follow the alternating surface and material layout built by
        /// BoringLogDlgFillDepthGrid, and several methods depend on row parity.
        /// </summary>
        private DataTable boringLogTable;

        /// <summary>
        /// Set on Load from the project's Surface container and used to look up strata surfaces by
        /// serial.
        /// </summary>
        private IMemberManagement surfaceContainer;

        /// <summary>
        /// The log being edited; OK overwrites its SurfaceElevations and, when there are surfaces,
        /// its top elevation.
        /// </summary>
        private BoringLog boringLog;

        private IContainer components;

        private Button cancelButton;

        private Button okButton;

        private DisposingUltraGrid dataGrid;

        private Label hintLabel;

        private Label nameLabel;

        private ContextMenu contextMenu;

        private MenuItem cutMenuItem;

        private MenuItem pasteMenuItem;

        private MenuItem splitMenuItem;

        private GroupBox depthTypeGroupBox;

        private RadioButton thicknessRadioButton;

        private RadioButton elevationRadioButton;

        private RadioButton depthRadioButton;
    }
}
