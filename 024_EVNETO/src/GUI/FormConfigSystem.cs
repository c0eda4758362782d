/*
 * Manages named setting profiles kept as *.profile files in the profile folder. The user can pick
 * one as the current profile, show one in the path, prefix and paper-size tabs, and add, rename,
 * delete, import or export them. Two names are tracked: the current profile in the application
 * settings, and DisplayProfile, the one whose values fill the controls; the owner-drawn list
 * colours them red and blue. Loading always goes through ReadProfile and saving through
 * WriteProfile. Closing requires three database paths from a ProfileIO built with no path to exist
 * before they are handed to SystemManager.
 */
using EVNETO.Common;
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Ini;
using EVNETO.Common.Interaction;
using EVNETO.Properties;
using EVNETO.Common.Utility;
using EVNETO.GUI.Control;
using System.Windows.Forms;
using System.ComponentModel;
using Message = EVNETO.Common.Interaction.Message;

namespace EVNETO.GUI
{
    public class FormConfigSystem : FormBase
    {
        private IContainer components = null;
        private Button btnEnd;
        private OpenFileDialog ImportDialog;
        private TabControl tabControl1;
        private TabPage tabPath;
        private TabPage tabPrefix;
        private TextBox txtSetten;
        private TextBox txtTanshi;
        private Label label22;
        private TextBox txtMokuji;
        private Label label21;
        private TextBox txtNetList;
        private Label label20;
        private TextBox txtBuhinCatalog;
        private Label label19;
        private TextBox txtBuhinTag;
        private TextBox txtZuwaku;
        private Label label18;
        private FolderBrowserDialog FolderDialog;
        public Button btnImport;
        public Button btnExport;
        public Button btnDelete;
        public Button btnCurrent;
        private Label label1;
        private ListBox lstProfile;
        public Button btnRename;
        public Button btnAdd;
        private UserCtrlFilePath ucDBMaster;
        private UserCtrlFilePath ucSymbol;
        private UserCtrlFilePath ucZuwaku;
        private UserCtrlFilePath ucSetten;
        private UserCtrlFilePath ucFormBuhin;
        private UserCtrlFilePath ucFormShukei;
        private UserCtrlFilePath ucFormNetList;
        private UserCtrlFilePath ucFormTanshi;
        private UserCtrlFilePath ucDBCatalog;
        private UserCtrlFilePath ucFormMokuji;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label7;
        private Label label5;
        private Label lblCatalog;
        private Label lblMaster;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private DataGridView gridZuwaku;
        private DataGridViewTextBoxColumn ClmName;
        private DataGridViewTextBoxColumn ClmWidth;
        private DataGridViewTextBoxColumn ClmHeight;
        public Button btnDisplay;
        private SaveFileDialog ExportDialog;
        public Button btnUpdate;
        private Label txtProfileCurrent;
        private Label label2;
        private Label label6;
        private Label label14;
        private UserCtrlFilePath ucPattern;
        private Label label3;
        private Label label4;
        private UserCtrlFilePath ucFormDevice;
        private TextBox txtDeviceList;
        private Label label15;
        private Label label16;
        private UserCtrlFilePath ucFormCable;
        private TextBox txtCableList;
        private Label label24;
        private Label lblSpec;
        private UserCtrlFilePath ucDBSpec;
        private GroupBox groupBox2;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private GroupBox groupBox7;
        /// <summary>
        /// Name of the profile whose values are in the controls, drawn blue in the list; empty
        /// until Load or a button shows a profile.
        /// </summary>
        private string DisplayProfile = "";

        public FormConfigSystem()
        {
            InitializeComponent();
            // Overrides the designer's item height of 15 so owner-drawn rows get 20% spacing, e.g.
            // a font height of 15 gives 18 pixels per item.
            lstProfile.ItemHeight = (int)(lstProfile.Font.Height * 1.2);
        }

        private void FormConfigSystem_Load( object sender, EventArgs e )
        {
            try
            {
                var files = Directory.GetFiles( AppConstants.Paths.Profile, "*.profile", SearchOption.TopDirectoryOnly );
                // With no current profile saved, the first file GetFiles returns becomes current
                // and is saved at once, so later Equals calls have a name to compare against.
                if ( string.IsNullOrEmpty( Settings.Default.ProfileCurrent ) && files.Any() )
                {
                    Settings.Default.ProfileCurrent = Path.GetFileNameWithoutExtension( files[0] );
                    Settings.Default.Save();
                }

                txtProfileCurrent.Text = Settings.Default.ProfileCurrent;
                foreach ( var file in files )
                {
                    var profileName = Path.GetFileNameWithoutExtension( file );
                    int index = lstProfile.Items.Add( profileName );
                    // Only the current profile is selected and read into the controls, which also
                    // makes it the displayed profile on first open.
                    if ( Settings.Default.ProfileCurrent.Equals( profileName ) )
                    {
                        DisplayProfile = profileName;
                        lstProfile.SelectedIndex = index;
                        ReadProfile();
                    }
                }

                // Colours the three database paths once after loading; the TextChanged hooks are
                // attached afterwards, so later edits recolour them as they are typed.
                SetForeColor();
                this.ucDBCatalog.TextBox.TextChanged += PathValidated;
                this.ucDBMaster.TextBox.TextChanged += PathValidated;
                this.ucDBSpec.TextBox.TextChanged += PathValidated;
            }
            catch ( Exception ex )
            {
                SystemManager.Instance.LOGGER.ErrorFormat( "プロファイルの読込に失敗しました。\n{0}", ex.Message );
            }
        }

