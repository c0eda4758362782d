using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.UI
{
    /// <summary>An instruction to draw text.</summary>
    public class TextDrawingInstruction : DrawingInstruction
    {
        #region Storage

        private Point anchorPoint;
        private Point3D anchorPoint3D;
        private string text;
        private bool uses3D;

        #endregion

        #region ConstructorDefinition

        /// <summary>Constructs a text drawing instruction using a <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> as in the traditional UI.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that drawing occurs on.</param>
        /// <param name="anchorPoint">the <see cref="T:System.Drawing.Point">
        ///   <cref see="CR_71570" />
        /// </see> used to position the text.</param>
        /// <param name="text">a <see cref="T:System.String">
        ///   <cref see="T:System.String" />
        /// </see> that is displayed.</param>
        public TextDrawingInstruction(IViewSupportsCursor renderSurface, Point anchorPoint, string text) : base(renderSurface)
        {
            this.uses3D = false;
            this.text = text;
            this.anchorPoint = anchorPoint;
        }

        /// <summary>Constructs a text drawing instruction using a <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see>.</summary>
        /// <param name="renderSurface">an <see cref="T:Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor">
        ///   <cref see="CR_76087" />
        /// </see> that drawing occurs on.</param>
        /// <param name="anchorPoint">the <see cref="T:Brimeto.Vce.Geometry.Point3D">
        ///   <cref see="CR_77375" />
        /// </see> used to position the text.</param>
        /// <param name="text">a <see cref="T:System.String">
        ///   <cref see="T:System.String" />
        /// </see> that is displayed.</param>
        public TextDrawingInstruction(IViewSupportsCursor renderSurface, Point3D anchorPoint, string text) : base(renderSurface)
        {
            this.uses3D = true;
            this.anchorPoint3D = anchorPoint;
            this.text = text;
        }
        #endregion

        #region DrawingInstruction Members

        /// <summary>
        ///   <newkeyword propName="NewKeyword">
        ///   This member overrides <see cref="M:Brimeto.Sdk.UI.DrawingInstruction.DoPenMovement(Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions)" />.</newkeyword>
        ///</summary>
        /// <param name="device">see <see cref="DrawingInstruction" /></param>
        /// <remarks>
        ///   <para>see <see cref="DrawingInstruction" />
        ///   </para>
        ///   <para>This member overrides <see cref="DrawingInstruction.DoPenMovement(Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions)" />.</para>
        ///</remarks>
        protected override void DoPenMovement(Brimeto.Sdk.Interfaces.UI.IViewNativeDrawingInstructions device)
        {
            if (device == null)
                return;

            if (!uses3D)
            {
                device.DrawText(anchorPoint, text);
                return;
            }

            device.DrawText(anchorPoint3D, text);
        }
        #endregion
    }
}
