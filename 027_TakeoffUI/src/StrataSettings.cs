/*
 * Dialog that edits the strata stack of the current project's takeoff settings in a three-column
 * grid bound to a DataTable. Row 0 stands for the existing surface and holds only the default cut
 * material. Each later row becomes a DepthSurface chained to the row above it through
 * ReferenceSurfaceSerialNumber. On load, the materials, the grid layout and the settings are built
 * in that order. Apply validates the active row and then rebuilds the takeoff settings inside one
 * transaction. Window size, position and column widths are stored through OptionsManager between
 * openings.
 */
using Brimeto.Vce.Interfaces.SnapIn;
namespace Takeoff.UI
{
    public class StrataSettings : System.Windows.Forms.Form
    {
		/// <summary>
		/// Backing table for ug_Settings. It is created fresh in LoadGridLayout, so LoadSettings
		/// and every button handler depend on LoadGridLayout having run first.
		/// </summary>
		System.Data.DataTable m_DataTable;
        /// <summary>
        /// WorldView member container used to look up surfaces by serial number and to add or
        /// remove DepthSurface entities.
        /// </summary>
        private Brimeto.Vce.Interfaces.SnapIn.IMemberManagement m_memberManagement;
        /// <summary>
        /// Cleared when Apply fails validation so that the next FormClosing is cancelled once.
        /// Every other path sets it back to true.
        /// </summary>
        private bool m_Layout;
        /// <summary>
        /// Shared material list for the Material column. It is created before InitializeComponent
        /// and refilled by LoadMaterials each time the form loads.
        /// </summary>
        private Infragistics.Win.ValueList m_materialsValueList;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_Apply;
        private Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid ug_Settings;
        private System.Windows.Forms.Button btn_Remove;
        private System.Windows.Forms.Button btn_Down;
        private System.Windows.Forms.Label label1;
		private Brimeto.Vce.UI.Controls.IndependentZHelpProvider independentZHelpProvider1;
        private System.Windows.Forms.ContextMenu m_Menu;
        private System.Windows.Forms.MenuItem m_RemoveMenuItem;
        private System.Windows.Forms.MenuItem m_SetDefaultsMenuItem;
        private System.Windows.Forms.MenuItem m_ClearMenuItem;

		#region Constructors

		/// <summary>
		/// Takes the icon from the registered "CommandSettingsStrata" command's small image. The
		/// member container is resolved once here, so the form is tied to the project that is
		/// current at construction.
		/// </summary>
		public StrataSettings()
		{
			m_Layout = true;
            m_materialsValueList = new Infragistics.Win.ValueList();

			InitializeComponent();

            //set the icon
            Brimeto.Vce.UI.Interfaces.ICommand command = (Brimeto.Vce.UI.Interfaces.ICommand)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.
                    CommandProcessor.CommandList["CommandSettingsStrata"];
            Icon = System.Drawing.Icon.FromHandle(Brimeto.Vce.GraphicsEngine.Extensions.RasterBitmapExtensions.ToBitmap(command.ImageSmall, false).GetHicon());

            //establish a way to get information from the entities in the project
            m_memberManagement = CurrentProject.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.WorldView);
		}
		#endregion

		#region Form events
		/// <summary>
		/// base.OnLoad raises the Load event, so StrataSettings_Load has already filled the grid
		/// before the drop-down size and the help topic are set here. The help file is only
		/// assigned at run time, but the navigator and keyword are set in design mode too.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad (e);

            //set the Dropdown rows
            m_materialsValueList.MaxDropDownItems = 100;

