using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bentley.DgnPlatform.TextEditor
{
    /// <summary>
    /// Carries one mouse event from the native viewport to managed handlers, which report back
    /// through the handled and redraw flags.
    /// </summary>
    internal sealed class ViewportHostMouseEventArgs : EventArgs
    {
        ViewportHostMouseButton m_button;
        MouseButtonState m_buttonState;
        /// <summary>
        /// Stored as a byte, so a count above 255 would wrap around.
        /// </summary>
        byte m_clickCount;
        /// <summary>
        /// A tick count is an unsigned millisecond counter that wraps, so compare two ticks by
        /// subtracting them rather than with less-than.
        /// </summary>
        uint m_clickTick;
        /// <summary>
        /// Position in viewport client pixels, as supplied by the native window host.
        /// </summary>
        int m_xCoordinate;
        int m_yCoordinate;
        /// <summary>
        /// Handlers set this to stop later handlers and native default processing from acting on
        /// the event.
        /// </summary>
        bool m_wasHandled;
        /// <summary>
        /// Handlers set this to ask the host to repaint once the event has been handled.
        /// </summary>
        bool m_shouldReDraw;
        
        #region functions : OO

        public ViewportHostMouseButton GetButton()
        {
            return m_button;
        }
        public MouseButtonState GetButtonState()
        {
            return m_buttonState;
        }
        public byte GetClickCount()
        {
            return m_clickCount;
        }
        public uint GetClickTick()
        {
           return m_clickTick;
        }
        public int GetXCoordinate()
        {
           return m_xCoordinate;
        }
        public int GetYCoordinate()
        {
           return m_yCoordinate;
        }

        /**
         @returns true if no other eventhandler should intercept 
        **/
        public bool GetWasHandled()
        {
            return m_wasHandled;
        }
        public void SetWasHandled(bool value)
        {
           m_wasHandled = value;
        }
        
        /**
         @returns true if the viewport should re draw after this event was handled 
        **/
        public bool GetShouldReDraw()
        {
           return m_shouldReDraw;
        }
        public void SetShouldReDraw(bool value)
        {
           m_shouldReDraw = value;
        }

        #endregion // functions : OO
        
        #region functions : III

        /**
         Constructs a ViewportHostMouseEventArgs object.
        @param [in] button            See #GetButton.
        @param [in] buttonState       See #GetButtonState.
        @param [in] clickCount        See #GetClickCount.
        @param [in] clickTick         See #GetClickTick.
        @param [in] xCoordinate       See #GetXCoordinate.
        @param [in] yCoordinate       See #GetYCoordinate.
        @remarks wasHandled will be initialized to false.
                 shouldReDraw will be initialized to false.
        **/
        public ViewportHostMouseEventArgs
                    (
                    ViewportHostMouseButton    button,
                    MouseButtonState           buttonState,
                    byte                       clickCount,
                    uint                       clickTick,
                    int                        xCoordinate,
                    int                        yCoordinate
                    )
        {
            m_button = button;
            m_buttonState = buttonState;
            m_clickCount = clickCount;
            m_clickTick = clickTick;
            m_xCoordinate = xCoordinate;
            m_yCoordinate = yCoordinate;
            m_wasHandled = false;
            m_shouldReDraw = false;
        }
        #endregion // functions : III
    };
    
    /// <summary>
    /// Mouse wheel data; the orientation tells a vertical wheel from a horizontal tilt.
    /// </summary>
    internal sealed class ViewportHostMouseWheelEventArgs : EventArgs
    {
        /// <summary>
        /// A signed wheel delta; its sign gives the direction of rotation.
        /// </summary>
        int m_delta;
        Orientation m_orientation;
        bool m_wasHandled;
        
        #region functions : OO

        public int GetDelta()
        {
          return m_delta;
        }
        public Orientation GetOrientation()
        {
          return m_orientation;
        }

        /**
         @returns true if no other eventhandler should intercept 
        **/
        public bool GetWasHandled()
        {
            return m_wasHandled;
        }
        public void SetWasHandled(bool value)
        {
           m_wasHandled = value;
        }
        
        #endregion // functions : OO

        #region functions : III

        /**
         Constructs a ViewportHostMouseWheelEventArgs object.
        @param [in] delta             See #GetDelta.
        @param [in] orientation       See #GetOrientation.
        @remarks wasHandled will be initialized to false.
        **/
        public ViewportHostMouseWheelEventArgs
                    (
                    int          delta,
                    Orientation  orientation
                    )
        {
            m_delta = delta;
            m_orientation = orientation;
            m_wasHandled = false;
        }

        #endregion // functions : III
    };

    /// <summary>
    /// Key data raised before the native window processes the key itself.
    /// </summary>
    internal sealed class ViewportHostKeyEventArgs : EventArgs
    {
        Key m_key;
        /// <summary>
        /// KeyStates is a flags value, so test Down and Toggled with a bitwise AND, not equality.
        /// </summary>
        KeyStates m_keyState;
        bool m_wasHandled;
        
        #region functions : OO

        public Key GetKey()
        {
            return m_key;
        }
        public KeyStates GetKeyState()
        {
            return m_keyState;
        }

        /**
         @returns true if no other eventhandler should intercept 
        **/
        public bool GetWasHandled()
        {
            return m_wasHandled;
        }
        public void SetWasHandled(bool value)
        {
           m_wasHandled = value;
        }
        
        #endregion // functions : OO

        #region functions : III

        /**
         Constructs a ViewportHostKeyEventArgs object.
        @param [in] key              See #GetKey.
        @param [in] keyState         See #GetKeyState.
        @remarks wasHandled will be initialized to false.
        **/
        public ViewportHostKeyEventArgs
                    (
                    Key        key,
                    KeyStates  keyState
                    )
        {
            m_key = key;
            m_keyState = keyState;
            m_wasHandled = false;
        }

        #endregion // functions : III
    };

    /// <summary>
    /// Carries composed text, for example IME output, as opposed to raw key presses.
    /// </summary>
    internal sealed class ViewportHostTextInputEventArgs : EventArgs
    {
        /// <summary>
        /// May hold more than one character when an IME commits a whole composition at once.
        /// </summary>
        string m_text;
        bool m_wasHandled;
        
        #region functions : OO

        public string GetText()
        {
          return m_text;
        }

        /**
         @returns true if no other eventhandler should intercept 
        **/
        public bool GetWasHandled()
        {
            return m_wasHandled;
        }
        public void SetWasHandled(bool value)
        {
           m_wasHandled = value;
        }
        
        #endregion // functions : OO

        #region functions : III

        /**
         Constructs a ViewportHostTextInputEventArgs object.
        @param [in] text             See #GetText.
        @remarks wasHandled will be initialized to false.
        **/
        public ViewportHostTextInputEventArgs
                    (
                    string     text
                    )
        {
            m_text = text;
            m_wasHandled = false;
        }

        #endregion // functions : III
    };

    /// <summary>
    /// Request to open a context menu at the given viewport pixel position.
    /// </summary>
    internal sealed class ViewportHostContextMenuEventArgs : EventArgs
    {
        int m_x;
        int m_y;
        bool m_wasHandled;
        
        #region functions : OO

        public int GetX()
        {
          return m_x;
        }
        public int GetY()
        {
            return m_y;
        }

        /**
         @returns true if no other eventhandler should intercept 
        **/
        public bool GetWasHandled()
        {
            return m_wasHandled;
        }
        public void SetWasHandled(bool value)
        {
           m_wasHandled = value;
        }
        
        #endregion // functions : OO

        #region functions : III

        /**
         Constructs a ViewportHostContextMenuEventArgs object.
        @param [in] x       See #GetX.
        @param [in] y       See #GetY.
        @remarks wasHandled will be initialized to false.
        **/
        public ViewportHostContextMenuEventArgs(int x, int y)
        {
            m_x = x;
            m_y = y;
            m_wasHandled = false;
        }
        
        #endregion // functions : III
    };

    internal sealed unsafe partial class ViewportHostDragDropEventArgs : EventArgs
    {
        /// <summary>
        /// A raw COM pointer borrowed for the length of the OLE callback; it is null for drag-over
        /// and must not be kept after the handler returns.
        /// </summary>
        global::IDataObject* m_dataObject;
        /// <summary>
        /// The OLE grfKeyState flags, giving the mouse buttons and modifier keys held down.
        /// </summary>
        uint m_keyState;
        int m_positionX;
        int m_positionY;
        /// <summary>
        /// Points at the caller's DROPEFFECT; handlers write the allowed effect through it.
        /// </summary>
        uint* m_effect;
        /// <summary>
        /// The HRESULT handed back to OLE by the drag callbacks.
        /// </summary>
        int m_status; // pre-populated for OleDragEnter & OleDrop; set upon return for OleDragOver.
        
        #region functions : OO

        public global::IDataObject* GetDataObjectP()
        {
            return m_dataObject;
        }
        public uint GetKeyState()
        {
            return m_keyState;
        }
        public int GetPositionX()
        {
            return m_positionX;
        }
        public int GetPositionY()
        {
            return m_positionY;
        }
        public uint* GetEffectP()
        {
            return m_effect;
        }
        public int GetStatus()
        {
            return m_status;
        }
        public void SetStatus(int value)
        {
            m_status = value;
        }

        #endregion // functions : OO
    };
} // namespace Bentley.DgnPlatform.TextEditor
