namespace Brimeto.Vis.UI.PdfCommands
{
   #region [using] ...

   using System;
   using System.Collections.Generic;
   using System.Globalization;
   using System.Linq;
   using System.Text;
   using System.Windows;
   using System.Windows.Controls;
   using System.Windows.Data;
   using System.Windows.Input;
   using System.Xml;

   using Brimeto.Vce.Alignment;
   using Brimeto.Vce.Core;
   using Brimeto.Vce.Core.Components;
   using Brimeto.Vce.EditLocking;
   using Brimeto.Vce.Interfaces.Client;
   using Brimeto.Vce.Interfaces.EditLocking;
   using Brimeto.Vce.Interfaces.SnapIn;
   using static Brimeto.Vce.UI.UIManager.BrimetoOffice;
   using Brimeto.Vce.Units;
   using Brimeto.Vis.Model;
   using Brimeto.Vis.UI.Core;
   using Brimeto.Vis.UI.PdfCommands.DlgExtractionWizard.WpExtractLineData;

   using CResult = Brimeto.Vis.Model.CResult;
   using LinearType = Brimeto.Vce.Interfaces.Units.LinearType;
   using Point = System.Windows.Point;
   #endregion
   ///
   public partial class CWpExtractLineData : CWizardPage
   {
      #region [props] ...

      protected CheckBox m_oCheckShowVectorData = null;
      protected CImageInfo m_oImageInfo         = null;
      
      /// <summary>Digitizer Tool Linear Type [meters, feet, or US Survey Feet].</summary>
      public uint m_oDigitizerLinearType;
      
      /// <summary>Digitizer Tool Alignment's Serial Number.</summary>
      protected uint m_nAlignmentSerialNum;
      
      public const string STR_CENTERLINE = "CL";
      public const double MIN_STATION_SEPARATION = 0.001;

      protected CheckBox m_oCheckSnapToKeyPoints = null;
      protected StackPanel m_oStackWizardFooterControls = null;

      #endregion

      #region [methods] ...

      /// <constructor />
      public CWpExtractLineData()
      {
         InitializeComponent();
         {
            _TranslateText();
            m_oZoomControl.Zoom = 1.0;

            Binding oZoomBinding = new Binding("Zoom");
            oZoomBinding.Source = m_oImageView;
            oZoomBinding.Mode = BindingMode.TwoWay;
            m_oZoomControl.SetBinding(CZoomControl.ZoomProperty, oZoomBinding);

            Loaded += new RoutedEventHandler(_OnLoaded);
            m_oHyperlinkNewLayer.Click += new RoutedEventHandler(_OnHyperlinkNewLayer);
            m_oEditGridTop.m_oText.TextChanged += new TextChangedEventHandler(_OnTextChanged);
            m_oEditGridBottom.m_oText.TextChanged += new TextChangedEventHandler(_OnTextChanged);
            m_oEditGridLeft.m_oText.TextChanged += new TextChangedEventHandler(_OnTextChanged);
            m_oEditGridRight.m_oText.TextChanged += new TextChangedEventHandler(_OnTextChanged);
            m_oEditStationIncrement.GotFocus += new RoutedEventHandler(_OnEditControlGotFocus);
            m_oZoomControl.m_oButtonZoomToFit.Click += new RoutedEventHandler(_OnButtonZoomToFit);
            m_oZoomControl.m_oButtonZoomFrameToFit.Click += new RoutedEventHandler(_OnButtonZoomFrameToFit);
            m_oCheckUseVerticalExageration.Click += new RoutedEventHandler(_OnCheckVerticalStretch);
            m_oHyperlinkPublishSettings.Click += new RoutedEventHandler(_OnHyperlinkPublishSettings);
            m_oInstructionPanel.EventCloseButtonPressed += new RoutedEventHandler(_OnInstructionPanelCloseButtonPressed);
            m_oHyperlinkHelp.Click += new RoutedEventHandler(_OnHyperlinkHelp);
            m_oInstructionPanel.FontSize = m_oInstructionPanel.FontSize + 1.0;
            m_oImageView.EventSaveControlsToFrame += new CImageViewBase.OnSaveControlsToFrame(_OnEventSaveControlsToFrame);
            m_oImageView.EventActiveLayerModified += new CImageViewExtract.OnActiveLayerModified(_OnEventActiveLayerModified);
            m_oImageView.EventFrameSizeChanged += new CImageViewBase.OnFrameSizeChanged(_OnEventFrameSizeChanged);
            m_oTabPanel.SelectionChanged += new SelectionChangedEventHandler(_OnTabSelectionChanged);
            m_oImageView.SetZoomRange(0.2, 10.0);
            m_oEditGridLeft.m_oText.MaskType = MASKTYPE.Number;
            m_oEditGridTop.m_oText.MaskType = MASKTYPE.Number;
            m_oEditGridRight.m_oText.MaskType = MASKTYPE.Number;
            m_oEditGridBottom.m_oText.MaskType = MASKTYPE.Number;
            m_oEditStation.m_oText.Mask = @"[0-9]{0,30}" 
            				+ CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator
            				+ @"[0-9}{0,30}";
         }
      }

      /// <summary>Select the whole text when an edit control gets the focus.</summary>
      protected virtual void _OnEditControlGotFocus(object sender, RoutedEventArgs e)
      {
         (sender as TextBox).SelectAll();
      }

      /// <summary>Hook the key handling of the wizard dialog.</summary>
      protected virtual void _OnLoaded(object sender, RoutedEventArgs e)
      {
         GetWizardDialog().KeyDown -= new KeyEventHandler(_OnKeyDownWizardDialog);
         GetWizardDialog().KeyDown += new KeyEventHandler(_OnKeyDownWizardDialog);
      }

      /// <summary>
      /// When this checkbox's state changes then
      /// we need to update the configuration setting
      /// and also possibly load/unload key points
      /// from the PDF image.
      /// </summary>
      protected virtual void _OnCheckbokUseSnapToKeyPoints(object sender, RoutedEventArgs e)
      {
         if (m_oCheckSnapToKeyPoints.IsChecked == true)
         {
            bool bPreserveCurrentPoints = CKeyboard.IsShiftKeyPressed();
            m_oImageView.LoadKeyPoints(bPreserveCurrentPoints);
         }
         else
         {
            m_oImageView.HideKeyPointsData();
         }

         CProjectRegistry.Get().Set<bool>(CRegKeys.RK_PANORAMA_17, 
            CRegValues.RV_SNAPTOKEYPOINTS, 
            m_oCheckSnapToKeyPoints.IsChecked == true
            );
         CProjectRegistry.Get().Flush();
      }

      /// <summary>Load the translated texts into the controls.</summary>
      protected virtual void _TranslateText()
      {
         m_oLabelNewLayer.Text           = StrongTypedStringTable.CWpExtractLineData_LabelNewLayer;
         m_oLabelTop.Content             = StrongTypedStringTable.CWpExtractLineData_LabelTop;
         m_oLabelUsageTips.Text          = StrongTypedStringTable.CWpExtractLineData_LabelUsageTips;
         m_oInstructionPanel.PanelContent= StrongTypedStringTable.CWpExtractLineData_InstructionPanelContent;
         m_oLabelStation.Content         = StrongTypedStringTable.CWpExtractLineData_LabelStation;
         m_oLabelLeft.Content            = StrongTypedStringTable.CWpExtractLineData_LabelLeft;
         m_oLabelStationIncrement.Content= StrongTypedStringTable.CWpExtractLineData_LabelStationIncrement;
         m_oLabelBottom.Content          = StrongTypedStringTable.CWpExtractLineData_LabelBottom;
         m_oLabelReferenceFrame.Content  = StrongTypedStringTable.CWpExtractLineData_LabelReferenceFrame;
         m_oGroupSettings.Header         = StrongTypedStringTable.CWpExtractLineData_LabelSettings;
         m_oLabelRight.Content           = StrongTypedStringTable.CWpExtractLineData_LabelRight;
         m_oLabelPublishSettings.Text    = StrongTypedStringTable.CWpExtractLineData_LabelPublishSettings;
         m_oCheckUseVerticalExageration.Content = StrongTypedStringTable.CWpExtractLineData_CheckboxUseVerticalExageration;
         m_oGroupZoom.Header             = StrongTypedStringTable.CWpExtractLineData_LabelZoom;
      }

      /// <summary>Called when the size of a cross-section frame changed.</summary>
      public virtual void _OnEventFrameSizeChanged(CCrossSectionFrame oFrame)
      {
         // save the updated values for calculating the offset/elevation
         m_oImageView.SaveCanvasRect(oFrame);

         foreach (TabItem oTabItem in m_oTabPanel.Items)
         {
            CTabItemHeader oTabHeader = oTabItem.Header as CTabItemHeader;
            if (oTabHeader == null)
            {
               return;
            }

            oTabHeader.UpdateChartOnTab();
         }
      }

      /// <summary>Called when the active layer was modified in the image view.</summary>
      protected virtual void _OnEventActiveLayerModified(CLineLayer oActiveLayer)
      {
         TabItem oTabItem = m_oTabPanel.SelectedItem as TabItem;
         if (oTabItem == null)
         {
            return;
         }

         CTabItemHeader oTabHeader = oTabItem.Header as CTabItemHeader;
         if (oTabHeader == null)
         {
            return;
         }

         oTabHeader.UpdateChartOnTab();
      }

      /// <summary>When this event occurs, we need to update
      /// the stretch configuration on the image view based
      /// on the checkbox state.
      /// </summary>
      protected virtual void _OnCheckVerticalStretch(object sender, RoutedEventArgs e)
      {
         if (m_oCheckUseVerticalExageration.IsChecked == true)
         {
            m_oImageView.VerticalStretch = 2.0;
         }
         else
         {
            m_oImageView.VerticalStretch = 1.0;
         }
      }

      /// <summary>Show the usage tips.</summary>
      protected virtual void _OnHyperlinkHelp(object sender, RoutedEventArgs e)
      {
         CDlgStickyNote oDlgStickyNote = CDlgStickyNote.GetCurrent(true);
         _InitializeTips();
         oDlgStickyNote.ShowHelp();
      }

      protected virtual CResult _InitializeTips()
      {
         try
         {
            CDlgStickyNote oDlgStickyNote = CDlgStickyNote.GetCurrent(true);
            oDlgStickyNote.LoadFromXaml(StrongTypedStringTable.CWpExtractLineData_UsageTipsContent);
            return CResult.Success;
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }
      }

      /// <summary>Copy the edited grid values to the selected frame.</summary>
      protected virtual void _OnTextChanged(object sender, TextChangedEventArgs e)
      {
         CCrossSectionFrame oSelectedFrame = m_oImageView.GetSelectedCrossSectionFrame();
         if (oSelectedFrame == null)
         {
            return;
         }

         _UpdateFrameValuesFromControls(oSelectedFrame);
      }

      /// <summary>When this event occurs, we need to hide the help control.
      /// </summary>
      protected virtual void _OnInstructionPanelCloseButtonPressed(object sender, RoutedEventArgs e)
      {
         m_oInstructionPanel.Visibility = Visibility.Collapsed;
      }

      /// <summary>Show the publish settings dialog.</summary>
      protected virtual void _OnHyperlinkPublishSettings(object sender, RoutedEventArgs e)
      {
         _ShowPublishSettingsDialog();
      }
         
