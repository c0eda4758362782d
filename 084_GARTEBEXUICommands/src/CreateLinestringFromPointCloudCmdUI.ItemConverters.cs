/*
 * Holds UI helpers for the create-linestring-from-point-cloud command.
 * ShowMessageBoxRecommendToSnap asks the user to add a snap point: Yes starts the "Lines" command,
 * and No records a warning. The two converter classes pair a DetectionMethod or PointCloudPickMode
 * value with its localized text, which ToString returns so a list can show the text while keeping
 * the value. CalcNormalVectorCursor draws its shared list of screen points as an XOR polyline in
 * 2D projection and Hoops 3D views. EditMode numbers the editing states.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Input;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Adapters;
using Brimeto.Vce.UI.UIManager;


namespace GARTEBEX.UI.Commands
{
    public partial class CreateLinestringFromPointCloudCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Ends either way: Yes runs the "Lines" command with a null parameter, and any other
        /// answer leaves the error text in place through SetWarning.
        /// </summary>
        private void ShowMessageBoxRecommendToSnap()
        {
            if (VceMessageBox.Show(this,
                StrongTypedStringTable.CreateLinestringFromPointCloudCmd_RecommendToAddSnapPoint,
                StrongTypedStringTable.CreateLinestringFromPointCloudCmd_RecommendToAddSnapPoint_Caption,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information,
                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // The command is looked up by the name "Lines" through the office command
                // processor, and the result is cast to ICommand before it runs.
                ICommand m_LinesCommand = (ICommand)BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("Lines");
                m_LinesCommand.Execute(null);
            }
            else
            {
                g.SetWarning(mh, StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_ShouldAddSnapPoint);
            }
        }

        /// <summary>
        /// The enum value and its display text are fixed when the object is built, so ToString
        /// returns the same text for the object's whole life.
        /// </summary>
        private class MethodConverter
        {
            public DetectionMethod Method;

            string m_Text;

            internal MethodConverter(DetectionMethod aMethod)
            {
                Method = aMethod;
                m_Text = MethodText(aMethod);
            }

            public override string ToString()
            {
                return m_Text;
            }

            /// <summary>
            /// Edge shows the cross-section-feature text. Any value not listed, including values
            /// added to DetectionMethod later, falls to the pick-point text.
            /// </summary>
            private string MethodText(DetectionMethod m)
            {
                switch (m)
                {
                    case DetectionMethod.Color:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_MethodName_Color;
                    case DetectionMethod.Luminace:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_MethodName_Luminace;
                    case DetectionMethod.Edge:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_MethodName_CrossSectionFeature;
                    default:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_MethodName_PickPoint;
                }
            }
        }

        /// <summary>
        /// Works like MethodConverter: the caption is chosen once in the constructor, and the Mode
        /// field keeps the value the user picked.
        /// </summary>
        private class PointCloudPickModeConverter
        {
            public PointCloudPickMode Mode;

            string m_Text;

            internal PointCloudPickModeConverter(PointCloudPickMode aMode)
            {
                Mode = aMode;
                m_Text = ModeText(aMode);
            }

            public override string ToString()
            {
                return m_Text;
            }

            /// <summary>
            /// Any mode other than Closest, Highest or Lowest shows the Unknown text instead of
            /// throwing.
            /// </summary>
            private string ModeText(PointCloudPickMode m)
            {
                switch (m)
                {
                    case PointCloudPickMode.Closest:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_PointCloudPickMode_Closest;
                    case PointCloudPickMode.Highest:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_PointCloudPickMode_Highest;
                    case PointCloudPickMode.Lowest:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_PointCloudPickMode_Lowest;
                    default:
                        return StrongTypedStringTable.CreateLinestringFromPointCloudCmd_PointCloudPickMode_Unknown;
                }
            }
        }

        /// <summary>
        /// The point list is kept by reference, so points the command adds to or removes from it
        /// appear in the next redraw without a new cursor.
        /// </summary>
        private class CalcNormalVectorCursor : GdiCursorBase
        {
            List<System.Drawing.Point> mSelectedPoint;

            public CalcNormalVectorCursor(List<System.Drawing.Point> aTwoPoints)
                : base(new InputSettingsAdapter(), null)
            {
                mSelectedPoint = aTwoPoints;
            }
            protected override void GenerateDrawingInstructions(ICollection pInstructionsToSendToView, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor aView, System.Drawing.Point pViewMouseLocation)
            {
                // With no points there is nothing to draw, so no instruction is pushed for this
                // mouse location.
                if (mSelectedPoint.Count <= 0)
                {
                    return;
                }

                // The 2D and 3D checks are independent, so a view that is both an I2DProjection
                // and a Hoops3dView gets both calls.
                I2DProjection view2D = aView as I2DProjection;
                if (view2D != null)
                {
                    setLinestringFor2D(view2D, aView, pViewMouseLocation);
                }

                Brimeto.Vce.UI.HoopsControls.Hoops3dView view3D = aView as Brimeto.Vce.UI.HoopsControls.Hoops3dView;
                if (view3D != null)
                {
                    setLinestringFor3D(view3D, aView, pViewMouseLocation);
                }
            }
            private void setLinestringFor2D(I2DProjection view2D, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor aView, System.Drawing.Point pViewMouseLocation)
            {
                // Draws nothing unless the rendered view's container is an ISpacialContainer.
                if (!(((IRenderedModel)aView).ViewContainer is ISpacialContainer)) { return; }

                // A polyline needs at least two points. For example, one picked point gives no
                // line, and two give one segment.
                if (mSelectedPoint.Count <= 1)
                {
                    return;
                }

                PolylineDrawingInstruction di = new PolylineDrawingInstruction(aView, mSelectedPoint, true);
                // The line is pushed in XOR mode, and its color is then set from the cursor's
                // CursorColor.
                PushInstruction(di.Xor());
                di.SetComputedColor(CursorColor);
            }
            private void setLinestringFor3D(Brimeto.Vce.UI.HoopsControls.Hoops3dView view3D, Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor aView, System.Drawing.Point pViewMouseLocation)
            {
                if (!(((IRenderedModel)aView).ViewContainer is ISpacialContainer)) { return; }

                if (mSelectedPoint.Count <= 1)
                {
                    return;
                }

                PolylineDrawingInstruction di = new PolylineDrawingInstruction(aView, mSelectedPoint, true);
                PushInstruction(di.Xor());
                di.SetComputedColor(CursorColor);
            }
        }

        /// <summary>
        /// The explicit numbers keep each state's integer value fixed even if the members are
        /// reordered.
        /// </summary>
        private enum EditMode
        {
            New = 0,
            Add = 1,
            Edit = 2,
            Insert = 3,
            DeleteClick = 4,
            Select = 5
        }
    }
}
