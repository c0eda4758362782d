/*
 * Defines the abstract base Text Editor window, which forwards editing, scrolling and
 * reading-order changes to a ViewportHost and to native text block and caret objects reached
 * through pointers. Viewport key events are sent to per-key handlers, and a handled key triggers a
 * redraw. Insertions are wrapped between PreAtomicInsert and PostAtomicInsert. Caret updates run
 * in a fixed order: the caret is set, the paragraph and run properties for new text are copied
 * from it, it is scrolled into view, and the style change is announced. Closing the window
 * disposes the viewport host.
 */
namespace Bentley.DgnPlatform.TextEditor
{
	using System;
	using System.Diagnostics;
	using System.Windows;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;

	/// <summary>
	///  Base window for the Text Editor.
	/// </summary>
	internal abstract partial class EditorWindowBase : Window, IDgnTextEditor, IDisposable
	{
		/// <summary>
		/// Set by SetHost, which also passes the same pointer on to the viewport host.
		/// </summary>
		protected unsafe IDgnTextEditorHost* m_editorHost;
		/// <summary>
		/// Returned by GetTextBlock; inserts of breaks and tabs go to it, and so do the paragraph
		/// and run properties that UpdateInsertCaret copies from the caret.
		/// </summary>
		protected unsafe TextBlock* m_textBlock;
		protected unsafe Caret* m_lastLateralCaret;
		protected ViewportHost m_vpHost;
		protected ScrollBar m_vScroll;
		protected ScrollBar m_hScroll;
		protected bool m_selectWordsOnDrag;
		protected bool m_hadSelectionOnMouseDown;
		protected Point m_lastLeftMouseDownPosition;
		protected bool m_hasInitiatedDrag;
		protected bool m_isCreatingSelectionRange;
		protected bool m_hasHandledDropOnSelf;

		/// <summary>
		/// InsertStyle is read-only to outside callers, so only this key (through the protected
		/// setter) can change it.
		/// </summary>
		protected static readonly DependencyPropertyKey InsertStylePropertyKey =
			DependencyProperty.RegisterReadOnly ("InsertStyle", typeof (UIInsertStyleProperties), typeof (EditorWindowBase), new FrameworkPropertyMetadata ());

		public static readonly DependencyProperty InsertStyleProperty = InsertStylePropertyKey.DependencyProperty;

		/// <summary>
		/// Defaults to 0, and the arrow-key handlers only handle the values 0, 1 and 2.
		/// </summary>
		public static readonly DependencyProperty InputDirectionProperty =
			DependencyProperty.Register ("InputDirection", typeof (int), typeof (EditorWindowBase), new FrameworkPropertyMetadata (0, new PropertyChangedCallback (OnInputDirectionChanged)));

		public UIInsertStyleProperties InsertStyle
			{
			get { return (UIInsertStyleProperties) GetValue (InsertStyleProperty); }
			protected set { SetValue (InsertStylePropertyKey, value); }
			}

		public int InputDirection
			{
			get { return (int) GetValue (InputDirectionProperty); }
			set { SetValue (InputDirectionProperty, value); }
			}

		protected virtual void OnInputDirectionChanged (DependencyPropertyChangedEventArgs args)
			{
			// The int is cast straight to ReadingOrder, so the viewport and the arrow-key mapping
			// share the same numbering.
			m_vpHost.SetReadingOrder ((ReadingOrder) (int) args.NewValue);
			UpdateScrollBars ();
			}

		/// <summary>
		/// The static callback registered with the property metadata passes each change to the
		/// instance's virtual overload, so subclasses can override it.
		/// </summary>
		public static void OnInputDirectionChanged (DependencyObject sender, DependencyPropertyChangedEventArgs args)
			{
			((EditorWindowBase) sender).OnInputDirectionChanged (args);
			}

		private void ReleaseResources ()
			{
			ReleaseUnmanagedResources ();
			}

		protected override void OnClosed (EventArgs args)
			{
			// The host is disposed before base.OnClosed runs, so the viewport is released even if
			// Dispose is never called.
			IDisposable vpHost = m_vpHost;
			if (null != vpHost)
				vpHost.Dispose ();

			base.OnClosed (args);
			}

		protected override void OnPreviewMouseWheel (MouseWheelEventArgs args)
			{
			base.OnPreviewMouseWheel (args);
			}

