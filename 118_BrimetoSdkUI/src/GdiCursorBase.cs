using System;
using System.Collections;

using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// This is a simple base class for GDI-based cursors.  These cursors are only
	/// dependent on mouse position and nothing else.  This base class provides a
	/// cursor color taken from the input settings.
	/// </summary>
	public abstract class GdiCursorBase : ISimpleCursor, IDisposable
    {
        #region Fields

        /// <summary>
        /// A new collection is made on every Show call, so PushInstruction must only be called from
        /// within GenerateDrawingInstructions.
        /// </summary>
        private DrawingInstructionHidingCollection m_DrawingInstructions;

        protected IInputSettings m_InputSettings;
		#endregion Fields

		#region Constructors

		/// <summary>
		/// Constructs a new named GdiCursorBase.
		/// </summary>
		/// <param name="inputSettings">A collection of input settings.</param>
		/// <param name="serviceProvider">A provider of services used to retrieve missing inputSettings</param>
		protected GdiCursorBase(IInputSettings inputSettings = null, IServiceProvider serviceProvider = null)
		{
			// Explicit settings win over the service provider. If neither supplies settings the
			// field is null, and CursorColor and OrthoCursor's aperture will throw.
			m_InputSettings = inputSettings ?? serviceProvider?.GetService(typeof(IInputSettings)) as IInputSettings;
		}

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Read-only in effect: the color always comes from the input settings, and assignments are
        /// silently dropped.
        /// </summary>
        public System.Drawing.Color CursorColor
		{
			get
            {
				return m_InputSettings.CursorColor;
			}
			set
            {
				// Ignore
			}
		}

        #endregion Properties

        #region Methods

        /// <returns>The cursor to show, or null.</returns>
		public ICursor Show(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition)
		{
			m_DrawingInstructions = new DrawingInstructionHidingCollection();

			GenerateDrawingInstructions(viewCollection, messagingView, mousePosition);

			// An empty collection becomes null, so callers can tell that there is nothing to draw.
			return m_DrawingInstructions.Count != 0 ? m_DrawingInstructions : null;
		}

		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// Clients that override this method should always call the corresponding base class method.
		/// </summary>
		/// <param name="disposing">When true, clean up managed resources, else clean up unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
		}

		/// <summary>
		/// Performs the COM drawing instructions based upon the input of the underlying generic type.
		/// Consumes the many overloaded PushInstruction methods defined in the Drawing manager/base.
		/// </summary>
		/// <param name="viewCollection">A collection of all relevant views.</param>
		/// <param name="messagingView">The view sending the cursor and receiving the picks.</param>
		/// <param name="mousePosition">The position of the mouse, in the messagingView's pixels.</param>
		protected abstract void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition);

        /// <summary>
        /// Method called by subclasses to emplace instructions.
        /// </summary>
        /// <param name="instruction">The instruction to add.</param>
		protected void PushInstruction(DrawingInstruction instruction)
		{
			m_DrawingInstructions.PushInstruction(instruction);
		}
		#endregion Methods

        /// <summary>A rubber-box cursor angle as 084's coordinate control's designer gives it: a number cast to this type.</summary>
        public struct a
        {
            private readonly double value;

            private a(double value) { this.value = value; }

            public static explicit operator a(int value) => new a(value);

            public static implicit operator double(a angle) => angle.value;
        }
	}
}
