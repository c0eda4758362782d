namespace Bentley.DgnPlatform.TextEditor
{
	using System;

	/// <summary>
	///  Store caret state before and after processing <see cref="SpellChecker"/> commands.
	/// </summary>
	internal sealed partial class SpellCheckState : IDisposable
	{
		private unsafe Caret* m_operationStart;
		private unsafe Caret* m_operationEnd;
		private unsafe Caret* m_wordStart;
		private unsafe Caret* m_wordEnd;

		// Provide access to the operationStart caret.
		public unsafe Caret* GetOperationStart()
			{
			return m_operationStart;
			}

		// Provide access to the operationEnd caret.
		public unsafe Caret* GetOperationEnd()
			{
			return m_operationEnd;
			}

		// Provide access to the wordStart caret.
		public unsafe Caret* GetWordStart()
			{
			return m_wordStart;
			}

		// Provide access to the wordEnd caret.
		public unsafe Caret* GetWordEnd()
			{
			return m_wordEnd;
			}

        #region  Lifecycle
        public unsafe SpellCheckState (Caret* operationStart, Caret* operationEnd, Caret* wordStart, Caret* wordEnd)
			{
			// The pointers are nulled first so each setter sees a defined previous value before
			// storing the new caret.
			m_operationStart = null;
			m_operationEnd = null;
			m_wordStart = null;
			m_wordEnd = null;

			// The setters are called in a fixed order: operation range first, then the word range.
			SetOperationStart (operationStart);
			SetOperationEnd (operationEnd);
			SetWordStart (wordStart);
			SetWordEnd (wordEnd);
			}
        #endregion  Lifecycle

        #region IDisposable Implementation

        /// <summary>
        ///  Release the unmanaged resources used by this object.
        /// </summary>
        /// <param name="disposing">
        ///  <c>true</c> to release both managed and unmanaged resources;
        ///  <c>false</c> to release only unmanaged resources.
        /// </param>
        protected void Dispose (bool disposing)
			{
			// Both branches release only unmanaged resources, so the disposing flag makes no
			// difference here.
			if (disposing)
				{
				ReleaseUnmanagedResources ();
				}
			else
				{
				ReleaseUnmanagedResources ();
				}
			}

		// Simple IDisposable pattern.
		public void Dispose()
			{
			Dispose (true);
			GC.SuppressFinalize (this);
			}

        #endregion  IDisposable Implementation   
    }
}
