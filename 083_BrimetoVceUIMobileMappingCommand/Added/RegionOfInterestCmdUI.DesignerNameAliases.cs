// The region-of-interest panel: its files name the same fields and methods under two sets of names (the readable ones of
// RegionOfInterestCmdUI.cs and its pieces LoadAndViewActivation, UiStateAndEntityEvents, StationsAndKeyboardMovement and
// ApplyAndDeleteLimits, the scrambled ones of the designer and of every piece but LimitBoxes). The fields are matched slot by
// slot: the scrambled names follow the order RegionOfInterestCmdUI.cs declares them in, and every type matches. Where the
// readable name fits what the slot holds, the files use it; the scrambled names kept here forward to readable members whose
// names do not fit what the slot holds (xd to xg keep the box's rotations, xi the station, xj the navigation step, xk whether
// the navigation runs, xn whether the sizes are still to be reset once; wm is the step edit, wq the length edit): the slot
// decides. The labels (the designer's label1 to label9) show no text here that tells which readable label each one is.
// The designer's handlers forward below; the other methods the pieces call are in RegionOfInterestCmdUI.Methods.cs.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class RegionOfInterestCmdUI
    {
        // The controls, in the order RegionOfInterestCmdUI.cs declares them.
        private Label wi { get => LocationLabel; set => LocationLabel = value; }
        private Button wj { get => NavigatingStepBackButton; set => NavigatingStepBackButton = value; }       // starts and stops the navigation
        private Button wk { get => NavigatingStepForwardButton; set => NavigatingStepForwardButton = value; } // applies the box
        private Label wl { get => StepLabel; set => StepLabel = value; }
        private DistanceEdit wm { get => LengthParameters; set => LengthParameters = value; }   // the navigation step
        private DistanceEdit wn { get => WidthParameters; set => WidthParameters = value; }     // the box's height
        private DistanceEdit wo { get => HeightParameters; set => HeightParameters = value; }   // the box's width
        private Label wp { get => HeightLabel; set => HeightLabel = value; }
        private DistanceEdit wq { get => StepParameters; set => StepParameters = value; }       // the box's length
        private Label wr { get => LenghtLabel; set => LenghtLabel = value; }
        private Label ws { get => WidthLabel; set => WidthLabel = value; }
        private Label wu { get => RegionNameLabel; set => RegionNameLabel = value; }
        private Label wx { get => XLabel; set => XLabel = value; }
        private Label wy { get => YLabel; set => YLabel = value; }
        private Label wz { get => ZLabel; set => ZLabel = value; }
        private NumericEdit xa { get => Ycoordinate; set => Ycoordinate = value; }   // the station from the start
        private NumericEdit xb { get => Xcoordinate; set => Xcoordinate = value; }   // the distance from the end

        // The state, in the same order.
        private double xd { get => currentHeight; set => currentHeight = value; }               // rotation about X
        private double xe { get => currentWidth; set => currentWidth = value; }                 // rotation about Y
        private double xf { get => currentLength; set => currentLength = value; }               // rotation about Z
        private double xg { get => currentNavigationStep; set => currentNavigationStep = value; } // the plan box's rotation
        private ref double xi => ref rotationAngle;                                             // the station (a variable: StationsAndKeyboardMovement reads it out)
        private double xj { get => rotationStep; set => rotationStep = value; }                 // the navigation step
        private bool xk { get => hotkeysEnabled; set => hotkeysEnabled = value; }               // navigation running
        private bool xn { get => hotkeysInitialized; set => hotkeysInitialized = value; }

        // The designer's handlers (it names the controls as a hit-test region panel did: m_left, m_top, ...), forwarding by the
        // control each handles to ValueChangedHandlers and StationsAndKeyboardMovement.
        private void rotationAngle_ValueChanged(object sender, ValueChangedEventArgs e) => StationsChanged(sender, e);
        private void rotationAngle_KeyUp(object sender, KeyEventArgs e) => OnStationKeyUp(sender, e);
        private void m_radius_ValueChanged(object sender, ValueChangedEventArgs e) => SecondStationChanged(sender, e);
        private void m_radius_KeyUp(object sender, KeyEventArgs e) => OnPressHandler(sender, e);
        private void m_top_ValueChanged(object sender, ValueChangedEventArgs e) => OnHeightChanged(sender, e);
        private void m_bottom_ValueChanged(object sender, ValueChangedEventArgs e) => OnWidthChanged(sender, e);
        private void m_right_ValueChanged(object sender, ValueChangedEventArgs e) => OnLengthChanged(sender, e);
        private void m_left_ValueChanged(object sender, ValueChangedEventArgs e) => OnNavigationStepChanged(sender, e);
        private void Button_DefinePolygon(object sender, EventArgs e) => OnNavigationButtonClick(sender, e);
        private void ultraExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e) => OnGroupCollapsing(sender, e);

        // The colour and the location have one handler in the designer.
        private void OnUserModifiedValue(object sender, ValueChangedEventArgs e)
        {
            if (sender == BrimetoColorParameters)
                OnColorChanged(sender, e);
            else
                OnLocationChanged(sender, e);
        }
    }
}
