using System;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// The adapter for an editable text box; the Func&lt;bool&gt; hooks return true to skip the
    /// rest of the key handling for that key.
    /// </summary>
    public interface ITextBoxAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable
    {
        /// <summary>
        /// Gets redirect keydown/keyup/mousedown of imported commands (for PropertyDocker)
        /// </summary>
        IDoTextBoxActions TextBoxActions { get; }

        /// <summary>
        /// Gets or sets a value indicating whether these text boxes are read only.
        /// </summary>
        bool ReadOnly { get; set; }

        /// <summary>
        /// Gets or sets the value of text.
        /// </summary>
        string Text { get; set; }

        /// <summary>
        /// Clears the text box content.
        /// </summary>
        void Clear();

        /// <summary>
        /// Gets or sets back color
        /// </summary>
        System.Drawing.Color BackColor { get; set; }

        /// <summary>
        /// Gets or sets Action will be invoked when Leave keyboard/mouse
        /// </summary>
        Action OnLeaveAction { get; set; }

        /// <summary>
        /// Gets or sets Action will be invoked when Enter keyboard/mouse
        /// </summary>
        Action OnEnterAction { get; set; }

        /// <summary>
        /// Gets or sets Action will be invoked when text changed
        /// </summary>
        Action OnTextChangedAction { get; set; }

        /// <summary>
        /// Gets or sets Action will be invoked when keydown
        /// NOTE:: passes keydown, and not KEY, but concatenated string of KeyChar
        /// </summary>
        Action OnKeyDownAction { get; set; }
        /// <summary>
        /// Gets or sets Function returns true when delete key down
        /// If function returns true, the rest of keydown processings will be skipped
        /// This currently is only used in planimetriccogo's point association name box
        /// </summary>
        Func<bool> OnDeleteKeyDownAction { get; set; }
        /// <summary>
        /// Gets or sets Function returns true when tab key down
        /// If function returns true, the rest of keydown processings will be skipped
        /// </summary>
        Func<bool> OnTabKeyDownAction { get; set; }
        /// <summary>
        /// Gets or sets Function returns true when space bar pressed
        /// If function returns true, the rest of keydown processings will be skipped
        /// </summary>
        Func<bool> OnSpaceBarPressed { get; set; }

        /// <summary>
        /// Gets or sets Function returns true when enter key pressed (when preview is true)
        /// If function returns true, the rest of keydown processings will be skipped
        /// </summary>
        Func<bool> OnPreviewEnterKeyPressed { get; set; }

        /// <summary>
        /// Gets or sets Function invoked when ctrl + period pressed (when preview is true)
        /// </summary>
        Action OnPreviewCtrlPeriodPressed { get; set; }

        /// <summary>
        /// Gets or sets Function invoked when ctrl + shift + down pressed
        /// Useful to support ctrl speed, like in volumes SrcElevInput node's ctrl page up/down behavior of revearsing 
        /// the polyseg as source surface
        /// </summary>
        Action OnCtrlShiftDownAction { get; set; }

        /// <summary>
        /// Gets or sets Action will be invoked when ctrl + up arrow pressed, to support ctrl speed
        /// </summary>
        Action OnCtrlUpArrowPressedAction { get; set; }

        /// <summary>
        /// Gets or sets Action will be invoked when ctrl + down arrow pressed, to support ctrl speed
        /// </summary>
        Action OnCtrlDownArrowPressedAction { get; set; }

        /// <summary>
        /// Gets or sets Action will be invoked when enter pressed but OnPreviewEnterKeyPressed is NOT true
        /// after calling OnPreview... action function, keydown processing will be skipped
        /// , so we can handle the action according to OnPreview... action return code
        /// </summary>
        Action OnEnterKeyPressedAction { get; set; }

        /// <summary>
        /// Gets or sets Function invoked when up arrow pressed
        /// when the function returns true, the processing will be skipped sort of like OnPreviewEnterKeyPressed
        /// a usage of this is in the SurfaceGeneration node in corridor, upArrow/downArrow (w/o ctrl) will renumber
        /// our surface, and arrow will be the speed up key.
        /// </summary>
        Func<bool> OnUpArrowPressedAction { get; set; }

        /// <summary>
        /// Gets or sets Function invoked when down arrow pressed
        /// when the function returns true, the processing will be skipped sort of like OnPreviewEnterKeyPressed
        /// a usage of this is in the SurfaceGeneration node in corridor, upArrow/downArrow (w/o ctrl) will renumber
        /// our surface, and arrow will be the speed up key.
        /// </summary>
        Func<bool> OnDownArrowPressedAction { get; set; }

        /// <summary>
        /// Gets or sets Function returns true when delete key up
        /// If function returns true, the rest of keyup processings will be skipped
        /// This currently is only used in planimetriccogo's point association name box
        /// </summary>
        Func<bool> OnDeleteKeyUpAction { get; set; }
        /// <summary>
        /// Gets or sets Function returns true when tab key up
        /// If function returns true, the rest of keyup processings will be skipped
        /// </summary>
        Func<bool> OnTabKeyUpAction { get; set; }

        /// <summary>
        /// Gets or sets Function returns true when key up
        /// If function returns true, the rest of keyup processings will be skipped
        /// This is used in cgopoints keyboard input button to refresh preview when BS or DEL is released after keydown
        /// </summary>
        Func<bool> OnKeyUpAction { get; set; }

        /// <summary>
        /// Gets or sets Function returns true when key down
        /// This is a very generic key down function where the developer can check the key pressed and take respective 
        /// actions. The base implementation would include the switch keys, etc whose functionality would remain common
        /// across all components if not specified (thus they must be passed to and used by any function being set here).
        /// </summary>
        Func<CuiKey, bool> OnKeyDownFunc { get; set; }

        /// <summary>
        /// Gets or sets Function returns true when key down
        /// This is a very generic key down function where the developer can check the key pressed and take respective 
        /// actions. The base implementation would include the switch keys, etc whose functionality would remain common
        /// across all components if not specified (thus they must be passed to and used by any function being set here).
        /// </summary>
        Func<CuiKey, bool> OnKeyUpFunc { get; set; }

        /// <summary>
        /// Select all text in textbox.
        /// </summary>
        void SelectAll();

        /// <summary>
        /// CAD-14150
        /// Sets the BackColor to SystemColors.Window.
        /// </summary>
        void SetBackColorToControlDefault();
    }
}