        private void PathValidated( object sender, EventArgs e )
        {
            SetForeColor();
        }
        /// <summary>
        /// 現在のプロファイルをロードする
        /// </summary>
        private void ReadProfile( string? path = null )
        {
            try
            {
                // A null path is passed through to ProfileIO unchanged; btnDelete and btnEnd rely
                // on calling this with no path.
                ProfileIO profile = new( path );
                // DBパス
                this.ucDBCatalog.PathText = profile.pathItem.CatalogDB;
                this.ucDBMaster.PathText = profile.pathItem.MasterDB;
                // 参照パス
                this.ucSymbol.PathText = profile.pathItem.Symbol;
                this.ucSetten.PathText = profile.pathItem.Setten;
                this.ucZuwaku.PathText = profile.pathItem.Zuwaku;
                this.ucPattern.PathText = profile.pathItem.Pattern;
                this.ucDBSpec.PathText = profile.pathItem.SpecDB;
                // 帳票
                this.ucFormBuhin.PathText = profile.formItem.Buhin;
                this.ucFormShukei.PathText = profile.formItem.BuhinShukei;
                this.ucFormNetList.PathText = profile.formItem.NetList;
                this.ucFormTanshi.PathText = profile.formItem.Tanshidai;
                this.ucFormMokuji.PathText = profile.formItem.Mokuji;
                this.ucFormDevice.PathText = profile.formItem.DeviceList;
                this.ucFormCable.PathText = profile.formItem.CableList;
                // 接頭語
                this.txtZuwaku.Text = profile.prefixItem.Zuwaku;
                this.txtBuhinTag.Text = profile.prefixItem.Buhin;
                this.txtBuhinCatalog.Text = profile.prefixItem.BuhinShukei;
                this.txtNetList.Text = profile.prefixItem.NetList;
                this.txtMokuji.Text = profile.prefixItem.Mokuji;
                this.txtTanshi.Text = profile.prefixItem.Tanshidai;
                this.txtSetten.Text = profile.prefixItem.Setten;
                this.txtDeviceList.Text = profile.prefixItem.DeviceList;
                this.txtCableList.Text = profile.prefixItem.CableList;
                // 図枠
                this.gridZuwaku.Rows.Clear();
                // Each stored entry is a comma-joined row, e.g. "A3,420,297" becomes the three
                // cells paper, X and Y; WriteProfile joins them back in the same order.
                foreach ( string zuwaku in profile.zuwakuItem.Zuwaku )
                {
                    gridZuwaku.Rows.Add( zuwaku.Split( ',' ) );
                }

                // Rows are cleared before the refill so that showing another profile replaces the
                // grid instead of appending to it.
                gridZuwaku.FillColumns();
            }
            catch ( Exception ex )
            {
                Message.ErrorFormat( "プロファイルの読込に失敗しました。\n{0}", ex.Message );

            }

        }

        /// <summary>
        /// Builds a ProfileIO for the given path and fills its path, form and prefix items from the
        /// controls, the mirror of ReadProfile; callers pass a profile-folder path or an export
        /// file name.
        /// </summary>
        private void WriteProfile( string? path = null )
        {
            try
            {
                ProfileIO profile = new( path )
                {
                    pathItem =
                        {
                        CatalogDB = ucDBCatalog.PathText,
                        MasterDB = ucDBMaster.PathText,
                        Symbol = ucSymbol.PathText,
                        Setten = ucSetten.PathText,
                        Zuwaku = ucZuwaku.PathText,
                        Pattern = ucPattern.PathText,
                        SpecDB = ucDBSpec.PathText,
                        },
                    formItem =
                        {
                        Buhin = ucFormBuhin.PathText,
                        BuhinShukei = ucFormShukei.PathText,
                        NetList = ucFormNetList.PathText,
                        Tanshidai = ucFormTanshi.PathText,
                        Mokuji = ucFormMokuji.PathText,
                        DeviceList = ucFormDevice.PathText,
                        CableList = ucFormCable.PathText,
                        },
                    prefixItem =
                        {
                        Zuwaku = txtZuwaku.Text,
                        Buhin = txtBuhinTag.Text,
                        BuhinShukei = txtBuhinCatalog.Text,
                        NetList = txtNetList.Text,
                        Mokuji = txtMokuji.Text,
                        Tanshidai = txtTanshi.Text,
                        Setten = txtSetten.Text,
                        DeviceList = txtDeviceList.Text,
                        CableList = txtCableList.Text,
                        }
                };
                List<string> zuwakuValues = [];
                foreach ( DataGridViewRow row in gridZuwaku.Rows )
                {
                    // Rows whose paper name is empty or null are skipped, which also drops the
                    // grid's blank new-entry row, so only named paper sizes are stored.
                    if ( row.Cells[0].Value == null || ( string )row.Cells[0].Value == "" )
                        continue;

                    var rowSetting = $"{row.Cells[0].Value},{row.Cells[1].Value},{row.Cells[2].Value}";
                    zuwakuValues.Add( rowSetting );
                }

                profile.zuwakuItem.Zuwaku = [.. zuwakuValues];
            }
            catch ( Exception ex )
            {
                Message.ErrorFormat( "システム設定登録に失敗しました。\n{0}", ex.Message );
            }
        }

        private void lstProfile_SelectedIndexChanged( object sender, EventArgs e )
        {
            // With nothing selected every profile action is disabled, because each handler reads
            // SelectedItem.
            if ( lstProfile.SelectedItem == null )
            {
                this.btnCurrent.Enabled = false;
                this.btnRename.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnDisplay.Enabled = false;
                this.btnUpdate.Enabled = false;
                return;
            }
            else if ( lstProfile.SelectedItem.ToString().Equals( Settings.Default.ProfileCurrent ) )
            {
                // The current profile cannot be deleted or set current again, so those two buttons
                // are off while it is selected; rename, show and update stay available.
                this.btnCurrent.Enabled = false;
                this.btnDelete.Enabled = false;
            }
            else
            {
                this.btnCurrent.Enabled = true;
                this.btnDelete.Enabled = true;
            }
            this.btnRename.Enabled = true;
            this.btnDisplay.Enabled = true;
            this.btnUpdate.Enabled = true;
        }

        private void btnCurrent_Click( object sender, EventArgs e )
        {
            if ( this.lstProfile.SelectedItem == null )
                return;

            string profileName = this.lstProfile.SelectedItem.ToString();
            this.txtProfileCurrent.Text = profileName;
            // The choice is saved to settings at once; Refresh redraws the list so the red marking
            // moves to the new name.
            Settings.Default.ProfileCurrent = profileName;
            Settings.Default.Save();
            lstProfile.Refresh();
        }

        private void btnUpdate_Click( object sender, EventArgs e )
        {
            if ( lstProfile.SelectedItem == null )
                return;

            string profileName = this.lstProfile.SelectedItem.ToString();
            // Overwrites the selected profile's file with the values now in the controls, which
            // then count as that profile's display.
            WriteProfile( FileUtility.ProfilePath( profileName ) );
            DisplayProfile = profileName;
            this.lstProfile.Refresh();
            this.SetForeColor();
        }

        private void btnRegist_Click( object sender, EventArgs e )
        {
            try
            {
                FormConfigProfile frm = new();
                if ( frm.ShowDialog() != DialogResult.OK )
                    return;

                // An empty file is created and closed first, then filled from the controls;
                // File.Create replaces an existing file of the same name.
                string filePath = FileUtility.ProfilePath( frm.ProfileName );
                using ( FileStream fs = File.Create( filePath ) )
                {
                    fs?.Close();
                }

                WriteProfile( filePath );
                var profileName = Path.GetFileNameWithoutExtension( filePath );
                this.DisplayProfile = profileName;
                // The new name is added to the list and marked as displayed, since the controls
                // already hold its values, but it is not selected.
                this.lstProfile.Items.Add( profileName );
            }
            catch ( Exception ex )
            {
                Message.ErrorFormat( "リスト追加に失敗しました。\n{0}", ex.Message );
            }
        }