      /// <summary>
      /// Show the publish settings dialog and store the selected alignment,
      /// units and target layers.
      /// </summary>
      protected virtual bool _ShowPublishSettingsDialog()
      {
         CDlgPublishSettings oPublishSettings = null;
         CCrossSectionFrame oSelectedFrame = m_oImageView.GetSelectedCrossSectionFrame();
         while (true)
         {
            oPublishSettings = new CDlgPublishSettings(null, GetWizardDialog());
            if (oPublishSettings.ShowDialog() == false)
            {
               return false;
            }
            _SaveDefaultTabNames(oSelectedFrame);
            break;
         }

         // store the settings from the dialog
         m_nAlignmentSerialNum      = oPublishSettings.SelectedAlignmentSerialNumber;
         m_oDigitizerLinearType     = oPublishSettings.SelectedLinearType;

         // set the layer names to match what the user selected
         foreach (CLineData oLineData in oSelectedFrame.m_oData.m_oLineData)
         {
            oLineData.m_sCyrarexLayerName       = oPublishSettings.GetMappedLayerName(oLineData.m_sLayerName);
            oLineData.m_nCyrarexLayerSerialNum  = oPublishSettings.GetMappedLayerSerialNumber(oLineData.m_sLayerName);
         }
         return true;
      }

      /// <summary>
      /// This method is called when the user pushes the new layer button.
      /// </summary>
      protected virtual void _OnHyperlinkNewLayer(object sender, RoutedEventArgs e)
      {
         try
         {
            // cap the number of tabs a user can create
            if (m_oTabPanel.Items.Count >= 10)
            {
               CMessageBox.ShowWarning(GetWizardDialog(), StrongTypedStringTable.CWpExtractLineData_MaximumLayersExceeded);
               return;
            }
            CCrossSectionFrame oSelectedFrame = m_oImageView.GetSelectedCrossSectionFrame();
            // create the new line data
            CLineData oLineData = new CLineData(oSelectedFrame.m_oData);
            oLineData.m_sLayerName = StrongTypedStringTable.CWpExtractLineData_LabelNewLayer;
            oSelectedFrame.m_oData.m_oLineData.Add(oLineData);

            // create the new tab item
            TabItem oTabItem = new TabItem();

            // create the new header item
            CTabItemHeader oTabHeader = new CTabItemHeader(oLineData);

            oTabHeader.InitializeBinding(oTabItem);

            {
               // configure the new tab
               oTabHeader.m_oLabel.Text = oLineData.m_sLayerName;

               // make sure the line data is bound to a point list so that the
               // image-view can update it.
               oTabHeader.m_oLineData = oLineData;

               // hold onto this data for use later.
               oTabItem.Header = oTabHeader;
            }

            // add the tab to the collection. This tab is shared by all frames.
            m_oTabPanel.Items.Add(oTabItem);
            // select the tab we just created
            m_oTabPanel.SelectedItem = oTabItem;
            oTabHeader.ForceEditMode();
         }
         catch (Exception)
         {
         }
      }

      /// <see cref="TabControl.SelectionChanged" />
      protected virtual void _OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         if (e.AddedItems.Count < 1)
         {
            return;
         }

         TabItem oTabItem = e.AddedItems[0] as TabItem;
         _LoadLineDataFromTab(oTabItem);
      }

      /// <summary>
      /// Load the LineData from the tab into the ImageView for the
      /// currently selected cross-section.
      /// </summary>
      /// <param name="oSelectedTab"></param>
      protected virtual void _LoadLineDataFromTab(TabItem oSelectedTab)
      {
         if (oSelectedTab == null)
         {
            m_oImageView.SetActiveLine(null);
            return;
         }

         CTabItemHeader oHeader = oSelectedTab.Header as CTabItemHeader;
         if (oHeader.m_oLineData == null)
         {
            return;
         }
         m_oImageView.SetActiveLine(oHeader.m_oLineData);
      }

      /// <summary>Validate the edit controls and save their values to the selected frame.</summary>
      protected virtual CResult _OnEventSaveControlsToFrame(CCrossSectionFrame oSelectedFrame)
      {
         try
         {
            double nTop = m_oEditGridTop.GetValue<double>(double.NaN);
            if (double.IsNaN(nTop))
            {
               m_oEditGridTop.Focus();
               return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CWpExtractLineData_ReferenceFrameTopNotValid);
            }

            double nBottom = m_oEditGridBottom.GetValue<double>(double.NaN);
            if (double.IsNaN(nBottom))
            {
               m_oEditGridBottom.Focus();
               return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CWpExtractLineData_ReferenceFrameBottomNotValid);
            }

