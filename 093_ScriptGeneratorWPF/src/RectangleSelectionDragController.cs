/*
 * Runs a one-shot rectangular selection gesture on a text area. Begin hooks preview mouse and key
 * handlers. A left press records the start position and captures the mouse, each move stretches a
 * RectangleSelection to the pointer, and the release commits it and calls End to unhook
 * everything. Escape during a drag restores the earlier selection and keeps listening, while
 * Escape when no drag is running ends the mode.
 */
using ICSharpCode.AvalonEdit;
using System.Windows;
using System.Windows.Input;
using ICSharpCode.AvalonEdit.Editing;

namespace ScriptGeneratorWPF
{
    public class RectangleSelectionDragController
    {
        private readonly TextArea textArea;
        private bool isActive = false;
        private TextViewPosition? startPosition = null;

        // Saved selection before drag, to restore on Escape
        private Selection selectionBeforeDrag = null;

        public bool IsActive => isActive;

        public RectangleSelectionDragController(TextArea textArea)
        {
            this.textArea = textArea;
        }

        public void Begin()
        {
            // Guards against subscribing twice, which would make each handler run twice per event.
            if (isActive) return;
            isActive = true;

            textArea.PreviewMouseLeftButtonDown += TextArea_PreviewMouseLeftButtonDown;
            textArea.PreviewMouseMove += TextArea_PreviewMouseMove;
            textArea.PreviewMouseLeftButtonUp += TextArea_PreviewMouseLeftButtonUp;
            textArea.PreviewKeyDown += TextArea_PreviewKeyDown;
        }

        public void End()
        {
            if (!isActive) return;
            isActive = false;
            startPosition = null;

            textArea.PreviewMouseLeftButtonDown -= TextArea_PreviewMouseLeftButtonDown;
            textArea.PreviewMouseMove -= TextArea_PreviewMouseMove;
            textArea.PreviewMouseLeftButtonUp -= TextArea_PreviewMouseLeftButtonUp;
            textArea.PreviewKeyDown -= TextArea_PreviewKeyDown;

            // Releases capture that is still held when End is called from outside while a drag
            // owns the mouse.
            if (textArea.IsMouseCaptured)
                textArea.ReleaseMouseCapture();
        }

        // Converts the mouse point from TextView-local coordinates to document visual coordinates
        // by adding the scroll offset before asking the TextView for a position.
        private TextViewPosition? GetPosition(MouseEventArgs e)
        {
            Point pointInTextView = e.GetPosition(textArea.TextView);
            Point pointInTextArea = pointInTextView + textArea.TextView.ScrollOffset;
            return textArea.TextView.GetPosition(pointInTextArea);
        }

        private void TextArea_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextViewPosition? pos = GetPosition(e);
            if (!pos.HasValue) return;

            // Saved before the drag so that Escape can put it back.
            selectionBeforeDrag = textArea.Selection;
            startPosition = pos.Value;
            textArea.CaptureMouse();
            // Marking the event handled keeps the text area's own mouse handling from starting a
            // normal selection.
            e.Handled = true;
        }

        private void TextArea_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Ignores moves before a press, and moves made while the left button is up.
            if (!startPosition.HasValue || e.LeftButton != MouseButtonState.Pressed) return;

            TextViewPosition? pos = GetPosition(e);
            if (!pos.HasValue) return;

            textArea.Selection = new RectangleSelection(textArea, startPosition.Value, pos.Value);
            // Moving the caret along with the selection lets BringCaretToView scroll the view when
            // the drag passes an edge.
            textArea.Caret.Position = pos.Value;
            textArea.Caret.BringCaretToView();
            e.Handled = true;
        }

        private void TextArea_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (!startPosition.HasValue) return;

            TextViewPosition? pos = GetPosition(e);
            // If the release point maps to no position, the rectangle collapses to the start
            // point.
            TextViewPosition endPos = pos ?? startPosition.Value;

            textArea.Selection = new RectangleSelection(textArea, startPosition.Value, endPos);
            startPosition = null;
            if (textArea.IsMouseCaptured)
                textArea.ReleaseMouseCapture();
            e.Handled = true;

            // Each gesture is single-use, so Begin must be called again for the next one.
            End();
        }

        private void TextArea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Escape) return;

            if (startPosition.HasValue) // drag in progress — restore the pre-drag selection
            {
                // With no saved selection, falls back to an empty selection at the caret.
                textArea.Selection = selectionBeforeDrag ?? Selection.Create(textArea,
                    textArea.Caret.Offset, textArea.Caret.Offset);
                startPosition = null;
                if (textArea.IsMouseCaptured)
                    textArea.ReleaseMouseCapture();
            }
            else
            {
                End();
            }

            e.Handled = true;
        }
    }
}
