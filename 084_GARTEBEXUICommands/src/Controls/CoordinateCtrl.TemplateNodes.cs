/*
 * Answers questions about corridor template instructions: whether an instruction is tied to a
 * level, which side of the template its offset chain lies on, and which node it references.
 * GetReferenceNode turns a PreviousNode placeholder into the node that precedes it in the
 * template's node list. IsTargetSide follows those references back through the chain and judges
 * the side from the sign of an offset instruction's numeric offset.
 */
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Geometry;

namespace GARTEBEX.UI.Commands.Controls
{
    public partial class CoordinateCtrl : UserControl
    {
        /// <summary>
        /// Returns true when the instruction is assigned to the given level.
        /// levelRestricted tells whether the instruction limits itself to certain levels.
        /// </summary>
        private static bool IsOnLevel(InstructionBase instruction, uint level, ref bool levelRestricted)
        {
            ConnectBase connect = instruction as ConnectBase;
            if (connect != null && connect.Levels.Contains(level))
            {
                levelRestricted = true;
                return true;
            }

            SideSlopeInstructionBase sideSlope = instruction as SideSlopeInstructionBase;
            if (sideSlope != null && sideSlope.Levels.Contains(level))
            {
                levelRestricted = true;
                return true;
            }

            // No match for the level. The instruction still counts as restricted when either typed
            // Levels list has any entry, or when it is neither a connect nor a side-slope
            // instruction. For example, a connect instruction with empty Levels yields false with
            // levelRestricted false.
            bool connectHasLevels = connect != null && connect.Levels.Count() != 0;
            bool sideSlopeHasLevels = sideSlope != null && sideSlope.Levels.Count() != 0;
            levelRestricted = connectHasLevels || sideSlopeHasLevels || (connect == null && sideSlope == null);
            return false;
        }

        internal static bool IsTargetSide(TemplateBase template, InstructionBase instruction, Side side)
        {
            IVirtualTemplateNode node = instruction as IVirtualTemplateNode;
            OffsetInstructionBase offsetInstruction = instruction as OffsetInstructionBase;
            IVirtualTemplateNode referenceNode = instruction as IVirtualTemplateNode;

            // An offset instruction without levels cannot decide the side, so it is dropped up
            // front.
            if (offsetInstruction != null && offsetInstruction.Levels.Count() == 0)
                offsetInstruction = null;

            while (referenceNode != null)
            {
                referenceNode = GetReferenceNode(template, node);
                // A node replaces the current choice only when its reference has a reference of
                // its own. Later qualifying nodes along the chain overwrite earlier ones.
                if (GetReferenceNode(template, referenceNode) != null)
                {
                    OffsetInstructionBase offsetNode = node as OffsetInstructionBase;
                    if (offsetNode != null && offsetNode.Levels.Count() > 0)
                        offsetInstruction = offsetNode;
                }
                node = referenceNode;
            }

            if (offsetInstruction == null)
                return false;

            // A non-numeric offset gives no sign to test, so no side matches.
            NumericOffset numericOffset = offsetInstruction.Offset as NumericOffset;
            if (numericOffset == null)
                return false;

            // A zero offset satisfies both tests, so an offset of 0.0 is on the target side for
            // Right and for Left alike.
            if (side == Side.Right)
                return numericOffset.Offset >= 0.0;

            return numericOffset.Offset <= 0.0;
        }

        internal static IVirtualTemplateNode GetReferenceNode(TemplateBase template, InstructionBase instruction)
        {
            IVirtualTemplateNode node = instruction as IVirtualTemplateNode;
            if (node != null)
                return GetReferenceNode(template, node);
            return null;
        }

        internal static IVirtualTemplateNode GetReferenceNode(TemplateBase template, IVirtualTemplateNode node)
        {
            IVirtualTemplateNode referenceNode;
            // Side-slope instructions are checked first. Any other node must be an offset
            // instruction to have a reference at all.
            if (node is SideSlopeInstruction)
            {
                referenceNode = ((SideSlopeInstruction)node).ReferenceNode;
            }
            else
            {
                OffsetInstructionBase offsetInstruction = node as OffsetInstructionBase;
                referenceNode = offsetInstruction != null ? offsetInstruction.ReferenceNode : null;
            }

            if (referenceNode == PreviousNode.Instance)
            {
                IVirtualTemplateNode[] nodes = template.GetNodes();
                int index = 0;
                for (int i = 0; i < nodes.Length; i++)
                {
                    if (nodes[i] == node)
                        break;
                    index++;
                }

                // For the first node (index 0) the result is null. If the node is not in the list,
                // index equals the length and the placeholder is returned unchanged.
                if (nodes != null && nodes.Count() > index)
                    referenceNode = index > 0 ? nodes[index - 1] : null;
            }

            return referenceNode;
        }
    }
}
