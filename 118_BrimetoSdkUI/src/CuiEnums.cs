/*
 * Declares the value sets the Cui adapter layer uses for borders, colours, layout units, docking,
 * sizing, alignment, drag and drop, modifier keys and visibility. Most are plain ordinal lists, so
 * their numeric values follow declaration order and reordering members changes those values.
 * CuiDragDropEffects and CuiModifierKeys are bit flags meant to be combined with |.
 */
using System;

namespace Brimeto.Sdk.UI
{
    public enum CuiBorderConfig
    {
        None,
        CustomControl,
        DataGridHeaderLeft,
        DataGridHeaderMiddle,
        DataGridHeaderRight,
        DataGridRowSeparator,
        DataGridRowHighlight,
        DataGridCell,
        DataGridVerticalScrollBarSpacer,
        DataGridHeaderSplitter,
        ChartXAxisLabel,
        ChartYAxisLabel,
        DataGridHeader,
        DataGridHeaderFirst,
        DataGridHeaderLast,
        DataGridHeaderSpacer,
        IconArea,
        MarginOnly,
        RowSeparator,
        Standard,
        Thin,
    }

    public enum CuiButtonStyle
    {
        None,
        SmallSquareButton,
        Vertical,
    }

    public enum CuiColorScheme
    {
        None,
        ControlLight,
        ControlDark,
        Info,
        Window,
        Selected,
        GridLines,
        GridHighlight,
        Control,
        Default,
        MainObject,
        SelectedControl,
        ToolTip,
    }

    public enum CuiDataGridLengthUnitType
    {
        Auto,
        Pixel,
        SizeToCells,
        SizeToHeader,
        Star,
        Stars,
    }

    public enum CuiDock
    {
        Bottom,
        Left,
        Right,
        Top,
        Center,
    }

    [Flags]
    public enum CuiDragDropEffects
    {
        /// <summary>
        /// None is 0, so a flag test such as (x &amp; None) != 0 is always false; compare the whole
        /// value with None instead.
        /// </summary>
        None = 0,
        Copy = 1,
        Move = 2,
        Link = 4,
        /// <summary>
        /// Scroll is the sign bit of int; unchecked lets the literal 0x80000000, which exceeds
        /// int.MaxValue, convert to the negative value -2147483648.
        /// </summary>
        Scroll = unchecked((int)0x80000000),
        /// <summary>
        /// All combines Copy, Move and Scroll (1 | 2 | 0x80000000) but leaves out Link, so a test
        /// of All for Link gives false.
        /// </summary>
        All = Copy | Move | Scroll
    }

    public enum CuiFlowDirection
    {
        LeftToRight,
        RightToLeft
    }

    public enum CuiGridDistanceUnit
    {
        Auto,
        Pixel,
        Percent,
        Fraction,
        Star,
        Stars,
    }

    public enum CuiHeight
    {
        Auto,
        Parent,
        Button,
        TextBox,
        Label,
        ComboBox,
        Font,
        HeaderFont,
        Default,
        Lines8,
    }

    public enum CuiHorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch
    }

    public enum CuiImageSize
    {
        Full,
        Compact,
        NoStretch
    }

    public enum CuiMarginConfig
    {
        Zero,
        Standard,
        ControlLabel,
        Control,
        AllSmall,
        Normal,
        Thick,
        Thin,
    }

    [Flags]
    public enum CuiModifierKeys
    {
        /// <summary>
        /// Each key takes its own bit, so Control | Shift is 6, and a test like (keys &amp; Shift)
        /// != 0 finds Shift in any combination.
        /// </summary>
        None = 0,
        Alt = 1,
        Control = 2,
        Shift = 4,
        Windows = 8
    }

    public enum CuiOrientation
    {
        Horizontal,
        Vertical
    }

    public enum CuiPaddingConfig
    {
        Zero,
        Standard
    }

    public enum CuiScrollBarVisibility
    {
        Auto,
        Disabled,
        Hidden,
        Visible
    }

    public enum CuiShapeStyle
    {
        BlackHollow,
        BlackFilled,
        Red,
        Green,
        Dashed,
        Solid,
        Normal,
        Selected,
    }

    public enum CuiTextWrapping
    {
        WrapWithOverflow,
        NoWrap,
        Wrap
    }

    public enum CuiVerticalAlignment
    {
        Top,
        Center,
        Bottom,
        Stretch
    }

    public enum CuiVisibility
    {
        Visible,
        Hidden,
        Collapsed
    }

    public enum CuiWidth
    {
        Auto,
        Parent,
        Button
    }
}