            double nLeft = m_oEditGridLeft.GetValue<double>(double.NaN);
            if (double.IsNaN(nLeft))
            {
               m_oEditGridLeft.Focus();
               return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CWpExtractLineData_ReferenceFrameLeftNotValid);
            }

            double nRight = m_oEditGridRight.GetValue<double>(double.NaN);
            if (double.IsNaN(nRight))
            {
               m_oEditGridRight.Focus();
               return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CWpExtractLineData_ReferenceFrameRightNotValid);
            }

            string sStation = m_oEditStation.GetValue<string>(null);
            if (!_IsValidStation(sStation))
            {
               m_oEditStation.Focus();
               return new CResult(WINERROR.INVALID_PARAMETER, StrongTypedStringTable.CWpExtractLineData_StationNotValid);
            }

            // Save the grid values to the frame
            oSelectedFrame.m_oData.m_nGridLeft.SetValue(nLeft, m_oEditGridLeft.IsValueAssumed);
            {
               // save the default left offset for next time
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_LEFT, oSelectedFrame.m_oData.m_nGridLeft.GetValueAsDouble());
            }
            oSelectedFrame.m_oData.m_nGridRight.SetValue(nRight, m_oEditGridRight.IsValueAssumed);
            {
               // save the default right offset for next time
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_RIGHT, oSelectedFrame.m_oData.m_nGridRight.GetValueAsDouble());
            }
            oSelectedFrame.m_oData.m_nGridBottom.SetValue(nBottom, m_oEditGridBottom.IsValueAssumed);
            {
               // save the default Bottom Elevation for next time
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_BOTTOM, oSelectedFrame.m_oData.m_nGridBottom.GetValueAsDouble());
            }
            oSelectedFrame.m_oData.m_nGridTop.SetValue(nTop, m_oEditGridTop.IsValueAssumed);
            {
               // save the default top elevation for next time
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_TOP, oSelectedFrame.m_oData.m_nGridTop.GetValueAsDouble());
            }
            oSelectedFrame.m_oData.m_nStation.SetValue(sStation, m_oEditStation.IsValueAssumed);
            if (oSelectedFrame.m_oData.m_bIsNewFrame)
            {
               // save the default station and zone for the next time
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_STATION, oSelectedFrame.m_oData.m_nStation.GetValueAsDouble());
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_STATIONING_FORMAT, oSelectedFrame.m_oData.m_nStation.GetStationingZone());
            }
            CProjectRegistry.Get().Set(CRegKeys.RK_WIZARD_161, CRegValues.RV_STATION_INCREMENT, m_oEditStationIncrement.Text);

            // save the mapping of the layer names for the next time
            CProjectRegistry.Get().Flush();

            // save some extra data to allow the next image we load to be mapped
            // the same way
            _SaveLabelsForAllLayers(oSelectedFrame);
            
            // Save the canvas Geometry for the next frame
            m_oImageView.SaveDefaultFrameSize(oSelectedFrame);

            return CResult.Success;
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }
      }

      /// <summary>Save the text labels and line data for every layer in the selected frame to the registry.</summary>
      /// <see cref="_CalculateCenterline(CLineData, double, out Point)" />
      /// <see cref="_FindPointsBorderingCenterline(CLineData, double, out CPointData, out CPointData)" />
      protected CResult _SaveLabelsForAllLayers(CCrossSectionFrame oSelectedFrame)
      {
         try
         {
            // clear all labels for all layers
            CProjectRegistry.Get().DeleteNode(CRegKeys.RK_LASTLABELS);

            // store the attributes of the frame onto the root of the labels node
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_TOP,        oSelectedFrame.m_oData.m_oCanvasRect.Top);
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_ELEV_BOTTOM,  oSelectedFrame.m_oData.m_nGridBottom.GetValueAsDouble());
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_BOTTOM,     oSelectedFrame.m_oData.m_oCanvasRect.Bottom);
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_ELEV_TOP,     oSelectedFrame.m_oData.m_nGridTop.GetValueAsDouble());
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_LEFT,       oSelectedFrame.m_oData.m_oCanvasRect.Left);
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_RIGHT,      oSelectedFrame.m_oData.m_oCanvasRect.Right);
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_OFFSET_LEFT,  oSelectedFrame.m_oData.m_nGridLeft.GetValueAsDouble());
            CProjectRegistry.Get().Set<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_OFFSET_RIGHT, oSelectedFrame.m_oData.m_nGridRight.GetValueAsDouble());
            CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_FRAME_ID,     oSelectedFrame.m_oData.m_nFrameID.ToString());
            CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_STATION,           oSelectedFrame.m_oData.m_nStation.GetValueAsString());

            // Note the image has to adjust for a local offset when converting to a zero-based offset
            double nCenterlineCanvasX = (oSelectedFrame.m_oData.m_oCanvasRect.Left + Canvas.GetLeft(oSelectedFrame.m_oZeroMarker));

            foreach (CLineData oLine in oSelectedFrame.m_oData.m_oLineData)
            {
               CResult oXmlResult = null;
               XmlNode oNode = null;
               oXmlResult = CProjectRegistry.Get().GetNode(CRegKeys.RK_LASTLABELS + @"/Layer", true, ref oNode);
               if (oXmlResult.Failed())
               {
                  return oXmlResult;
               }

               // create a new node for the layer data
               XmlNode oLeyaerNode = oNode.OwnerDocument.CreateElement(@"Layer");
               oNode.AppendChild(oLeyaerNode);

               Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oLeyaerNode, CRegKeys.RV_CS_DATE_LAYER_NAME, oLine.m_sLayerName);
               Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oLeyaerNode, CRegKeys.RV_CS_DATE_LAYER_ID, oLine.m_nLayerID.ToString());
               // added the target layer so that we can store it in the registry as well
               Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oLeyaerNode, CRegKeys.RV_CS_DATE_TARGET_LAYER_NAME, oLine.m_sCyrarexLayerName);
               Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oLeyaerNode, CRegKeys.RV_CS_DATE_TARGET_LAYER_ID, oLine.m_nCyrarexLayerSerialNum.ToString());

               // calculate the location of the centerline for this layer -- if we can't then that centerline
               // does not get stored!
               Point oCanvasCenterline = default(Point);
               CResult oResult = _CalculateCenterline(oLine, nCenterlineCanvasX, out oCanvasCenterline);
               if (oResult.Failed() == false)
               {
                  // save the centerline point
                  XmlNode oCenterlineNode = oLeyaerNode.OwnerDocument.CreateElement(CRegKeys.RV_CS_DATE_NODE_CENTERLINE);
                  oLeyaerNode.AppendChild(oCenterlineNode);
                  Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oCenterlineNode, CRegKeys.RV_CS_DATE_POINT_CANVAS_X, oCanvasCenterline.X.ToString());
                  Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oCenterlineNode, CRegKeys.RV_CS_DATE_POINT_CANVAS_Y, oCanvasCenterline.Y.ToString());
               }

               // save all the points for this layer
               foreach (CPointData oPoint in oLine.m_oPoints)
               {
                  if (oPoint.m_nType == POINTTYPE.CENTERLINE)
                  {
                     // the centerline is kept in its own node
                     continue;
                  }

                  XmlNode oPointNode = oLeyaerNode.OwnerDocument.CreateElement(CRegKeys.RV_CS_DATE_NODE_POINT);
                  oLeyaerNode.AppendChild(oPointNode);
                  Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oPointNode, CRegKeys.RV_CS_DATE_POINT_ID, oPoint.m_nPointID.ToString());
                  Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oPointNode, CRegKeys.RV_CS_DATE_POINT_STRING, oPoint.m_sLabel);
                  Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oPointNode, CRegKeys.RV_CS_DATE_POINT_CANVAS_X, oPoint.m_nX.ToString());
                  Brimeto.Vis.Model.CXmlNodeExtension.SetAttribute(oPointNode, CRegKeys.RV_CS_DATE_POINT_CANVAS_Y, oPoint.m_nY.ToString());
               }
            }

            // success items should be flushed to disk immediately
            CProjectRegistry.Get().Flush();
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }

         return CResult.Success;
      }

      /// <summary>Determine the center point for a cross-section layer.</summary>
      /// <param name="oLineData">The layer for which to calculate the centerline.</param>
      /// <param name="nCanvasCenterline">The original canvas location for the centerline.</param>
      /// <param name="oCanvasCenterline">The location of the centerline on the canvas.</param>
      /// <returns>
      /// Success/Failure
      /// </returns>
      /// <see cref="_FindPointsBorderingCenterline(CLineData, double, out CPointData, out CPointData)" />
      protected virtual CResult _CalculateCenterline(CLineData oLineData, double nCanvasCenterline, out Point oCanvasCenterline)
      {
         try
         {
            oCanvasCenterline = new Point(0, 0);

            // find the two points that show where the centerline is
            CPointData oPointLeft = null;
            CPointData oPointRight = null;
            CResult oResult = _FindPointsBorderingCenterline(oLineData, nCanvasCenterline, out oPointLeft, out oPointRight);
            if (oResult.Failed())
            {
               oCanvasCenterline = default(Point);
               return oResult;
            }

            // calculate the scale of the canvas points vs the distance between from left to right
            double nXFactor = ((oLineData.m_oFrameData.m_oCanvasRect.Width) / ((double)oLineData.m_oFrameData.m_nGridRight.GetValueAsDouble() - oLineData.m_oFrameData.m_nGridLeft.GetValueAsDouble()));

            // calculate the canvas position of offset zero
            // using the scale factor above.
            oCanvasCenterline.X = oLineData.m_oFrameData.m_oCanvasRect.Left + (oCanvasCenterline.X - oLineData.m_oFrameData.m_nGridLeft.GetValueAsDouble()) * nXFactor;
         
            // m is the fraction of the way from the left point to the right point
            double m = (oCanvasCenterline.X - oPointLeft.m_nX) / (oPointRight.m_nX - oPointLeft.m_nX);

            // interpolate the Y-coordinate between the two points
            oCanvasCenterline.Y = oPointLeft.m_nY + m * (oPointRight.m_nY - oPointLeft.m_nY);
            return CResult.Success;
         }
         catch (Exception e)
         {
            oCanvasCenterline = default(Point);
            return CResult.FromException(e);
         }
      }

      /// <summary>
      /// Finds the two surrounding points for a set of line data that border the given centerline
      /// </summary>
      /// <param name="oLineData">The data to search.</param>
      /// <param name="nCanvasCenterline">The location of the centerline.</param>
      /// <param name="oPointLeft">The point on the canvas of the cross-section layer on the left.</param>
      /// <param name="oPointRight">The point on the canvas of the cross-section layer on the right.</param>
      /// <returns>
      /// Success/Failure
      /// </returns>
      protected virtual CResult _FindPointsBorderingCenterline(CLineData oLineData, double nCanvasCenterline, out CPointData oPointLeft, out CPointData oPointRight)
      {
         try
         {
            // make sure we have at least 2 points
            if (oLineData.m_oPoints.Count < 2)
            {
               oPointLeft = null;
               oPointRight = null;
               return new CResult(WINERROR.INVALID_FUNCTION, StrongTypedStringTable.CWpExtractLineData_NotEnoughPointsToDetermineCenterline);
            }
            // find the location that the nCanvasCenterline Point is between, and return them
            oPointLeft = oLineData.m_oPoints.OrderByDescending(o => o.m_nX).First(a => a.m_nX < nCanvasCenterline);
            oPointRight = oLineData.m_oPoints.OrderBy(o => o.m_nX).First(a => a.m_nX > nCanvasCenterline);
            return CResult.Success;
         }
         catch (Exception e)
         {
            oPointLeft = null;
            oPointRight = null;
            return CResult.FromException(e);
         }
      }

      /// <summary>Find points in the previous image and convert them to 
      /// canvas points and add them to the current image.</summary>
      /// <param name="oClickPoint">The current mouse click point on the canvas.</param>
      public virtual CResult CopyLabelsFromPreviousCs(Point oClickPoint)
      {
         try
         {
            // get the saved dimensions for canvas/grid of the previously loaded Cross-Section
            double nPreviousGridRight = double.NaN, nPreviousGridLeft = double.NaN, nPreviousCanvasLeft = double.NaN, nPreviousCanvasTop = double.NaN,
                    nPreviousCanvasRight = double.NaN, nPreviousCanvasBottom = double.NaN, nPreviousGridTop = double.NaN, nPreviousGridBottom = double.NaN;
            
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_OFFSET_RIGHT, ref nPreviousGridRight);
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_OFFSET_LEFT,  ref nPreviousGridLeft);
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_TOP,        ref nPreviousCanvasTop);
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_LEFT,       ref nPreviousCanvasLeft);
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_BOTTOM,     ref nPreviousCanvasBottom);
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_CANVAS_RIGHT,      ref nPreviousCanvasRight);
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_ELEV_BOTTOM,  ref nPreviousGridBottom);
            CProjectRegistry.Get().Get<double>(CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_GRID_ELEV_TOP,     ref nPreviousGridTop);
            if (double.IsNaN(nPreviousCanvasTop) || double.IsNaN(nPreviousCanvasLeft) || //validate
               double.IsNaN(nPreviousGridBottom) || double.IsNaN(nPreviousGridTop) ||
               double.IsNaN(nPreviousCanvasBottom) || double.IsNaN(nPreviousCanvasRight) ||
               double.IsNaN(nPreviousGridLeft) || double.IsNaN(nPreviousGridRight))
            {
               return new CResult(WINERROR.INVALID_FUNCTION, StrongTypedStringTable.CWpExtractLineData_FrameNotAvailable);
            }

            // get the selected frame
            CCrossSectionFrame oSelectedFrame = m_oImageView.GetSelectedCrossSectionFrame();

            // get the selected layer
            CLineLayer oLayer = m_oImageView.GetActiveLayer();

            // build the XPath selection for our layer name
            string sXPath = string.Format(@"{0}/Layer[@{1}='{2}']", CRegKeys.RK_LASTLABELS, CRegKeys.RV_CS_DATE_LAYER_NAME, oLayer.m_oLineData.m_sLayerName.ToUpper());

            // get the configuration saved in the registry for this layer
            XmlNode oLayerNode = CProjectRegistry.Get().SelectSingleNode(sXPath);
            if (oLayerNode == null)
            {
               return new CResult(WINERROR.INVALID_FUNCTION, string.Format(StrongTypedStringTable.CWpExtractLineData_NoMatchingLayer, oLayer.m_oLineData.m_sLayerName));
            }

            // ensure that we have a centerline node
            XmlNode oCenterlineNode = oLayerNode.SelectSingleNode(CRegKeys.RV_CS_DATE_NODE_CENTERLINE);
            if (oCenterlineNode == null)
            {
               return new CResult(WINERROR.INVALID_FUNCTION, StrongTypedStringTable.CWpExtractLineData_NoCenterlineNode);
            }

            // ensure that we find the centerline information
            double nCanvasX = Brimeto.Vis.Model.CXmlNodeExtension.GetAttribute(oCenterlineNode, 
                                                                               CRegKeys.RV_CS_DATE_POINT_CANVAS_X, 
                                                                               double.NaN
                                                                               );
            double nCanvasY = Brimeto.Vis.Model.CXmlNodeExtension.GetAttribute(oCenterlineNode,
                                                                               CRegKeys.RV_CS_DATE_POINT_CANVAS_Y,
                                                                               double.NaN
                                                                               );
            if (double.IsNaN(nCanvasX) || double.IsNaN(nCanvasY))
            {
               return new CResult(WINERROR.INVALID_FUNCTION, StrongTypedStringTable.CWpExtractLineData_NoCenterlineNode);
            }

            // make sure we find any labels at all.
            XmlNodeList oFoundPointNodes = oLayerNode.SelectNodes(CRegKeys.RV_CS_DATE_NODE_POINT);
            if (oFoundPointNodes.Count == 0)
            {
               return new CResult(WINERROR.INVALID_FUNCTION, string.Format(StrongTypedStringTable.CWpExtractLineData_NoLabelsInLayer, oLayer.m_oLineData.m_sLayerName));
            }

            // a label is added for every label matching the layer name above
            foreach (XmlNode oPointNode in oFoundPointNodes)
            {
               string sLabel = Brimeto.Vis.Model.CXmlNodeExtension.GetAttribute<string>(oPointNode, CRegKeys.RV_CS_DATE_POINT_STRING, null);
               double nX = Brimeto.Vis.Model.CXmlNodeExtension.GetAttribute(oPointNode, CRegKeys.RV_CS_DATE_POINT_CANVAS_X, double.NaN);
               double nY = Brimeto.Vis.Model.CXmlNodeExtension.GetAttribute(oPointNode, CRegKeys.RV_CS_DATE_POINT_CANVAS_Y, double.NaN);

               // points with a text become labels
               POINTTYPE oPtType = POINTTYPE.NONE;
               if (string.IsNullOrEmpty(sLabel) == false)
               {
                  oPtType = POINTTYPE.LABEL;
               }
               _AddPointFromPreviousLayer(new Point(nX, nY), oClickPoint, new Point(nCanvasX, nCanvasY), oSelectedFrame.m_oData,
                  nPreviousCanvasLeft, nPreviousCanvasTop, sLabel, oPtType);
            }
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }

         return CResult.Success;
      }

      /// <see cref="CWpExtractLineData.CopyLabelsFromPreviousCs(Point)" />
      protected virtual void _AddPointFromPreviousLayer(Point oPoint, Point oClickPoint, Point oPreviousCenterline, CCrossSectionData oData, 
         double nPreviousCanvasLeft, double nPreviousCanvasTop, string sLabelName, POINTTYPE nPointType)
      {
         try
         {
            // the point now in the new image scale and offset (not save this to data member yet as we are mixing image frames)
            Point oPointAdj = new Point(oPoint.X, oPoint.Y);

            // move the point from the previous canvas to the current canvas
            oPointAdj.X = oPointAdj.X + (oData.m_oCanvasRect.X - nPreviousCanvasLeft);
            oPointAdj.Y = oPointAdj.Y + (oData.m_oCanvasRect.Y - nPreviousCanvasTop);

            // offset sets based on the clickpoint, but maintains the given offset
            oPointAdj.X = oPointAdj.X - (oPreviousCenterline.X - nPreviousCanvasLeft - (oClickPoint.X - oData.m_oCanvasRect.X));
            oPointAdj.Y = oPointAdj.Y - (oPreviousCenterline.Y - nPreviousCanvasTop - (oClickPoint.Y - oData.m_oCanvasRect.Y));
            
            // add the label
            m_oImageView.AddLabel(oPointAdj, sLabelName, nPointType, false);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>Check that the text is a station with an optional stationing zone.</summary>
      protected virtual bool _IsValidStation(string sStation)
      {
         try
         {
            string[] sSplit = sStation.Split(':');
            if (sSplit.Length < 1)
            {
               return false;
            }

            if (sSplit.Length > 2)
            {
               return false;
            }

            if (sSplit.Length == 2)
            {
               sStation = sSplit[0];
               if (string.IsNullOrEmpty(sStation))
               {
                  return false;
               }

               string sStationingIndex = sSplit[1];
               if (string.IsNullOrWhiteSpace(sStationingIndex))
               {
                  return false;
               }
               int nStationZone = 0;
               if (int.TryParse(sStationingIndex, out nStationZone) == false)
               {
                  return false;
               }
            }

            double nStation;
            if (double.TryParse(sStation.Replace("+",""), out nStation) == false || double.IsNaN(nStation))
            {
               return false;
            }
         }
         catch (Exception)
         {
            return false;
         }

         return true;
      }

      /// <summary>Highlight the edit controls that hold assumed values.</summary>
      protected virtual void _AnimateFrameSelection(CCrossSectionFrame oNewFrame)
      {
         m_oEditGridLeft.AnimateSelectionIfAssumedValue();
         m_oEditStation.AnimateSelectionIfAssumedValue();
         m_oEditGridBottom.AnimateSelectionIfAssumedValue();
         m_oEditGridTop.AnimateSelectionIfAssumedValue();
         m_oEditGridRight.AnimateSelectionIfAssumedValue();
      }

      /// <see cref="CZoomControl.m_oButtonZoomToFit" />
      protected virtual void _OnButtonZoomToFit(object sender, RoutedEventArgs e)
      {
         m_oImageView.ZoomToFit();
      }

      /// <see cref="CZoomControl.m_oButtonZoomFrameToFit" />
      protected virtual void _OnButtonZoomFrameToFit(object sender, RoutedEventArgs e)
      {
         CCrossSectionFrame oSelectedFrame = m_oImageView.GetSelectedCrossSectionFrame();
         if (oSelectedFrame == null) 
         {
            return;
         }
         m_oImageView.ZoomToFrame(oSelectedFrame);
      }

      /// <see cref="CWizardPage.LoadPage(object, bool)" />
      public override bool LoadPage(object oWizardData, bool bIsBackButton)
      {
         try
         {
            using (CWaitCursor oWait = new CWaitCursor())
            {
               m_oImageInfo = oWizardData as CImageInfo;
               base.m_sPageTitle = string.Format(StrongTypedStringTable.CWpExtractLineData_PageTitle, m_oImageInfo.GetDisplayName());
               base.m_sPageDescription = StrongTypedStringTable.CWpExtractLineData_PageDescription;
               base.m_sHelpTopic = @"grid_by_digitizing_lines_on_an_image";

               // reset any stored data in the image view
               m_oImageView.Reset();

               CResult oResult = m_oImageView.LoadImage(m_oImageInfo, false);
               if (oResult.Failed())
               {
                  oWait.Clear();
                  CMessageBox.ShowError(GetWizardDialog(), oResult.m_sError);
                  return false;
               }

               CCrossSectionData oCrossSectionData = m_oImageInfo.GetSelectedFrame();

               // load the assumed values for the grid
               _LoadAssumedValue(oCrossSectionData.m_nGridLeft, CRegValues.RV_EXTRACT_DEFAULT_LEFT);
               _LoadAssumedValue(oCrossSectionData.m_nGridTop, CRegValues.RV_EXTRACT_DEFAULT_TOP);
               _LoadAssumedValue(oCrossSectionData.m_nGridRight, CRegValues.RV_EXTRACT_DEFAULT_RIGHT);
               _LoadAssumedValue(oCrossSectionData.m_nGridBottom, CRegValues.RV_EXTRACT_DEFAULT_BOTTOM);

               // the station increment that was used just before
               double nStationIncrement = 10.0;
               ((CXmlRegistry)CProjectRegistry.Get()).Get<double>(CRegKeys.RK_WIZARD_161, CRegValues.RV_STATION_INCREMENT, ref nStationIncrement);
               m_oEditStationIncrement.Text = nStationIncrement.ToString();

               // create the first crossection
               CCrossSectionFrame oFrame = m_oImageView.CreateCrossSectionFrame(oCrossSectionData);
               m_oImageView.SelectCrossSectionFrame(oFrame);
               m_oImageView.ZoomToFrame(oFrame);
               oFrame.SetDashDotLineStyle();
               
               // configure everything
               m_oEditGridLeft.SetValue(oFrame.m_oData.m_nGridLeft.GetValueAsDouble(), oFrame.m_oData.m_nGridLeft.IsAssumedValue());
               m_oEditGridTop.SetValue(oFrame.m_oData.m_nGridTop.GetValueAsDouble(), oFrame.m_oData.m_nGridTop.IsAssumedValue());
               m_oEditGridRight.SetValue(oFrame.m_oData.m_nGridRight.GetValueAsDouble(), oFrame.m_oData.m_nGridRight.IsAssumedValue());
               m_oEditGridBottom.SetValue(oFrame.m_oData.m_nGridBottom.GetValueAsDouble(), oFrame.m_oData.m_nGridBottom.IsAssumedValue());

               // Make the station use the last station that was saved, but create a prospective value for the next station
               if (double.IsNaN(oFrame.m_oData.m_nStation.GetValueAsDouble()))
               {
                  double nLastStation = double.NaN;
                  ((CXmlRegistry)CProjectRegistry.Get()).Get<double>(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_STATION, ref nLastStation);
                  if (double.IsNaN(nLastStation) == false)
                  {
                     // The new frame is one stationIncrement past the last station
                     double oTempStation = nLastStation + nStationIncrement;
                     m_oEditStation.SetValue(oTempStation, true);    // since this is just a suggested station, mark it as 'assumed'

                     // If the new station is valid, add the zone stored in the registry to the station
                     if (double.IsNaN(oTempStation) == false)
                     {
                        int nStationingZone = 0;
                        ((CXmlRegistry)CProjectRegistry.Get()).Get<int>(CRegKeys.RK_PANORAMA_17, CRegValues.RV_EXTRACT_DEFAULT_STATIONING_FORMAT, ref nStationingZone);
                        if (nStationingZone > 0)
                        {
                           m_oEditStation.m_oText.Text = string.Format("{0}:{1}", m_oEditStation.m_oText.Text, nStationingZone);
                        }
                     }
                  }
                  oFrame.m_oData.m_bIsNewFrame = true;
               }
               else // or just load whatever was set
               {
                  m_oEditStation.SetValue(oFrame.m_oData.m_nStation.GetValueAsDouble(), oFrame.m_oData.m_nStation.IsAssumedValue());
               }
               _UpdateFrameValuesFromControls(oFrame);
               _AnimateFrameSelection(oFrame);

               // restore the publish settings used last time
               m_nAlignmentSerialNum = 0;
               ((CXmlRegistry)CProjectRegistry.Get()).Get<uint>(CRegKeys.RK_LASTTABNAMES, CRegKeys.LASTALIGNMENT, ref m_nAlignmentSerialNum);
               m_oDigitizerLinearType = 0;
               ((CXmlRegistry)CProjectRegistry.Get()).Get<uint>(CRegKeys.RK_LASTTABNAMES, CRegKeys.LASTLINEARTYPE, ref m_oDigitizerLinearType);

               // the layer names used last time
               string sLayerNames = StrongTypedStringTable.CWpExtractLineData_LayerExisting + ";" + StrongTypedStringTable.CWpExtractLineData_LayerFinish;
               string sCyrarexLayerNames = "";
               ((CXmlRegistry)CProjectRegistry.Get()).Get<string>(CRegKeys.RK_LASTTABNAMES, CRegKeys.LASTLAYERNAMES, ref sLayerNames);
               ((CXmlRegistry)CProjectRegistry.Get()).Get<string>(CRegKeys.RK_LASTTABNAMES, CRegKeys.LASTTBCNAMES, ref sCyrarexLayerNames);
               string[] aLayerNames = sLayerNames.Split(';');
               string[] aCyrarexLayerNames = sCyrarexLayerNames.Split(';');

               // a new frame gets the layers that were used last time
               if (oCrossSectionData.m_oLineData.Count == 0)
               {
                  int nIndex = 0;
                  foreach (string sLayerName in aLayerNames)
                  {
                     CLineData oNewLineData = new CLineData(oCrossSectionData);
                     oNewLineData.m_sLayerName = sLayerName;
                     if (aCyrarexLayerNames.Length > nIndex)
                     {
                        oNewLineData.m_sCyrarexLayerName = aCyrarexLayerNames[nIndex];
                     }
                     else
                     {
                        oNewLineData.m_sCyrarexLayerName = string.Empty;
                     }
                     oNewLineData.m_nCyrarexLayerSerialNum = 0;
                     oCrossSectionData.m_oLineData.Add(oNewLineData);
                     nIndex++;
                  }
               }

               // create a tab for every layer
               m_oTabPanel.Items.Clear();
               foreach (CLineData oLineData in oCrossSectionData.m_oLineData)
               {
                  TabItem oTabItem = new TabItem();
                  CTabItemHeader oTabHeader = new CTabItemHeader(oLineData);
                  oTabHeader.InitializeBinding(oTabItem);
                  oTabHeader.m_oLabel.Text = oLineData.m_sLayerName;
                  oTabItem.Header = oTabHeader;
                  m_oTabPanel.Items.Add(oTabItem);
                  if (m_oTabPanel.SelectedItem == null)
                  {
                     oTabItem.IsSelected = true;
                  }
                  oTabHeader.UpdateChartOnTab();

                  // map the target layer the same way as last time
                  if (oLineData.m_sCyrarexLayerName == null || oLineData.m_sCyrarexLayerName.Length == 0)
                  {
                     int nCyrarexIndex = 0;
                     foreach (string sLayerName in aLayerNames)
                     {
                        if (nCyrarexIndex >= aCyrarexLayerNames.Length)
                        {
                           break;
                        }
                        if (string.Compare(sLayerName, oLineData.m_sLayerName, true) == 0)
                        {
                           oLineData.m_sCyrarexLayerName = aCyrarexLayerNames[nCyrarexIndex];
                        }
                        nCyrarexIndex++;
                     }
                  }
               }

               // and the currently selected line/tab
               _LoadLineDataFromTab(m_oTabPanel.SelectedItem as TabItem);

               // initialize the tips
               _InitializeTips();

               // Configure more settings for the Wizard dialog
               GetWizardDialog().m_oButtonNext.Content = StrongTypedStringTable.CWpExtractLineData_ButtonFinishCS;
               GetWizardDialog().m_oButtonNext.ToolTip = StrongTypedStringTable.CWpExtractLineData_ButtonFinishCSTooltip;

               // If the PDF has vector data enable the vector data option
               if (m_oImageInfo.HasVectorData())
               {
                  _ShowVectorDataAvailableCheckbox(true);
               }

               return base.LoadPage(oWizardData, bIsBackButton);
            }
         }
         catch (Exception)
         {
            return false;
         }
      }

      /// <summary>Show or hide the vector data and snap options in the footer of the wizard.</summary>
      protected virtual void _ShowVectorDataAvailableCheckbox(bool bShow)
      {
         if (m_oImageInfo.HasVectorData() == false)
         {
            return;
         }

         Grid oWizardGrid = GetWizardDialog().GetDialogFooter();
         //  Show it
         if (bShow == true)
         {
            m_oStackWizardFooterControls = new StackPanel();
            m_oStackWizardFooterControls.Orientation = System.Windows.Controls.Orientation.Vertical;
            m_oStackWizardFooterControls.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            m_oStackWizardFooterControls.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            oWizardGrid.Children.Add(m_oStackWizardFooterControls);
            {
               m_oCheckShowVectorData                           = new CheckBox();
               m_oCheckShowVectorData.Content                   = StrongTypedStringTable.CWpExtractLineData_ShowVectorData;
               m_oCheckShowVectorData.VerticalAlignment         = System.Windows.VerticalAlignment.Center;
               m_oCheckShowVectorData.HorizontalAlignment       = System.Windows.HorizontalAlignment.Left;
               m_oCheckShowVectorData.Margin                    = new Thickness(10, 0, 10, 0);
               m_oCheckShowVectorData.Click                     += new RoutedEventHandler(_OnCheckShowVectorData);
            }
            m_oStackWizardFooterControls.Children.Add(m_oCheckShowVectorData);

            bool bShowVectors = true;
            if (CProjectRegistry.Get().Get(CRegKeys.RK_PANORAMA_17, CRegValues.RV_SHOWVECTORDATA, ref bShowVectors).Failed())
            {
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_SHOWVECTORDATA, bShowVectors);
               CProjectRegistry.Get().Flush();
            }
            m_oCheckShowVectorData.IsChecked = bShowVectors;
            _OnCheckShowVectorData(null, null);

            m_oCheckSnapToKeyPoints = new CheckBox();
            m_oCheckSnapToKeyPoints.Content                 = StrongTypedStringTable.CWpExtractGrid_SnapToKeyPoints;
            m_oCheckSnapToKeyPoints.VerticalAlignment       = System.Windows.VerticalAlignment.Center;
            m_oCheckSnapToKeyPoints.HorizontalAlignment     = System.Windows.HorizontalAlignment.Left;
            m_oCheckSnapToKeyPoints.Margin                  = new Thickness(10, 0, 10, 0);
            m_oCheckSnapToKeyPoints.Click                   += new RoutedEventHandler(_OnCheckbokUseSnapToKeyPoints);
            m_oStackWizardFooterControls.Children.Add(m_oCheckSnapToKeyPoints);

            bool bSnap = true;
            if (CProjectRegistry.Get().Get(CRegKeys.RK_PANORAMA_17, CRegValues.RV_SNAPTOKEYPOINTS, ref bSnap).Failed())
            {
               CProjectRegistry.Get().Set(CRegKeys.RK_PANORAMA_17, CRegValues.RV_SNAPTOKEYPOINTS, bSnap);
               CProjectRegistry.Get().Flush();
            }
            m_oCheckSnapToKeyPoints.IsChecked = bSnap;
            _OnCheckbokUseSnapToKeyPoints(null, null);

            return;
         }

         //  Hide it
         if (m_oStackWizardFooterControls != null)
         {
            oWizardGrid.Children.Remove(m_oStackWizardFooterControls);
            m_oStackWizardFooterControls = null;
         }
      }

      /// <summary>
      /// If the incoming PDF is a vector based PDF, we should 
      /// enable a button that allows the user to use the vector
      /// data (which is imported straight from PDF into XSection).
      /// </summary>
      protected virtual void _OnCheckShowVectorData(object sender, RoutedEventArgs e)
      {
         //  Show it
         if (m_oCheckShowVectorData.IsChecked == true)
         {
            bool bForceLoadText = CKeyboard.IsShiftKeyPressed();
            CResult oResult = m_oImageView.LoadPdfVectorData(bForceLoadText);
            if (oResult.Failed())
            {
               CMessageBox.ShowError(this, oResult.m_sError);
               return;
            }
         }
         else  //  Hide it
         {
            m_oImageView.HidePdfVectorData();
         }

         // save setting
         CProjectRegistry.Get().Set<bool>(CRegKeys.RK_PANORAMA_17, CRegValues.RV_SHOWVECTORDATA, m_oCheckShowVectorData.IsChecked == true);
         CProjectRegistry.Get().Flush();
      }

      /// <summary>Copy the values of the edit controls to the frame.</summary>
      /// <param name="oFrame">The selected crosssection frame.</param>
      protected virtual void _UpdateFrameValuesFromControls(CCrossSectionFrame oFrame)
      {
         oFrame.SetValueLeft(m_oEditGridLeft.m_oText.Text, m_oEditGridLeft.IsValueAssumed);
         oFrame.SetValueTop(m_oEditGridTop.m_oText.Text, m_oEditGridTop.IsValueAssumed);
         oFrame.SetValueRight(m_oEditGridRight.m_oText.Text, m_oEditGridRight.IsValueAssumed);
         oFrame.SetValueBottom(m_oEditGridBottom.m_oText.Text, m_oEditGridBottom.IsValueAssumed);
      }

      /// <summary>
      /// Load the assumed value from the registry if the given grid value has not previously
      /// been assigned a value (i.e. NaN) or only holds an assumed value.
      /// </summary>
      /// <param name="oGridValue">The grid value to populate with the assumed value.</param>
      /// <param name="sKey">The XML key under which to find the assumed value.</param>
      /// <returns>Success/Failure</returns>
      protected virtual CResult _LoadAssumedValue(CGridValue oGridValue, string sKey)
      {
         try
         {
            if (double.IsNaN(oGridValue.GetValueAsDouble()) == false)
            {
               if (oGridValue.IsAssumedValue() == false)  // keep a value that was entered by the user
               {
                  return CResult.Success;
               }
            }

            double nAssumed = double.NaN;
            ((CXmlRegistry)CProjectRegistry.Get()).Get<double>(CRegKeys.RK_WIZARD_161, sKey, ref nAssumed);
            if (double.IsNaN(nAssumed) == false)
            {
               oGridValue.SetValue(nAssumed, true);
            }
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }

         return CResult.Success;
      }

      /// <summary>Create the cross-sections before exiting the Dialog.</summary>
      public override bool SavePage(object oWizardData, bool bFinished, bool bIsBackButton)
      {
         try
         {
            using (CWaitCursor oWait = new CWaitCursor())
            {
               // copy the control values to the data frame.  If the values are left
               // blank, then the cross-section data will not be saved. No partial saves
               // are supported.
               CResult oResult = m_oImageView.SaveControlsToFrame();
               if (oResult.Failed())
               {
                  if (bIsBackButton)
                  {
                     // if we're going "back" then we should let it go
                     _ShowVectorDataAvailableCheckbox(false);
                     return true;
                  }

                  // cannot exit.
                  CMessageBox.ShowWarning(GetWizardDialog(), oResult.m_sError);
                  return false;
               }

               // validate the publish settings
               if (bIsBackButton == false)
               {
                  if (bFinished == false)
                  {
                     if (_ValidatePublishSettingsDialog() == false)
                     {
                        return false;
                     }
                  }
               }

               // always save the cross-section on the last page
               if ((bIsBackButton == false) && bFinished)
               {
                  if (_ValidateDataIsInFrame() == false)
                  {
                     return false;
                  }
                  
                  oResult = m_oImageInfo.SaveToDisk();
                  if (oResult.Failed())
                  {
                     CMessageBox.ShowError(GetWizardDialog(), oResult.m_sError);
                     return false;
                  }

                  // save the currently edited crosssection
                  CCrossSectionFrame oFrame = m_oImageView.GetSelectedCrossSectionFrame();
                  CCrossSectionData mySelectedCrossSection = oFrame.m_oData;
                  LinearType oSelectedType = (LinearType)m_oDigitizerLinearType;

                  // the cross-sections are created on the application's UI thread
                  TheOffice.MainWindow.Form.Invoke(new Action(() => 
                     {
                        oResult = _CreateCrossSections(mySelectedCrossSection, false, false, oSelectedType, false);
                     }
                     )
                  );

                  if (oResult.Failed() && oResult.m_nError == (long)WINERROR.ALREADY_EXISTS)
                  {
                     // ask whether to merge or replace the existing cross-section
                     DlgMergeReplaceCrossSection dlg = new DlgMergeReplaceCrossSection(oResult.m_sError);
                     dlg.Owner = GetWizardDialog();
                     if (dlg.ShowDialog() == false)  
                     {
                         return false;
                     }

                     TheOffice.MainWindow.Form.Invoke(new Action(() =>
                        {
                           bool bMergeCrossSections = false;
                           if (dlg.bMerge == true)
                           {
                              bMergeCrossSections = true;
                           }
                           oResult = _CreateCrossSections(mySelectedCrossSection, true, bMergeCrossSections, oSelectedType, true);
                        }
                        )
                     );

                  }
                  if (oResult.Failed())
                  {
                     string sMessage = StrongTypedStringTable.CreateStoredCrossSection_CrossSectionNotExported + Environment.NewLine + oResult.m_sError;
                     CMessageBox.ShowWarning(GetWizardDialog(), sMessage);
                     return false;
                  }
               }

               if (bIsBackButton)
               {
                  m_oImageView.ClearVectorData();
                  _ShowVectorDataAvailableCheckbox(false);
               }
               return base.SavePage(oWizardData, bFinished, bIsBackButton);
            }
         }
         catch (Exception)
         {
            return false;
         }
      }

      /// <summary>Create the cross-sections for all layers of the given cross-section data.</summary>
      protected virtual CResult _CreateCrossSections(CCrossSectionData oCrossSection, bool bForceOverwrite, bool bMergeCrossSections, LinearType selLinearType, bool bAlreadyValidated = false)
      {
         try
         {
            StoredCrossSection oStoredCrossSection = null;
            bool bWasSuccess = false;
            IProject oBrimetoProject = TheOffice.CurrentProject.VceCoreProject;

            foreach (CLineData oLineData in oCrossSection.m_oLineData)
            {
               // If there are no points on this layer, skip it.
               // No points means that it does not 
               // need to be stored in the project.
               if (oLineData.m_oPoints.Count < 1)
               {
                  continue;
               }
               ITransactionControl oTransactionManager = oBrimetoProject.TransactionManager;

               // make sure to add a top-level undo item
               oTransactionManager.AddBeginMark(CommandGranularity.Component, StrongTypedStringTable.CreateStoredCrossSection_DigitizeCrossSection);
               ProfileView oProfileView = TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(m_nAlignmentSerialNum) as ProfileView;

               double nSelectedStationInMeters = 0;

               if (oProfileView == null)
               {
                  nSelectedStationInMeters = ((Station)oBrimetoProject.Units.Station).Parse(oCrossSection.m_nStation.GetValueAsString());
               }
               else
               {
                  nSelectedStationInMeters = ((Station)oBrimetoProject.Units.Station).Parse(oCrossSection.m_nStation.GetValueAsString(), oProfileView, LinearType.Meters);
               }

               using (TransactMethodCall oCmd = new TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)oTransactionManager))
               {
                  StoredCrossSection oNewCrossSection = null;

                  // Validate against overwriting an existing cross-section
                  // and validate the highway station
                  CrossSectionView oXsView = null;
                  CResult oResult = _ValidateOkToCreateCrossSection(bForceOverwrite, bMergeCrossSections, m_nAlignmentSerialNum,
                                                                    oLineData.m_nCyrarexLayerSerialNum, nSelectedStationInMeters, bAlreadyValidated, out oXsView);
                  if (oResult != CResult.Success)
                  {
                     return oResult;
                  }

                  if (oXsView == null)
                  {
                     return new CResult(WINERROR.FAIL, StrongTypedStringTable.CreateStoredCrossSection_CreateCrossSectionFailed);
                  }

                  // Get existing storedcrosssection object. If merging, then we should try to find an existing cross section at this station & layer
                  oStoredCrossSection = oXsView.GetStoredCrossSectionFromSerial(nSelectedStationInMeters, oLineData.m_nCyrarexLayerSerialNum);

                  // Must pause cache when working with the cross sections
                  oXsView.PauseGraphicsCache(true);

                  // Since we got a crosssection, check for locks.
                  bool bLocked = false;
                  IEditLockReasonCollection oLocks = null;
                  if (oStoredCrossSection != null)
                  {
                     oLocks = EditLockingManager.GetAllLocks(oBrimetoProject, oStoredCrossSection);
                     if (oLocks.IsEmpty == false)
                     {
                        bLocked = true;
                     }
                  }

                  // If we are NOT merging crosssections OR there is no existing cross-section, create one
                  if (bMergeCrossSections == false || oStoredCrossSection == null)
                  {
                     // Add a cross section to the XS View.
                     oNewCrossSection = oXsView.Add(typeof(StoredCrossSection)) as StoredCrossSection;
                     if (oNewCrossSection == null)
                     {
                        // Must unpause cache when exiting loop
                        oXsView.PauseGraphicsCache(false);
                        return new CResult(WINERROR.FAIL, StrongTypedStringTable.CreateStoredCrossSection_AddCrossSectionToViewFailed);
                     }
                     oNewCrossSection.Station = nSelectedStationInMeters;
                     oNewCrossSection.ConnectionType = StoredCrossSectionConnectMethod.Horizontal;
                     oNewCrossSection.Visible = true;

                     // Set layer serial number
                     oNewCrossSection.Layer = oLineData.m_nCyrarexLayerSerialNum;

                     // Note: cross-section data must be sorted.  Here we
                     //       add each cross-section node in an offset 
                     //       sorted order.
                     foreach (CPointData oNodeData in oLineData.m_oPoints.OrderBy(o => o.m_nX))
                     {
                        StoredCrossSection.CrossSectionNode oNode = TransformPixelToOffsetElevation(oCrossSection, oNodeData, selLinearType);
                        oNewCrossSection.AddNode(oNode);
                     }
                     oNewCrossSection.Sort();
                  }
                  else /* (bMergeCrossSections == true) AND oStoredCrossSection != null */
                  {
                     // modify the existing cross section to add points from the current
                     // digitized layer.  We need to evaluate any existing points and remove
                     // the ones that intersect our limits. This is not done when the
                     // cross-section is locked.
                     if (bLocked == false)
                     {
                        CPointData oLeft = oLineData.m_oPoints[0];
                        CPointData oRight = oLineData.m_oPoints[oLineData.m_oPoints.Count - 1];
                        foreach (CPointData oPoint in oLineData.m_oPoints)
                        {
                           if (oPoint.m_nX < oLeft.m_nX)
                           {
                              oLeft = oPoint;
                           }
                           else if (oPoint.m_nX > oRight.m_nX)
                           {
                              oRight = oPoint;
                           }
                        }

                        StoredCrossSection.CrossSectionNode oNodeLeft = TransformPixelToOffsetElevation(oCrossSection, oLeft, selLinearType);
                        StoredCrossSection.CrossSectionNode oNodeRight = TransformPixelToOffsetElevation(oCrossSection, oRight, selLinearType);

                        // remove all the points that would fall between the outside-most points in the data we
                        // are trying to insert.  Do this from the end of the list so that the indexing works.
                        for (int nIndex = oStoredCrossSection.Count; nIndex > 0; nIndex--)
                        {
                           if ((oStoredCrossSection[nIndex - 1].X >= oNodeLeft.X) && (oStoredCrossSection[nIndex - 1].X <= oNodeRight.X))
                           {
                              oStoredCrossSection.RemoveNode(nIndex - 1);
                           }
                        }

                        foreach (CPointData oNodeData in oLineData.m_oPoints)
                        {
                           // calculate nodes to insert
                           StoredCrossSection.CrossSectionNode oNode = TransformPixelToOffsetElevation(oCrossSection, oNodeData, selLinearType);
                           if (oStoredCrossSection.Count == 0)
                           {
                              oStoredCrossSection.InsertNode(oNode, 0);
                           }
                           else if (oStoredCrossSection.Count == 1)
                           {
                              // There's only one node, figure out if it goes before or after it
                              if (oNode.X <= oStoredCrossSection[0].X)
                              {
                                 oStoredCrossSection.InsertNode(oNode, 0);
                              }
                              else
                              {
                                 oStoredCrossSection.InsertNode(oNode, 1);
                              }
                           }
                           else
                           {
                              // There's a bunch of nodes, now put it in the right place.
                              int nNodeCount = oStoredCrossSection.Count;
                              for (int nIndex = 0; nIndex < (nNodeCount - 1); nIndex++)
                              {
                                 // if this node is less then the first node insert it at position 0
                                 if (oNode.X < oStoredCrossSection[0].X)
                                 {
                                    oStoredCrossSection.InsertNode(oNode, 0);
                                    nIndex++;
                                 }

                                 // if this node is greater then the last node insert it at the end of the list.
                                 else if (oNode.X > oStoredCrossSection[oStoredCrossSection.Count - 1].X)
                                 {
                                    oStoredCrossSection.InsertNode(oNode, oStoredCrossSection.Count);
                                    nIndex++;
                                 }
                                 // We need to add a node in between the stored node list.  Keep an eye out for node order.
                                 else
                                 {
                                    if ((oNode.X >= oStoredCrossSection[nIndex].X) && (oNode.X <= oStoredCrossSection[nIndex + 1].X))
                                    {
                                       oStoredCrossSection.InsertNode(oNode, (nIndex + 1));
                                       nIndex++;
                                    }
                                 }

                              }
                           }
                        } // end for each
                     }  // end of "don't merge if locked" test

                     // If we are merging into a locked cross-section, return the error message.
                     if ((bMergeCrossSections == true) && (bLocked == true))
                     {
                        return new CResult(EditLockingHelper.GetMessage(oLocks));
                     }

                  } // end of merging

                  // Update graphics (for SelectedCS) and commit command
                  oXsView.RegenAll();
                  oXsView.PauseGraphicsCache(false);
                  oCmd.Commit();
               }
               // Add an end mark to the operation
               oTransactionManager.AddEndMark(CommandGranularity.Component);
               bWasSuccess = true;
            }

            if (!bWasSuccess)
            {
               return new CResult(WINERROR.INVALID_FUNCTION, StrongTypedStringTable.CreateStoredCrossSection_MissingCrossSectionNodes);
            }
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }
         return CResult.Success;
      }
      
      /// <summary>Transforms canvas (pixel) coordinates to offset/elevation coordinates</summary>
      /// <param name="oCrossSection">The cross-section from which to take the bounding data.</param>
      /// <param name="oNodeData">The node in the data to use as a basis for the translation.</param>
      /// <param name="oSelLinearType">The cross-sections node units.</param>
      /// <returns>The CrossSectionNode with the given information.</returns>
      public static StoredCrossSection.CrossSectionNode TransformPixelToOffsetElevation(CCrossSectionData oCrossSection, CPointData oNodeData, LinearType oSelLinearType)
      {
         StoredCrossSection.CrossSectionNode oNode = null;

         try
         {
            // lookup values
            Point oCanvasBottomRight = oCrossSection.m_oCanvasRect.BottomRight;
            Point oCanvasTopLeft = oCrossSection.m_oCanvasRect.TopLeft;

            // input values
            Point nLimBottomRight = default(Point);
            Point nLimTopLeft = default(Point);
            Point nPixelPoint = default(Point);

            // output
            Point nMetricCoordinate = default(Point);

            nLimTopLeft.X = oCrossSection.m_nGridLeft.GetValueAsDouble();
            nLimBottomRight.X = oCrossSection.m_nGridRight.GetValueAsDouble();

            nPixelPoint.X = oNodeData.m_nX;
            nPixelPoint.Y = oNodeData.m_nY;

            Linear u = (Linear)TheOffice.CurrentProject.VceCoreProject.Units.Linear;
            nMetricCoordinate.X = nLimTopLeft.X + ((nPixelPoint.X - oCanvasTopLeft.X) / (oCanvasBottomRight.X - oCanvasTopLeft.X) * (nLimBottomRight.X - nLimTopLeft.X));

            nLimTopLeft.Y = oCrossSection.m_nGridBottom.GetValueAsDouble();
            nLimBottomRight.Y = oCrossSection.m_nGridTop.GetValueAsDouble();

            // the canvas Y grows downwards, so the top of the canvas is the top elevation
            nMetricCoordinate.Y = nLimBottomRight.Y + ((nPixelPoint.Y - oCanvasTopLeft.Y) / (oCanvasBottomRight.Y - oCanvasTopLeft.Y) * (nLimTopLeft.Y - nLimBottomRight.Y));

            // finally setup the return value
            oNode = new StoredCrossSection.CrossSectionNode();
            oNode.X = u.Convert(oSelLinearType, nMetricCoordinate.X, LinearType.Meters);
            oNode.Y = u.Convert(oSelLinearType, nMetricCoordinate.Y, LinearType.Meters);
            if (oNodeData.m_sLabel != null)
            {
               oNode.Name = oNodeData.m_sLabel.ToString();
            }
            else
            {
               oNode.Name = string.Empty;
            }
         }
         catch (Exception)
         {
         }
         return oNode;
      }
      
      /// <summary>Transforms canvas (pixel) coordinates to offset/elevation coordinates to a new System.Windows.Point.  This method accomplishes the same task of the method above
      /// except that no unit conversion is done and a new point is returned as opposed to a CrossSectionNode </summary>
      /// <param name="oCrossSection">The cross-section from which to take the bounding data.</param>
      /// <param name="oNodeData">The node in the data to use as a basis for the translation.</param>
      /// <returns>The Point with the given information.</returns>
      public static Point TransformPixelToOffsetElevationPoint(CCrossSectionData oCrossSection, CPointData oNodeData)
      {
         try
         {
            // lookup values
            Point oCanvasBottomRight = oCrossSection.m_oCanvasRect.BottomRight;
            Point oCanvasTopLeft = oCrossSection.m_oCanvasRect.TopLeft;

            // input values
            Point nLimBottomRight = default(Point);
            Point nLimTopLeft = default(Point);
            Point nPixelPoint = default(Point);

            // output
            Point nMetricCoordinate = default(Point);

            nLimTopLeft.X = oCrossSection.m_nGridLeft.GetValueAsDouble();
            nLimBottomRight.X = oCrossSection.m_nGridRight.GetValueAsDouble();

            nLimTopLeft.Y = oCrossSection.m_nGridBottom.GetValueAsDouble();
            nLimBottomRight.Y = oCrossSection.m_nGridTop.GetValueAsDouble();

            nPixelPoint.X = oNodeData.m_nX;
            nPixelPoint.Y = oNodeData.m_nY;

            nMetricCoordinate.X = nLimTopLeft.X + ((nPixelPoint.X - oCanvasTopLeft.X) / (oCanvasBottomRight.X - oCanvasTopLeft.X) * (nLimBottomRight.X - nLimTopLeft.X));

            // the canvas Y grows downwards, so the top of the canvas is the top elevation
            nMetricCoordinate.Y = nLimBottomRight.Y + ((nPixelPoint.Y - oCanvasTopLeft.Y) / (oCanvasBottomRight.Y - oCanvasTopLeft.Y) * (nLimTopLeft.Y - nLimBottomRight.Y));

            return nMetricCoordinate;
         }
         catch (Exception)
         {
             return default(Point);
         }
      }

      /// <summary>Apply the Transform in reverse.</summary>
      /// <param name="oCrossSection">Cross-section data used as a basis for the transformation.</param>
      /// <param name="nOffset">The offset to translate.</param>
      /// <param name="nElevation">The elevation to translate.</param>
      /// <param name="oPoint">The resulting point on the canvas.</param>
      /// <returns>Success/Failure code.</returns>
      public static CResult TransformOffsetElevationToPixel(CCrossSectionData oCrossSection, double nOffset, double nElevation, out Point oPoint)
      {
         try
         {
            // lookup values, canvas limits
            Point oCanvasBottomRight = oCrossSection.m_oCanvasRect.BottomRight;
            Point oCanvasTopLeft = oCrossSection.m_oCanvasRect.TopLeft;

            // grid limits
            Point oLimBottomRight = default(Point);
            Point oLimTopLeft = default(Point);

            // Point to calculate
            Point oDataPoint = default(Point);

            // the offset/elevation to translate
            Point oTempPoint = default(Point);
            oTempPoint.X = nOffset;
            oTempPoint.Y = nElevation;

            // calculate the grid limits for this operation (top-left, bottom-right)
            oLimTopLeft.X = oCrossSection.m_nGridLeft.GetValueAsDouble();
            oLimBottomRight.X = oCrossSection.m_nGridRight.GetValueAsDouble();

            double nXCoef = ((oCanvasBottomRight.X - oCanvasTopLeft.X) / (oLimBottomRight.X - oLimTopLeft.X));
            oDataPoint.X = oCanvasTopLeft.X + (nXCoef * (oTempPoint.X - oLimTopLeft.X));

            oLimTopLeft.Y = oCrossSection.m_nGridBottom.GetValueAsDouble();
            oLimBottomRight.Y = oCrossSection.m_nGridTop.GetValueAsDouble();
            double nYCoef = ((oCanvasBottomRight.Y - oCanvasTopLeft.Y) / (oLimBottomRight.Y - oLimTopLeft.Y));
            oDataPoint.Y = oCanvasBottomRight.Y - (nYCoef * (oTempPoint.Y - oLimTopLeft.Y));

            oPoint = oDataPoint;
            return CResult.Success;
         }
         catch (Exception e)
         {
            oPoint = default(Point);
            return CResult.FromException(e);
         }
      }

      /// <summary>
      /// Validate the publish settings and the target layers of the selected cross-section.
      /// </summary>
      /// <returns>Success/Fail</returns>
      protected virtual bool _ValidatePublishSettingsDialog()
      {
         try
         {
            if (m_nAlignmentSerialNum == 0 || _ValidateAlignment(m_nAlignmentSerialNum) == false || (m_oDigitizerLinearType == 0))
            {
               StringBuilder buffer = new StringBuilder();
               if (m_nAlignmentSerialNum == 0 || _ValidateAlignment(m_nAlignmentSerialNum) == false)
               {
                  buffer.Append(StrongTypedStringTable.CreateStoredCrossSection_NoAlignmentSelected);
               }
               if ((m_oDigitizerLinearType == 0))
               {
                  if (buffer.Length > 0)
                  {
                     buffer.Append(Environment.NewLine);
                  }
                  buffer.Append(StrongTypedStringTable.CreateStoredCrossSection_NoUnitsSelected);
               }

               CMessageBox.ShowWarning(GetWizardDialog(), buffer.ToString());
               if (_ShowPublishSettingsDialog() == false)
               {
                  return false;  // ensure that the cross-sections are published.
               }
            }

            // make sure that the specified layers exist in the drawing
            CCrossSectionData oCrossSection = m_oImageView.GetSelectedCrossSectionFrame().m_oData;

            List<Layer> oCyrarexLayers = null;
            CDlgPublishSettings.LoadCyrarexLayers(out oCyrarexLayers);
            foreach (CLineData oLineData in oCrossSection.m_oLineData)
            {
               // This is the serial number of the layer to publish to.
               Layer oCyrarexLayer = oCyrarexLayers.Find(delegate(Layer p) { return string.Compare(p.Name, oLineData.m_sCyrarexLayerName, true) == 0; });
               if (oCyrarexLayer != null)
               {
                  oLineData.m_nCyrarexLayerSerialNum = oCyrarexLayer.SerialNumber;
               }
               else
               {
                  oLineData.m_nCyrarexLayerSerialNum = 0;
               }

               // a layer without a valid target layer cannot publish its points
               if (oLineData.m_nCyrarexLayerSerialNum <= 0 && oLineData.m_oPoints.Count > 0)
               {
                  CMessageBox.ShowWarning(GetWizardDialog(), string.Format(StrongTypedStringTable.CreateStoredCrossSection_InvalidLayerSerialNumber, oLineData.m_sLayerName));
                  if (_ShowPublishSettingsDialog() == false)
                  {
                     return false;
                  }
               }
            }
            return true;
         }
         catch (Exception)
         {
            return false;
         }
      }

      /// <summary>Check that the cross-section can be added to the cross section view of the alignment.</summary>
      protected virtual CResult _ValidateOkToCreateCrossSection(bool bForceOverwrite, bool bMergeCrossSections, UInt32 nInputAlignment, uint nInputLayer, double dInputStationInMeters, bool bAlreadyValidated, out CrossSectionView oCrossSectionViewOut)
      {
         CResult oResult = CResult.Success;
         CrossSectionView oCrossSectionView = null;
         try
         {
            oCrossSectionViewOut = null;

            IProject p = TheOffice.CurrentProject.VceCoreProject;
            foreach (ISnapIn item in p.GetMemberContainer(MandatoryContainers.Snapins))
            {
               if (item is ProfileView == false)
               {
                  continue;
               }

               ProfileView oAlignmentProfileView = item as ProfileView;
               if (oAlignmentProfileView == null)
               {
                  continue;
               }

               // continue if the alignment is not the one specified.
               if (oAlignmentProfileView.SerialNumber != nInputAlignment)
               {
                  continue;
               }

               // Check we don't have alignment locked already
               string message = EditLockingHelper.GetMessage(p, oAlignmentProfileView);
               if (string.IsNullOrEmpty(message) == false)
               {
                  return new CResult(message);
               }

               // validate that the provided stations are in the given station range
               double nBeginStationInMeters = 0;
               double nEndStationInMeters = 0;
               Station oInputStation = (Station)p.Units.Station;
               StationFormatProperties oFormatProperties = ((StationFormatProperties)oInputStation.Properties).Copy();
               String sInputStation = oInputStation.Format(dInputStationInMeters, oFormatProperties, oAlignmentProfileView);
               if (_ValidateStation(oAlignmentProfileView, dInputStationInMeters, out nBeginStationInMeters, out nEndStationInMeters) == false)
               {
                  String sBeginStation = oInputStation.Format(nBeginStationInMeters, oFormatProperties, oAlignmentProfileView);
                  String sEndStation = oInputStation.Format(nEndStationInMeters, oFormatProperties, oAlignmentProfileView);
                  string LinearLabel = new Brimeto.Properties.EnumConverter(typeof(LinearType)).ConvertToString(p.Units.Linear.DisplayType);

                  string sMessage = string.Format(StrongTypedStringTable.CreateStoredCrossSection_InvalidStationRange, sInputStation, sBeginStation, sEndStation)
                                    + Environment.NewLine
                                    + string.Format(StrongTypedStringTable.ProjectUnits, LinearLabel)
                                    + Environment.NewLine
                                    + string.Format(StrongTypedStringTable.AlignmentName, oAlignmentProfileView.HorizontalAlignment.Name);
                  return new CResult(WINERROR.INVALID_PARAMETER, sMessage);
               }

               oCrossSectionView = oAlignmentProfileView.Create_XS_View();
               if (oCrossSectionView != null)
               {
                  // verify that it does not already exist
                  foreach (ISnapIn oEntity in oCrossSectionView)
                  {
                     StoredCrossSection oStoredCrossSection = oEntity as StoredCrossSection;
                     if (oStoredCrossSection == null)
                     {
                        continue;
                     }

                     if ((Math.Abs(oStoredCrossSection.Station - dInputStationInMeters) < 0.000000001)
                         && (oStoredCrossSection.Layer == nInputLayer))
                     {
                        if (bForceOverwrite && bMergeCrossSections == false)
                        {
                           // Check if cross section somehow locked even if editlock enforcement is OFF.
                           message = EditLockingHelper.GetMessage(p, oStoredCrossSection);
                           if (string.IsNullOrEmpty(message) == false)
                           {
                              oResult = new CResult(message);
                              continue;
                           }
                           oCrossSectionView.Remove(oStoredCrossSection.SerialNumber);
                        }
                        else if (bAlreadyValidated == false)
                        {
                           string sMessage = string.Format(StrongTypedStringTable.CreateStoredCrossSection_CrossSectionAlreadyExists_Part1, sInputStation) +
                                             Environment.NewLine + StrongTypedStringTable.CreateStoredCrossSection_CrossSectionAlreadyExists_Part2;
                           return new CResult((long)WINERROR.ALREADY_EXISTS, sMessage);
                        }
                        else
                        {
                           oResult = CResult.Success;
                        }
                     }
                  }
               }
            }
         }
         catch (Exception e)
         {
            oCrossSectionViewOut = null;
            return CResult.FromException(e);
         }
         oCrossSectionViewOut = oCrossSectionView;
         return oResult;
      }

      /// <summary>Check that the alignment with the given serial number exists in the project.</summary>
      /// <param name="nInputAlignment">The serial number of the alignment to search for.</param>
      /// <returns>True is the alignment is found, false otherwise.</returns>
      protected virtual bool _ValidateAlignment(UInt32 nInputAlignment)
      {
         bool bAlignmentFound = false;
         ProfileView oAlignmentProfileView = null;
         try
         {
            // Loop through the Alignment Views, looking for matching serial numbers
            IProject p = TheOffice.CurrentProject.VceCoreProject;
            foreach (ISnapIn item in p.GetMemberContainer(MandatoryContainers.Snapins))
            {
               if (item is ProfileView == false)
               {
                  continue;
               }

               oAlignmentProfileView = item as ProfileView;
               if (oAlignmentProfileView == null)
               {
                  continue;
               }

               if (oAlignmentProfileView.SerialNumber == nInputAlignment)  // found
               {
                  bAlignmentFound = true;
                  break;
               }
            }
         }
         catch (Exception e)
         {
            string sErrorDescription = string.Format(e.Message);
            {
               CMessageBox.ShowWarning(GetWizardDialog(), sErrorDescription);
               bAlignmentFound = false;
            }
         }
         return bAlignmentFound;
      }

      /// <summary>Internal route to validate the station against the specified alignment view.</summary>
      /// <param name="oAlignmentProfileView">The alignment profile view to verify against.</param>
      /// <param name="dInputStationInMeters">The station entered by the user in the configuration dialog.</param>
      /// <param name="dBeginStationInMeters">The acceptable beginning of the range of stations for this alignment view.</param>
      /// <param name="dEndStationInMeters">The acceptable end of the range of stations for this alignment view.</param>
      /// <returns>Success/Failure of finding the stations.</returns>
      protected virtual bool _ValidateStation(ProfileView oAlignmentProfileView, double dInputStationInMeters, out double dBeginStationInMeters, out double dEndStationInMeters)
      {
         bool bStationFound = true;
         dBeginStationInMeters = 0;
         dEndStationInMeters = 0;
         try
         {
            if (double.IsNaN(dInputStationInMeters) || double.IsInfinity(dInputStationInMeters))  //invalid coordinates
            {
               bStationFound = false;
            }
            if (oAlignmentProfileView.HorizontalAlignment != null)
            {
               Brimeto.Vce.Geometry.PolySeg.PolySeg oPolySeg = oAlignmentProfileView.HorizontalAlignment.ComputePolySeg();
               dBeginStationInMeters = oPolySeg.FirstNode.Station;
               dEndStationInMeters = oPolySeg.LastNode.Station;
               if (dInputStationInMeters < dBeginStationInMeters) //left of start
               {
                  bStationFound = false;
               }

               if (dInputStationInMeters > dEndStationInMeters) //right of end
               {
                  bStationFound = false;
               }
            }
         }
         catch (Exception)
         {
            bStationFound = false;
         }
         return bStationFound;
      }

      /// <summary>
      /// Validate that the selected Cross-Section Frame has at least 1 point
      /// somewhere within its boundaries.
      /// </summary>
      /// <returns>Success/Failure</returns>
      protected virtual bool _ValidateDataIsInFrame()
      {
         try
         {
            CCrossSectionData oFrame = m_oImageInfo.GetSelectedFrame();
            Rect oCanvasRect = oFrame.m_oCanvasRect;
            foreach (CLineData oLineData in oFrame.m_oLineData)
            {
               if (oLineData.m_oPoints.Count == 0)
               {
                  continue;
               }

               // make sure at least 1 point is in our frame
               bool bInFrame = false;
               foreach (CPointData oPoint in oLineData.m_oPoints)
               {
                  if (oCanvasRect.Contains(oPoint.AsPoint()))
                  {
                     bInFrame = true;
                     break;
                  }
               }

               if (bInFrame == false)
               {
                  // ask the user if they want to continue
                  if (CMessageBox.ShowYesNo(this, string.Format(StrongTypedStringTable.CWpExtractLineData_AllPointsOutsideFrame, oLineData.m_sLayerName)) == MessageBoxResult.Yes)
                  {
                     // ok, proceed anyway
                     return true;
                  }

                  return false;
               }
            }
         }
         catch (Exception)
         {
            return true;
         }
         return true;
      }

      /// <see cref="CWizardPage.FocusFirstControl()" />
      public override void FocusFirstControl()
      {
         m_oEditGridTop.Focus();
         m_oEditGridTop.SelectAll();
      }

      #region EventHandlers


      /// <summary>When this event occurs, we need to perform the
      /// removal of the item, which also means rejiggering
      /// the cross-section layer list.
      /// </summary>
      /// <param name="oTabItem">The item to remove.</param>
      public virtual void OnTabItemCloseButton(TabItem oTabItem)
      {
         try
         {
            CTabItemHeader oHeader = oTabItem.Header as CTabItemHeader;
            if (m_oTabPanel.Items.Count <= 1)
            {
               CMessageBox.ShowWarning(this, StrongTypedStringTable.CWpExtractLineData_CannotDeleteAllLayers);
               return;
            }

            if (CMessageBox.ShowYesNo(GetWizardDialog(), string.Format(StrongTypedStringTable.CWpExtractLineData_ConfirmLeyerDelete, oHeader.m_oLineData.m_sLayerName)) != MessageBoxResult.Yes)
            {
               return;
            }

            // remove the item from the cross-section data
            CCrossSectionFrame oFrame = m_oImageView.GetSelectedCrossSectionFrame();
            oFrame.m_oData.m_oLineData.Remove(oHeader.m_oLineData);
            _SaveDefaultTabNames(oFrame);
            // and remove from the parent Window
            m_oTabPanel.Items.Remove(oTabItem);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// When this event occurs we need to perform the renaming
      /// of the cross-section layer.  The name must not be blank
      /// and must not be used by another layer.
      /// </summary>
      /// <param name="oTabItem">The tab description where the layer name changed.</param>
      /// <param name="sNewName">The new name of the layer.</param>
      public virtual CResult OnTabItemNameChanged(TabItem oTabItem, string sNewName)
      {
         try
         {
            if (string.IsNullOrEmpty(sNewName))
            {
               string sMessage = StrongTypedStringTable.CWpExtractLineData_LayerNameCannotBeBlank;
               CMessageBox.ShowWarning(GetWizardDialog(), sMessage);
               return new CResult(WINERROR.INVALID_PARAMETER, sMessage);
            }

            CTabItemHeader oHeader = oTabItem.Header as CTabItemHeader;
            foreach (TabItem o in m_oTabPanel.Items)
            {
               if (oTabItem == o)
               {
                  continue;
               }

               CTabItemHeader oTabHeader = o.Header as CTabItemHeader;
               if (oTabHeader == null)
               {
                  return new CResult(WINERROR.INVALID_PARAMETER, string.Format(StrongTypedStringTable.CWpExtractLineData_InvalidTabControl));
               }

               if (string.Compare(sNewName, oTabHeader.m_oLabel.Text, true) == 0)
               {
                  string sMessage = string.Format(StrongTypedStringTable.CWpExtractLineData_LayerAlreadyExists, sNewName);
                  CMessageBox.ShowWarning(GetWizardDialog(), sMessage);
                  return new CResult(WINERROR.INVALID_PARAMETER, sMessage);
               }
            }

            oHeader.m_oLineData.m_sLayerName = sNewName;
            CCrossSectionFrame oFrame = m_oImageView.GetSelectedCrossSectionFrame();
            _SaveDefaultTabNames(oFrame);
            oHeader.m_oLineData.m_nCyrarexLayerSerialNum = 0;
            oHeader.m_oLineData.m_sCyrarexLayerName = "";
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }

         return CResult.Success;
      }

      protected virtual CResult _SaveDefaultTabNames(CCrossSectionFrame oFrame)
      {
         try
         {
            List<string> oList = new List<string>();
            while (true)
            {
               List<string> oNameList = new List<string>();
               foreach(CLineData oLineData in oFrame.m_oData.m_oLineData)
               {
                  oNameList.Add(oLineData.m_sLayerName);
                  oList.Add(oLineData.m_sCyrarexLayerName);
               }
               string sNames = string.Join(@";", oNameList);
               string sCyrarexLayers = string.Join(@";", oList);
               CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTTABNAMES,CRegKeys.LASTLAYERNAMES, sNames);
               CProjectRegistry.Get().Set<string>(CRegKeys.RK_LASTTABNAMES, CRegKeys.LASTTBCNAMES, sCyrarexLayers);
               CProjectRegistry.Get().Flush();
               break;
            }
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }
         return CResult.Success;
      }
      #endregion EventHandlers

      /// <summary>Handle the key presses of the wizard dialog.</summary>
      protected virtual void _OnKeyDownWizardDialog(object sender, KeyEventArgs oKeyArgs)
      {
         if (IsVisible == false)
         {
            return;
         }

         m_oImageView.UpdateCursor();
         if (m_oImageView.ProcessKeyDown(oKeyArgs))
         {
            oKeyArgs.Handled = true;
            return;
         }

         _ProcessKeyDown(oKeyArgs);
      }

      /// <summary>Process any key presses not handled elsewhere and check for hotkeys that we need to use.</summary>
      protected virtual void _ProcessKeyDown(KeyEventArgs oKeyArgs)
      {
         if (oKeyArgs.Key == Key.V)
         {
            if (CKeyboard.IsControlKeyPressed())
            {
               if (m_oCheckShowVectorData != null)
               {
                  _ToggleVectorData();
                  return;
               }
            }
         }

         if (oKeyArgs.Key != Key.Enter)
         {
            return;
         }

         oKeyArgs.Handled = true;
         int nSelectedTabIndex = m_oTabPanel.SelectedIndex;
         if (nSelectedTabIndex == (m_oTabPanel.Items.Count - 1))
         {
            // on the last layer move on with the wizard
            GetWizardDialog().OnButtonNext(null, null);
            return;
         }
         m_oTabPanel.SelectedIndex = nSelectedTabIndex + 1;
      }

      /// <summary>Switch the currently displayed vector data of a PDF image on and off.</summary>
      protected virtual void _ToggleVectorData()
      {
         m_oCheckShowVectorData.IsChecked = !m_oCheckShowVectorData.IsChecked;
         _OnCheckShowVectorData(null, null);
      }

      /// <see cref="UIElement.OnKeyUp(KeyEventArgs)" />
      protected override void OnKeyUp(KeyEventArgs oKeyArgs)
      {
         m_oImageView.ProcessKeyUp(oKeyArgs);
         m_oImageView.UpdateCursor();
         base.OnKeyUp(oKeyArgs);
      }

      public virtual CResult OffsetFramePosition(FRAMETEXTPOSITION nFrameTextPosition, int nOffset)
      {
         try
         {
            CCrossSectionFrame oSelectedFrame = m_oImageView.GetSelectedCrossSectionFrame();
            if (oSelectedFrame == null)
            {
               return CResult.Cancelled;
            }
            switch (nFrameTextPosition)
            {
               case (FRAMETEXTPOSITION.ELEV_LEFT):
               case (FRAMETEXTPOSITION.ELEV_RIGHT):
               {
                  double nLeft = m_oEditGridLeft.GetValue<double>(double.NaN);
                  double nRight = m_oEditGridRight.GetValue<double>(double.NaN);

                  // re-write the grid control(s) as values entered by the user
                  m_oEditGridLeft.SetValue(nLeft + nOffset, false);
                  oSelectedFrame.m_oData.m_nGridLeft.SetValue(nLeft + nOffset, false);
                  m_oEditGridRight.SetValue(nRight + nOffset, false);
                  oSelectedFrame.m_oData.m_nGridRight.SetValue(nRight + nOffset, false);
               }
               break;

               case (FRAMETEXTPOSITION.OFFSET_ELEV_TOP):
               case (FRAMETEXTPOSITION.OFFSET_ELEV_BOTTOM):
               {
                  double nTop = m_oEditGridTop.GetValue<double>(double.NaN);
                  double nBottom = m_oEditGridBottom.GetValue<double>(double.NaN);
                  oSelectedFrame.m_oData.m_nGridTop.SetValue(nTop + nOffset, false);
                  oSelectedFrame.m_oData.m_nGridBottom.SetValue(nBottom + nOffset, false);

                  // re-write the grid control(s) as values entered by the user
                  m_oEditGridTop.SetValue(nTop + nOffset, false);
                  m_oEditGridBottom.SetValue(nBottom + nOffset, false);
               }
               break;
            }
            _UpdateFrameValuesFromControls(oSelectedFrame);
         }
         catch (Exception e)
         {
            return CResult.FromException(e);
         }
         return CResult.Success;
      }
      #endregion [methods] ...
   }
}