		public virtual void ShowEditorWindow ()
			{
			Show ();
			OnFirstShow ();
			}

		public virtual void CloseEditorWindow ()
			{
			Close ();
			}

		public virtual void ReDraw ()
			{
			m_vpHost.ReDraw ();
			}

		public virtual void RefreshBackgroundColor ()
			{
			m_vpHost.RefreshBackgroundColor ();
			}

		public virtual void RefreshTextLevel ()
			{
			m_vpHost.RefreshTextLevel ();
			}

		/// <summary>
		/// The pointer is stored, not owned, and the same host goes to the viewport.
		/// </summary>
		public unsafe void SetHost (IDgnTextEditorHost* value)
			{
			m_editorHost = value;
			m_vpHost.SetHost (value);
			}

		public virtual unsafe TextBlock* GetTextBlock ()
			{
			return m_textBlock;
			}

		public virtual void OnAvailableTextStylesChanged ()
			{
			}

		/// <summary>
		/// Formats the caret as paragraph, line, run and character index followed by its direction,
		/// for example "2, 0, 1, 5 (Forward)". An unknown direction asserts and prints "???".
		/// </summary>
		private static unsafe string CreateCaretDebugString (Caret* caret)
			{
			string direction = "???";

			switch (caret->GetMotionDirection ())
				{
				case CaretMotionDirection.Forward:
					direction = "Forward";
					break;

				case CaretMotionDirection.Backward:
					direction = "Backward";
					break;

				case CaretMotionDirection.VisualLeading:
					direction = "Visual Leading";
					break;

				case CaretMotionDirection.VisualTrailing:
					direction = "Visual Trailing";
					break;

				default:
					Debug.Assert (false, "Unknown CaretMotionDirection");
					break;
				}

			return string.Format ("{0}, {1}, {2}, {3} ({4})", caret->GetParagraphIndex (), caret->GetLineIndex (), caret->GetRunIndex (), caret->GetCharacterIndex (), direction);
			}

		protected virtual unsafe void SetInsertCaret (Caret* value)
			{
			m_vpHost.SetInsertCaret (value);
			Debug.WriteLine ("EditorWindowBase: Insert Caret = " + CreateCaretDebugString (value));
			}

		protected virtual unsafe void SetSelectionAnchorCaret (Caret* value)
			{
			m_vpHost.GetViewport ()->SetSelectionAnchorCaret (value);

			// The anchor may be null, which clears the selection range, so the null case is logged
			// separately.
			if (null == value)
				Debug.WriteLine ("EditorWindowBase: Selection Anchor Caret = {NULL}");
			else
				Debug.WriteLine ("EditorWindowBase: Selection Anchor Caret = " + CreateCaretDebugString (value));
			}

		/// <summary>
		/// The order matters: properties for added text are taken from the caret's paragraph and
		/// run only when they are non-null. The style announcement passes both the insert caret and
		/// the current anchor, so a selection range can be reported.
		/// </summary>
		protected virtual unsafe void UpdateInsertCaret (Caret* caret, bool updateLastLateralCaret, bool updateActiveStyle)
			{
			SetInsertCaret (caret);

			if (updateLastLateralCaret)
				SetLastLateralCaret (caret);

			Paragraph* paragraph = caret->GetParagraph ();
			if (null != paragraph)
				m_textBlock->SetParagraphPropertiesForAdd (paragraph->GetProperties ());

			EnsureCaretIsInView (caret);

			if (updateActiveStyle)
				{
				Run* run = caret->GetRun ();
				if (null != run)
					m_textBlock->SetRunPropertiesForAdd (run->GetProperties ());

				AnnounceInsertStyleChanged (caret, m_vpHost.GetViewport ()->GetSelectionAnchorCaret ());
				}
			}

		/// <summary>
		/// If virtual key 16 is not down, the anchor is cleared. If it is down and no anchor
		/// exists, the anchor starts at the current insert caret. An existing anchor is kept, so
		/// the range grows from where it began.
		/// </summary>
		protected virtual unsafe void UpdateSelectionRangeState ()
			{
			if (!ViewportHost.IsVKeyDown (16))
				SetSelectionAnchorCaret (null);
			else if (null == m_vpHost.GetViewport ()->GetSelectionAnchorCaret ())
				SetSelectionAnchorCaret (m_vpHost.GetViewport ()->GetInsertCaret ());
			}

