using System.Drawing;
using System.Linq;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    public partial class MoveObjectsCommandHelper
    {
        private partial class ShowDragHandler
        {
            /// <summary>
            /// Draws the objects being moved where the drag puts them: moved from the start point to the cursor, or turned about the
            /// start point by the drag angle; the objects drawn are the ones the snapping leaves out.
            /// </summary>
            private void ShowMove(IViewSupportsCursor view)
            {
                TransformData transform = double.IsNaN(_rotateAngle)
                    ? CreateTransformData(_fromPoint, _toPoint, _inputData.UCSMatrix, double.NaN, double.NaN, false)
                    : DoRotateObjectDrag();
                _objectsToMove = new System.Collections.Generic.HashSet<uint>(_inputData.ObjectsToMove.Select(o => o.serial));
                if (transform == null || view == null)
                {
                    return;
                }

                using (IViewNativeDrawingInstructions drawing = view.NewDrawingControl(1, Color.Gray, ReasonToDraw.CURSOR))
                {
                    foreach (var (_, entity) in _inputData.ObjectsToMove)
                    {
                        if (entity is IPolyseg line)
                        {
                            drawing.DrawLine(line.ComputePolySeg().ToPoint3DArray().Select(transform.Apply).ToArray(), 1, true);
                        }
                    }
                }
            }
        }
    }
}