        private void btnRename_Click( object sender, EventArgs e )
        {
            try
            {
                var profileName = this.lstProfile.SelectedItem.ToString();

                FormConfigProfile frm = new()
                {
                    ProfileName = profileName
                };
                if ( frm.ShowDialog() != DialogResult.OK )
                    return;

                var oldPath = FileUtility.ProfilePath( profileName );
                var newPath = FileUtility.ProfilePath( frm.ProfileName );
                // File.Move throws if a profile with the new name already exists; the catch shows
                // the error and the list keeps the old name.
                File.Move( oldPath, newPath );

                // Renaming the current profile must also update the saved setting, or the setting
                // would name a file that no longer exists.
                if ( profileName.Equals( this.txtProfileCurrent.Text ) )
                {
                    this.txtProfileCurrent.Text = frm.ProfileName;
                    Settings.Default.ProfileCurrent = frm.ProfileName;
                    Settings.Default.Save();
                }

                DisplayProfile = frm.ProfileName;
                this.lstProfile.Items[this.lstProfile.SelectedIndex] = frm.ProfileName;
            }
            catch ( Exception ex )
            {
                Message.ErrorFormat( "名前変更に失敗しました。\n{0}", ex.Message );
            }
        }

        private void btnDelete_Click( object sender, EventArgs e )
        {
            try
            {
                var profileName = this.lstProfile.SelectedItem.ToString();
                if ( profileName.Equals( Settings.Default.ProfileCurrent ) )
                {
                    Message.Error( "現在のプロファイルは削除できません。" );
                    return;
                }

                if ( MessageBox.Show( profileName + "を削除しますか？", "確認", MessageBoxButtons.YesNo ) != DialogResult.Yes )
                    return;

                File.Delete( FileUtility.ProfilePath( profileName ) );
                // If the deleted profile was on display, the controls fall back to the current
                // profile so they never show a deleted file.
                if ( profileName.Equals( DisplayProfile ) )
                {
                    DisplayProfile = Settings.Default.ProfileCurrent;
                    this.ReadProfile();
                }
                // The list entry is removed only after the file is gone, so a failed delete leaves
                // both in place.
                this.lstProfile.Items.RemoveAt( this.lstProfile.SelectedIndex );
            }
            catch ( Exception ex )
            {
                Message.ErrorFormat( "削除に失敗しました。\n{0}", ex.Message );
            }
        }

        private void btnExport_Click( object sender, EventArgs e )
        {
            try
            {
                ExportDialog.Filter = AppConstants.Paths.Filter["PROFILE"];
                if ( ExportDialog.ShowDialog( this ) != DialogResult.OK )
                    return;

                // Export writes the controls to the chosen file only; the list and DisplayProfile
                // are unchanged.
                WriteProfile( ExportDialog.FileName );
            }
            catch ( Exception ex )
            {
                Message.ErrorFormat( "書き出しに失敗しました。\n{0}", ex.Message );
            }
        }