		/// <summary>
		/// Forwards with true, which is the default for the second argument.
		/// </summary>
		protected virtual unsafe void PostAtomicInsert (Caret* newInsertCaret)
			{
			PostAtomicInsert (newInsertCaret, true);
			}

		protected virtual void OnViewportAfterSizeChanged (object sender, EventArgs e)
			{
			UpdateScrollBars ();
			}

		/// <summary>
		/// Events that are already handled are ignored. Unlisted keys return at the default case
		/// without a redraw, and listed keys redraw only when their handler reports that it handled
		/// the key.
		/// </summary>
		protected virtual void OnViewportKeyDown (object sender, ViewportHostKeyEventArgs args)
			{
			if (args.GetWasHandled ())
				return;

			switch (args.GetKey ())
				{
				case Key.Home:
					args.SetWasHandled (HandleViewportHomeKey ());
					break;

				case Key.Back:
					args.SetWasHandled (HandleViewportBackSpaceKey ());
					break;

				case Key.Tab:
					args.SetWasHandled (HandleViewportTabKey ());
					break;

				case Key.Return:
					args.SetWasHandled (HandleViewportEnterKey ());
					break;

				case Key.Prior:
					args.SetWasHandled (HandleViewportPageKey (false));
					break;

				case Key.Next:
					args.SetWasHandled (HandleViewportPageKey (true));
					break;

				case Key.End:
					args.SetWasHandled (HandleViewportEndKey ());
					break;

				case Key.Left:
					args.SetWasHandled (HandleViewportLeftArrowKey ());
					break;

				case Key.Up:
					args.SetWasHandled (HandleViewportUpArrowKey ());
					break;

				case Key.Right:
					args.SetWasHandled (HandleViewportRightArrowKey ());
					break;

				case Key.Down:
					args.SetWasHandled (HandleViewportDownArrowKey ());
					break;

				case Key.Delete:
					args.SetWasHandled (HandleViewportDeleteKey ());
					break;

				case Key.A:
					args.SetWasHandled (HandleViewportAKey ());
					break;

				default:
					return;
				}

			if (args.GetWasHandled ())
				ReDraw ();
			}

		protected virtual void OnViewportMouseWheel (object sender, ViewportHostMouseWheelEventArgs args)
			{
			if (args.GetWasHandled ())
				return;

			// The delta is counted in steps of 120, and the sign is reversed. With SmallChange 16,
			// a delta of 120 gives -16 (scrolling toward Minimum), and a delta of -240 gives +32.
			double change = m_vScroll.SmallChange * (-args.GetDelta () / 120.0);
			double newValue = m_vScroll.Value + change;

			// The new value is clamped to the scroll bar range, and it is only assigned when it
			// actually changes.
			if (newValue < m_vScroll.Minimum)
				newValue = m_vScroll.Minimum;
			else if (newValue > m_vScroll.Maximum)
				newValue = m_vScroll.Maximum;

			if (newValue != m_vScroll.Value)
				m_vScroll.Value = newValue;

			// The event is marked handled even when the value was already at a limit.
			args.SetWasHandled (true);
			}

		protected override void OnGiveFeedback (GiveFeedbackEventArgs args)
			{
			base.OnGiveFeedback (args);
			}

		protected override void OnQueryContinueDrag (QueryContinueDragEventArgs args)
			{
			base.OnQueryContinueDrag (args);
			}

		/// <summary>
		/// The 1 bit of the allowed effects is read as copy and the 2 bit as move. Move is chosen
		/// unless the control bit (8) is set and copy is allowed. Examples: allowed 3 without
		/// control gives 2, with control gives 1; allowed 1 gives 1 either way. If neither bit is
		/// set, the method returns Error and leaves *dropEffect unchanged.
		/// </summary>
		private static unsafe Bentley.BentleyStatus ConfigureDropEffect (uint* dropEffect, uint keyState)
			{
			bool isControlDown = 8u == (keyState & 8u);
			uint allowedEffects = *dropEffect;
			bool canCopy = 1u == (allowedEffects & 1u);
			bool canMove = 2u == (allowedEffects & 2u);

			if (!canCopy && !canMove)
				return Bentley.BentleyStatus.Error;

			uint effect;
			if ((!isControlDown || !canCopy) && canMove)
				effect = 2u;
			else
				effect = 1u;

			*dropEffect = effect;
			return Bentley.BentleyStatus.Success;
			}