            if (DesignMode == false) 
			{
				independentZHelpProvider1.HelpNamespace = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.HelpFile;
			}
			independentZHelpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			independentZHelpProvider1.SetHelpKeyword(this, "StrataSettings");
        }

        /// <summary>
        /// Order matters: the Material column binds to m_materialsValueList, and LoadSettings
        /// writes into the table that LoadGridLayout creates.
        /// </summary>
        private void StrataSettings_Load(object sender, System.EventArgs e)
        {
            LoadMaterials();
            LoadGridLayout();
            LoadSettings();
            SetWindowSize();
        }

        /// <summary>
        /// The option defaults act as "not stored" markers. A width or height of 50 or less is
        /// ignored, for example a stored 40×300 keeps the designer size. The -10000 location
        /// default is applied only if FormLayoutHelper reports the point visible.
        /// </summary>
        public void SetWindowSize()
        {
            int width = Brimeto.DiskIO.OptionsManager.GetInt("StrataSettingsWidth", 0);
            int height = Brimeto.DiskIO.OptionsManager.GetInt("StrataSettingsHeight", 0);
            int left = Brimeto.DiskIO.OptionsManager.GetInt("StrataSettingsLeft", -10000);
            int top = Brimeto.DiskIO.OptionsManager.GetInt("StrataSettingsTop", -10000);

            if (width > 50 && height > 50)
            {
                Size = new System.Drawing.Size(width, height);
            }

            System.Drawing.Point winLocation = new System.Drawing.Point(left, top);
            if (Brimeto.Vce.UI.Controls.FormLayoutHelper.PointIsVisible(winLocation))
            {
                Location = winLocation;
            }
        }

        /// <summary>
        /// Chains through the office singleton on every access, so it reflects whatever project is
        /// current at the moment of the call.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project CurrentProject
        {
            get { return (Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject); }
        }

        /// <summary>
        /// True only when a project is open and its takeoff settings name an existing surface
        /// (serial number above 0), which is the same condition LoadSettings needs to fill the
        /// grid.
        /// </summary>
        public bool Display
        {
            get
            {
                if (this.CurrentProject == null)
                {
                    return false;
                }
                return Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(this.CurrentProject).ExistingSurface > 0;
            }
        }

        #endregion

        #region Load data
        /// <summary>
        /// Rebuilds the material choices: a "none" entry with value 0 first, then one entry per
        /// EarthenMaterial, keyed by SerialNumber so the value matches the uint Material column.
        /// </summary>
        private void LoadMaterials()
		{
            m_materialsValueList.ValueListItems.Clear();
            Brimeto.Vce.Gem.ConstructionMaterialCollection materials = Brimeto.Vce.Gem.TakeoffSettings.ProvideConstructionMaterialCollection((Brimeto.Vce.Interfaces.Client.IProject)CurrentProject);
			string earthenCategory = Brimeto.Vce.Data.Construction.Takeoff.MSILibrary.EarthenCategoryString;

			// Value 0 is the placeholder that validateGrid rejects as "no material".
			Infragistics.Win.ValueListItem item =  
				new Infragistics.Win.ValueListItem(0, AssemblyContext.GetResourceString("MunisIndihigh.m_keyNoneCutMaterial", true));
			m_materialsValueList.ValueListItems.Add(item);

			// Material sets and any snap-in that is not an EarthenMaterial are left out of the
			// list.
			foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn snapIn in (Brimeto.Vce.Core.Components.EntityContainerBase)materials)
			{
				if (snapIn is Brimeto.Vce.Data.Construction.Materials.MaterialSet)
					continue;

				Brimeto.Vce.Data.Construction.Materials.EarthenMaterial material = snapIn as Brimeto.Vce.Data.Construction.Materials.EarthenMaterial;
				if (material != null)
				{
					// Label format is "category: name", for example "Topsoil: Loam". An empty
					// mapped category falls back to the library's earthen category string.
					string category = Brimeto.Vce.Data.Construction.Takeoff.MSILibrary.FromEarthen(material.UserCategory);
					if (category.Length == 0)
					{
						category = earthenCategory;
					}
					string id = category + ": " + material.Name;
					item = new Infragistics.Win.ValueListItem(material.SerialNumber, id);
					m_materialsValueList.ValueListItems.Add(item);
				}
			}
		}

		/// <summary>
		/// Column defaults define a fresh add-row: Surface is DBNull, Method is Add and Material is
		/// 0, so a new row fails validation until a name and a material are chosen.
		/// </summary>
		private System.Data.DataTable CreateDataTable()
		{
			System.Data.DataTable table = new System.Data.DataTable("StrataSettings");
			System.Data.DataColumn columnSurface = new System.Data.DataColumn("Surface", typeof(System.String));
			columnSurface.ReadOnly = false;
			columnSurface.DefaultValue = System.DBNull.Value;
            table.Columns.Add(columnSurface);

            System.Data.DataColumn columnMethod = new System.Data.DataColumn("Method", typeof(Brimeto.Vce.Gem.StrataModelingMethods));
            columnMethod.ReadOnly = false;
            columnMethod.DefaultValue = Brimeto.Vce.Gem.StrataModelingMethods.Add;
            table.Columns.Add(columnMethod);

			System.Data.DataColumn columnMaterial = new System.Data.DataColumn("Material", typeof(System.UInt32));
			columnMaterial.ReadOnly = false;
			columnMaterial.DefaultValue = 0;
			table.Columns.Add(columnMaterial);
			return table;
		}
		#endregion

		#region Initialize grid and populate with settings
		/// <summary>
		/// The alert bitmap is read from the manifest resource "UIOfficeAddin.Alert-16x16.bmp". It
		/// marks cells carrying a column error, which setErrorMessage sets.
		/// </summary>
		private void ug_Settings_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            System.Drawing.Bitmap image = new System.Drawing.Bitmap(this.GetType().Assembly.GetManifestResourceStream("UIOfficeAddin.Alert-16x16.bmp"));
            e.Layout.Override.DataErrorCellAppearance.Image = image;
			e.Layout.Override.DataErrorCellAppearance.ImageHAlign = Infragistics.Win.HAlign.Right;
		}

		/// <summary>
		/// Binds the new table and configures the three columns. The stored Surface, Method and
		/// Material widths (defaults 150, 100 and 200) are the ones StrataSettings_Closing writes
		/// back.
		/// </summary>
		private void LoadGridLayout()
		{
			ug_Settings.Text = "";

			ug_Settings.DisplayLayout.RowScrollRegions[0].SizingMode = Infragistics.Win.UltraWinGrid.SizingMode.Fixed;
			ug_Settings.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			// The fixed add-row on top is how the user appends new strata rows.
			ug_Settings.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
			// CellsOnly shows DataRow column errors per cell, which is how validation messages
			// become visible.
			ug_Settings.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
			ug_Settings.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			
			Infragistics.Win.UltraWinGrid.UltraGridBand band = ug_Settings.DisplayLayout.Bands[0];
			
			// Replacing the table here discards any previous rows, so LoadSettings must follow
			// this call.
			m_DataTable = CreateDataTable();
			ug_Settings.DataSource = m_DataTable;

			Infragistics.Win.UltraWinGrid.UltraGridColumn column = band.Columns["Surface"];
			column.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
			column.MinWidth = 100;
			column.Width = Brimeto.DiskIO.OptionsManager.GetInt("StrataSettingsSurfaceWidth", 150);
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			column.Header.Caption = AssemblyContext.GetResourceString("MunisIndihigh.m_keyColumnSurfaceProfile", true);
			column.Header.VisiblePosition = 1;
			column.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
			column.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			column.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

            // Method drop-down offering only Add and Cut, displayed through resource strings.
            Infragistics.Win.ValueList methodValueList = new Infragistics.Win.ValueList();
			Infragistics.Win.ValueListItem item = new Infragistics.Win.ValueListItem(Brimeto.Vce.Gem.StrataModelingMethods.Add, 
				AssemblyContext.GetResourceString("MunisIndihigh.m_keyAddMethodLayer", true));
			methodValueList.ValueListItems.Add(item);
			item = new Infragistics.Win.ValueListItem(Brimeto.Vce.Gem.StrataModelingMethods.Cut, 
				AssemblyContext.GetResourceString("MunisIndihigh.m_keyDeductMethodLayer", true));
			methodValueList.ValueListItems.Add(item);

			column = band.Columns["Method"];
			column.MinWidth = 100;
			column.Width = Brimeto.DiskIO.OptionsManager.GetInt("StrataSettingsMethodWidth", 100);
			column.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			column.Header.Caption = AssemblyContext.GetResourceString("MunisIndihigh.m_keyColumnMethod", true);
			column.Header.VisiblePosition = 2;

			column.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
			column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			column.ValueList = methodValueList;
			
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			// The Material column uses the list filled by LoadMaterials, so a stored serial number
			// that is not in that list has no matching display text.
			column = band.Columns["Material"];
			
			column.MinWidth = 100;
			column.Width = Brimeto.DiskIO.OptionsManager.GetInt("StrataSettingsMaterialWidth", 200);
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			column.Header.Caption = AssemblyContext.GetResourceString("MunisIndihigh.m_keyColumnMaterial", true);
			column.Header.VisiblePosition = 3;
			column.Header.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
			column.CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
			column.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.True;
			column.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;

			column.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			column.ValueList = m_materialsValueList;
			column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

			//set the default non-specific layout properties
			Brimeto.Vce.UI.Controls.GridHelper.SetDefaults(ug_Settings);
			ug_Settings.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
		}

		/// <summary>
		/// Fills the table from the takeoff settings. Row 0 is the reference surface, followed by
		/// one row per stratum in stored order. With no existing surface the table stays empty.
		/// </summary>
		private void LoadSettings()
		{
			Brimeto.Vce.Gem.TakeoffSettings settings = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(CurrentProject);

			if (settings.ExistingSurface == 0) 
                return;

            Brimeto.Vce.Gem.TakeoffSettings.StrataSurfaceInfo[] strata = settings.StrataSurfaces;
			// Clears rows left from an earlier load before the table is refilled.
			m_DataTable.Rows.Clear();
			
			// With no strata, the grid holds just the existing surface with the default cut
			// material, provided the lookup yields a Model3D.
			if ( strata.Length == 0 )
			{
				Brimeto.Vce.Gem.Model3D surface = m_memberManagement.Lookup(settings.ExistingSurface) as Brimeto.Vce.Gem.Model3D;
                if (surface != null)
                {
                    System.Data.DataRow row = m_DataTable.NewRow();
                    row["Surface"] = surface.Name;
                    row["Material"] = settings.DefaultMaterialCut;
                    m_DataTable.Rows.Add(row);
                }
			}
			else
			{
				// Strata whose serial does not resolve to a DepthSurface are skipped without a
				// row.
				for (int i = 0; i < strata.Length; i++)
				{
					Brimeto.Vce.Gem.DepthSurface dSurface = m_memberManagement.Lookup(strata[i].Surface) as Brimeto.Vce.Gem.DepthSurface;

					// Row 0 comes from the first stratum's ReferenceSurfaceSerialNumber rather
					// than from ExistingSurface. If the first stratum or its parent does not
					// resolve, no such row is added.
					if ( (dSurface != null) && (i == 0) )
					{
                        Brimeto.Vce.Gem.Model3D parent = m_memberManagement.Lookup(
                            dSurface.ReferenceSurfaceSerialNumber) as Brimeto.Vce.Gem.Model3D;

                        if (parent != null)
						{
                            System.Data.DataRow row = m_DataTable.NewRow();
                            row["Surface"] = parent.Name;
                            row["Material"] = settings.DefaultMaterialCut;
                            m_DataTable.Rows.Add(row);
                        }
					}

					if (dSurface != null)
					{
                        System.Data.DataRow row = m_DataTable.NewRow();
                        row["Surface"] = dSurface.Name;
                        row["Method"] = dSurface.StrataModelingMethod;
                        row["Material"] = strata[i].Material;
                        m_DataTable.Rows.Add(row);
					}
				}
			}
            // Row 0 is locked: its name cannot be edited and its method is hidden, because it only
            // carries the default cut material.
            if (ug_Settings.Rows.Count == 0)
                return;
            ug_Settings.Rows[0].Cells["Surface"].Activation = 
                Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ug_Settings.Rows[0].Cells["Method"].Hidden = true;
        }
        #endregion

        #region Grid events
        /// <summary>
        /// Moves the active row up one place. It removes the row above it and re-inserts a copy
        /// just after the active row's slot. Example: rows [E, A, B] with B active (index 2) give
        /// [E, B, A]. Index 1 and below are refused so nothing moves above row 0.
        /// </summary>
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow activeRow = ug_Settings.ActiveRow;
            if (activeRow == null) return;

            int index = activeRow.Index;
            if (index <= 1) return;

            index -= 1;

            System.Data.DataRow oldrow = m_DataTable.Rows[index];
            System.Data.DataRow newRow = m_DataTable.NewRow();
            newRow["Surface"] = oldrow["Surface"];
            newRow["Method"] = oldrow["Method"];
            newRow["Material"] = oldrow["Material"];

            // The copy is inserted at index + 1 because removing at index shifts the active row
            // down to index.
            m_DataTable.Rows.RemoveAt(index);
            m_DataTable.Rows.InsertAt(newRow, index + 1);
            ug_Settings.Refresh();
            setButtonStates(activeRow);
        }

        /// <summary>
        /// Moves the active row down one place by lifting the row below it and re-inserting a copy
        /// at the active row's index. Example: [E, A, B] with A active (index 1) gives [E, B, A].
        /// Row 0 and the last row are refused.
        /// </summary>
        private void btn_Down_Click(object sender, System.EventArgs e)
        {
            Infragistics.Win.UltraWinGrid.UltraGridRow activeRow = ug_Settings.ActiveRow;
            if (activeRow == null || activeRow.Index <= 0)
                return;

            int index = activeRow.Index;
            if (index >= m_DataTable.Rows.Count - 1)
                return;

            System.Data.DataRow oldRow = m_DataTable.Rows[index + 1];
            System.Data.DataRow newRow = m_DataTable.NewRow();
            newRow["Surface"] = oldRow["Surface"];
            newRow["Method"] = oldRow["Method"];
            newRow["Material"] = oldRow["Material"];

            m_DataTable.Rows.RemoveAt(index + 1);
            m_DataTable.Rows.InsertAt(newRow, index);
            ug_Settings.Refresh();
            setButtonStates(activeRow);
        }

        /// <summary>
        /// Linear search by exact, case-sensitive name among the strata serials. A match's entry is
        /// set to 0 in the passed array, so each stored surface is claimed at most once. Entries
        /// still nonzero afterwards are the unclaimed ones. Returns null when nothing matches.
        /// </summary>
        private Brimeto.Vce.Gem.DepthSurface FindMatchingSurface(Brimeto.Vce.Gem.TakeoffSettings.StrataSurfaceInfo[] strata, string name)
        {
            Brimeto.Vce.Gem.DepthSurface dSurface = null;

            for (int i = 0; i < strata.Length; i++)
            {
                // Zero marks an entry already claimed by an earlier match.
                if (strata[i].Surface == 0)
                    continue;

                Brimeto.Vce.Gem.DepthSurface surface = (Brimeto.Vce.Gem.DepthSurface)m_memberManagement[strata[i].Surface];
                if (name != surface.Name)
                    continue;

                strata[i].Surface = 0;
                dSurface = surface;
                break;
            }
            return dSurface;
        }

        #endregion
     #region Save settings
		//Build our settings from the values in the grid
		private void BuildSettings()
		{
			// Writes the grid back into the takeoff settings. With one row or none, all strata
			// surfaces are removed. Otherwise three passes run over the rows (detach, match or
			// create and chain, rename), then unclaimed old surfaces are deleted.
			Brimeto.Vce.Gem.TakeoffSettings gemSettings = Brimeto.Vce.Gem.TakeoffSettings.ProvideObject(CurrentProject);
            Brimeto.Vce.Gem.TakeoffSettings.StrataSurfaceInfo[] strata = gemSettings.StrataSurfaces;
            // A grid holding only the reference surface, or nothing at all, means no strata. The
            // old DepthSurfaces are removed from last to first and the list is set to null.
            if (m_DataTable.Rows.Count <= 1)
			{
                if (strata.Length != 0)
				{
					for (int i = strata.Length - 1; i >= 0; i--)
					{
						m_memberManagement.Remove(strata[i].Surface);
					}
					gemSettings.StrataSurfaces = null;
				}

                // Only a lone row 0 has a material to keep as the default cut. An empty grid
                // leaves DefaultMaterialCut unchanged.
                if (m_DataTable.Rows.Count == 1)
                {
                    uint material = (uint)m_DataTable.Rows[0]["Material"];
                    gemSettings.DefaultMaterialCut = material;
                }
	
				return;
			}
			
            // One stratum entry per row except row 0, for example 4 rows give 3 entries.
            Brimeto.Vce.Gem.TakeoffSettings.StrataSurfaceInfo[] settings = new Brimeto.Vce.Gem.TakeoffSettings.StrataSurfaceInfo[m_DataTable.Rows.Count - 1];
			
			//Match existing settings with what's in the grid and apply changes
			int ordinal;
			Brimeto.Vce.Gem.DepthSurface dSurface;
			// Chaining starts at the existing surface, and each processed row then becomes the
			// parent of the next one.
			uint parentSerialNumber = gemSettings.ExistingSurface;
			
			//Remove pre-existing references from the existing surface to the reference surfaces
			ordinal = -1;
			// First pass: each existing surface named in rows 1 and up has its reference cleared,
			// so no stale parent link survives the re-chaining below.
			foreach (System.Data.DataRow row in m_DataTable.Rows)
			{
				uint cutMaterial = (uint)row["Material"];
				
				// Ordinal -1 marks row 0, which is skipped in this pass.
				if (ordinal < 0)
				{
                    ordinal += 1;
				}
				else
				{
                    object surfaceName = row["Surface"];

                    if (surfaceName != null && surfaceName is string)
                    {
                        string name = (string)surfaceName;
                        dSurface = FindMatchingSurface(strata, name);

                        if (dSurface != null)
                        {
                            dSurface.ReferenceSurfaceSerialNumber = 0;
                        }
                        ordinal += 1;
					}
				}
			}
			
			#region Prepare Save
			// Takes the strata list from the settings again, so the second pass matches against
			// the property's current value instead of the array the first pass zeroed.
			strata = gemSettings.StrataSurfaces;
			ordinal = -1;
			foreach (System.Data.DataRow row in m_DataTable.Rows)
			{
                uint cutMaterial = (uint)row["Material"];

                // Row 0 sets the default cut material, and also the topsoil removal material when
                // that material's class type is Topsoil.
                if (ordinal < 0)
				{
                    gemSettings.DefaultMaterialCut = cutMaterial;
                    Brimeto.Vce.Data.Construction.Materials.EarthenMaterial mat = 
                        CurrentProject.Concordance.Lookup(cutMaterial) as Brimeto.Vce.Data.Construction.Materials.EarthenMaterial;
                    if (null != mat)
                    {
                        if (mat.ClassType == Brimeto.Vce.Data.Construction.Materials.MaterialClassType.Topsoil)
                        {
                            gemSettings.TopsoilRemovalMaterial = cutMaterial;
                        }
                    }
					ordinal += 1;
					continue;
				}
			  
                object surfaceName = row["Surface"];
                if (surfaceName != null && surfaceName is string)
				{
					string name = (string)surfaceName;
					
					dSurface = FindMatchingSurface(strata, name);
					
					// A row whose name matches no stored surface gets a new DepthSurface, coloured
					// like its material when the material resolves in the concordance.
					if (dSurface == null)
					{
                        dSurface = (Brimeto.Vce.Gem.DepthSurface)m_memberManagement.Add(typeof(Brimeto.Vce.Gem.DepthSurface).GUID);
						//initialize the color to the matching color of the material
						if (cutMaterial > 0)
						{
							Brimeto.Vce.Data.Construction.Materials.MaterialBase material = 
								(Brimeto.Vce.Data.Construction.Materials.MaterialBase) CurrentProject.Concordance.Lookup(cutMaterial);
							if (material != null)
							{
                                dSurface.Color = material.Color;
							}
						}
					}

                    // Chains this stratum to the previous one. Example: rows [E, A, B] give A → E
                    // and B → A.
                    dSurface.ReferenceSurfaceSerialNumber = parentSerialNumber;
					
					// Renaming goes through GetUniqueName, so the name may come back changed if
					// another member already holds it.
					if (name != dSurface.Name)
						dSurface.Name = Brimeto.Vce.Gem.Model3D.GetUniqueName(name, dSurface, m_memberManagement);

					dSurface.StrataModelingMethod = (Brimeto.Vce.Gem.StrataModelingMethods) row["Method"];
					settings[ordinal].Surface = dSurface.SerialNumber;
					settings[ordinal].Material = cutMaterial;
					// A row whose Surface value is not a string is passed over, and ordinal does
					// not advance for it.
					parentSerialNumber = dSurface.SerialNumber;
                    ordinal += 1;
				}
			}

			// Third pass: once every row has a surface, each surface's name is compared with its
			// row again and GetUniqueName is asked again where they still differ.
			ordinal = -1;
			foreach (System.Data.DataRow row in m_DataTable.Rows)
			{
                if (ordinal < 0)
				{
					ordinal += 1;
					continue;
				}

                Brimeto.Vce.Gem.DepthSurface surface = (Brimeto.Vce.Gem.DepthSurface)m_memberManagement[settings[ordinal].Surface];
                string newName = (string)row["Surface"];
                if (newName != surface.Name)
                {
                    surface.Name = Brimeto.Vce.Gem.Model3D.GetUniqueName(newName, surface, m_memberManagement);
                }
                ordinal += 1;
			}
			
			//remove the entities that were orphaned
			for (int i = strata.Length - 1; i >= 0; i--)
			{
				// Entries still nonzero were not claimed by any grid row in the second pass, so
				// those surfaces are deleted from last to first.
				if (strata[i].Surface > 0) 
					m_memberManagement.Remove(strata[i].Surface);
            }
            #endregion
            gemSettings.StrataSurfaces = settings;
		}

		#endregion

		#region Save/Apply click handlers
		/// <summary>
		/// btn_Apply has DialogResult OK, so a click also closes the form. On a failed validation
		/// m_Layout is cleared so that close gets cancelled. Only the active row is validated.
		/// </summary>
		private void btn_Apply_Click(object sender, System.EventArgs e)
		{
			if (validateGrid(ug_Settings.ActiveRow) == false)
			{
				m_Layout = false;
				return;
			}
			// The begin and end marks bracket all the entity adds, edits and removals made by
			// BuildSettings as one application-level command labelled by the "STRATA" resource.
			Brimeto.Vce.Core.ITransactionControl mgr =  CurrentProject.TransactionManager;
			mgr.AddBeginMark(Brimeto.Vce.Core.CommandGranularity.Application, 
				AssemblyContext.GetResourceString("STRATA", true));
            // Commit is reached only if BuildSettings returns normally.
            using (Brimeto.Vce.Core.TransactMethodCall call = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)mgr))
            {
                BuildSettings();
                call.Commit();
            }
			mgr.AddEndMark(Brimeto.Vce.Core.CommandGranularity.Application);
			m_Layout = true;
		}
		#endregion

		#region Data entry validation logic

		/// <summary>
		/// Writes or clears the DataRow column error that the grid shows through
		/// SupportDataErrorInfo. The check is on the column's CellActivation, so a cell disabled on
		/// its own still receives the message.
		/// </summary>
		private void setErrorMessage(Infragistics.Win.UltraWinGrid.UltraGridCell cell, string message)
		{
			System.Data.DataRowView drv = (System.Data.DataRowView) cell.Row.ListObject;

			if (cell.Column.Band.Columns[cell.Column.Key].CellActivation == Infragistics.Win.UltraWinGrid.Activation.AllowEdit)
			{ 
				drv.Row.SetColumnError(cell.Column.Key, message);
			}
			else
			{
				drv.Row.SetColumnError(cell.Column.Key, string.Empty);
			}
		}
        
		/// <summary>
		/// Case-insensitive comparison of the row's displayed Surface text against every other
		/// row's Surface value. For example "Clay" and "CLAY" count as duplicates. The row itself
		/// is skipped by reference, and non-string or null values never match.
		/// </summary>
		private bool isDuplicateName(Infragistics.Win.UltraWinGrid.UltraGridRow rowSelf)
		{
			if (rowSelf == null)
				return false;
			
			string sName = rowSelf.Cells["Surface"].Text.ToUpper();
			
			foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in ug_Settings.Rows)
			{
				Infragistics.Win.UltraWinGrid.UltraGridCell cell = row.Cells["Surface"];
				if (cell != null)
				{
					if (cell.Value != null)
					{
						if (cell.Value is string)
						{
							if (((string) cell.Value ).ToUpper() == sName)
							{
								if (row == rowSelf)
									continue;
								return true;
							}
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Checks only the given row. The Surface name must be non-blank and unique, and the
		/// Material must be nonzero. A null row counts as valid.
		/// </summary>
		private bool validateGrid(Infragistics.Win.UltraWinGrid.UltraGridRow rowSelf)
		{
			bool isValid = true;
			if (rowSelf == null)
				return isValid;

			// The continue statements inside the switch move on to the next cell after an error
			// has been set.
			foreach (Infragistics.Win.UltraWinGrid.UltraGridCell cell in rowSelf.Cells)
			{
				switch(cell.Column.Key)
				{
					case "Surface":
						if (cell.Text.Trim() == string.Empty)
						{
							isValid = false;
							setErrorMessage(cell, AssemblyContext.GetResourceString("MunisIndihigh.m_keyValidationEmptyName", true));
							continue;
						}
						if (isDuplicateName(cell.Row))
						{
							isValid = false;
							setErrorMessage(cell, AssemblyContext.GetResourceString("MunisIndihigh.m_keyValidationDuplicateSurfaceName", true));
							continue;
						}
						setErrorMessage(cell, string.Empty);
						break;
					case "Material":
						// Zero is the "none" entry added first by LoadMaterials. Row 0 needs a
						// real material as well.
						if ((uint)cell.Value == 0)
						{
							isValid = false;
							setErrorMessage(cell, AssemblyContext.GetResourceString("MunisIndihigh.m_keyValidationNoMaterial", true));
						}
						else
						{
							setErrorMessage(cell, string.Empty);
						}
						break;
					default:
						continue;
				}
			}
            return isValid;
		}
		#endregion

		#region More Grid events 
		/// <summary>
		/// btn_Down is wired to btn_Add_Click (move up) and btn_Remove to btn_Down_Click (move
		/// down), which is why these flags mirror those handlers' guards. Row 0 and a null row
		/// disable both buttons. Row 1 cannot move up and moves down only with 3 or more rows. The
		/// last row cannot move down.
		/// </summary>
		private void setButtonStates(Infragistics.Win.UltraWinGrid.UltraGridRow row)
		{
            bool blnAdd = true;
            bool blnRemove = true;
            if (row != null)
            {
                if (row.Index == 0)
                {
                    blnAdd = false;
                    blnRemove = false;
                }
                else if (row.Index == 1)
                {
                    blnAdd = false;
                    if (ug_Settings.Rows.Count <= 2)
                    {
                        blnRemove = false;
                    }
                }
                else if (row.Index + 1 >= ug_Settings.Rows.Count)
                {
                    blnRemove = false;
                }
            }
            else
            {
                blnAdd = false;
                blnRemove = false;
            }

            btn_Down.Enabled = blnAdd;
            btn_Remove.Enabled = blnRemove;
        }

		/// <summary>
		/// Attached to BeforeRowActivate, so e.Row is the row about to become active.
		/// </summary>
		private void ug_Settings_ActiveRowChanged(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			setButtonStates(e.Row);
		}

		/// <summary>
		/// Keeps the user on an invalid row until its errors are resolved.
		/// </summary>
		private void ug_Settings_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (validateGrid(ug_Settings.ActiveRow) == false)
			{
				//cancel this deactivation
                e.Cancel = true;
			}
		}

		/// <summary>
		/// Position, size and column widths are stored even when the close is then cancelled.
		/// </summary>
		private void StrataSettings_Closing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Brimeto.DiskIO.OptionsManager.SetValue("StrataSettingsWidth", Size.Width);
			Brimeto.DiskIO.OptionsManager.SetValue("StrataSettingsHeight", Size.Height);
			Brimeto.DiskIO.OptionsManager.SetValue("StrataSettingsLeft", Location.X);
			Brimeto.DiskIO.OptionsManager.SetValue("StrataSettingsTop", Location.Y);

            Infragistics.Win.UltraWinGrid.UltraGridBand band = ug_Settings.DisplayLayout.Bands[0];
			Brimeto.DiskIO.OptionsManager.SetValue("StrataSettingsSurfaceWidth", band.Columns["Surface"].Width);
			Brimeto.DiskIO.OptionsManager.SetValue("StrataSettingsMethodWidth", band.Columns["Method"].Width);
            Brimeto.DiskIO.OptionsManager.SetValue("StrataSettingsMaterialWidth", band.Columns["Material"].Width);

            // Cancels only the close that immediately follows a failed Apply. The reset lets the
            // next attempt through.
            if (m_Layout == false)
                e.Cancel = true;

            m_Layout = true;
        }

		/// <summary>
		/// Also the click handler of btn_Add, which is the form's CancelButton.
		/// </summary>
		private void StrataSettings_Closed(object sender, System.EventArgs e)
		{
			m_Layout = true;
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
		}
        #endregion

        #region Grid manipulation
        /// <summary>
        /// Deletes from the end of the selection backwards so the remaining indices stay valid
        /// while rows are removed.
        /// </summary>
        private void RemoveMenuItemClicked(object sender, System.EventArgs e)
        {
            for (int rows = ug_Settings.Selected.Rows.Count - 1; rows > -1; rows -= 1)
            {
                ug_Settings.Selected.Rows[rows].Delete();
            }
        }

        /// <summary>
        /// Rebuilds the context menu on every mouse down with a single Remove item, replacing the
        /// three designer items.
        /// </summary>
        private void ug_Settings_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
			m_Menu.MenuItems.Clear();
			System.Windows.Forms.MenuItem item = new System.Windows.Forms.MenuItem(AssemblyContext.GetResourceString("MunisIndihigh.m_keyMenuRemove", true), 
                new System.EventHandler(RemoveMenuItemClicked));
            m_Menu.MenuItems.Add(item);

            // Remove is disabled with no selection, and also when the active row is missing or is
            // row 0.
            if (ug_Settings.Selected.Rows.Count == 0)
                item.Enabled = false;

            Infragistics.Win.UltraWinGrid.UltraGridRow row = ug_Settings.ActiveRow;
			if ( (row == null) || (row.Index == 0) )
			{
				item.Enabled = false;
			}
        }

        /// <summary>
        /// Refuses any deletion while the active row is row 0 or missing, judged by the active row
        /// rather than the selection. The grid's confirmation prompt is always suppressed.
        /// </summary>
        void ug_Settings_BeforeRowsDeleted(object sender, Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventArgs e)
        {
			Infragistics.Win.UltraWinGrid.UltraGridRow rowSelf = ug_Settings.ActiveRow;
			if ((rowSelf == null) || (rowSelf.Index == 0))
			{
				e.Cancel = true;
			}
			e.DisplayPromptMsg = false;
        }
		/// <summary>
		/// Button states are refreshed because the active row's index or the row count may have
		/// changed.
		/// </summary>
		void ug_Settings_AfterRowsDeleted(object sender, System.EventArgs e)
		{
			setButtonStates(ug_Settings.ActiveRow);
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Disposes the designer component container before the base form cleanup.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
		}
		#endregion
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StrataSettings));
            btn_Add = new System.Windows.Forms.Button();
            btn_Apply = new System.Windows.Forms.Button();
            ug_Settings = new Brimeto.Vce.UI.Controls.PropertyGrid.DisposingUltraGrid();
            m_Menu = new System.Windows.Forms.ContextMenu();
            m_SetDefaultsMenuItem = new System.Windows.Forms.MenuItem();
            m_RemoveMenuItem = new System.Windows.Forms.MenuItem();
            m_ClearMenuItem = new System.Windows.Forms.MenuItem();
            btn_Remove = new System.Windows.Forms.Button();
            btn_Down = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            independentZHelpProvider1 = new Brimeto.Vce.UI.Controls.IndependentZHelpProvider();
            ((System.ComponentModel.ISupportInitialize)ug_Settings).BeginInit();
            SuspendLayout();
            // 
            // btn_Add
            // 
            resources.ApplyResources(btn_Add, "btn_Add");
            btn_Add.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btn_Add.Name = "btn_Add";
            btn_Add.UseVisualStyleBackColor = true;
            btn_Add.Click += new System.EventHandler(StrataSettings_Closed);
            // 
            // btn_Apply
            // 
            resources.ApplyResources(btn_Apply, "btn_Apply");
            btn_Apply.DialogResult = System.Windows.Forms.DialogResult.OK;
            btn_Apply.Name = "btn_Apply";
            btn_Apply.UseVisualStyleBackColor = true;
            btn_Apply.Click += new System.EventHandler(btn_Apply_Click);
            // 
            // ug_Settings
            // 
            resources.ApplyResources(ug_Settings, "ug_Settings");
            ug_Settings.ContextMenu = m_Menu;
            ug_Settings.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ug_Settings.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ug_Settings.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ug_Settings.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            ug_Settings.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            ug_Settings.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ug_Settings.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ug_Settings.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ug_Settings.DisplayLayout.Override.CellPadding = 0;
            ug_Settings.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            ug_Settings.Name = "ug_Settings";
            independentZHelpProvider1.SetShowHelp(ug_Settings, ((bool)(resources.GetObject("ug_Settings.ShowHelp"))));
            ug_Settings.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(ug_Settings_InitializeLayout);
            ug_Settings.AfterRowsDeleted += new System.EventHandler(ug_Settings_AfterRowsDeleted);
            ug_Settings.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(ug_Settings_ActiveRowChanged);
            ug_Settings.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(ug_Settings_BeforeRowDeactivate);
            ug_Settings.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(ug_Settings_BeforeRowsDeleted);
            ug_Settings.MouseDown += new System.Windows.Forms.MouseEventHandler(ug_Settings_MouseDown);
            // 
            // m_Menu
            // 
            this.m_Menu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.m_SetDefaultsMenuItem,
            this.m_RemoveMenuItem,
            this.m_ClearMenuItem});
            // 
            // m_SetDefaultsMenuItem
            // 
            this.m_SetDefaultsMenuItem.Index = 0;
            resources.ApplyResources(this.m_SetDefaultsMenuItem, "m_SetDefaultsMenuItem");
            // 
            // m_RemoveMenuItem
            // 
            this.m_RemoveMenuItem.Index = 1;
            resources.ApplyResources(this.m_RemoveMenuItem, "m_RemoveMenuItem");
            // 
            // m_ClearMenuItem
            // 
            this.m_ClearMenuItem.Index = 2;
            resources.ApplyResources(this.m_ClearMenuItem, "m_ClearMenuItem");
            // 
            // btn_Remove
            // 
            resources.ApplyResources(this.btn_Remove, "btn_Remove");
            this.btn_Remove.Name = "btn_Remove";
            this.btn_Remove.UseVisualStyleBackColor = true;
            this.btn_Remove.Click += new System.EventHandler(this.btn_Down_Click);
            // 
            // btn_Down
            // 
            resources.ApplyResources(this.btn_Down, "btn_Down");
            this.btn_Down.Name = "btn_Down";
            this.btn_Down.UseVisualStyleBackColor = true;
            this.btn_Down.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // independentZHelpProvider1
            // 
            resources.ApplyResources(this.independentZHelpProvider1, "independentZHelpProvider1");
            this.independentZHelpProvider1.Tag = "";
            // 
            // StrataSettings
            // 
            this.AcceptButton = this.btn_Apply;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_Add;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Remove);
            this.Controls.Add(this.btn_Down);
            this.Controls.Add(this.ug_Settings);
            this.Controls.Add(this.btn_Add);
            this.Controls.Add(this.btn_Apply);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StrataSettings";
            this.independentZHelpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StrataSettings_Closing);
            this.Load += new System.EventHandler(this.StrataSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ug_Settings)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