        private void btnImport_Click( object sender, EventArgs e )
        {
            try
            {
                ImportDialog.Filter = AppConstants.Paths.Filter["PROFILE"];
                if ( ImportDialog.ShowDialog( this ) != DialogResult.OK )
                {
                    return;
                }

                var fileName = Path.GetFileName( ImportDialog.FileName );
                var profileName = Path.GetFileNameWithoutExtension( ImportDialog.FileName );
                var importPath = Path.Combine( AppConstants.Paths.Profile, fileName );

                // Picking a file already inside the profile folder would copy it onto itself, so
                // the user is sent to the list instead.
                if ( string.Equals( ImportDialog.FileName, importPath, StringComparison.OrdinalIgnoreCase ) )
                {
                    MessageBox.Show(
                        "選択されたファイルは既に読み込み済みのプロファイルです。\n「利用可能なプロファイル」から選択してください。",
                        "読み込み済みのプロファイル", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    return;
                }

                // On a name clash, Yes overwrites the existing file without adding a duplicate
                // list entry; No asks for another name, which is then added. A name with no clash
                // is added directly.
                if ( File.Exists( importPath ) )
                {
                    if ( MessageBox.Show( "同一プロファイル名が存在します。上書きしますか？", "", MessageBoxButtons.YesNo ) == DialogResult.No )
                    {
                        FormConfigProfile frm = new();
                        frm.ProfileName = Path.GetFileNameWithoutExtension( fileName );
                        if ( frm.ShowDialog() != DialogResult.OK )
                        {
                            return;
                        }

                        importPath = FileUtility.ProfilePath( frm.ProfileName );
                        profileName = frm.ProfileName;
                        lstProfile.Items.Add( profileName );
                    }
                }
                else
                {
                    lstProfile.Items.Add( profileName );
                }
                // The copy overwrites any file at the target, including a file at a newly entered
                // name that also exists.
                File.Copy( ImportDialog.FileName, importPath, true );
                // The imported copy, not the source file, is read so the controls match what now
                // sits in the profile folder.
                ReadProfile( importPath );
                this.DisplayProfile = profileName;
                lstProfile.Refresh();
            }
            catch ( Exception ex )
            {
                Message.ErrorFormat( "読み込みに失敗しました。\n{0}", ex.Message );
            }
        }

        private void btnRead_Click( object sender, EventArgs e )
        {
            if ( lstProfile.SelectedItem == null )
                return;

            string profileName = this.lstProfile.SelectedItem.ToString();
            // Loads the selected profile's file into the controls and marks it displayed; the
            // current profile setting is not changed.
            ReadProfile( FileUtility.ProfilePath( profileName ) );
            DisplayProfile = profileName;
            this.lstProfile.Refresh();
            this.SetForeColor();
        }

        private void lstProfile_DrawItem( object? sender, DrawItemEventArgs e )
        {
            // With OwnerDrawFixed the list paints nothing itself, so background, text and focus
            // rectangle are all drawn here; Index is -1 when the list is empty.
            e.DrawBackground();
            if ( e.Index > -1 )
            {
                Brush brush = null;

                String value = ( ( ListBox )sender ).Items[e.Index].ToString();
                // Blue is tested first, so a profile that is both displayed and current is drawn
                // blue, not red.
                if ( value.Equals( DisplayProfile ) )
                {
                    brush = new SolidBrush( Color.Blue );
                }
                else if ( value.Equals( Settings.Default.ProfileCurrent ) )
                {
                    brush = new SolidBrush( Color.Red );
                }
                else
                {
                    brush = new SolidBrush( e.ForeColor );
                }

                e.Graphics.DrawString(
                    value, e.Font, brush, e.Bounds );

                // A new brush is made per item, so it is disposed after each draw.
                brush.Dispose();
            }
            e.DrawFocusRectangle();
        }

        private void btnEnd_Click( object sender, EventArgs e )
        {
            ProfileIO profile = new();
            // Reports a missing file with the label text as its category and returns false, so the
            // && chain stops at the first missing path and shows one message.
            Func<string, string, bool> ChkFilePath = ( category, path ) =>
            {
                if ( !File.Exists( path ) )
                {
                    Message.ErrorFormat( $"{category}に存在しないパスがセットされています。\n現在のプロファイルの設定を確認してください。\n{path}" );
                    return false;
                }
                return true;
            };
            if ( ChkFilePath( this.lblMaster.Text, profile.pathItem.MasterDB )
                && ChkFilePath( this.lblCatalog.Text, profile.pathItem.CatalogDB )
                && ChkFilePath( this.lblSpec.Text, profile.pathItem.SpecDB ) )
            {
                // Closes the dialog with OK and passes the three database paths to SystemManager,
                // flagging its tables to be regenerated.
                this.DialogResult = DialogResult.OK;
                SystemManager.Instance.MasterDBPath = profile.pathItem.MasterDB;
                SystemManager.Instance.CatalogDBPath = profile.pathItem.CatalogDB;
                SystemManager.Instance.SpecDBPath = profile.pathItem.SpecDB;
                SystemManager.Instance.IsRegenerateTables = true;
            }
            else
            {
                // On failure the current profile is reselected and reread so the user sees the
                // settings that caused the error.
                int idx = 0;
                foreach ( var item in this.lstProfile.Items )
                {
                    var profileName = item.ToString();
                    if ( Settings.Default.ProfileCurrent.Equals( profileName ) )
                    {
                        DisplayProfile = profileName;
                        this.lstProfile.SelectedIndex = idx;
                        ReadProfile();
                        break;
                    }
                    idx++;
                }
                // The button's own DialogResult is Cancel; setting None here keeps the form open
                // until the paths are valid.
                this.DialogResult = DialogResult.None;
            }
        }
        private void SetForeColor()
        {
            NotifyFilePathError( this.ucDBCatalog );
            NotifyFilePathError( this.ucDBMaster );
            NotifyFilePathError( this.ucDBSpec );
        }
        /// <summary>
        /// Only existence of the path as a file is checked: red when File.Exists is false, black
        /// otherwise, so an empty path is red.
        /// </summary>
        private void NotifyFilePathError( UserCtrlFilePath box )
        {
            if ( !File.Exists( box.PathText ) )
            {
                box.PathForeColor = Color.Red;
            }
            else
            {
                box.PathForeColor = Color.Black;
            }
        }
        private void gridZuwaku_SortCompare( object sender, DataGridViewSortCompareEventArgs e )
        {
            // Column sorting is handed to ControlUtility.NaturalSortCompare, which gets the event
            // args by reference.
            ControlUtility.NaturalSortCompare( ref e );
        }

        /// <summary>
        /// Disposes the designer container along with the form.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Designer layout: btnAdd runs btnRegist_Click, btnDisplay runs btnRead_Click, btnEnd is
        /// both the cancel button and a Cancel result, and the profile list is owner-drawn; the
        /// UserCtrlFilePath Tag strings are set here for that control.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.btnEnd = new Button();
            this.ImportDialog = new OpenFileDialog();
            this.tabControl1 = new TabControl();
            this.tabPath = new TabPage();
            this.groupBox4 = new GroupBox();
            this.label11 = new Label();
            this.ucFormBuhin = new UserCtrlFilePath();
            this.ucFormNetList = new UserCtrlFilePath();
            this.ucFormTanshi = new UserCtrlFilePath();
            this.ucFormMokuji = new UserCtrlFilePath();
            this.label16 = new Label();
            this.ucFormShukei = new UserCtrlFilePath();
            this.ucFormDevice = new UserCtrlFilePath();
            this.label4 = new Label();
            this.ucFormCable = new UserCtrlFilePath();
            this.label9 = new Label();
            this.label13 = new Label();
            this.label10 = new Label();
            this.label12 = new Label();
            this.groupBox3 = new GroupBox();
            this.label8 = new Label();
            this.lblSpec = new Label();
            this.ucSetten = new UserCtrlFilePath();
            this.ucZuwaku = new UserCtrlFilePath();
            this.ucDBSpec = new UserCtrlFilePath();
            this.ucSymbol = new UserCtrlFilePath();
            this.label5 = new Label();
            this.ucPattern = new UserCtrlFilePath();
            this.label7 = new Label();
            this.label3 = new Label();
            this.groupBox2 = new GroupBox();
            this.ucDBMaster = new UserCtrlFilePath();
            this.ucDBCatalog = new UserCtrlFilePath();
            this.lblMaster = new Label();
            this.lblCatalog = new Label();
            this.tabPrefix = new TabPage();
            this.groupBox7 = new GroupBox();
            this.txtSetten = new TextBox();
            this.groupBox6 = new GroupBox();
            this.txtMokuji = new TextBox();
            this.label18 = new Label();
            this.txtBuhinTag = new TextBox();
            this.label19 = new Label();
            this.txtTanshi = new TextBox();
            this.txtBuhinCatalog = new TextBox();
            this.label20 = new Label();
            this.label22 = new Label();
            this.txtNetList = new TextBox();
            this.label21 = new Label();
            this.txtCableList = new TextBox();
            this.label15 = new Label();
            this.txtDeviceList = new TextBox();
            this.label24 = new Label();
            this.groupBox5 = new GroupBox();
            this.txtZuwaku = new TextBox();
            this.tabPage1 = new TabPage();
            this.groupBox1 = new GroupBox();
            this.gridZuwaku = new DataGridView();
            this.ClmName = new DataGridViewTextBoxColumn();
            this.ClmWidth = new DataGridViewTextBoxColumn();
            this.ClmHeight = new DataGridViewTextBoxColumn();
            this.btnImport = new Button();
            this.btnExport = new Button();
            this.btnAdd = new Button();
            this.btnRename = new Button();
            this.btnDelete = new Button();
            this.btnCurrent = new Button();
            this.label1 = new Label();
            this.lstProfile = new ListBox();
            this.FolderDialog = new FolderBrowserDialog();
            this.btnDisplay = new Button();
            this.ExportDialog = new SaveFileDialog();
            this.btnUpdate = new Button();
            this.txtProfileCurrent = new Label();
            this.label2 = new Label();
            this.label6 = new Label();
            this.label14 = new Label();
            this.tabControl1.SuspendLayout();
            this.tabPath.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPrefix.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ( ( ISupportInitialize )this.gridZuwaku ).BeginInit();
            this.SuspendLayout();
            // 
            // btnEnd
            // 
            this.btnEnd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnEnd.DialogResult = DialogResult.Cancel;
            this.btnEnd.Location = new Point( 703, 576 );
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Size = new Size( 80, 30 );
            this.btnEnd.TabIndex = 14;
            this.btnEnd.Text = "閉じる";
            this.btnEnd.UseVisualStyleBackColor = true;
            this.btnEnd.Click += new EventHandler( this.btnEnd_Click );
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl1.Controls.Add( this.tabPath );
            this.tabControl1.Controls.Add( this.tabPrefix );
            this.tabControl1.Controls.Add( this.tabPage1 );
            this.tabControl1.Location = new Point( 12, 12 );
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size( 546, 594 );
            this.tabControl1.TabIndex = 0;
            // 
            // tabPath
            // 
            this.tabPath.Controls.Add( this.groupBox4 );
            this.tabPath.Controls.Add( this.groupBox3 );
            this.tabPath.Controls.Add( this.groupBox2 );
            this.tabPath.Location = new Point( 4, 22 );
            this.tabPath.Name = "tabPath";
            this.tabPath.Padding = new Padding( 3 );
            this.tabPath.Size = new Size( 538, 568 );
            this.tabPath.TabIndex = 1;
            this.tabPath.Text = "パス設定";
            this.tabPath.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add( this.label11 );
            this.groupBox4.Controls.Add( this.ucFormBuhin );
            this.groupBox4.Controls.Add( this.ucFormNetList );
            this.groupBox4.Controls.Add( this.ucFormTanshi );
            this.groupBox4.Controls.Add( this.ucFormMokuji );
            this.groupBox4.Controls.Add( this.label16 );
            this.groupBox4.Controls.Add( this.ucFormShukei );
            this.groupBox4.Controls.Add( this.ucFormDevice );
            this.groupBox4.Controls.Add( this.label4 );
            this.groupBox4.Controls.Add( this.ucFormCable );
            this.groupBox4.Controls.Add( this.label9 );
            this.groupBox4.Controls.Add( this.label13 );
            this.groupBox4.Controls.Add( this.label10 );
            this.groupBox4.Controls.Add( this.label12 );
            this.groupBox4.Location = new Point( 3, 306 );
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size( 528, 235 );
            this.groupBox4.TabIndex = 30;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "帳票";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point( 25, 91 );
            this.label11.Name = "label11";
            this.label11.Size = new Size( 53, 12 );
            this.label11.TabIndex = 19;
            this.label11.Text = "接続リスト";
            // 
            // ucFormBuhin
            // 
            this.ucFormBuhin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucFormBuhin.Location = new Point( 121, 25 );
            this.ucFormBuhin.Name = "ucFormBuhin";
            this.ucFormBuhin.PathForeColor = SystemColors.WindowText;
            this.ucFormBuhin.PathText = "";
            this.ucFormBuhin.Size = new Size( 402, 24 );
            this.ucFormBuhin.TabIndex = 14;
            this.ucFormBuhin.Tag = "DWG";
            // 
            // ucFormNetList
            // 
            this.ucFormNetList.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucFormNetList.Location = new Point( 121, 85 );
            this.ucFormNetList.Name = "ucFormNetList";
            this.ucFormNetList.PathForeColor = SystemColors.WindowText;
            this.ucFormNetList.PathText = "";
            this.ucFormNetList.Size = new Size( 402, 24 );
            this.ucFormNetList.TabIndex = 18;
            this.ucFormNetList.Tag = "DWG";
            // 
            // ucFormTanshi
            // 
            this.ucFormTanshi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucFormTanshi.Location = new Point( 121, 115 );
            this.ucFormTanshi.Name = "ucFormTanshi";
            this.ucFormTanshi.PathForeColor = SystemColors.WindowText;
            this.ucFormTanshi.PathText = "";
            this.ucFormTanshi.Size = new Size( 402, 24 );
            this.ucFormTanshi.TabIndex = 20;
            this.ucFormTanshi.Tag = "DWG";
            // 
            // ucFormMokuji
            // 
            this.ucFormMokuji.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucFormMokuji.Location = new Point( 121, 145 );
            this.ucFormMokuji.Name = "ucFormMokuji";
            this.ucFormMokuji.PathForeColor = SystemColors.WindowText;
            this.ucFormMokuji.PathText = "";
            this.ucFormMokuji.Size = new Size( 402, 24 );
            this.ucFormMokuji.TabIndex = 22;
            this.ucFormMokuji.Tag = "DWG";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point( 25, 211 );
            this.label16.Name = "label16";
            this.label16.Size = new Size( 43, 12 );
            this.label16.TabIndex = 27;
            this.label16.Text = "ケーブル";
            // 
            // ucFormShukei
            // 
            this.ucFormShukei.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucFormShukei.Location = new Point( 121, 55 );
            this.ucFormShukei.Name = "ucFormShukei";
            this.ucFormShukei.PathForeColor = SystemColors.WindowText;
            this.ucFormShukei.PathText = "";
            this.ucFormShukei.Size = new Size( 402, 24 );
            this.ucFormShukei.TabIndex = 16;
            this.ucFormShukei.Tag = "DWG";
            // 
            // ucFormDevice
            // 
            this.ucFormDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucFormDevice.Location = new Point( 121, 175 );
            this.ucFormDevice.Name = "ucFormDevice";
            this.ucFormDevice.PathForeColor = SystemColors.WindowText;
            this.ucFormDevice.PathText = "";
            this.ucFormDevice.Size = new Size( 402, 24 );
            this.ucFormDevice.TabIndex = 24;
            this.ucFormDevice.Tag = "DWG";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point( 25, 181 );
            this.label4.Name = "label4";
            this.label4.Size = new Size( 53, 12 );
            this.label4.TabIndex = 25;
            this.label4.Text = "機器リスト";
            // 
            // ucFormCable
            // 
            this.ucFormCable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucFormCable.Location = new Point( 121, 205 );
            this.ucFormCable.Name = "ucFormCable";
            this.ucFormCable.PathForeColor = SystemColors.WindowText;
            this.ucFormCable.PathText = "";
            this.ucFormCable.Size = new Size( 402, 24 );
            this.ucFormCable.TabIndex = 26;
            this.ucFormCable.Tag = "DWG";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point( 25, 31 );
            this.label9.Name = "label9";
            this.label9.Size = new Size( 41, 12 );
            this.label9.TabIndex = 15;
            this.label9.Text = "部品表";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new Point( 25, 151 );
            this.label13.Name = "label13";
            this.label13.Size = new Size( 29, 12 );
            this.label13.TabIndex = 23;
            this.label13.Text = "目次";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point( 25, 61 );
            this.label10.Name = "label10";
            this.label10.Size = new Size( 65, 12 );
            this.label10.TabIndex = 17;
            this.label10.Text = "部品集計表";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point( 25, 121 );
            this.label12.Name = "label12";
            this.label12.Size = new Size( 53, 12 );
            this.label12.TabIndex = 21;
            this.label12.Text = "端子台表";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add( this.label8 );
            this.groupBox3.Controls.Add( this.lblSpec );
            this.groupBox3.Controls.Add( this.ucSetten );
            this.groupBox3.Controls.Add( this.ucZuwaku );
            this.groupBox3.Controls.Add( this.ucDBSpec );
            this.groupBox3.Controls.Add( this.ucSymbol );
            this.groupBox3.Controls.Add( this.label5 );
            this.groupBox3.Controls.Add( this.ucPattern );
            this.groupBox3.Controls.Add( this.label7 );
            this.groupBox3.Controls.Add( this.label3 );
            this.groupBox3.Location = new Point( 3, 115 );
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size( 528, 176 );
            this.groupBox3.TabIndex = 29;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "参照パス";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point( 25, 91 );
            this.label8.Name = "label8";
            this.label8.Size = new Size( 29, 12 );
            this.label8.TabIndex = 9;
            this.label8.Text = "図枠";
            // 
            // lblSpec
            // 
            this.lblSpec.AutoSize = true;
            this.lblSpec.Location = new Point( 25, 151 );
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Size = new Size( 78, 12 );
            this.lblSpec.TabIndex = 13;
            this.lblSpec.Text = "スペックホルダー";
            // 
            // ucSetten
            // 
            this.ucSetten.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucSetten.Location = new Point( 121, 55 );
            this.ucSetten.Name = "ucSetten";
            this.ucSetten.PathForeColor = SystemColors.WindowText;
            this.ucSetten.PathText = "";
            this.ucSetten.Size = new Size( 402, 24 );
            this.ucSetten.TabIndex = 6;
            this.ucSetten.Tag = "FOLDER";
            // 
            // ucZuwaku
            // 
            this.ucZuwaku.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucZuwaku.Location = new Point( 121, 85 );
            this.ucZuwaku.Name = "ucZuwaku";
            this.ucZuwaku.PathForeColor = SystemColors.WindowText;
            this.ucZuwaku.PathText = "";
            this.ucZuwaku.Size = new Size( 402, 24 );
            this.ucZuwaku.TabIndex = 8;
            this.ucZuwaku.Tag = "FOLDER";
            // 
            // ucDBSpec
            // 
            this.ucDBSpec.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDBSpec.Location = new Point( 121, 145 );
            this.ucDBSpec.Name = "ucDBSpec";
            this.ucDBSpec.PathForeColor = SystemColors.WindowText;
            this.ucDBSpec.PathText = "";
            this.ucDBSpec.Size = new Size( 402, 24 );
            this.ucDBSpec.TabIndex = 12;
            this.ucDBSpec.Tag = "SQLITE";
            // 
            // ucSymbol
            // 
            this.ucSymbol.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucSymbol.Location = new Point( 121, 25 );
            this.ucSymbol.Name = "ucSymbol";
            this.ucSymbol.PathForeColor = SystemColors.WindowText;
            this.ucSymbol.PathText = "";
            this.ucSymbol.Size = new Size( 402, 24 );
            this.ucSymbol.TabIndex = 4;
            this.ucSymbol.Tag = "FOLDER";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point( 25, 31 );
            this.label5.Name = "label5";
            this.label5.Size = new Size( 44, 12 );
            this.label5.TabIndex = 5;
            this.label5.Text = "シンボル";
            // 
            // ucPattern
            // 
            this.ucPattern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucPattern.Location = new Point( 121, 115 );
            this.ucPattern.Name = "ucPattern";
            this.ucPattern.PathForeColor = SystemColors.WindowText;
            this.ucPattern.PathText = "";
            this.ucPattern.Size = new Size( 402, 24 );
            this.ucPattern.TabIndex = 10;
            this.ucPattern.Tag = "FOLDER";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point( 25, 61 );
            this.label7.Name = "label7";
            this.label7.Size = new Size( 41, 12 );
            this.label7.TabIndex = 7;
            this.label7.Text = "接点表";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point( 25, 121 );
            this.label3.Name = "label3";
            this.label3.Size = new Size( 42, 12 );
            this.label3.TabIndex = 11;
            this.label3.Text = "パターン";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add( this.ucDBMaster );
            this.groupBox2.Controls.Add( this.ucDBCatalog );
            this.groupBox2.Controls.Add( this.lblMaster );
            this.groupBox2.Controls.Add( this.lblCatalog );
            this.groupBox2.Location = new Point( 3, 13 );
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size( 528, 87 );
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "データベース";
            // 
            // ucDBMaster
            // 
            this.ucDBMaster.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDBMaster.Location = new Point( 121, 25 );
            this.ucDBMaster.Name = "ucDBMaster";
            this.ucDBMaster.PathForeColor = SystemColors.WindowText;
            this.ucDBMaster.PathText = "";
            this.ucDBMaster.Size = new Size( 401, 24 );
            this.ucDBMaster.TabIndex = 0;
            this.ucDBMaster.Tag = "SQLITE";
            // 
            // ucDBCatalog
            // 
            this.ucDBCatalog.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucDBCatalog.Location = new Point( 121, 55 );
            this.ucDBCatalog.Name = "ucDBCatalog";
            this.ucDBCatalog.PathForeColor = SystemColors.WindowText;
            this.ucDBCatalog.PathText = "";
            this.ucDBCatalog.Size = new Size( 401, 24 );
            this.ucDBCatalog.TabIndex = 2;
            this.ucDBCatalog.Tag = "SQLITE";
            // 
            // lblMaster
            // 
            this.lblMaster.AutoSize = true;
            this.lblMaster.Location = new Point( 25, 31 );
            this.lblMaster.Name = "lblMaster";
            this.lblMaster.Size = new Size( 41, 12 );
            this.lblMaster.TabIndex = 1;
            this.lblMaster.Text = "マスター";
            // 
            // lblCatalog
            // 
            this.lblCatalog.AutoSize = true;
            this.lblCatalog.Location = new Point( 25, 61 );
            this.lblCatalog.Name = "lblCatalog";
            this.lblCatalog.Size = new Size( 40, 12 );
            this.lblCatalog.TabIndex = 3;
            this.lblCatalog.Text = "カタログ";
            // 
            // tabPrefix
            // 
            this.tabPrefix.Controls.Add( this.groupBox7 );
            this.tabPrefix.Controls.Add( this.groupBox6 );
            this.tabPrefix.Controls.Add( this.groupBox5 );
            this.tabPrefix.Location = new Point( 4, 22 );
            this.tabPrefix.Name = "tabPrefix";
            this.tabPrefix.Size = new Size( 538, 568 );
            this.tabPrefix.TabIndex = 2;
            this.tabPrefix.Text = "接頭語";
            this.tabPrefix.UseVisualStyleBackColor = true;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add( this.txtSetten );
            this.groupBox7.Location = new Point( 3, 290 );
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size( 528, 50 );
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "接点表";
            // 
            // txtSetten
            // 
            this.txtSetten.Location = new Point( 121, 18 );
            this.txtSetten.Name = "txtSetten";
            this.txtSetten.Size = new Size( 374, 19 );
            this.txtSetten.TabIndex = 17;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add( this.txtMokuji );
            this.groupBox6.Controls.Add( this.label18 );
            this.groupBox6.Controls.Add( this.txtBuhinTag );
            this.groupBox6.Controls.Add( this.label19 );
            this.groupBox6.Controls.Add( this.txtTanshi );
            this.groupBox6.Controls.Add( this.txtBuhinCatalog );
            this.groupBox6.Controls.Add( this.label20 );
            this.groupBox6.Controls.Add( this.label22 );
            this.groupBox6.Controls.Add( this.txtNetList );
            this.groupBox6.Controls.Add( this.label21 );
            this.groupBox6.Controls.Add( this.txtCableList );
            this.groupBox6.Controls.Add( this.label15 );
            this.groupBox6.Controls.Add( this.txtDeviceList );
            this.groupBox6.Controls.Add( this.label24 );
            this.groupBox6.Location = new Point( 3, 78 );
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size( 528, 197 );
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "帳票";
            // 
            // txtMokuji
            // 
            this.txtMokuji.Location = new Point( 124, 118 );
            this.txtMokuji.Name = "txtMokuji";
            this.txtMokuji.Size = new Size( 371, 19 );
            this.txtMokuji.TabIndex = 11;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new Point( 25, 21 );
            this.label18.Name = "label18";
            this.label18.Size = new Size( 41, 12 );
            this.label18.TabIndex = 2;
            this.label18.Text = "部品表";
            // 
            // txtBuhinTag
            // 
            this.txtBuhinTag.Location = new Point( 124, 18 );
            this.txtBuhinTag.Name = "txtBuhinTag";
            this.txtBuhinTag.Size = new Size( 371, 19 );
            this.txtBuhinTag.TabIndex = 3;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new Point( 25, 46 );
            this.label19.Name = "label19";
            this.label19.Size = new Size( 65, 12 );
            this.label19.TabIndex = 4;
            this.label19.Text = "部品集計表";
            // 
            // txtTanshi
            // 
            this.txtTanshi.Location = new Point( 124, 93 );
            this.txtTanshi.Name = "txtTanshi";
            this.txtTanshi.Size = new Size( 371, 19 );
            this.txtTanshi.TabIndex = 9;
            // 
            // txtBuhinCatalog
            // 
            this.txtBuhinCatalog.Location = new Point( 124, 43 );
            this.txtBuhinCatalog.Name = "txtBuhinCatalog";
            this.txtBuhinCatalog.Size = new Size( 371, 19 );
            this.txtBuhinCatalog.TabIndex = 5;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new Point( 25, 71 );
            this.label20.Name = "label20";
            this.label20.Size = new Size( 53, 12 );
            this.label20.TabIndex = 6;
            this.label20.Text = "接続リスト";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new Point( 25, 96 );
            this.label22.Name = "label22";
            this.label22.Size = new Size( 53, 12 );
            this.label22.TabIndex = 8;
            this.label22.Text = "端子台表";
            // 
            // txtNetList
            // 
            this.txtNetList.Location = new Point( 124, 68 );
            this.txtNetList.Name = "txtNetList";
            this.txtNetList.Size = new Size( 371, 19 );
            this.txtNetList.TabIndex = 7;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new Point( 25, 121 );
            this.label21.Name = "label21";
            this.label21.Size = new Size( 29, 12 );
            this.label21.TabIndex = 10;
            this.label21.Text = "目次";
            // 
            // txtCableList
            // 
            this.txtCableList.Location = new Point( 124, 168 );
            this.txtCableList.Name = "txtCableList";
            this.txtCableList.Size = new Size( 371, 19 );
            this.txtCableList.TabIndex = 15;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point( 25, 146 );
            this.label15.Name = "label15";
            this.label15.Size = new Size( 53, 12 );
            this.label15.TabIndex = 12;
            this.label15.Text = "機器リスト";
            // 
            // txtDeviceList
            // 
            this.txtDeviceList.Location = new Point( 124, 143 );
            this.txtDeviceList.Name = "txtDeviceList";
            this.txtDeviceList.Size = new Size( 371, 19 );
            this.txtDeviceList.TabIndex = 13;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new Point( 25, 171 );
            this.label24.Name = "label24";
            this.label24.Size = new Size( 43, 12 );
            this.label24.TabIndex = 14;
            this.label24.Text = "ケーブル";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add( this.txtZuwaku );
            this.groupBox5.Location = new Point( 3, 13 );
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new Size( 528, 50 );
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "図枠フォーム";
            // 
            // txtZuwaku
            // 
            this.txtZuwaku.Location = new Point( 124, 20 );
            this.txtZuwaku.Name = "txtZuwaku";
            this.txtZuwaku.Size = new Size( 371, 19 );
            this.txtZuwaku.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add( this.groupBox1 );
            this.tabPage1.Location = new Point( 4, 22 );
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding( 3 );
            this.tabPage1.Size = new Size( 538, 568 );
            this.tabPage1.TabIndex = 4;
            this.tabPage1.Text = "図枠";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add( this.gridZuwaku );
            this.groupBox1.Location = new Point( 24, 22 );
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size( 315, 279 );
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "用紙サイズ";
            // 
            // gridZuwaku
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font( "MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.gridZuwaku.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridZuwaku.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridZuwaku.Columns.AddRange( new DataGridViewColumn[] {
            this.ClmName,
            this.ClmWidth,
            this.ClmHeight} );
            this.gridZuwaku.Location = new Point( 25, 18 );
            this.gridZuwaku.MultiSelect = false;
            this.gridZuwaku.Name = "gridZuwaku";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font( "MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.gridZuwaku.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gridZuwaku.RowHeadersVisible = false;
            this.gridZuwaku.RowTemplate.Height = this.gridZuwaku.Font.Height + 10;
            this.gridZuwaku.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridZuwaku.Size = new Size( 264, 255 );
            this.gridZuwaku.TabIndex = 0;
            this.gridZuwaku.SortCompare += new DataGridViewSortCompareEventHandler( this.gridZuwaku_SortCompare );
            // 
            // ClmName
            // 
            this.ClmName.HeaderText = "用紙";
            this.ClmName.Name = "ClmName";
            this.ClmName.Width = 150;
            // 
            // ClmWidth
            // 
            this.ClmWidth.HeaderText = "X";
            this.ClmWidth.Name = "ClmWidth";
            this.ClmWidth.Width = 40;
            // 
            // ClmHeight
            // 
            this.ClmHeight.HeaderText = "Y";
            this.ClmHeight.Name = "ClmHeight";
            this.ClmHeight.Width = 40;
            // 
            // btnImport
            // 
            this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnImport.Location = new Point( 564, 581 );
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size( 69, 21 );
            this.btnImport.TabIndex = 13;
            this.btnImport.Text = "読み込み";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler( this.btnImport_Click );
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExport.Location = new Point( 564, 554 );
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size( 69, 21 );
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "書き出し";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler( this.btnExport_Click );
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAdd.Location = new Point( 564, 100 );
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size( 69, 21 );
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "追加 >>";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new EventHandler( this.btnRegist_Click );
            // 
            // btnRename
            // 
            this.btnRename.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRename.Enabled = false;
            this.btnRename.Location = new Point( 714, 228 );
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new Size( 69, 21 );
            this.btnRename.TabIndex = 9;
            this.btnRename.Text = "名前変更";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new EventHandler( this.btnRename_Click );
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new Point( 639, 228 );
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size( 69, 21 );
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler( this.btnDelete_Click );
            // 
            // btnCurrent
            // 
            this.btnCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCurrent.Enabled = false;
            this.btnCurrent.ForeColor = Color.Red;
            this.btnCurrent.Location = new Point( 639, 201 );
            this.btnCurrent.Name = "btnCurrent";
            this.btnCurrent.Size = new Size( 144, 21 );
            this.btnCurrent.TabIndex = 7;
            this.btnCurrent.Text = "現在に設定";
            this.btnCurrent.UseVisualStyleBackColor = true;
            this.btnCurrent.Click += new EventHandler( this.btnCurrent_Click );
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point( 637, 70 );
            this.label1.Name = "label1";
            this.label1.Size = new Size( 115, 12 );
            this.label1.TabIndex = 6;
            this.label1.Text = "利用可能なプロファイル";
            // 
            // lstProfile
            // 
            this.lstProfile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lstProfile.DrawMode = DrawMode.OwnerDrawFixed;
            this.lstProfile.Font = new Font( "MS Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.lstProfile.FormattingEnabled = true;
            this.lstProfile.ItemHeight = 15;
            this.lstProfile.Location = new Point( 639, 86 );
            this.lstProfile.Name = "lstProfile";
            this.lstProfile.Size = new Size( 144, 109 );
            this.lstProfile.TabIndex = 6;
            this.lstProfile.DrawItem += new DrawItemEventHandler( this.lstProfile_DrawItem );
            this.lstProfile.SelectedIndexChanged += new EventHandler( this.lstProfile_SelectedIndexChanged );
            // 
            // btnDisplay
            // 
            this.btnDisplay.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDisplay.Enabled = false;
            this.btnDisplay.ForeColor = Color.Blue;
            this.btnDisplay.Location = new Point( 564, 154 );
            this.btnDisplay.Name = "btnDisplay";
            this.btnDisplay.Size = new Size( 69, 21 );
            this.btnDisplay.TabIndex = 5;
            this.btnDisplay.Text = "<< 表示";
            this.btnDisplay.UseVisualStyleBackColor = true;
            this.btnDisplay.Click += new EventHandler( this.btnRead_Click );
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Location = new Point( 564, 127 );
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size( 69, 21 );
            this.btnUpdate.TabIndex = 4;
            this.btnUpdate.Text = "更新 >>";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new EventHandler( this.btnUpdate_Click );
            // 
            // txtProfileCurrent
            // 
            this.txtProfileCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtProfileCurrent.BorderStyle = BorderStyle.Fixed3D;
            this.txtProfileCurrent.Font = new Font( "MS Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ( ( byte )( 128 ) ) );
            this.txtProfileCurrent.ForeColor = Color.Red;
            this.txtProfileCurrent.Location = new Point( 576, 34 );
            this.txtProfileCurrent.Name = "txtProfileCurrent";
            this.txtProfileCurrent.Size = new Size( 207, 24 );
            this.txtProfileCurrent.TabIndex = 2;
            this.txtProfileCurrent.Text = "現在のプロファイル";
            this.txtProfileCurrent.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point( 576, 12 );
            this.label2.Name = "label2";
            this.label2.Size = new Size( 91, 12 );
            this.label2.TabIndex = 1;
            this.label2.Text = "現在のプロファイル";
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Red;
            this.label6.Location = new Point( 637, 256 );
            this.label6.Name = "label6";
            this.label6.Size = new Size( 137, 12 );
            this.label6.TabIndex = 10;
            this.label6.Text = "赤字　：　現在のプロファイル";
            // 
            // label14
            // 
            this.label14.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Blue;
            this.label14.Location = new Point( 637, 273 );
            this.label14.Name = "label14";
            this.label14.Size = new Size( 149, 12 );
            this.label14.TabIndex = 11;
            this.label14.Text = "青字　：　表示中のプロファイル";
            // 
            // FormConfigSystem
            // 
            this.AutoScaleDimensions = new SizeF( 6F, 12F );
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnEnd;
            this.ClientSize = new Size( 804, 621 );
            this.Controls.Add( this.label14 );
            this.Controls.Add( this.label6 );
            this.Controls.Add( this.txtProfileCurrent );
            this.Controls.Add( this.tabControl1 );
            this.Controls.Add( this.btnImport );
            this.Controls.Add( this.btnEnd );
            this.Controls.Add( this.btnExport );
            this.Controls.Add( this.btnDisplay );
            this.Controls.Add( this.btnUpdate );
            this.Controls.Add( this.btnAdd );
            this.Controls.Add( this.label2 );
            this.Controls.Add( this.btnRename );
            this.Controls.Add( this.lstProfile );
            this.Controls.Add( this.btnDelete );
            this.Controls.Add( this.label1 );
            this.Controls.Add( this.btnCurrent );
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FormConfigSystem";
            this.Text = "システム設定";
            this.Load += new EventHandler( this.FormConfigSystem_Load );
            this.tabControl1.ResumeLayout( false );
            this.tabPath.ResumeLayout( false );
            this.groupBox4.ResumeLayout( false );
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout( false );
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout( false );
            this.groupBox2.PerformLayout();
            this.tabPrefix.ResumeLayout( false );
            this.groupBox7.ResumeLayout( false );
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout( false );
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout( false );
            this.groupBox5.PerformLayout();
            this.tabPage1.ResumeLayout( false );
            this.groupBox1.ResumeLayout( false );
            ( ( ISupportInitialize )this.gridZuwaku ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
    }
}