		protected virtual unsafe void OnViewportDragLeave (object sender, EventArgs e)
			{
			// Clearing the drop caret and redrawing removes the drop position shown during the
			// drag.
			m_vpHost.GetViewport ()->SetDropCaret (null);
			m_vpHost.ReDraw ();
			}

		protected virtual bool HandleViewportLeftArrowKey ()
			{
			// Reading order 0 moves back a letter and 1 moves forward a letter. Order 2 moves
			// forward a line, so the horizontal keys step through lines. Any other value asserts
			// and reports the key as unhandled.
			switch (InputDirection)
				{
				case 0:
					return RetreatLetterOnArrowKey ();
				case 1:
					return AdvanceLetterOnArrowKey ();
				case 2:
					return AdvanceLineOnArrowKey ();
				}

			Debug.Assert (false, "Unknown ReadingOrder.");
			return false;
			}

		protected virtual bool HandleViewportRightArrowKey ()
			{
			switch (InputDirection)
				{
				case 0:
					return AdvanceLetterOnArrowKey ();
				case 1:
					return RetreatLetterOnArrowKey ();
				case 2:
					return RetreatLineOnArrowKey ();
				}

			Debug.Assert (false, "Unknown ReadingOrder.");
			return false;
			}

		protected virtual bool HandleViewportUpArrowKey ()
			{
			// Orders 0 and 1 share line motion for the vertical keys; order 2 moves by letter
			// instead.
			switch (InputDirection)
				{
				case 0:
				case 1:
					return RetreatLineOnArrowKey ();
				case 2:
					return RetreatLetterOnArrowKey ();
				}

			Debug.Assert (false, "Unknown ReadingOrder.");
			return false;
			}

		protected virtual bool HandleViewportDownArrowKey ()
			{
			switch (InputDirection)
				{
				case 0:
				case 1:
					return AdvanceLineOnArrowKey ();
				case 2:
					return AdvanceLetterOnArrowKey ();
				}

			Debug.Assert (false, "Unknown ReadingOrder.");
			return false;
			}

		protected virtual unsafe bool HandleViewportEnterKey ()
			{
			PreAtomicInsert ();

			// With virtual key 16 down, a line break is inserted instead of a paragraph break.
			if (ViewportHost.IsVKeyDown (16))
				m_textBlock->InsertLineBreak (m_vpHost.GetViewport ()->GetInsertCaret ());
			else
				m_textBlock->InsertParagraphBreak (m_vpHost.GetViewport ()->GetInsertCaret ());

			PostAtomicInsert (1u);
			return true;
			}

		protected virtual unsafe bool HandleViewportTabKey ()
			{
			PreAtomicInsert ();
			m_textBlock->InsertTab (m_vpHost.GetViewport ()->GetInsertCaret ());
			PostAtomicInsert (1u);
			return true;
			}

		/// <summary>
		/// The scroll bar value becomes the viewport's offset directly, and then the view is
		/// redrawn.
		/// </summary>
		protected virtual unsafe void OnVScrollValueChanged (object sender, RoutedPropertyChangedEventArgs<double> args)
			{
			m_vpHost.GetViewport ()->SetVerticalScrollOffset (args.NewValue);
			m_vpHost.ReDraw ();
			}

		protected virtual unsafe void OnHScrollValueChanged (object sender, RoutedPropertyChangedEventArgs<double> args)
			{
			m_vpHost.GetViewport ()->SetHorizontalScrollOffset (args.NewValue);
			m_vpHost.ReDraw ();
			}

		/// <summary>
		///  Release the resources used by this object.
		/// </summary>
		/// <param name="disposing">
		///  <c>true</c> when called from <see cref="Dispose()"/>; <c>false</c> otherwise.
		/// </param>
		protected virtual void Dispose (bool disposing)
			{
			// Both branches end in ReleaseUnmanagedResources, because ReleaseResources only calls
			// that method.
			if (disposing)
				ReleaseResources ();
			else
				ReleaseUnmanagedResources ();
			}

		public void Dispose ()
			{
			Dispose (true);
			// SuppressFinalize runs after the release, so finalization does not release the
			// resources a second time.
			GC.SuppressFinalize (this);
			}
	}
}
