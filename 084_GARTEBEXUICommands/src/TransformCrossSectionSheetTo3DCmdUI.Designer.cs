namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Cross-Section Sheet to 3D Model User Interface
    /// </summary>
    public partial class TransformCrossSectionSheetTo3DCmdUI : Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI
    {

        /// <summary>
        /// This method is required by the Microsoft Windows Form Designer. 
        /// It can be modified using the Windows Form Designer.  
        /// Do not modify it using the code editor.
        /// </summary>
        private void ak()
        {
            this.f = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup1 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ultraExplorerBarGroup4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformCrossSectionSheetTo3DCmdUI));
            this.bk = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.awe = new System.Windows.Forms.RadioButton();
            this.awf = new System.Windows.Forms.RadioButton();
            this.aua = new System.Windows.Forms.ComboBox();
            this.atw = new Brimeto.Vce.UI.Controls.Layer();
            this.mj = new System.Windows.Forms.Label();
            this.atx = new System.Windows.Forms.Label();
            this.aty = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
            this.atz = new System.Windows.Forms.Label();
            this.bl = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.awa = new System.Windows.Forms.Label();
            this.avz = new System.Windows.Forms.Label();
            this.avx = new System.Windows.Forms.Label();
            this.avy = new System.Windows.Forms.Label();
            this.avs = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.avt = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.avu = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.avv = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.avp = new System.Windows.Forms.RadioButton();
            this.avq = new System.Windows.Forms.RadioButton();
            this.avr = new Brimeto.Vce.UI.Controls.DistanceEdit();
            this.avw = new System.Windows.Forms.Label();
            this.aun = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.auo = new System.Windows.Forms.Label();
            this.aup = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.auq = new System.Windows.Forms.Label();
            this.aur = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.aus = new System.Windows.Forms.Label();
            this.aut = new Brimeto.Vce.UI.Controls.NumericEdit();
            this.auu = new System.Windows.Forms.Label();
            this.aub = new Brimeto.Vce.UI.Controls.Layer();
            this.auc = new Brimeto.Vce.UI.Controls.Layer();
            this.aud = new Brimeto.Vce.UI.Controls.Layer();
            this.aue = new Brimeto.Vce.UI.Controls.Layer();
            this.auf = new System.Windows.Forms.TextBox();
            this.aug = new System.Windows.Forms.TextBox();
            this.auh = new System.Windows.Forms.Label();
            this.aui = new System.Windows.Forms.Label();
            this.auj = new System.Windows.Forms.Label();
            this.auk = new System.Windows.Forms.Label();
            this.aul = new System.Windows.Forms.Label();
            this.aum = new System.Windows.Forms.Label();
            this.bm = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.auw = new System.Windows.Forms.CheckedListBox();
            this.awh = new System.Windows.Forms.ContextMenuStrip(this.f);
            this.awi = new System.Windows.Forms.ToolStripMenuItem();
            this.awj = new System.Windows.Forms.ToolStripMenuItem();
            this.auv = new System.Windows.Forms.Label();
            this.awd = new System.Windows.Forms.Label();
            this.auy = new System.Windows.Forms.Button();
            this.auz = new System.Windows.Forms.Button();
            this.ava = new Brimeto.Vce.UI.Controls.MemberSelection();
            this.avb = new System.Windows.Forms.Label();
            this.avc = new Brimeto.Vce.UI.Controls.ElevationEdit();
            this.avd = new System.Windows.Forms.Label();
            this.ave = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.avf = new System.Windows.Forms.Label();
            this.avg = new Brimeto.Vce.UI.Controls.SelectEntity();
            this.avh = new System.Windows.Forms.Label();
            this.avi = new Brimeto.Vce.UI.Controls.StationEdit();
            this.ig = new System.Windows.Forms.Label();
            this.avj = new System.Windows.Forms.ListView();
            this.avk = new System.Windows.Forms.ColumnHeader();
            this.avl = new System.Windows.Forms.ColumnHeader();
            this.avm = new System.Windows.Forms.ColumnHeader();
            this.avn = new System.Windows.Forms.ColumnHeader();
            this.avo = new System.Windows.Forms.Label();
            this.aux = new System.Windows.Forms.Button();
            this.ame = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this.awg = new System.Windows.Forms.CheckBox();
            this.awb = new System.Windows.Forms.Label();
            this.awc = new System.Windows.Forms.CheckBox();
            this.bi = new System.Windows.Forms.Button();
            this.g = new Brimeto.Vce.UI.Controls.StatusProvider(this.f);
            this.vu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ButtonPanel.SuspendLayout();
            this.bk.SuspendLayout();
            this.bl.SuspendLayout();
            this.bm.SuspendLayout();
            this.awh.SuspendLayout();
            this.ame.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vu)).BeginInit();
            this.vu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.bi);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.bi, 0);
            // 
            // Cancel
            // 
            resources.ApplyResources(this.Cancel, "Cancel");
            this.Cancel.Click += new System.EventHandler(this.cq);
            // 
            // Ok
            // 
            resources.ApplyResources(this.Ok, "Ok");
            this.Ok.Click += new System.EventHandler(this.cp);
            // 
            // bk
            // 
            this.bk.Controls.Add(this.awe);
            this.bk.Controls.Add(this.awf);
            this.bk.Controls.Add(this.aua);
            this.bk.Controls.Add(this.atw);
            this.bk.Controls.Add(this.mj);
            this.bk.Controls.Add(this.atx);
            this.bk.Controls.Add(this.aty);
            this.bk.Controls.Add(this.atz);
            resources.ApplyResources(this.bk, "bk");
            this.bk.Name = "bk";
            // 
            // awe
            // 
            resources.ApplyResources(this.awe, "awe");
            this.awe.BackColor = System.Drawing.Color.Transparent;
            this.awe.Name = "awe";
            this.awe.TabStop = true;
            this.awe.UseVisualStyleBackColor = false;
            this.awe.CheckedChanged += new System.EventHandler(this.azm);
            // 
            // awf
            // 
            resources.ApplyResources(this.awf, "awf");
            this.awf.BackColor = System.Drawing.Color.Transparent;
            this.awf.Name = "awf";
            this.awf.TabStop = true;
            this.awf.UseVisualStyleBackColor = false;
            this.awf.CheckedChanged += new System.EventHandler(this.azm);
            // 
            // aua
            // 
            resources.ApplyResources(this.aua, "aua");
            this.aua.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.aua.FormattingEnabled = true;
            this.aua.Name = "aua";
            this.aua.SelectedIndexChanged += new System.EventHandler(this.aya);
            // 
            // atw
            // 
            resources.ApplyResources(this.atw, "atw");
            this.atw.AutoTab = true;
            this.atw.BackColor = System.Drawing.Color.Transparent;
            this.atw.Name = "atw";
            this.atw.UseUndoMarkers = true;
            this.atw.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayb);
            // 
            // mj
            // 
            resources.ApplyResources(this.mj, "mj");
            this.mj.BackColor = System.Drawing.Color.Transparent;
            this.mj.Name = "mj";
            // 
            // atx
            // 
            resources.ApplyResources(this.atx, "atx");
            this.atx.BackColor = System.Drawing.Color.Transparent;
            this.atx.Name = "atx";
            // 
            // aty
            // 
            this.aty.AllowNone = false;
            resources.ApplyResources(this.aty, "aty");
            this.aty.BackColor = System.Drawing.Color.Transparent;
            this.aty.Name = "aty";
            this.aty.SelectOnAdd = true;
            this.aty.StatusProvider = null;
            this.aty.UseSelectionEngine = true;
            this.aty.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.axz);
            // 
            // atz
            // 
            resources.ApplyResources(this.atz, "atz");
            this.atz.BackColor = System.Drawing.Color.Transparent;
            this.atz.Name = "atz";
            // 
            // bl
            // 
            this.bl.Controls.Add(this.awa);
            this.bl.Controls.Add(this.avz);
            this.bl.Controls.Add(this.avx);
            this.bl.Controls.Add(this.avy);
            this.bl.Controls.Add(this.avs);
            this.bl.Controls.Add(this.avt);
            this.bl.Controls.Add(this.avu);
            this.bl.Controls.Add(this.avv);
            this.bl.Controls.Add(this.avp);
            this.bl.Controls.Add(this.avq);
            this.bl.Controls.Add(this.avr);
            this.bl.Controls.Add(this.avw);
            this.bl.Controls.Add(this.aun);
            this.bl.Controls.Add(this.auo);
            this.bl.Controls.Add(this.aup);
            this.bl.Controls.Add(this.auq);
            this.bl.Controls.Add(this.aur);
            this.bl.Controls.Add(this.aus);
            this.bl.Controls.Add(this.aut);
            this.bl.Controls.Add(this.auu);
            this.bl.Controls.Add(this.aub);
            this.bl.Controls.Add(this.auc);
            this.bl.Controls.Add(this.aud);
            this.bl.Controls.Add(this.aue);
            this.bl.Controls.Add(this.auf);
            this.bl.Controls.Add(this.aug);
            this.bl.Controls.Add(this.auh);
            this.bl.Controls.Add(this.aui);
            this.bl.Controls.Add(this.auj);
            this.bl.Controls.Add(this.auk);
            this.bl.Controls.Add(this.aul);
            this.bl.Controls.Add(this.aum);
            resources.ApplyResources(this.bl, "bl");
            this.bl.Name = "bl";
            // 
            // awa
            // 
            resources.ApplyResources(this.awa, "awa");
            this.awa.BackColor = System.Drawing.Color.Transparent;
            this.awa.Name = "awa";
            // 
            // avz
            // 
            resources.ApplyResources(this.avz, "avz");
            this.avz.BackColor = System.Drawing.Color.Transparent;
            this.avz.Name = "avz";
            // 
            // avx
            // 
            resources.ApplyResources(this.avx, "avx");
            this.avx.BackColor = System.Drawing.Color.Transparent;
            this.avx.Name = "avx";
            // 
            // avy
            // 
            resources.ApplyResources(this.avy, "avy");
            this.avy.BackColor = System.Drawing.Color.Transparent;
            this.avy.Name = "avy";
            // 
            // avs
            // 
            resources.ApplyResources(this.avs, "avs");
            this.avs.BackColor = System.Drawing.Color.Transparent;
            this.avs.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.avs.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.avs.DistanceMin = 0D;
            this.avs.Name = "avs";
            this.avs.ShowCircleCursor = false;
            this.avs.StatusProvider = null;
            this.avs.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayq);
            // 
            // avt
            // 
            resources.ApplyResources(this.avt, "avt");
            this.avt.BackColor = System.Drawing.Color.Transparent;
            this.avt.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.avt.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.avt.DistanceMin = 0D;
            this.avt.Name = "avt";
            this.avt.ShowCircleCursor = false;
            this.avt.StatusProvider = null;
            this.avt.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayq);
            // 
            // avu
            // 
            resources.ApplyResources(this.avu, "avu");
            this.avu.BackColor = System.Drawing.Color.Transparent;
            this.avu.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.avu.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.avu.DistanceMin = 0D;
            this.avu.Name = "avu";
            this.avu.ShowCircleCursor = false;
            this.avu.StatusProvider = null;
            this.avu.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayq);
            // 
            // avv
            // 
            resources.ApplyResources(this.avv, "avv");
            this.avv.BackColor = System.Drawing.Color.Transparent;
            this.avv.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.avv.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.avv.DistanceMin = 0D;
            this.avv.Name = "avv";
            this.avv.ShowCircleCursor = false;
            this.avv.StatusProvider = null;
            this.avv.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayq);
            // 
            // avp
            // 
            resources.ApplyResources(this.avp, "avp");
            this.avp.BackColor = System.Drawing.Color.Transparent;
            this.avp.Name = "avp";
            this.avp.TabStop = true;
            this.avp.UseVisualStyleBackColor = false;
            this.avp.CheckedChanged += new System.EventHandler(this.ayn);
            // 
            // avq
            // 
            resources.ApplyResources(this.avq, "avq");
            this.avq.BackColor = System.Drawing.Color.Transparent;
            this.avq.Name = "avq";
            this.avq.TabStop = true;
            this.avq.UseVisualStyleBackColor = false;
            this.avq.CheckedChanged += new System.EventHandler(this.aym);
            // 
            // avr
            // 
            resources.ApplyResources(this.avr, "avr");
            this.avr.BackColor = System.Drawing.Color.Transparent;
            this.avr.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.avr.DisplayUnit = Brimeto.Vce.Interfaces.Units.LinearType.USFeet;
            this.avr.DistanceMin = 0D;
            this.avr.Name = "avr";
            this.avr.ShowCircleCursor = false;
            this.avr.StatusProvider = null;
            this.avr.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayp);
            // 
            // avw
            // 
            resources.ApplyResources(this.avw, "avw");
            this.avw.BackColor = System.Drawing.Color.Transparent;
            this.avw.Name = "avw";
            // 
            // aun
            // 
            this.aun.AllowEmptyString = true;
            this.aun.AlternateText = "";
            this.aun.AlternateValue = 0D;
            resources.ApplyResources(this.aun, "aun");
            this.aun.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.aun.MaxValue = 59D;
            this.aun.MinValue = 0D;
            this.aun.Name = "aun";
            this.aun.NumberOfDecimals = 0;
            this.aun.ShowAlternateText = false;
            this.aun.ShowTrailingZeros = false;
            this.aun.StatusProvider = null;
            this.aun.StatusWarningMessage = "";
            this.aun.UseEqualToComparision = true;
            this.aun.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayl);
            // 
            // auo
            // 
            resources.ApplyResources(this.auo, "auo");
            this.auo.BackColor = System.Drawing.Color.Transparent;
            this.auo.Name = "auo";
            // 
            // aup
            // 
            this.aup.AllowEmptyString = true;
            this.aup.AlternateText = "";
            this.aup.AlternateValue = 0D;
            resources.ApplyResources(this.aup, "aup");
            this.aup.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.aup.MaxValue = 59D;
            this.aup.MinValue = 0D;
            this.aup.Name = "aup";
            this.aup.NumberOfDecimals = 0;
            this.aup.ShowAlternateText = false;
            this.aup.ShowTrailingZeros = false;
            this.aup.StatusProvider = null;
            this.aup.StatusWarningMessage = "";
            this.aup.UseEqualToComparision = true;
            this.aup.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayk);
            // 
            // auq
            // 
            resources.ApplyResources(this.auq, "auq");
            this.auq.BackColor = System.Drawing.Color.Transparent;
            this.auq.Name = "auq";
            // 
            // aur
            // 
            this.aur.AllowEmptyString = true;
            this.aur.AlternateText = "";
            this.aur.AlternateValue = 0D;
            resources.ApplyResources(this.aur, "aur");
            this.aur.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.aur.MaxValue = 60D;
            this.aur.MinValue = 0D;
            this.aur.Name = "aur";
            this.aur.NumberOfDecimals = 2;
            this.aur.ShowAlternateText = false;
            this.aur.ShowTrailingZeros = false;
            this.aur.StatusProvider = null;
            this.aur.StatusWarningMessage = "";
            this.aur.UseEqualToComparision = true;
            this.aur.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayj);
            // 
            // aus
            // 
            resources.ApplyResources(this.aus, "aus");
            this.aus.BackColor = System.Drawing.Color.Transparent;
            this.aus.Name = "aus";
            // 
            // aut
            // 
            this.aut.AllowEmptyString = true;
            this.aut.AlternateText = "";
            this.aut.AlternateValue = 0D;
            resources.ApplyResources(this.aut, "aut");
            this.aut.InputMethod = Brimeto.Sdk.UI.InputMethod.IntegerMinSec;
            this.aut.MaxValue = 60D;
            this.aut.MinValue = 0D;
            this.aut.Name = "aut";
            this.aut.NumberOfDecimals = 2;
            this.aut.ShowAlternateText = false;
            this.aut.ShowTrailingZeros = false;
            this.aut.StatusProvider = null;
            this.aut.StatusWarningMessage = "";
            this.aut.UseEqualToComparision = true;
            this.aut.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayi);
            // 
            // auu
            // 
            resources.ApplyResources(this.auu, "auu");
            this.auu.BackColor = System.Drawing.Color.Transparent;
            this.auu.Name = "auu";
            // 
            // aub
            // 
            resources.ApplyResources(this.aub, "aub");
            this.aub.AutoTab = true;
            this.aub.BackColor = System.Drawing.Color.Transparent;
            this.aub.Name = "aub";
            this.aub.UseUndoMarkers = true;
            this.aub.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayh);
            // 
            // auc
            // 
            resources.ApplyResources(this.auc, "auc");
            this.auc.AutoTab = true;
            this.auc.BackColor = System.Drawing.Color.Transparent;
            this.auc.Name = "auc";
            this.auc.UseUndoMarkers = true;
            this.auc.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayg);
            // 
            // aud
            // 
            resources.ApplyResources(this.aud, "aud");
            this.aud.AutoTab = true;
            this.aud.BackColor = System.Drawing.Color.Transparent;
            this.aud.Name = "aud";
            this.aud.UseUndoMarkers = true;
            this.aud.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayf);
            // 
            // aue
            // 
            resources.ApplyResources(this.aue, "aue");
            this.aue.AutoTab = true;
            this.aue.BackColor = System.Drawing.Color.Transparent;
            this.aue.Name = "aue";
            this.aue.UseUndoMarkers = true;
            this.aue.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ayc);
            // 
            // auf
            // 
            resources.ApplyResources(this.auf, "auf");
            this.auf.Name = "auf";
            this.auf.Leave += new System.EventHandler(this.aye);
            // 
            // aug
            // 
            resources.ApplyResources(this.aug, "aug");
            this.aug.Name = "aug";
            this.aug.Leave += new System.EventHandler(this.ayd);
            // 
            // auh
            // 
            resources.ApplyResources(this.auh, "auh");
            this.auh.BackColor = System.Drawing.Color.Transparent;
            this.auh.Name = "auh";
            // 
            // aui
            // 
            resources.ApplyResources(this.aui, "aui");
            this.aui.BackColor = System.Drawing.Color.Transparent;
            this.aui.Name = "aui";
            // 
            // auj
            // 
            resources.ApplyResources(this.auj, "auj");
            this.auj.BackColor = System.Drawing.Color.Transparent;
            this.auj.Name = "auj";
            // 
            // auk
            // 
            resources.ApplyResources(this.auk, "auk");
            this.auk.BackColor = System.Drawing.Color.Transparent;
            this.auk.Name = "auk";
            // 
            // aul
            // 
            resources.ApplyResources(this.aul, "aul");
            this.aul.BackColor = System.Drawing.Color.Transparent;
            this.aul.Name = "aul";
            // 
            // aum
            // 
            resources.ApplyResources(this.aum, "aum");
            this.aum.BackColor = System.Drawing.Color.Transparent;
            this.aum.Name = "aum";
            // 
            // bm
            // 
            this.bm.Controls.Add(this.auw);
            this.bm.Controls.Add(this.auv);
            this.bm.Controls.Add(this.awd);
            this.bm.Controls.Add(this.auy);
            this.bm.Controls.Add(this.auz);
            this.bm.Controls.Add(this.ava);
            this.bm.Controls.Add(this.avb);
            this.bm.Controls.Add(this.avc);
            this.bm.Controls.Add(this.avd);
            this.bm.Controls.Add(this.ave);
            this.bm.Controls.Add(this.avf);
            this.bm.Controls.Add(this.avg);
            this.bm.Controls.Add(this.avh);
            this.bm.Controls.Add(this.avi);
            this.bm.Controls.Add(this.ig);
            this.bm.Controls.Add(this.avj);
            this.bm.Controls.Add(this.avo);
            this.bm.Controls.Add(this.aux);
            resources.ApplyResources(this.bm, "bm");
            this.bm.Name = "bm";
            // 
            // auw
            // 
            resources.ApplyResources(this.auw, "auw");
            this.auw.CheckOnClick = true;
            this.auw.ContextMenuStrip = this.awh;
            this.auw.FormattingEnabled = true;
            this.auw.Name = "auw";
            this.auw.Sorted = true;
            this.auw.IntegralHeight = false;
            // 
            // awh
            // 
            this.awh.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.awi,
            this.awj});
            this.awh.Name = "awh";
            resources.ApplyResources(this.awh, "awh");
            // 
            // awi
            // 
            this.awi.Name = "awi";
            resources.ApplyResources(this.awi, "awi");
            this.awi.Click += new System.EventHandler(this.azo);
            // 
            // awj
            // 
            this.awj.Name = "awj";
            resources.ApplyResources(this.awj, "awj");
            this.awj.Click += new System.EventHandler(this.azp);
            // 
            // auv
            // 
            resources.ApplyResources(this.auv, "auv");
            this.auv.BackColor = System.Drawing.Color.Transparent;
            this.auv.Name = "auv";
            // 
            // awd
            // 
            resources.ApplyResources(this.awd, "awd");
            this.awd.BackColor = System.Drawing.Color.Transparent;
            this.awd.Name = "awd";
            // 
            // auy
            // 
            resources.ApplyResources(this.auy, "auy");
            this.auy.Name = "auy";
            this.auy.UseVisualStyleBackColor = true;
            this.auy.Click += new System.EventHandler(this.azk);
            // 
            // auz
            // 
            resources.ApplyResources(this.auz, "auz");
            this.auz.Name = "auz";
            this.auz.UseVisualStyleBackColor = true;
            this.auz.Click += new System.EventHandler(this.azj);
            // 
            // ava
            // 
            resources.ApplyResources(this.ava, "ava");
            this.ava.BackColor = System.Drawing.Color.Transparent;
            this.ava.Name = "ava";
            this.ava.StatusProvider = null;
            this.ava.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.azi);
            this.ava.Enter += new System.EventHandler(this.azg);
            this.ava.Leave += new System.EventHandler(this.azh);
            // 
            // avb
            // 
            resources.ApplyResources(this.avb, "avb");
            this.avb.BackColor = System.Drawing.Color.Transparent;
            this.avb.Name = "avb";
            // 
            // avc
            // 
            resources.ApplyResources(this.avc, "avc");
            this.avc.AutoTab = true;
            this.avc.BackColor = System.Drawing.Color.Transparent;
            this.avc.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Crosshair;
            this.avc.FormatProperty.SingleRevolutionMode = 2;
            this.avc.Name = "avc";
            this.avc.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.azf);
            // 
            // avd
            // 
            resources.ApplyResources(this.avd, "avd");
            this.avd.BackColor = System.Drawing.Color.Transparent;
            this.avd.Name = "avd";
            // 
            // ave
            // 
            resources.ApplyResources(this.ave, "ave");
            this.ave.AutoSelect = false;
            this.ave.AutoTab = true;
            this.ave.AutoTabInGrid = false;
            this.ave.BackColor = System.Drawing.Color.Transparent;
            this.ave.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.ave.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Pick;
            this.ave.IncludeTypeDescription = true;
            this.ave.Name = "ave";
            this.ave.ReadOnly = true;
            this.ave.StatusProvider = null;
            this.ave.TabsNeeded = 0;
            this.ave.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.aze);
            this.ave.Enter += new System.EventHandler(this.azc);
            this.ave.Leave += new System.EventHandler(this.azd);
            // 
            // avf
            // 
            resources.ApplyResources(this.avf, "avf");
            this.avf.BackColor = System.Drawing.Color.Transparent;
            this.avf.Name = "avf";
            // 
            // avg
            // 
            resources.ApplyResources(this.avg, "avg");
            this.avg.AutoSelect = false;
            this.avg.AutoTab = true;
            this.avg.AutoTabInGrid = false;
            this.avg.BackColor = System.Drawing.Color.Transparent;
            this.avg.BackColorTextBox = System.Drawing.SystemColors.Window;
            this.avg.CursorStyle = Brimeto.Sdk.UI.CursorStyle.Pick;
            this.avg.IncludeTypeDescription = true;
            this.avg.Name = "avg";
            this.avg.ReadOnly = true;
            this.avg.StatusProvider = null;
            this.avg.TabsNeeded = 0;
            this.avg.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.azb);
            this.avg.Enter += new System.EventHandler(this.ayz);
            this.avg.Leave += new System.EventHandler(this.aza);
            // 
            // avh
            // 
            resources.ApplyResources(this.avh, "avh");
            this.avh.BackColor = System.Drawing.Color.Transparent;
            this.avh.Name = "avh";
            // 
            // avi
            // 
            this.avi.AllowEnterAsInputKey = false;
            resources.ApplyResources(this.avi, "avi");
            this.avi.BackColor = System.Drawing.Color.Transparent;
            this.avi.Name = "avi";
            this.avi.StatusProvider = null;
            this.avi.ValueChanged += new Brimeto.Sdk.UI.ValueChangedEventHandler(this.ys);
            // 
            // ig
            // 
            resources.ApplyResources(this.ig, "ig");
            this.ig.BackColor = System.Drawing.Color.Transparent;
            this.ig.Name = "ig";
            // 
            // avj
            // 
            resources.ApplyResources(this.avj, "avj");
            this.avj.CheckBoxes = true;
            this.avj.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.avk,
            this.avl,
            this.avm,
            this.avn});
            this.avj.FullRowSelect = true;
            this.avj.GridLines = true;
            this.avj.HideSelection = false;
            this.avj.MultiSelect = false;
            this.avj.Name = "avj";
            this.avj.UseCompatibleStateImageBehavior = false;
            this.avj.View = System.Windows.Forms.View.Details;
            this.avj.SelectedIndexChanged += new System.EventHandler(this.ayx);
            this.avj.Enter += new System.EventHandler(this.ayx);
            this.avj.Leave += new System.EventHandler(this.ayy);
            // 
            // avk
            // 
            resources.ApplyResources(this.avk, "avk");
            // 
            // avl
            // 
            resources.ApplyResources(this.avl, "avl");
            // 
            // avm
            // 
            resources.ApplyResources(this.avm, "avm");
            // 
            // avn
            // 
            resources.ApplyResources(this.avn, "avn");
            // 
            // avo
            // 
            resources.ApplyResources(this.avo, "avo");
            this.avo.BackColor = System.Drawing.Color.Transparent;
            this.avo.Name = "avo";
            // 
            // aux
            // 
            resources.ApplyResources(this.aux, "aux");
            this.aux.Name = "aux";
            this.aux.UseVisualStyleBackColor = true;
            this.aux.Click += new System.EventHandler(this.ayw);
            // 
            // ame
            // 
            this.ame.Controls.Add(this.awg);
            this.ame.Controls.Add(this.awb);
            this.ame.Controls.Add(this.awc);
            resources.ApplyResources(this.ame, "ame");
            this.ame.Name = "ame";
            // 
            // awg
            // 
            resources.ApplyResources(this.awg, "awg");
            this.awg.BackColor = System.Drawing.Color.Transparent;
            this.awg.Name = "awg";
            this.awg.UseVisualStyleBackColor = false;
            this.awg.CheckedChanged += new System.EventHandler(this.azn);
            // 
            // awb
            // 
            resources.ApplyResources(this.awb, "awb");
            this.awb.BackColor = System.Drawing.Color.Transparent;
            this.awb.Name = "awb";
            // 
            // awc
            // 
            resources.ApplyResources(this.awc, "awc");
            this.awc.BackColor = System.Drawing.Color.Transparent;
            this.awc.Name = "awc";
            this.awc.UseVisualStyleBackColor = false;
            this.awc.CheckedChanged += new System.EventHandler(this.azl);
            // 
            // bi
            // 
            resources.ApplyResources(this.bi, "bi");
            this.bi.Name = "bi";
            this.bi.UseVisualStyleBackColor = true;
            this.bi.Click += new System.EventHandler(this.apc);
            // 
            // g
            // 
            this.g.ContainerControl = this;
            // 
            // vu
            // 
            this.vu.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this.vu.AnimationEnabled = false;
            this.vu.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.vu.Controls.Add(this.bk);
            this.vu.Controls.Add(this.bl);
            this.vu.Controls.Add(this.bm);
            this.vu.Controls.Add(this.ame);
            resources.ApplyResources(this.vu, "vu");
            ultraExplorerBarGroup1.Container = this.bk;
            ultraExplorerBarGroup1.Settings.ContainerHeight = 76;
            ultraExplorerBarGroup1.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup1.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup1.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup1.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup1, "m_group1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = this.bl;
            ultraExplorerBarGroup2.Settings.ContainerHeight = 77;
            ultraExplorerBarGroup2.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup2.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup2.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup2, "m_group3");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            ultraExplorerBarGroup3.Container = this.bm;
            ultraExplorerBarGroup3.Settings.ContainerHeight = 78;
            ultraExplorerBarGroup3.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup3.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup3.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup3.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup3, "m_group5");
            ultraExplorerBarGroup3.ForceApplyResources = "";
            ultraExplorerBarGroup4.Container = this.ame;
            ultraExplorerBarGroup4.Settings.ContainerHeight = 79;
            ultraExplorerBarGroup4.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Bottom = 9;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Left = 9;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Right = 9;
            ultraExplorerBarGroup4.Settings.ItemAreaInnerMargins.Top = 9;
            ultraExplorerBarGroup4.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Default;
            resources.ApplyResources(ultraExplorerBarGroup4, "m_group8");
            ultraExplorerBarGroup4.ForceApplyResources = "";
            this.vu.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ultraExplorerBarGroup1,
            ultraExplorerBarGroup2,
            ultraExplorerBarGroup3,
            ultraExplorerBarGroup4});
            this.vu.GroupSettings.ItemAreaInnerMargins.Bottom = 9;
            this.vu.GroupSettings.ItemAreaInnerMargins.Left = 9;
            this.vu.GroupSettings.ItemAreaInnerMargins.Right = 9;
            this.vu.GroupSettings.ItemAreaInnerMargins.Top = 9;
            this.vu.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this.vu.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this.vu.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this.vu.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this.vu.GroupSpacing = 10;
            this.vu.Margins.Bottom = 10;
            this.vu.Margins.Left = 10;
            this.vu.Margins.Right = 10;
            this.vu.Margins.Top = 10;
            this.vu.Name = "vu";
            this.vu.ShowDefaultContextMenu = false;
            this.vu.TabStop = false;
            this.vu.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.cn);
            this.vu.GroupCollapsed += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsedEventHandler(this.axy);
            this.vu.GroupExpanded += new Infragistics.Win.UltraWinExplorerBar.GroupExpandedEventHandler(this.axy);
            // 
            // TransformCrossSectionSheetTo3DCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this.vu);
            this.Name = "TransformCrossSectionSheetTo3DCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this.vu, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vu)).EndInit();
            this.vu.ResumeLayout(false);
            this.bk.ResumeLayout(false);
            this.bk.PerformLayout();
            this.bl.ResumeLayout(false);
            this.bl.PerformLayout();
            this.bm.ResumeLayout(false);
            this.bm.PerformLayout();
            this.awh.ResumeLayout(false);
            this.ame.ResumeLayout(false);
            this.ame.PerformLayout();
            this.ResumeLayout(false);

        }
    } // class
}
