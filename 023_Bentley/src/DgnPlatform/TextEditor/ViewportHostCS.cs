/*
 * Hosts the native text editor viewport window inside WPF and turns its native input and OLE
 * drag-drop callbacks into managed events. Handlers receive argument objects and write results
 * back into them, such as the status the OLE callbacks return. Text block and reading order are
 * stored even before a viewport exists and are forwarded only once it does. Cursor handles are
 * loaded lazily into statics shared by every instance.
 */
using System;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace Bentley.DgnPlatform.TextEditor
{
    internal unsafe partial class ViewportHost : HwndHost, IKeyboardInputSink
    {
        #region members
        /// <summary>
        /// Native window that takes Win32 focus in TabInto and is sent the posted paint message in
        /// ReDraw.
        /// </summary>
        HWND__* m_hostWindowHwnd;
        HDC__* m_hostWindowDC;
        /// <summary>
        /// Kept here so the value survives when SetTextBlock is called before the viewport exists.
        /// </summary>
        TextBlock* m_textBlock;
        IDgnTextEditorViewport* m_viewport;
        IDgnTextEditorHost* m_editorHost;
        bool m_wasLastKeyDownHandled;
        bool m_ignoreFocusMessages;
        AutoImeContext* m_imeContext;
        ReadingOrder m_readingOrder;
        ViewportHostMouseEventArgs m_lastClickEvent;
        /// <summary>
        /// Valid only until the seed has been pushed to the viewport; after that the viewport's own
        /// draw options are used.
        /// </summary>
        TextBlockDrawOptions* m_seedTextBlockDrawOptions;
        bool m_isMouseOverSelection;
        ViewportHostIDropTarget* m_iDropTarget;

        /// <summary>
        /// Each cursor has a separate loaded flag, so a load runs at most once per process even if
        /// it returns a null handle.
        /// </summary>
        static HICON__* s_arrowCursor;
        static bool s_arrowCursorHasBeenLoaded;
        static HICON__* s_verticalIBeamCursor;
        static bool s_verticalIBeamCursorHasBeenLoaded;
        static HICON__* s_horizontalIBeamCursor;
        static bool s_horizontalIBeamCursorHasBeenLoaded;

        #endregion // members

        #region functions : OO
        #region events

        public event EventHandler AfterSizeChanged;
        protected void raise_AfterSizeChanged(object value0, EventArgs value1)
        {
            // The delegate is copied to a local so that a handler unsubscribing between the null
            // check and the call cannot leave a null delegate to invoke; every raise_ method below
            // follows this pattern.
            EventHandler raiseToHere = AfterSizeChanged;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostContextMenuEventHandler ViewportContextMenuRequested;
        protected void raise_ViewportContextMenuRequested(object value0, ViewportHostContextMenuEventArgs value1)
        {
            ViewportHostContextMenuEventHandler raiseToHere = ViewportContextMenuRequested;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostKeyEventHandler ViewportKeyDown;
        protected void raise_ViewportKeyDown(object value0, ViewportHostKeyEventArgs value1)
        {
            ViewportHostKeyEventHandler raiseToHere = ViewportKeyDown;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostMouseEventHandler ViewportMouseClick;
        protected void raise_ViewportMouseClick(object value0, ViewportHostMouseEventArgs value1)
        {
            ViewportHostMouseEventHandler raiseToHere = ViewportMouseClick;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostMouseEventHandler ViewportMouseMove;
        protected void raise_ViewportMouseMove(object value0, ViewportHostMouseEventArgs value1)
        {
            ViewportHostMouseEventHandler raiseToHere = ViewportMouseMove;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostMouseWheelEventHandler ViewportMouseWheel;
        protected void raise_ViewportMouseWheel(object value0, ViewportHostMouseWheelEventArgs value1)
        {
            ViewportHostMouseWheelEventHandler raiseToHere = ViewportMouseWheel;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostTextInputEventHandler ViewportTextInput;
        protected void raise_ViewportTextInput(object value0, ViewportHostTextInputEventArgs value1)
        {
            ViewportHostTextInputEventHandler raiseToHere = ViewportTextInput;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostDragDropEventHandler ViewportDragEnter;
        protected void raise_ViewportDragEnter(object value0, ViewportHostDragDropEventArgs value1)
        {
            ViewportHostDragDropEventHandler raiseToHere = ViewportDragEnter;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostDragDropEventHandler ViewportDragOver;
        protected void raise_ViewportDragOver(object value0, ViewportHostDragDropEventArgs value1)
        {
            ViewportHostDragDropEventHandler raiseToHere = ViewportDragOver;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event EventHandler ViewportDragLeave;
        protected void raise_ViewportDragLeave(object value0, EventArgs value1)
        {
            EventHandler raiseToHere = ViewportDragLeave;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        public event ViewportHostDragDropEventHandler ViewportDrop;
        protected void raise_ViewportDrop(object value0, ViewportHostDragDropEventArgs value1)
        {
            ViewportHostDragDropEventHandler raiseToHere = ViewportDrop;

            if (raiseToHere != null)
            {
                raiseToHere(value0, value1);
            }
        }

        #endregion // events
        public IDgnTextEditorViewport* GetViewport()
        {
            return m_viewport;
        }

        public void SetHost(IDgnTextEditorHost* value)
        {
            m_editorHost = value;
        }

        public TextBlockDrawOptions* GetSeedTextBlockDrawOptionsP()
        {
            // You may only query for seed values prior to setting them in the viewport.
            Debug.Assert (null != m_seedTextBlockDrawOptions, "If you got here, you should use GetViewport ()->[Get|Set]TextBlockDrawOptions () instead (the seed value was already pushed and discarded).");
            // The assert only fires in debug builds; in release a null pointer is returned to the
            // caller.
            return m_seedTextBlockDrawOptions;
        }

        public void SetTextBlock(TextBlock* value)
        {
            m_textBlock = value;
            // Forwarded only when a viewport exists; otherwise the stored field is all that
            // changes.
            IDgnTextEditorViewport* viewport = m_viewport;            

            if (null != viewport)
            {
                viewport->SetTextBlock (value);
            }
        }
        #endregion // functions : OO

        #region functions : III

        #region native Win32 methods

        private static HICON__* GetArrowCursor()
        {
            if (!s_arrowCursorHasBeenLoaded)
            {
                // A null module handle with IDC_ARROW loads the standard system arrow cursor.
                s_arrowCursor = LoadCursorW(0, IDC_ARROW);
                s_arrowCursorHasBeenLoaded = true;    
            }
            
            return s_arrowCursor;
        }

        private static HICON__* GetVerticalIBeamCursor()
        {
            if (!s_verticalIBeamCursorHasBeenLoaded)
            {
                // Loads a cursor resource by id from the module in g_dgnDisplayUIHModule, at the
                // resource's own size because width, height and flags are all zero.
                s_verticalIBeamCursor = (HICON__*)LoadImageW (g_dgnDisplayUIHModule, 1001, IMAGE_CURSOR, 0, 0, 0);
                s_verticalIBeamCursorHasBeenLoaded = true;    
            }
            
            return s_verticalIBeamCursor;
        }
        
        private static HICON__* GetHorizontalIBeamCursor()
        {
            if (!s_horizontalIBeamCursorHasBeenLoaded)
            {
                s_horizontalIBeamCursor = (HICON__*)LoadImageW (g_dgnDisplayUIHModule, 1002, IMAGE_CURSOR, 0, 0, 0);
                s_horizontalIBeamCursorHasBeenLoaded = true;    
            }
            return s_horizontalIBeamCursor;
        }

        #region IKeyboardInputSink::members

        bool IKeyboardInputSink.TabInto(TraversalRequest request)
        {
            // WPF focus goes to the element first, then Win32 focus to the hosted window so
            // keystrokes reach the native viewport; returning true tells WPF that focus was
            // accepted.
            Focus();
            SetFocus(m_hostWindowHwnd);
            return true;
        }
        #endregion // IKeyboardInputSink::members
        public static bool IsVKeyDown(int nVirtKey)
        {
            // GetKeyState sets the high-order bit while the key is down; e.g. 0xFF80 masked with
            // 0x8000 is nonzero, giving true, while 0x0001 (toggled but not pressed) gives false.
            return(0 != (GetKeyState(nVirtKey) & 0x8000)) ? true : false;
        }

        public void ReDraw()
        {
            // Posting queues the paint message and returns at once, so drawing happens later on
            // the window's message loop rather than inside this call.
            PostMessageW(m_hostWindowHwnd, WM_PAINT, 0, 0);
        }

        /**
         Publish changes in insert caret state to the viewport.
        */
        public void SetInsertCaret(Caret* caret)
        {
            // Requires a viewport; the caret is forwarded first and the IME composition window is
            // then moved to follow it.
            m_viewport->SetInsertCaret (caret);
            UpdateImeWindowPosition (caret);
        }

        public void SetReadingOrder (ReadingOrder value)
        {
            // Stored even when no viewport exists yet; when one does, the value is pushed and the
            // IME window is repositioned against the viewport's current caret.
            m_readingOrder = value;
            IDgnTextEditorViewport* viewport = m_viewport;
            
            if (null != viewport)
            {
                viewport->SetReadingOrder(value);
                UpdateImeWindowPosition (m_viewport->GetInsertCaret());
                
            }
        }

        public int OleDragEnter(IDataObject* pDataObject, uint grfKeyState, _POINTL pt, uint *pdwEffect)
        {
            // Handlers run synchronously during raise_, and the value they leave in args becomes
            // the OLE return code.
            ViewportHostDragDropEventArgs args = new ViewportHostDragDropEventArgs (pDataObject, grfKeyState, pt, pdwEffect);
            raise_ViewportDragEnter (this, args);
            return args.GetStatus();
        }

        public int OleDragOver(uint grfKeyState, _POINTL pt, uint *pdwEffect)
        {
            // OLE passes no data object on drag-over, so null is stored and handlers must rely on
            // what they kept from drag-enter.
            ViewportHostDragDropEventArgs args = new ViewportHostDragDropEventArgs (null, grfKeyState, pt, pdwEffect);
            raise_ViewportDragOver (this, args);
            return args.GetStatus();
        }
        
        public int OleDragLeave()
        {
            // Whatever handlers do, 0 is returned to OLE.
            raise_ViewportDragLeave (this, EventArgs.Empty);
            
            // No-op
            return 0;
        }
        
        public int OleDrop(IDataObject* pDataObject, uint grfKeyState, _POINTL pt, uint *pdwEffect)
        {
            // Same flow as drag-enter: the data object and effect pointer are packaged, the event
            // is raised, and the handlers' status is returned.
            ViewportHostDragDropEventArgs args = new ViewportHostDragDropEventArgs (pDataObject, grfKeyState, pt, pdwEffect);
            raise_ViewportDrop (this, args);
            return args.GetStatus();
        }
        #endregion // native Win32 methods
        #endregion // functions : III
    };
} // namespace Bentley.DgnPlatform.TextEditor
