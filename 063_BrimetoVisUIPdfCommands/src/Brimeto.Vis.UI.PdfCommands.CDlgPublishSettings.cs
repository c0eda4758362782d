namespace Brimeto.Vis.UI.PdfCommands {
    using System;
    using System.Linq;
    
    
    /// <summary>
    ///CDlgPublishSettings
    ///</summary>
    public partial class CDlgPublishSettings : Brimeto.Vis.UI.Core.CDialog, System.Windows.Markup.IComponentConnector {
        private uint m_nSelectedLinearType;

        private uint m_uSelectedAlignmentSerialNumber;

        private string m_sSelectedAlignmentName;

        protected System.Collections.Generic.List<Brimeto.Vce.Core.Components.Layer> m_oCachedLayers;

        protected class CListData {

            public string m_sLayerName;

            public string m_sCyrarexLayerName;
        }

        protected System.Collections.ObjectModel.ObservableCollection<CDlgPublishSettings.CListData> m_oListData;

        internal Brimeto.Vis.UI.Core.CDialogHeader m_oDialogHeader;

        internal System.Windows.Controls.Grid m_oStack;

        internal System.Windows.Controls.Label m_oLabelAlignment;

        internal Brimeto.Vis.UI.Core.CComboBox m_oComboAlignment;

        internal System.Windows.Controls.Label m_oLabelUnits;

        internal Brimeto.Vis.UI.Core.CComboBox m_oCbUnits;

        internal System.Windows.Controls.Label m_oLabelLayerMappings;

        internal Brimeto.Vis.UI.Core.CListCtrl m_oListLayerMappings;

        internal Brimeto.Vis.UI.Core.CButton m_oButtonOk;

        internal Brimeto.Vis.UI.Core.CButton m_oButtonCancel;

        private bool _contentLoaded;

        /// <summary>
        ///CDlgPublishSettings Constructor
        ///</summary>
        public CDlgPublishSettings(System.Collections.ObjectModel.ObservableCollection<CCyrarexObject> oLocalLayers, System.Windows.Window oWndOwner) : 
                base(oWndOwner) {
            m_oListData = new System.Collections.ObjectModel.ObservableCollection<CDlgPublishSettings.CListData>();
            this.InitializeComponent();
            _TranslateText();
            m_oListLayerMappings.EventLoadRowColumn += _OnEventLoadRowColumn;
            m_oListLayerMappings.EventSaveRowData += _OnEventSaveRowData;
            m_oListLayerMappings.AddColumn(StrongTypedStringTable.CDlgPublishSettings_CyrarexLayer, 300, false, null, null);
            m_oListLayerMappings.AddColumn(StrongTypedStringTable.CDlgPublishSettings_CrossSectionLayer, 200, false, null, null);
        }

        protected virtual void _TranslateText() {
            this.Title = StrongTypedStringTable.CDlgPublishSettings_Title;
            m_oDialogHeader.HeaderText = StrongTypedStringTable.CDlgPublishSettings_Title;
            m_oDialogHeader.HeaderDescription = StrongTypedStringTable.CDlgPublishSettings_TitleDescription;
            m_oLabelAlignment.Content = StrongTypedStringTable.CDlgPublishSettings_LabelAlignment;
            m_oLabelUnits.Content = StrongTypedStringTable.CDlgPublishSettings_LabelUnits;
            m_oLabelLayerMappings.Content = StrongTypedStringTable.CDlgPublishSettings_LabelLayerMappings;
            m_oButtonOk.Content = StrongTypedStringTable.ButtonOK;
            m_oButtonCancel.Content = StrongTypedStringTable.ButtonCancel;
        }

        protected virtual System.Windows.UIElement _OnEventLoadRowColumn(Brimeto.Vis.UI.Core.CListCtrl oListCtrl, System.Windows.Controls.ListBoxItem oRow, int nColumn, object oItemData) {
            CDlgPublishSettings.CListData oListData = oItemData as CDlgPublishSettings.CListData;
            if ((nColumn == 0)) {
                return oListCtrl.GetRowColumnTextBox(oListData.m_sLayerName, System.Windows.HorizontalAlignment.Left);
            }
            else if ((nColumn == 1)) {
                Brimeto.Vis.UI.Core.CComboBox oCombo = new Brimeto.Vis.UI.Core.CComboBox();
                oCombo.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
                oCombo.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                this._LoadLayerCombo(oCombo, oListData.m_sCyrarexLayerName);
                oCombo.Tag = oListData;
                oCombo.SelectionChanged += this._OnComboLayerChanged;
                oCombo.Margin = new System.Windows.Thickness(2, 2, 2, 2);
                return oCombo;
            }
            return null;
        }

        protected virtual Brimeto.Vis.Model.CResult _LoadLayerCombo(Brimeto.Vis.UI.Core.CComboBox oCombo, string sSelectedCyrarexLayerName) {
            Brimeto.Vis.UI.Core.CWpf.AddItem(oCombo, StrongTypedStringTable.CDlgPublishSettings_LayerNotMapped, ((uint)(0)));
            foreach (Brimeto.Vce.Core.Components.Layer oCyrarexLayer in m_oCachedLayers) {
                Brimeto.Vis.UI.Core.CComboBoxItem oItem = Brimeto.Vis.UI.Core.CWpf.AddItem(oCombo, oCyrarexLayer.Name, oCyrarexLayer.SerialNumber);
                if ((string.Compare(sSelectedCyrarexLayerName, oCyrarexLayer.Name, true) == 0)) {
                    oCombo.SelectedItem = oItem;
                }
            }
            Brimeto.Vis.UI.Core.CWpf.AddItem(oCombo, StrongTypedStringTable.CDlgPublishSettings_CeateNewLayer, uint.MaxValue);
            if ((oCombo.SelectedItem == null)) {
                oCombo.SelectedIndex = 0;
            }
            return Brimeto.Vis.Model.CResult.Success;
        }

        protected virtual void _OnComboLayerChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            try {
                Brimeto.Vis.UI.Core.CComboBox oCombo = sender as Brimeto.Vis.UI.Core.CComboBox;
                if ((oCombo == null)) {
                    return;
                }
                Brimeto.Vis.UI.Core.CComboBoxItem oComboItem = oCombo.SelectedItem as Brimeto.Vis.UI.Core.CComboBoxItem;
                if ((oComboItem == null)) {
                    return;
                }
                string sText = oComboItem.Content as string;
                if ((sText == null)) {
                    return;
                }
                if ((sText != StrongTypedStringTable.CDlgPublishSettings_CeateNewLayer)) {
                    return;
                }
                if ((0 < e.RemovedItems.Count)) {
                    oCombo.SelectedItem = e.RemovedItems[0];
                }
                Brimeto.Vis.UI.Core.CListBoxItem oListBoxItem = Brimeto.Vis.UI.Core.CWpf.GetAncestor(oCombo, typeof(Brimeto.Vis.UI.Core.CListBoxItem)) as Brimeto.Vis.UI.Core.CListBoxItem;
                Brimeto.Vis.UI.Core.CListCtrl oListCtrl = Brimeto.Vis.UI.Core.CWpf.GetAncestor(oListBoxItem, typeof(Brimeto.Vis.UI.Core.CListCtrl)) as Brimeto.Vis.UI.Core.CListCtrl;
                CDlgPublishSettings.CListData oListData = oCombo.Tag as CDlgPublishSettings.CListData;
                Brimeto.Vce.UI.BaseCommands.NewLayerForm oDlg = new Brimeto.Vce.UI.BaseCommands.NewLayerForm(Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject);
                oDlg.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                if ((System.Windows.Forms.DialogResult.Cancel == oDlg.ShowDialog(this))) {
                    return;
                }
                m_oListLayerMappings.SaveControlsToData();
                oListData.m_sCyrarexLayerName = oDlg.CreatedLayer.Name;
                this._ReloadAllLayerCombos();
                oListCtrl.SelectedItem = oListBoxItem;
                oListBoxItem.Focus();
                return;
            }
            catch (System.Exception ) {
            }
        }

        protected virtual Brimeto.Vis.Model.CResult _ReloadAllLayerCombos() {
            Brimeto.Vis.Model.CResult oResult;
            try {
                oResult = LoadCyrarexLayers(out m_oCachedLayers);
                if (oResult.Failed()) {
                    return oResult;
                }
                foreach (CDlgPublishSettings.CListData oListData in m_oListData) {
                    m_oListLayerMappings.ReloadRowFromData(oListData, false);
                }
                return Brimeto.Vis.Model.CResult.Success;
            }
            catch (System.Exception oEx) {
                oResult = Brimeto.Vis.Model.CResult.FromException(oEx);
            }
            return oResult;
        }

        protected virtual void _OnEventSaveRowData(Brimeto.Vis.UI.Core.CListCtrl oListCtrl, System.Windows.Controls.ListBoxItem oRow, System.Windows.Controls.UIElementCollection oColumns, object oItemData) {
            try {
                System.Windows.Controls.ComboBox oCombo = oColumns[1] as System.Windows.Controls.ComboBox;
                if ((oCombo == null)) {
                    return;
                }
                CDlgPublishSettings.CListData oListData = oCombo.Tag as CDlgPublishSettings.CListData;
                if ((oListData == null)) {
                    return;
                }
                Brimeto.Vis.UI.Core.CComboBoxItem oComboItem = oCombo.SelectedItem as Brimeto.Vis.UI.Core.CComboBoxItem;
                if ((oComboItem == null)) {
                    return;
                }
                oListData.m_sCyrarexLayerName = oComboItem.Content as string;
            }
            catch (System.Exception ) {
            }
        }

        protected override void _OnButtonOk(object sender, System.Windows.RoutedEventArgs e) {
            this.m_oListLayerMappings.SaveControlsToData();
            Brimeto.Vis.UI.Core.CComboBoxItem oAlignment = m_oComboAlignment.SelectedItem as Brimeto.Vis.UI.Core.CComboBoxItem;
            if ((oAlignment == null)) {
                System.Windows.MessageBox.Show(StrongTypedStringTable.CDlgPublishSettings_PleaseSelectAlignment);
                return;
            }
            this.SelectedAlignmentName = oAlignment.Content as string;
            this.SelectedAlignmentSerialNumber = ((uint)(oAlignment.Tag));
            Brimeto.Vis.UI.Core.CComboBoxItem oUnits = m_oCbUnits.SelectedItem as Brimeto.Vis.UI.Core.CComboBoxItem;
            if ((oUnits == null)) {
                System.Windows.MessageBox.Show(StrongTypedStringTable.CDlgPublishSettings_PleaseSelectUnits);
                return;
            }
            this.SelectedLinearType = ((uint)(((Brimeto.Vce.Interfaces.Units.LinearType)(oUnits.Tag))));
            System.Collections.Generic.List<string> oMappedCyrarexLayerNames = new System.Collections.Generic.List<string>();
            foreach (CDlgPublishSettings.CListData oLayer in this.m_oListData) {
                if (((string.IsNullOrEmpty(oLayer.m_sCyrarexLayerName) == true) 
                            || (string.Compare(oLayer.m_sCyrarexLayerName, StrongTypedStringTable.CDlgPublishSettings_LayerNotMapped, true) == 0))) {
                    System.Windows.MessageBox.Show(string.Format(StrongTypedStringTable.CDlgPublishSettings_LayerNotAssigned, oLayer.m_sLayerName));
                    this.m_oListLayerMappings.SelectedItem = oLayer;
                    return;
                }
                if (oMappedCyrarexLayerNames.Contains(oLayer.m_sCyrarexLayerName, System.StringComparer.CurrentCultureIgnoreCase)) {
                    System.Windows.MessageBox.Show(string.Format(StrongTypedStringTable.CDlgPublishSettings_MultipleLayerAssignment, oLayer.m_sCyrarexLayerName));
                    return;
                }
                oMappedCyrarexLayerNames.Add(oLayer.m_sCyrarexLayerName);
            }
            Brimeto.Vis.UI.Core.CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTTABNAMES, "PublishAlignment", this.SelectedAlignmentName);
            Brimeto.Vis.UI.Core.CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTTABNAMES, "PublishAlignmentSN", this.SelectedAlignmentSerialNumber.ToString());
            System.Text.StringBuilder oNames = new System.Text.StringBuilder();
            System.Text.StringBuilder oCyrarexNames = new System.Text.StringBuilder();
            foreach (CDlgPublishSettings.CListData oData in this.m_oListData) {
                if ((0 < oNames.Length)) {
                    oNames.Append('\n');
                    oCyrarexNames.Append('\n');
                }
                oNames.Append(oData.m_sLayerName);
                oCyrarexNames.Append(oData.m_sCyrarexLayerName);
            }
            Brimeto.Vis.UI.Core.CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTTABNAMES, "PublishLayers", oNames.ToString());
            Brimeto.Vis.UI.Core.CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTTABNAMES, "PublishCyrarexLayers", oCyrarexNames.ToString());
            Brimeto.Vis.UI.Core.CProjectRegistry.Get().Set<uint>(CRegKeys.RK_LASTTABNAMES, "PublishLinearType", this.SelectedLinearType);
            Brimeto.Vis.UI.Core.CProjectRegistry.Get().Flush();
            base._OnButtonOk(sender, e);
        }
        
        public virtual uint SelectedLinearType {
            get {
                return m_nSelectedLinearType;
            }
            set {
                m_nSelectedLinearType = value;
            }
        }
        
        public virtual uint SelectedAlignmentSerialNumber {
            get {
                return m_uSelectedAlignmentSerialNumber;
            }
            set {
                m_uSelectedAlignmentSerialNumber = value;
            }
        }

        public virtual string SelectedAlignmentName {
            get {
                return m_sSelectedAlignmentName;
            }
            set {
                m_sSelectedAlignmentName = value;
            }
        }

        public virtual string GetMappedLayerName(string sLayerName) {
            try {
                foreach (CDlgPublishSettings.CListData oListData in this.m_oListData) {
                    if ((string.Compare(oListData.m_sLayerName, sLayerName, true) == 0)) {
                        return oListData.m_sCyrarexLayerName;
                    }
                }
                return null;
            }
            catch (System.Exception ) {
            }
            return null;
        }

        public virtual uint GetMappedLayerSerialNumber(string sLayerName) {
            try {
                string sCyrarexLayerName = this.GetMappedLayerName(sLayerName);
                if ((string.IsNullOrEmpty(sCyrarexLayerName) == true)) {
                    return ((uint)(0));
                }
                foreach (Brimeto.Vce.Core.Components.Layer oLayer in this.m_oCachedLayers) {
                    if ((string.Compare(oLayer.Name, sCyrarexLayerName, true) == 0)) {
                        return oLayer.SerialNumber;
                    }
                }
                return ((uint)(0));
            }
            catch (System.Exception ) {
            }
            return ((uint)(0));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "8.0.2.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("UserControls/Brimeto.Vis.UI.PdfCommands/Brimeto.Vis.UI.PdfCommands.CDlgPublishSettings." +
                    "xaml", System.UriKind.Relative);
            System.Windows.Application.LoadComponent(this, resourceLocater);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "8.0.2.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.m_oDialogHeader = ((Brimeto.Vis.UI.Core.CDialogHeader)(target));
            return;
            case 2:
            this.m_oStack = ((System.Windows.Controls.Grid)(target));
            return;
            case 3:
            this.m_oLabelAlignment = ((System.Windows.Controls.Label)(target));
            return;
            case 4:
            this.m_oComboAlignment = ((Brimeto.Vis.UI.Core.CComboBox)(target));
            return;
            case 5:
            this.m_oLabelUnits = ((System.Windows.Controls.Label)(target));
            return;
            case 6:
            this.m_oCbUnits = ((Brimeto.Vis.UI.Core.CComboBox)(target));
            return;
            case 7:
            this.m_oLabelLayerMappings = ((System.Windows.Controls.Label)(target));
            return;
            case 8:
            this.m_oListLayerMappings = ((Brimeto.Vis.UI.Core.CListCtrl)(target));
            return;
            case 9:
            this.m_oButtonOk = ((Brimeto.Vis.UI.Core.CButton)(target));
            this.m_oButtonOk.Click += new System.Windows.RoutedEventHandler(this._OnButtonOk);
            return;
            case 10:
            this.m_oButtonCancel = ((Brimeto.Vis.UI.Core.CButton)(target));
            this.m_oButtonCancel.Click += new System.Windows.RoutedEventHandler(this._OnButtonCancel);
            return;
            }
            this._contentLoaded = true;
        }
    }
}
